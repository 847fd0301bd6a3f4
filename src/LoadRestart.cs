/*
 * Runs a level's fail and pause panels: a Player entering this trigger hides the main canvas and
 * shows the failed panel, while UI buttons call pause, Resume, Restart and GoToMainMenu. Pausing
 * freezes the game by setting Time.timeScale to 0, and Resume sets it back to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadRestart : MonoBehaviour
{
    Scene sc;
    public GameObject FailedCanvas;
    public GameObject PauseCanvas;
    AudioSource AudioSrce;
    public Canvas MainCanvas;
    // Start is called before the first frame update
    void Start()
    {
        AudioSrce = GetComponent<AudioSource>();
        // Time.timeScale carries across scene loads, so a Restart or menu trip taken while paused
        // would otherwise start this scene frozen.
        Time.timeScale = 1;
        FailedCanvas.SetActive(false);
        sc = SceneManager.GetActiveScene();

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            MainCanvas.enabled = false;
            PlayerPrefs.SetInt("level_ads", 1);
            FailedCanvas.SetActive(true);

        }
    }
    public void pause()
    {
        AudioSrce.Play();
        PlayerPrefs.SetInt("unity_ads", 1);
        MainCanvas.enabled = false;
        FailedCanvas.SetActive(false);
        PauseCanvas.SetActive(true);
        Time.timeScale = 0;

    }

    public void Restart()
    {
        AudioSrce.Play();
        SceneManager.LoadScene(sc.name);

    }
    public void GoToMainMenu()
    {
        AudioSrce.Play();
        SceneManager.LoadScene("mainmenu");
    }

    public void Resume()
    {
        AudioSrce.Play();
        Time.timeScale = 1;
        MainCanvas.enabled = true;
        FailedCanvas.SetActive(false);
        PauseCanvas.SetActive(false);
    }
}
