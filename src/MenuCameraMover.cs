using UnityEngine;

public class MenuCameraMover : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns one degree per second in negative yaw, independent of frame rate.
        float deltaRotation = -1 * Time.deltaTime;
        transform.Rotate(0, deltaRotation, 0);
    }
}
