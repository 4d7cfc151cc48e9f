/*
 * Clicking loads scene 1, or opens a web page when issite is set.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	
	public bool issite;
	
	void OnMouseUp() {
		if (issite == false){
			Application.LoadLevel(1);
		}else{
			Application.OpenURL("http://www.training-site.example");
		}
	}
		
}
