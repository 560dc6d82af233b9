// The translation table that DaldanexTextLocalization loads by name: each DICT_Z_LANGUAGE_ class
// holds its rows in Para; a row has the simplified Chinese source in NAME and one property a language.
using System.Collections.Generic;

public class DICT_Z_LANGUAGE_UI
{
    public static Dictionary<int, DICT_Z_LANGUAGE_UI_DATA> Para = new Dictionary<int, DICT_Z_LANGUAGE_UI_DATA>
    {
        { 1, new DICT_Z_LANGUAGE_UI_DATA("确定", "確定", "OK", "決定") },
        { 2, new DICT_Z_LANGUAGE_UI_DATA("取消", "取消", "Cancel", "キャンセル") },
        { 3, new DICT_Z_LANGUAGE_UI_DATA("开始游戏", "開始遊戲", "Start Game", "ゲーム開始") },
        { 4, new DICT_Z_LANGUAGE_UI_DATA("背包", "背包", "Bag", "バッグ") },
        { 5, new DICT_Z_LANGUAGE_UI_DATA("商店", "商店", "Shop", "ショップ") },
        { 6, new DICT_Z_LANGUAGE_UI_DATA("任务", "任務", "Quests", "クエスト") },
        { 7, new DICT_Z_LANGUAGE_UI_DATA("领取奖励", "領取獎勵", "Claim Reward", "報酬を受け取る") },
    };
}

public class DICT_Z_LANGUAGE_UI_DATA
{
    public DICT_Z_LANGUAGE_UI_DATA(string name, string traditionalChinese, string english, string japanese)
    {
        NAME = name;
        TRADITIONAL_CHINESE = traditionalChinese;
        ENGLISH = english;
        JAPANESE = japanese;
    }

    public string NAME { get; private set; }
    public string TRADITIONAL_CHINESE { get; private set; }
    public string ENGLISH { get; private set; }
    public string JAPANESE { get; private set; }
}
