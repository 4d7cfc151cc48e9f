/*
 * Spawns enemies in timed waves from this object's position, then shows a success message and
 * loads the next scene. One coroutine started in Start runs the whole sequence and writes each
 * wave number to Vagues.currentWave, which sets enemy health.
 */
using UnityEngine;
using System.Collections;

public class LevelWaveSpawner : MonoBehaviour {
	
	public GameObject prefab;
    public int spawnedInWave;
    public int waveIndex;
	public int timeDelay = 2;
	public int waveDelay = 30;
	public int nbwaves = 10;
	public int currentWave = 1;
	public int speed = 5;
	public int vie = 3;
	public int nb = 5;
	public string nextLevel = "lvl2";
	// Use this for initialization
	void Start () {
			StartCoroutine(Attendre());
	}
	
	IEnumerator Attendre(){
		// With the defaults, 10 waves of 5 enemies spawn 2 seconds apart, with a 30-second pause
		// after each wave.
		for (waveIndex = 0; waveIndex < nbwaves; waveIndex++){
		Vagues.currentWave = waveIndex + 1;
		for (spawnedInWave = 0; spawnedInWave < nb; spawnedInWave ++){
			yield return new WaitForSeconds(timeDelay);
			Create ();
		} 
		yield return new WaitForSeconds(waveDelay);
		
		}
		
		yield return new WaitForSeconds(10);
		Txt.texte = "Bravo";
		yield return new WaitForSeconds(2);
		Application.LoadLevel(nextLevel);
	}
	
	void Create(){
			GameObject ennemy = (GameObject) Instantiate(prefab, transform.position,Quaternion.Euler(90,90,90));
			ennemy.GetComponent<EnemyController> ().enabled = true;
			ennemy= null;
	}
	
	
}
