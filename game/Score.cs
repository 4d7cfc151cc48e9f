/*
 * Shows the static score, which AIscript raises for each kill, in this GUI text every frame.
 */
using UnityEngine;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

#pragma warning disable 1591
[Serializable]
public class Score : MonoBehaviour
{
    public static int score;
    
    public virtual void Update()
    {
        guiText.text = RuntimeServices.op_Addition("Score : ", Score.score);
    }
}
