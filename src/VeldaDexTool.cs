/*
 * Clears a transform's children, using Destroy in play mode and DestroyImmediate outside it.
 */
using UnityEngine;

using UnityEngine.Assertions;
using UnityEngine.UI;

public class VeldaDexTool
{       
    public static void ClearChildren( Transform parent )
    {
        bool isPlaying = Application.isPlaying;

        while( parent.childCount != 0 )
        {
            Transform child = parent.GetChild( 0 );
            // Detaching lowers childCount at once, even though Destroy is deferred, so the loop
            // can end in play mode.
            child.SetParent( null );
            if( isPlaying )
            {
                Object.Destroy( child.gameObject );
            }
            else
            {
                Object.DestroyImmediate( child.gameObject );
            }
        }
    }
}
