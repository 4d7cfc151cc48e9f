using UnityEngine;

public class Tactile : MonoBehaviour {
    public GameObject perso;
    void OnMouseDown(){
    // Each click pushes the character up, with the force scaled by deltaTime.
    perso.rigidbody2D.AddForce(Vector3.up * Time.deltaTime * 100);
    }
}
