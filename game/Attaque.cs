/*
 * Spawns enemies in timed waves from this object's position, then shows a success message and
 * loads the next scene. A coroutine started in Start drives the sequence and publishes each wave
 * number through Vagues.currentWave, which enemies read to set their health.
 */
using UnityEngine;
using System.Collections;

public class Attaque : MonoBehaviour {
	
	public GameObject prefab;
    public int spawnedInWave;
    public int waveIndex;
	public int timeDelay = 2;
	public int waveDelay = 30;
	public int nbWaves = 5;
	public int currentWave = 1;
	public int speed = 5;
	public int EnemyHealth = 3;
	public int EnemiesPerWave = 5;
	public string nextLevel = "lvl2";
	// Use this for initialization
	void Start () {
			StartCoroutine(Attendre());
	}
	
	IEnumerator Attendre(){
		// With the defaults, 5 waves of 5 enemies spawn 2 seconds apart, with a 30-second pause
		// after each wave.
		for (waveIndex = 0; waveIndex < nbWaves; waveIndex++){
		Vagues.currentWave = waveIndex + 1;
		for (spawnedInWave = 0; spawnedInWave < EnemiesPerWave; spawnedInWave ++){
			yield return new WaitForSeconds(timeDelay);
			Create ();
		} 
		yield return new WaitForSeconds(waveDelay);
		
		}
		
		yield return new WaitForSeconds(10);
		Txt.texte = "Bravo !";
		yield return new WaitForSeconds(2);
		Application.LoadLevel(nextLevel);
	}
	
	void Create(){
		// Enabling EnemyController on the clone lets its Update run.
		GameObject ennemy = (GameObject) Instantiate(prefab, transform.position,Quaternion.Euler(90,90,90));
		ennemy.GetComponent<EnemyController> ().enabled = true;
		ennemy= null;
	}
	
	
}
