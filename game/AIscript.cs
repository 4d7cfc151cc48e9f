/*
 * Moves one enemy along a waypoint path by setting its rigidbody velocity, tints it by the hits it
 * has left, and handles reaching the goal or being shot. Speed, starting hits and reward are
 * static fields, so they are shared by every live enemy. spawn overwrites them right after
 * creating each enemy, before that enemy's Start reads them.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

#pragma warning disable 1591
[Serializable]
public class AIscript : MonoBehaviour
{
    public Transform[] pathpoint;

    
    private int currentPathPoint = 0;

    
    public bool isboss = false;

    
    public static float speed = 5;
    
    public static int pts = 100;
    
    public static int vie = 3;
    
    public int life;

    
    public virtual void Awake()
    {
        // The first waypoint becomes the enemy's own transform, which is 0 units away, so Update
        // moves past it on the first frame.
        pathpoint[0] = transform;
    }
    
    public virtual void Start()
    {
        life = AIscript.vie;
    }
    
    public virtual void Update()
    {
        Vector3 currentWaypoint;
        Vector3 direction;
        Vector3 velocity = new Vector3();
        // Past the last waypoint the velocity stays zero, so the enemy halts. Within 1 unit of a
        // waypoint it keeps its current velocity and aims for the next one.
        if (currentPathPoint < pathpoint.Length)
        {
            currentWaypoint = pathpoint[currentPathPoint].position;
            direction = currentWaypoint - transform.position;
            velocity = rigidbody.velocity;
            if (direction.magnitude < 1)
                currentPathPoint++;
            else
                velocity = direction.normalized * AIscript.speed;
        }
        rigidbody.velocity = velocity;
        if (life >= 3)
            gameObject.renderer.material.color = Color.green;
        if (life == 2)
            gameObject.renderer.material.color = Color.yellow;
        if (life == 1)
            gameObject.renderer.material.color = Color.red;
        if (this.isboss)
            gameObject.renderer.material.color = Color.blue;
    }
    
    public virtual void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "end")
        {
            Vie.vie--;
            Destroy(gameObject);
        }
        if (obj.gameObject.tag == "bullet1")
        {
            life--;
            if (life == 0)
            {
                Destroy(gameObject);
                // The reward uses pts as it stands at death time. For example, 115 points gives
                // 115 score and 57 gold, because the integer division drops the half.
                Score.score += AIscript.pts;
                Or.or += AIscript.pts / 2;
            }
        }
    }
}
