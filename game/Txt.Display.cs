/*
 * Copies the shared message text texte into this GUI text every frame.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

#pragma warning disable 1591
[Serializable]
public partial class Txt : MonoBehaviour
{
    public virtual void Update()
    {
        guiText.text = texte;
    }
}
