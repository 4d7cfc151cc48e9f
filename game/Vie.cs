/*
 * Tracks the player's remaining lives in a static field that AIscript lowers when an enemy reaches
 * the end. It shows them each frame and loads the game-over scene when they run out.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

#pragma warning disable 1591
[Serializable]
public class Vie : MonoBehaviour
{
    public static int vie;
    
    public int vieDepart = 30;
    
    public string gameoverScene = "gameover";
    
    public virtual void Start()
    {
        Vie.vie = vieDepart;
    }
    
    public virtual void Update()
    {
        guiText.text = RuntimeServices.op_Addition("Vie : ", Vie.vie);
        // Loss sets the message and starts gameOver.
        if (Vie.vie <= 0)
        {
            Txt.texte = "Vous avez perdu !";
            StartCoroutine_Auto(gameOver());
        }
    }
    
    /// <summary>
    /// The 2-second wait lets the loss message show before the scene changes.
    /// </summary>
    public virtual IEnumerator gameOver()
    {
        yield return new WaitForSeconds(2);
        Application.LoadLevel(gameoverScene);
    }
}
