/*
 * Holds the player's gold in a static field that Ground and AIscript change, resets it to orDebut
 * on Start, and shows it each frame.
 */
using UnityEngine;
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

#pragma warning disable 1591
[Serializable]
public class Or : MonoBehaviour
{
    public static int or;
    
    public int orDebut = 400;
    
    public virtual void Start()
    {
        Or.or = orDebut;
    }
    
    public virtual void Update()
    {
        guiText.text = RuntimeServices.op_Addition("Or : ", Or.or);
    }
}
