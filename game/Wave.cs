/*
 * Shows the current wave number from spawn's static counter in this GUI text every frame.
 */
using UnityEngine;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

#pragma warning disable 1591
[Serializable]
public class Wave : MonoBehaviour
{
    public virtual void Update()
    {
        guiText.text = RuntimeServices.op_Addition("Vague : ", spawn.currentWave);
    }
}
