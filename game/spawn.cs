/*
 * Runs a level's enemy waves from one Start coroutine and loads the next scene when they are done.
 * Each new enemy gets its AIscript enabled, and the shared AIscript statics are overwritten right
 * after Instantiate, so difficulty grows with currentWave.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang;
using UnityScript.Lang;

#pragma warning disable 1591
[Serializable]
public class spawn : MonoBehaviour
{
    public GameObject prefab;

    public GameObject boss;

    public int timeDelay = 2;

    public int waveDelay = 30;

    public int nbwaves;

    public int speed = 5;

    public int vie = 3;

    public int pts = 100;

    public int nb = 5;

    public int bossDelay = 10;

    public int bossSpeed = 3;

    public int vieBoss = 10;

    public string nextLevel = "lvl2";

    /// <summary>
    /// Static, so Wave can show it; each level starts again at wave 1.
    /// </summary>
    public static int currentWave = 1;
    
    public virtual IEnumerator Start()
    {
        currentWave = 1;
        do
        {
            // Waves run from 1 while currentWave is below nbwaves, so nbwaves 5 plays four waves
            // before the win message.
            if (currentWave < nbwaves)
            {
                // bossDelay must be nonzero, because % by zero throws. With 10, waves 10 and 20
                // are boss waves, and wave 10 gives the boss 100 hits and 1000 points.
                if (currentWave % bossDelay == 0)
                {
                    GameObject bosse = (GameObject) UnityEngine.Object.Instantiate(boss, transform.position, Quaternion.Euler(90, 90, 90));
                    ((AIscript) bosse.GetComponent(typeof(AIscript))).enabled = true;
                    AIscript.speed = bossSpeed;
                    AIscript.vie = currentWave * vieBoss;
                    AIscript.pts = currentWave * 100;
                    bosse = null;
                    // A boss wave waits waveDelay here and again after the branch.
                    yield return new WaitForSeconds(waveDelay);
                }
                else
                {
                    int i = 0;
                    while (i < nb)
                    {
                        yield return new WaitForSeconds(timeDelay);
                        GameObject ennemy = (GameObject) UnityEngine.Object.Instantiate(prefab, transform.position, Quaternion.Euler(90, 90, 90));
                        ((AIscript) ennemy.GetComponent(typeof(AIscript))).enabled = true;
                        // Wave 3 gives speed 5.3, 9 hits and 130 points. Because speed is static,
                        // the new value also applies to enemies already moving.
                        AIscript.speed = speed + currentWave * 0.1f;
                        AIscript.vie = vie + currentWave * 2;
                        AIscript.pts = pts + currentWave * 10;
                        ennemy = null;
                        i++;
                    }
                }
                yield return new WaitForSeconds(waveDelay);
                currentWave++;
            }
            else
            {
                Txt.texte = "Bravo";
                yield return new WaitForSeconds(2);
                Application.LoadLevel(nextLevel);
            }
        }
        while (true);
    }
}
