/*
 * Two matching font-effect enums: EFontEffect codes c26 to c38 as values 1 to 13, and
 * EFontEffectCN puts Chinese names on those values.
 */
using UnityEngine;
public enum EFontEffect
{
    none = 0,
    c26 = 1,
    c27 = 2,
    c28 = 3,
    c29 = 4,
    c30 = 5,
    c31 = 6,
    c32 = 7,
    c33 = 8,
    c34 = 9,
    c35 = 10,
    c36 = 11,
    c37 = 12,
    c38 = 13,
    
}

public enum EFontEffectCN
{
    none = 0,
    默认棕灰 = 1,
    纯黑 = 2,
    纯白 = 3,
    警告红 = 4,
    提示褐 = 5,
    增益绿 = 6,
    魔幻紫 = 7,
    减益蓝 = 8,
    无 = 9,
    名次黄边框 = 10,
    名次橙边框 = 11,
    胜利结算金边框 = 12,
    失败结算灰边框 = 13,    

}
