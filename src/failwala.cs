using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Restarts or leaves a level from UI buttons, using the scene that was active when this object
/// started.
/// </summary>
public class failwala : MonoBehaviour
{
    Scene sc;
    // Start is called before the first frame update
    void Start()
    {
        sc = SceneManager.GetActiveScene();
    }

    // Update is called once per frame
    void Update()  
    {
        
    }
    public void Restart()
    {
        SceneManager.LoadScene(sc.name);
    }
    public void GoToMainMenu()
    {
        // Loads the main menu, as the pause and clear panels do.
        SceneManager.LoadScene("mainmenu");
    }
}
