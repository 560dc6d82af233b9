/*
 * UI component kinds with implicit values, from Canvas at 0 to Animation at 11.
 */
using UnityEngine;

public enum UGUIType
{
    Canvas, 
                 
    Text,
    Image,
    Button,
    Slider,
    Grid,     
    ScrollView , 
    InputField , 
    Toggle , 
    RectTransform ,    
    CanvasGroup , 
    Animation , 
}
