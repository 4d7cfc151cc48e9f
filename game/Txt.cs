using UnityEngine;

public partial class Txt : MonoBehaviour {
	/// <summary>
	/// Shared message; any script may set it, and it is shown every frame.
	/// </summary>
	public static string texte = string.Empty;
	
	// A new scene starts with no message.
	void Start () {
		texte = string.Empty;
	}
}
