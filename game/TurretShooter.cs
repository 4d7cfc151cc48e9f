/*
 * Turns a turret toward one enemy inside its trigger zone and fires physics projectiles at a fixed
 * rate. The trigger callbacks pick and drop the target, and Update aims and asks for a shot each
 * frame. The attack coroutine and the faireFeu flag allow only one shot per cadence seconds.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang;
using UnityScript.Lang;

#pragma warning disable 1591
[Serializable]
public class TurretShooter : MonoBehaviour
{
    public Transform cible;
    
    private int amorti = 10;
    
    public Transform balle;

    
    private bool faireFeu = true;
    
    public float balleSpeed = 3000;
    
    public float cadence = 1;
    
    public AudioClip weaponsSounds;
    
    public virtual void Update()
    {
        // A Unity object reads false both for null and for a destroyed target, so a killed enemy
        // frees the turret.
        if (cible)
        {
            Quaternion rotTall = Quaternion.LookRotation(cible.position - transform.position);
            // Slerp by deltaTime times amorti (10) turns the turret through about a sixth of the
            // remaining angle per frame at 60 fps, rather than snapping it.
            transform.rotation = Quaternion.Slerp(transform.rotation, rotTall, Time.deltaTime * amorti);
            StartCoroutine_Auto(attack());
        }
    }
    
    public virtual IEnumerator attack()
    {
        if (faireFeu)
        {
            faireFeu = false;
            Transform projectile = (Transform) UnityEngine.Object.Instantiate(this.balle, transform.position, Quaternion.identity);
            projectile.rigidbody.AddForce(transform.forward * this.balleSpeed);
            audio.PlayOneShot(this.weaponsSounds);
            yield return new WaitForSeconds(this.cadence);
            faireFeu = true;
        }
    }
    
    public virtual void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "ennemy" && !cible)
            cible = obj.transform;
    }
    
    public virtual void OnTriggerStay(Collider obj)
    {
        if (obj.gameObject.tag == "ennemy" && !cible)
            cible = obj.transform;
    }
    
    public virtual void OnTriggerExit(Collider obj)
    {
        // Any tagged enemy that leaves clears the target, and OnTriggerStay picks another one on a
        // later physics step.
        if (obj.gameObject.tag == "ennemy" && cible)
            cible = null;
    }
}
