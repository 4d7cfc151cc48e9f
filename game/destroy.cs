/*
 * Removes a projectile shortly after it touches an enemy, and Main schedules its removal 4 seconds
 * later.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang;
using UnityScript.Lang;

#pragma warning disable 1591
[Serializable]
public class destroy : MonoBehaviour
{
    public virtual IEnumerator OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "ennemy")
        {
            yield return new WaitForSeconds(0.001f);
            Destroy(gameObject);
        }
    }
    
    public void Main()
    {
        Destroy(gameObject, 4);
    }
}
