/*
 * Makes the camera trail its target in steps. Each frame, on each axis where the target is more
 * than change units away, the camera moves a fixed moveSpeed toward it and leaves z untouched.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Transform target;
    public float moveSpeed;
    public float change;

    void Awake()
    {
        
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Follow();
    }

    private void Follow()
    {
        float x = target.position.x;
        float y = target.position.y;
        float cx = transform.position.x;
        float cy = transform.position.y;
        // Example: with change 1 and moveSpeed 0.1, a target 1.5 to the right moves the camera 0.1
        // right this frame, while a target within 1 leaves it still. Steps are per frame, not
        // scaled by deltaTime.
        if (x- cx > change) {
            transform.position = new Vector3(cx + moveSpeed, transform.position.y, transform.position.z);
        }
        if (x - cx < -change)
        {
            transform.position = new Vector3(cx - moveSpeed, transform.position.y, transform.position.z);
        }
        if (y - cy > change)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y+moveSpeed, transform.position.z);
        }
        if (y - cy < -change )
        {
            transform.position = new Vector3(transform.position.x, transform.position.y- moveSpeed, transform.position.z);
        }
    }
}
