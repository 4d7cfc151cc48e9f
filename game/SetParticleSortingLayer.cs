/*
 * Assigns the configured sorting layer to this particle system's renderer at start.
 */
using UnityEngine;

public class SetParticleSortingLayer : MonoBehaviour {
	public string sortingLayerName;
	// Use this for initialization
	void Start () {
		particleSystem.renderer.sortingLayerName = sortingLayerName;
	}
	
	
}
