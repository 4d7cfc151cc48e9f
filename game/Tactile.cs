using UnityEngine;

public class Tactile : MonoBehaviour {
    public GameObject perso;
    void OnMouseDown(){
    // Each click pushes the character up once.
    perso.rigidbody2D.AddForce(Vector3.up * 100);
    }
}
