/*
 * Lets the player click a build spot to buy and upgrade a tower through three tiers, paying from
 * the shared GoldDisplay.Gold. The private tower counter, from 0 to 3, picks the price that
 * applies and the tier object to show. Each upgrade activates the next tier and hides the previous
 * one. Hover colours preview whether the next step is affordable. Shortage messages go to
 * Txt.texte and are cleared after three seconds.
 */
using UnityEngine;
using System.Collections;

public class Construct : MonoBehaviour {
	
	private int tower;
	
	public int prix1 = 300;
	public int prix2= 1000;
	public int prix3 = 2500;
	
	public GameObject small;
	public GameObject medium;
	public GameObject large;
	
	void OnMouseUp() {
		print (tower);
		if(tower == 0){
			
		if ( GoldDisplay.Gold >= prix1){
			tower =1;
			small.gameObject.SetActive(true);
			GoldDisplay.Gold -= prix1;
			}
			else
			{
			Txt.texte = "Il vous faut " + prix1 + " OR pour construire cette tour !";
			StartCoroutine(Attendre(3));
			}
			
		}else if(tower == 1){
			print ("tower = 1");
			if ( GoldDisplay.Gold >= prix2){
			tower =2;
			medium.gameObject.SetActive(true);
			small.gameObject.SetActive(false);
			GoldDisplay.Gold -= prix2;
			}
			else
			{
			Txt.texte = "Il vous faut " + prix2 + " OR pour construire cette tour !";
			StartCoroutine(Attendre(3));
			}
			
		}else if (tower == 2){
			if ( GoldDisplay.Gold >= prix3){
			tower =3;
				large.gameObject.SetActive(true);
			medium.gameObject.SetActive(false);
			GoldDisplay.Gold -= prix3;
			}
			else
			{
			Txt.texte = "Il vous faut " + prix3 + " OR pour construire cette tour !";
			StartCoroutine(Attendre(3));
			}
			
		}
		
	}
	
	IEnumerator Attendre (int s){
		yield return new WaitForSeconds(s);
		Txt.texte = string.Empty;
	}
	
	void OnMouseOver(){
		
		// Yellow means the next tier is unaffordable, green means it can be bought, and red means
		// the last tier is built.
		if (tower == 0 && GoldDisplay.Gold < prix1){
		renderer.material.color = Color.yellow;
		}else if (tower == 1 && GoldDisplay.Gold < prix2){
		renderer.material.color = Color.yellow;
		}else if (tower == 2 && GoldDisplay.Gold < prix3){
		renderer.material.color = Color.yellow;
		}else if (tower < 3){
			renderer.material.color = Color.green;
		}else{
			renderer.material.color = Color.red;
		}
		
	}
	
	void OnMouseExit(){
		renderer.material.color = Color.white;
	}
}
