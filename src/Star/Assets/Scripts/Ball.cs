/*
 * Drives the player ball. While it is not flying, it circles its current sun and faces it, and a
 * mouse click launches it with a physics force. Collisions decide what comes next. Touching a Sun
 * makes that sun the new orbit centre and turns physics off. Touching a Star removes it, and once
 * the list is empty the next level loads after one second. Wall and Over tags hand off to
 * GameManager to restart or end.
 */
using System.Collections.Generic;
using UnityEngine;

public class Ball : MonoBehaviour {
    public Transform sun;
    public float speed;
    public float F;
    public bool isFlying; //检查小球是否飞出
    public bool isCol;

    private Rigidbody2D body2D;
    public List<GameObject> star;

    public static Ball instance;

    private void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        body2D = transform.GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!isFlying)
        {
            CircularMotion(sun);
            LookAt(transform.position,sun.position);
        }
        if (Input.GetMouseButtonDown(0)&&!isFlying)
        {
            isFlying = true;
            // The force is applied 0.04 seconds later. From now on isFlying stops the orbit and
            // blocks further clicks.
            Invoke("Toss",0.04f);
        }
       

    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.transform.CompareTag("Sun"))
        {
            sun = collision.transform;
            body2D.simulated = false;
           isFlying = false;
        }
        if (collision.transform.CompareTag("Star"))
        {
            Destroy(collision.gameObject);
            // Destroy only takes effect at the end of the frame, so the same reference can still
            // be found and removed from the list here.
            star.Remove(collision.gameObject);
            if (star.Count == 0)
            {
                Invoke("NextScene", 1);
            }
        }
        if (collision.transform.CompareTag("Wall"))
        {
            GameManager.instance.ReStart();
        }
        if (collision.transform.CompareTag("Over"))
        {
            GameManager.instance.End();
        }
    }
    public void CircularMotion(Transform sun)
    {
        // speed is in degrees per second around the z axis through the sun; for example, 90 gives
        // a quarter turn each second.
        transform.RotateAround(sun.position, Vector3.forward, speed*Time.deltaTime);

    }
    public void LookAt(Vector2 oriPos,Vector2 targetPos)
    {
        Vector2 dir = targetPos - oriPos;
        transform.right = dir;
    }

    public void Toss()
    {
        // LookAt points transform.right at the sun, so pushing along minus up is at right angles
        // to that direction, tangent to the orbit.
        body2D.AddForce(transform.up * - F);
        body2D.simulated = true;


    }
    public void NextScene() {
        GameManager.instance.Next();
    }
}
