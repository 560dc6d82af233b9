/*
 * Two matching font-colour enums: EFontColor codes c1 to c14 and EFontColorCN give Chinese names
 * to the same numbers, with zero meaning none.
 */
using UnityEngine;


public enum EFontColor 
{
    none = 0,
    c1 = 1,
    c2 = 2,
    c3 = 3,
    c4 = 4,
    c5 = 5,
    c6 = 6,
    c7 = 7,
    c8 = 8,
    c9 = 9,
    c10 = 10,

    c11 = 11,
    c12 = 12,
    c13 = 13,
    c14 = 14,
}

public enum EFontColorCN
{
    无 = 0,
    白 = 1,    
    黑 = 2,
    灰 = 3,
    橙 = 4,
    文字浅黄 = 5,
    文字黄 = 6,
    文字蓝 = 7,
    文字绿 = 8,
    文字红 = 9,
    粉绿 = 10,
    粉紫 = 11,
    粉褐 = 12,
    粉红 = 13,
    粉黄 = 14,

}
