using UnityEngine;

public class MonScore : MonoBehaviour {
	
	/// <summary>
	/// Static so enemies add to it without a reference; loading a scene does not reset it.
	/// </summary>
	public static int score;
	
	// Update is called once per frame
	void Update () {
		guiText.text = "Score : " + score;
	}
}
