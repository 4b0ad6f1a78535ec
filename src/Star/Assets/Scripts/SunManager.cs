/*
 * Builds the level at start by placing copies of the sun prefab along a random walk from (x, y),
 * with the Over prefab at the last step.
 */
using UnityEngine;

public class SunManager : MonoBehaviour
{
    public GameObject sun;
    public GameObject over;
    public int distance =  2;
    public float x;
    public float y;
    public int num;


    // Start is called before the first frame update
    void Start()
    {
        // Each step places a sun, then moves x by distance. Random.Range(0,4) picks 0 to 3: 0
        // undoes the x move and goes up, 1 or 2 keep y, and 3 goes down. A second sun then marks
        // the new point, which the next step places again.
        for (int i = 0; i < 100; i++)
        {
            // On the final step, Over is placed at the current point before that step's suns.
            if (i==99)
            {
                CreateOver(x, y);
            }
            CreateSun(x, y);
            x += distance;
            Debug.Log(x);
            num = Random.Range(0,4);
            if (num == 0)
            {
                y += distance;
                x -= distance;
                Debug.Log(y);
            }
            else if (num == 1|| num == 2)
            {
                y += 0;
                Debug.Log(y);
            }
            else { y -= distance;
                Debug.Log("-y");
            }

            CreateSun(x, y);
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void CreateSun(float x,float y)
    {
        Instantiate(sun, new Vector3(x, y, 0f), Quaternion.identity);   
    }

    public void CreateOver(float x, float y)
    {
        Instantiate(over, new Vector3(x, y, 0f), Quaternion.identity);
    }

}
