/*
 * Pushes this object's rigidbody left each frame, scaled by frame time.
 */
using UnityEngine;

public class AddForce : MonoBehaviour {

    public float speed = 70.0f;
    void Update()
    {
        rigidbody.AddForce(Vector3.left * Time.deltaTime * speed);
    }
}
