/*
 * Removes one shared life whenever an object tagged "ennemy" enters this trigger.
 */
using UnityEngine;

public class PerdreVie : MonoBehaviour {
	
	
	
	void OnTriggerEnter(Collider obj){
		if(obj.gameObject.tag == "ennemy"){
			LifeDisplay.Lives --;
		}
	}
}
