/*
 * Sets up a level-picking screen: on start it applies the saved sound setting, each levelN button
 * saves N under "level", and next opens the garage scene, where MenusScript reads that number
 * back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class levelSelect : MonoBehaviour
{
    int level;
    public string levelname;
    void Start()
    {
        SoundCheck();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Only the values 1 and 0 change AudioListener.pause; any other stored value leaves it as it
    /// was. An unset key reads as 0, so sound starts muted.
    /// </summary>
    public void SoundCheck()
    {
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            AudioListener.pause = false;
        }
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            AudioListener.pause = true;
        }
    }
    public void level1()
    {
        PlayerPrefs.SetInt("level", 1);
    }
    public void level2()
    {
        PlayerPrefs.SetInt("level", 2);
    }
    public void level3()
    {
        PlayerPrefs.SetInt("level", 3);
    }
    public void level4()
    {
        PlayerPrefs.SetInt("level", 4);
    }
    public void level5()
    {
        PlayerPrefs.SetInt("level", 5);
    }
    public void level6()
    {
        PlayerPrefs.SetInt("level", 6);
    }
    public void level7()
    {
        PlayerPrefs.SetInt("level", 7);
    }
    public void level8()
    {
        PlayerPrefs.SetInt("level", 8);
    }
    public void level9()
    {
        PlayerPrefs.SetInt("level", 9);
    }

    public void next()
    {
        SceneManager.LoadScene("garage");
        Debug.Log("level" + PlayerPrefs.GetInt("level"));
    }
}
