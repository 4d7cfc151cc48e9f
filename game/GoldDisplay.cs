using UnityEngine;

public class GoldDisplay : MonoBehaviour {
	
	public static int Gold;
	public int orDebut = 600;
	
	// Use this for initialization
	void Start () {
		// The shared gold is reset to orDebut each time this component starts.
		Gold = orDebut;
	}
	
	// Update is called once per frame
	void Update () {
		guiText.text = "Or : " + Gold;
	}
}
