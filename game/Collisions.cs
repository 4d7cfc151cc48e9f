/*
 * Counts down the player's lives on triggers tagged "bus", shows them each frame, and freezes time
 * on game over or when Escape toggles pause. Touching a "fin" trigger loads the "fin" scene; after
 * game over, a restart button reloads scene 0 and resets the time scale and lives.
 */
using UnityEngine;

public class Collisions : MonoBehaviour {
	
	public int Lives = 1;
	public GUIText LifeText, gameover; 
	public bool ispaused = false; 
	
	void Start () {
		gameover.text = string.Empty; 
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "bus"){
			Lives = Lives - 1; 
		} else if (other.gameObject.tag == "fin"){
			Application.LoadLevel("fin");
		}
	}
	
void Update () {
	LifeText.text = "Vie : " + Lives; 

	if (Lives <= 0){
		gameover.text = "Game Over !"; 
		Time.timeScale = 0; 
	} 
	
		if  (Input.GetKeyDown(KeyCode.Escape)){
		if (ispaused) {
			ispaused = false;
			Time.timeScale = 1;
		} else {
			ispaused = true; 
			Time.timeScale = 0;
		}
	} 
	
	
}

void OnGUI () {
	if ((Lives <= 0) && (GUI.Button(new Rect(Screen.width / 2, 70, 100, 30), "Recommencer"))){
		Application.LoadLevel(0);
		Time.timeScale = 1; 
		gameover.text = string.Empty; 
		Lives = 1;
	}
}

}
