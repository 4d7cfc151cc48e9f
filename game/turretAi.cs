/*
 * Aims a turret at one enemy in its trigger zone and fires physics projectiles at most once per
 * cadence seconds. It behaves the same as TurretShooter but has its own sound clip field.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang;
using UnityScript.Lang;

#pragma warning disable 1591
[Serializable]
public class turretAi : MonoBehaviour
{
    public Transform cible;
    
    private int amorti = 10;
    
    public Transform balle;

    
    private bool faireFeu = true;
    
    public float balleSpeed = 3000;
    
    public float cadence = 1;
    
    public AudioClip weaponSound;
    
    public virtual void Update()
    {
        // A destroyed Unity object tests false, so aiming stops as soon as the target is killed.
        if (cible)
        {
            Quaternion rotTall = Quaternion.LookRotation(cible.position - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotTall, Time.deltaTime * amorti);
            // A coroutine started while faireFeu is false ends at once, so only one shot goes out
            // per cadence.
            StartCoroutine_Auto(attack());
        }
    }
    
    public virtual IEnumerator attack()
    {
        if (faireFeu)
        {
            faireFeu = false;
            // The projectile spawns with no rotation and is pushed along the turret's forward axis
            // with force balleSpeed.
            Transform projectile = (Transform) UnityEngine.Object.Instantiate(this.balle, transform.position, Quaternion.identity);
            projectile.rigidbody.AddForce(transform.forward * this.balleSpeed);
            audio.PlayOneShot(weaponSound);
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
        if (obj.gameObject.tag == "ennemy" && cible)
            cible = null;
    }
}
