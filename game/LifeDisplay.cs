/*
 * Shows the shared life count. When it first reaches zero, it shows a loss message and reloads
 * scene 0 two seconds later.
 */
using UnityEngine;
using System.Collections;

public class LifeDisplay : MonoBehaviour {
	
	public static int Lives;
	public int vieDebut = 5;
	private bool isLost;
	
	void Start () {
		Lives = vieDebut;
	}
	
	void Update () {
		guiText.text = "Vie : " + Lives;
		
		if (Lives <= 0){
			// isLost stops a new coroutine from starting on every frame.
			if (!isLost){
				isLost = true;
				StartCoroutine(Perdre());
			}
		}
	}
	
	IEnumerator Perdre () {
		Txt.texte = "Vous avez perdu !";
		yield return new WaitForSeconds(2);
		Application.LoadLevel(0);
	}
	
}
