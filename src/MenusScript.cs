/*
 * Reads the level number saved under "level" by the level buttons and turns it into the scene name
 * to load. Each car button stores its car number under "car" before loading that scene, where
 * manager reads "car" to spawn the chosen car.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenusScript : MonoBehaviour
{
    int level;
    public string levelname;

    void Start()
    {
        // GetInt returns 0 when "level" was never saved, and LevelCheck maps 0 to nothing.
        level = PlayerPrefs.GetInt("level");
        Debug.Log("leve" + level);
        LevelCheck();
    }
 
    void Update()
    {

    }
    /// <summary>
    /// Maps levels 1 to 15 to the scene name spelled the same, so level 7 gives "7". Any other
    /// value, including 0, leaves levelname at whatever the inspector set, because it is a public
    /// serialized field.
    /// </summary>
    public void LevelCheck()
    {
        if (level == 1)
        {
            levelname = "1";

        }
        if (level == 2)
        {
            levelname = "2";
        }
        if (level == 3)
        {
            levelname = "3";
        }
        if (level == 4)
        {
            levelname = "4";
        }

        if (level == 5)
        {
            levelname = "5";
        }
        if (level == 6)
        {
            levelname = "6";
        }
        if (level == 7)
        {
            levelname = "7";
        }
        if (level == 8)
        {
            levelname = "8";
        }

        if (level == 9)
        {
            levelname = "9";
        }
        if (level == 10)
        {
            levelname = "10";
        }
        if (level == 11)
        {
            levelname = "11";
        }
        if (level == 12)
        {
            levelname = "12";
        }

        if (level == 13)
        {
            levelname = "13";
        }
        if (level == 14)
        {
            levelname = "14";
        }
        if (level == 15)
        {
            levelname = "15";
        }
    }
    /// <summary>
    /// Each carN button stores N (1 to 12) under "car" and loads levelname, which must name a scene
    /// in the build; manager in that scene subtracts one to pick its prefab.
    /// </summary>
    public void car1()
    {
        PlayerPrefs.SetInt("car",1);
        Debug.Log(levelname);
        SceneManager.LoadScene(levelname);
    }
   public void car2()
    {
        PlayerPrefs.SetInt("car", 2);
        SceneManager.LoadScene(levelname);
    }
    public void car3()
    {
        PlayerPrefs.SetInt("car", 3);
        SceneManager.LoadScene(levelname);
    }
    public void car4()
    {
        PlayerPrefs.SetInt("car", 4);
        SceneManager.LoadScene(levelname);
    }
    public void car5()
    {
        PlayerPrefs.SetInt("car", 5);
        SceneManager.LoadScene(levelname);
    }
    public void car6()
    {
        PlayerPrefs.SetInt("car", 6);
        SceneManager.LoadScene(levelname);
    }
    public void car7()
    {
        PlayerPrefs.SetInt("car", 7);
        SceneManager.LoadScene(levelname);
    }
    public void car8()
    {
        PlayerPrefs.SetInt("car", 8);
        SceneManager.LoadScene(levelname);
    }
    public void car9()
    {
        PlayerPrefs.SetInt("car", 9);
        SceneManager.LoadScene(levelname);
    }
    public void car10()
    {
        PlayerPrefs.SetInt("car", 10);
        SceneManager.LoadScene(levelname);
    }
    public void car11()
    {
        PlayerPrefs.SetInt("car", 11);
        Debug.Log(levelname);
        SceneManager.LoadScene(levelname);
    }
    public void car12()
    {
        PlayerPrefs.SetInt("car", 12);
        SceneManager.LoadScene(levelname);
    }
}
