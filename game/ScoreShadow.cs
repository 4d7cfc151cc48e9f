using UnityEngine;

public class ScoreShadow : MonoBehaviour
{
    public GameObject guiCopy; 
	// Use this for initialization
	void Awake ()
	{
        // Offset slightly down and one layer back so this copy draws behind the original as a
        // shadow.
        Vector3 pos = new Vector3(guiCopy.transform.position.x, guiCopy.transform.position.y - 0.005f,guiCopy.transform.position.z - 1.0f); 
        transform.position = pos;
	}
	
	// Update is called once per frame
   void Update()
    {

        this.guiText.text = guiCopy.guiText.text; 
    }
}
