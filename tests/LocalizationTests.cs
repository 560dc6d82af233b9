/*
 * Checks the localization layer through its labels and static lookups. Setting
 * DaldanexTextLocalization.LANGUAGE is expected to retranslate live labels, save the choice in
 * PlayerPrefs and update language_str. Start-up is re-run by calling the static constructor
 * directly, so that saved and system languages can be tested in turn.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class LocalizationTests
{
    /// <summary>
    /// Creates a label on a new GameObject and assigns its text, so a translation can take effect
    /// from the first assignment.
    /// </summary>
    static DaldanexText Label(string text)
    {
        DaldanexText label = new GameObject("Label").AddComponent<DaldanexText>();
        label.Text = text;
        return label;
    }

    [Fact]
    public void LabelShowsTheTranslationAndKeepsItsSource()
    {
        DaldanexTextLocalization.LANGUAGE = LANGUAGE.ENGLISH;
        DaldanexText label = Label("开始游戏");
        Assert.Equal("Start\u00A0Game", label.Text);

        // This assignment uses a plain space, yet switching to Japanese must still give the same
        // entry's translation, so the label has to resolve its English wording back to that entry.
        label.Text = "Start Game";
        DaldanexTextLocalization.LANGUAGE = LANGUAGE.JAPANESE;
        Assert.Equal("ゲーム開始", label.Text);
    }

    [Fact]
    public void SwitchingTheLanguageSavesItAndRetranslatesLiveLabels()
    {
        DaldanexTextLocalization.LANGUAGE = LANGUAGE.SIMPLIFIED_CHINESE;
        DaldanexText live = Label("商店");
        // A second label is created and destroyed before the switch, so the language change runs
        // after a label it may have known about is gone.
        Object.Destroy(Label("商店").gameObject);

        DaldanexTextLocalization.LANGUAGE = LANGUAGE.ENGLISH;

        Assert.Equal("Shop", live.Text);
        // The choice is saved as the enum's integer under the key "LANGUAGE", and language_str
        // holds the enum member's name.
        Assert.Equal((int)LANGUAGE.ENGLISH, PlayerPrefs.GetInt("LANGUAGE"));
        Assert.Equal("ENGLISH", DaldanexTextLocalization.language_str);
    }

    // Runs DaldanexTextLocalization's static constructor, the start-up code, again: reflection's
    // TypeInitializer.Invoke does not run one that has already run.
    static unsafe void RunStartUp()
    {
        ((delegate*<void>)typeof(DaldanexTextLocalization).TypeInitializer.MethodHandle.GetFunctionPointer())();
    }

    [Fact]
    public void StartUpLanguageIsTheSavedOneElseTheSystemOne()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        try
        {
            PlayerPrefs.SetInt("LANGUAGE", (int)LANGUAGE.JAPANESE);
            RunStartUp();
            Assert.Equal(LANGUAGE.JAPANESE, DaldanexTextLocalization.LANGUAGE);

            // -1 stands for no saved choice here, so start-up falls back to the UI culture.
            PlayerPrefs.SetInt("LANGUAGE", -1);
            CultureInfo.CurrentUICulture = new CultureInfo("zh-TW");
            RunStartUp();
            Assert.Equal(LANGUAGE.TRADITIONAL_CHINESE, DaldanexTextLocalization.LANGUAGE);

            PlayerPrefs.SetInt("LANGUAGE", -1);
            CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
            RunStartUp();
            // A culture with no entry of its own, fr-FR, is expected to fall back to Simplified
            // Chinese.
            Assert.Equal(LANGUAGE.SIMPLIFIED_CHINESE, DaldanexTextLocalization.LANGUAGE);
        }
        finally
        {
            // Restores the culture so that later tests run under the original one.
            CultureInfo.CurrentUICulture = culture;
        }
    }

    [Fact]
    public void LookupsReturnTheirInputWhenThereIsNoTranslation()
    {
        DaldanexTextLocalization.LANGUAGE = LANGUAGE.ENGLISH;
        // Null, empty and unknown inputs all come back unchanged, in both lookup directions.
        Assert.Null(DaldanexTextLocalization.GetTranslageText(null));
        Assert.Equal("", DaldanexTextLocalization.GetTranslageText(""));
        Assert.Equal("未知", DaldanexTextLocalization.GetTranslageText("未知"));
        Assert.Equal("Unknown", DaldanexTextLocalization.GetOriginText("Unknown"));
    }
}
