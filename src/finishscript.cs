using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Handles the finish trigger and the buttons on the clear, pause and main-menu canvases.
/// </summary>
public class finishscript : MonoBehaviour
{
    public GameObject FailedCanvas;
    AudioSource AudioSrce;
    int nextLevelNumber;
    public GameObject PauseCanvas;
    public GameObject Camera;
    public Canvas MainCanvas;
    public GameObject ClearCanvas;
    private string CurrentLevel;
    int levelno;
    string levelname;

    // Start is called before the first frame update
    void Start()
    {
        Camera = GameObject.FindGameObjectWithTag("MainCamera");

        AudioListener.pause = false;
        AudioSrce = GetComponent<AudioSource>();

        Scene scene = SceneManager.GetActiveScene();
        CurrentLevel = scene.name;

        // The scene name must be an integer, or int.Parse throws a FormatException. For scene "4",
        // nextLevelNumber becomes 5 and nextlevel loads "5".
        nextLevelNumber = int.Parse(CurrentLevel);
        nextLevelNumber++;
        Debug.Log("A" + nextLevelNumber);
        levelname = nextLevelNumber.ToString();

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void nextlevel()
    {
        AudioSrce.Play();
        SceneManager.LoadScene(levelname);
    }
    public void Restart()
    {
        AudioSrce.Play();
        SceneManager.LoadScene(CurrentLevel);
    }

    public void GoToMainMenu()
    {
        AudioSrce.Play();
        SceneManager.LoadScene("mainmenu");
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            // The camera and the player car are destroyed before the clear canvas is shown.
            Destroy(Camera);
            Destroy(col.gameObject);
            // Saves the next level number, for example 5 after finishing "4", unless a higher one is
            // saved already. The level menu reads it to unlock buttons.
            if (nextLevelNumber > PlayerPrefs.GetInt("clear"))
                PlayerPrefs.SetInt("clear", nextLevelNumber);

            PlayerPrefs.SetInt("unity_ads", 1);
            ClearCanvas.SetActive(true);
            FailedCanvas.SetActive(false);
            MainCanvas.enabled = false;
            PauseCanvas.SetActive(false);
        }

     }
}
