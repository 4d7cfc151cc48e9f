/*
 * Lets the player buy a tower on this ground tile and upgrade it twice by clicking, paying from
 * the shared gold in Or. The private tower level runs from 0 to 3 and decides which of the small,
 * medium or large objects is active and which price applies next. Hover colors show whether the
 * next step is affordable. A failed purchase shows a price message through Txt for three seconds.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityScript.Lang;

#pragma warning disable 1591
[Serializable]
public class Ground : MonoBehaviour
{
    public int prix1 = 300;

    public int prix2 = 1000;

    public int prix3 = 2500;

    
    private int tower = 0;
    
    public GameObject small;
    
    public GameObject medium;
    
    public GameObject large;
    
    /// <summary>
    /// Runs as a coroutine so the shortage message can be cleared after its wait, and at level 3 a
    /// click does nothing. Each step charges only its own price, so a fully built tower costs 300 +
    /// 1000 + 2500 = 3800 gold.
    /// </summary>
    public virtual IEnumerator OnMouseUp()
    {
        MonoBehaviour.print(this.tower);
        if (tower == 0)
        {
            if (Or.or >= this.prix1)
            {
                tower = 1;
                small.gameObject.SetActive(true);
                Or.or -= prix1;
            }
            else
            {
                Txt.texte = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Il vous faut ", this.prix1), " OR pour construire une tour!");
                yield return new WaitForSeconds(3);
                Txt.texte = string.Empty;
            }
        }
        else
        {
            if (tower == 1)
            {
                if (Or.or >= this.prix2)
                {
                    tower = 2;
                    medium.gameObject.SetActive(true);
                    small.gameObject.SetActive(false);
                    Or.or -= prix2;
                }
                else
                {
                    Txt.texte = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Il vous faut ", this.prix2), " OR pour upgrader cette tour !");
                    yield return new WaitForSeconds(3);
                    Txt.texte = string.Empty;
                }
            }
            else
            {
                if (tower == 2)
                {
                    if (Or.or >= this.prix3)
                    {
                        tower = 3;
                        medium.gameObject.SetActive(false);
                        large.gameObject.SetActive(true);
                        Or.or -= prix3;
                    }
                    else
                    {
                        Txt.texte = RuntimeServices.op_Addition(RuntimeServices.op_Addition("Il vous faut ", this.prix3), " OR pour upgrader cette tour !");
                        yield return new WaitForSeconds(3);
                        Txt.texte = string.Empty;
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Shows yellow when the next step is unaffordable, green when it is affordable, and red once
    /// the tower is at level 3. For example, level 1 with 800 gold shows yellow, since 800 &lt;
    /// 1000.
    /// </summary>
    public virtual void OnMouseOver()
    {
        if (tower == 0 && Or.or < this.prix1)
            renderer.material.color = Color.yellow;
        else
        {
            if (tower == 1 && Or.or < this.prix2)
                renderer.material.color = Color.yellow;
            else
            {
                if (tower == 2 && Or.or < this.prix3)
                    renderer.material.color = Color.yellow;
                else
                {
                    if (tower < 3)
                        renderer.material.color = Color.green;
                    else
                        renderer.material.color = Color.red;
                }
            }
        }
    }
    
    /// <summary>
    /// Restores the tile's plain color when the cursor leaves.
    /// </summary>
    public virtual void OnMouseExit()
    {
        renderer.material.color = Color.white;
    }
}
