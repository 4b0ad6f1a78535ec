using UnityEngine;

public class Sun : MonoBehaviour
{
    private Collider2D col;

    // Start is called before the first frame update
   void Start()
    {
        col = transform.GetComponent<Collider2D>();
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Any first contact turns the collider off for good.
        col.enabled = false;      
    }

    
}
