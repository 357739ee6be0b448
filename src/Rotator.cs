using UnityEngine;

public class Rotator : MonoBehaviour
{
    public float rotateSpeed;
    public Vector3 rotatePosition;

    
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Multiplying by deltaTime makes rotateSpeed a per-second rate, independent of frame rate.
        this.transform.Rotate(rotatePosition * rotateSpeed * Time.deltaTime);
    }
}
