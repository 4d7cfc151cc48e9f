/*
 * Holds the current wave number shared by the spawners and enemies.
 */
using UnityEngine;

public class Vagues : MonoBehaviour {

	public static int currentWave = 0;
}
