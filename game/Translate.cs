using UnityEngine;

public class Translate : MonoBehaviour
{
    public float speed = 5.0f; 
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
   void Update()
    {
        // Scaled by deltaTime so speed is in units per second at any frame rate.
        transform.Translate(Vector3.left * Time.deltaTime * speed);
    }
}
