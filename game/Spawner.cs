/*
 * Spawns a randomly chosen enemy prefab at this position, first after spawnDelay seconds and then
 * every spawnTime seconds. Each spawn also plays every child particle system.
 */
using UnityEngine;

public class Spawner : MonoBehaviour {

    public GameObject[] enemies;
    public float spawnTime = 5.0f;
    public float spawnDelay = 3.0f;

    void Start()
    {
        InvokeRepeating("Spawn", spawnDelay, spawnTime);
    }

    void Spawn()
    {
        int enemyIndex = Random.Range(0, enemies.Length);

        Instantiate(enemies[enemyIndex], transform.position, transform.rotation);
        ParticleSystem[] flame = GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem fl in flame) fl.Play(); 
    }
}
