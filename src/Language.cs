/*
 * Language choices, with NONE at -1 so that real languages start at zero.
 */
using UnityEngine;

public enum LANGUAGE
{
    NONE = -1 , 
    SIMPLIFIED_CHINESE = 0  ,  
    TRADITIONAL_CHINESE = 1  , 
    ENGLISH = 2 , 
    JAPANESE = 3 , 
}
