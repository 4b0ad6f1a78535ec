/*
 * Offers the scene changes through a static instance set in Awake, which Ball uses to advance,
 * restart or end. level and nextLevel hold the scene names used for restart and advance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;
    public GameObject startUi;
    public string level;
    public string nextLevel;

    private void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        // The start UI is removed half a second after the scene begins.
        Invoke("DestroyStartUi", 0.5f);
    }

    public void Play() {
        SceneManager.LoadScene("1");
    }

    public void Next() {
        SceneManager.LoadScene(nextLevel);
    }

    public void ReStart() {
        SceneManager.LoadScene(level);
    }
    public void DestroyStartUi() { 
        Destroy(startUi);
    }
    public void End() {
        SceneManager.LoadScene("End");
    }
    public void Quit() {
        Application.Quit();
    }

}
