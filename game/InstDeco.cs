/*
 * Scrolls this decor piece left. Once it passes x = -48, it is replaced by a fresh env_Bank copy
 * at x = 47.9.
 */
using UnityEngine;

public class InstDeco : MonoBehaviour {
	
	public GameObject env; 
	public float speed = 5.0f;
	
	void Start () {
		env = GameObject.Find("env_Bank");
	}
	
	void Update () {
		transform.Translate (Vector3.left * Time.deltaTime * speed);
		
		if (transform.position.x <= -48f){ 
		Object inst = Instantiate(env, new Vector3(47.9f,0,0), Quaternion.identity);  
		inst.name = "env_Bank"; 
		Destroy (gameObject);
		} 
		
	} 
}
