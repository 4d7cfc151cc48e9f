using UnityEngine;

public class Translation : MonoBehaviour
{
    public float vitesse = 5f;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Speed is units per second; deltaTime makes distance frame-rate independent.
        transform.Translate(Vector3.left * Time.deltaTime * vitesse);
    }
}
