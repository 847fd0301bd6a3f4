/*
 * Prepares a level scene: it resets the time scale, spawns the car prefab chosen by the car
 * buttons at this object's own position and rotation, and applies the saved sound setting. The
 * twelve GameObject fields hold the car prefabs, set in the inspector in the same order as the car
 * numbers.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class manager : MonoBehaviour
{
    int level;
    int car;

    public GameObject GameObject1;
    public GameObject GameObject2;
    public GameObject GameObject3;
    public GameObject GameObject4;
    public GameObject GameObject5;
    public GameObject GameObject6;
    public GameObject GameObject7;
    public GameObject GameObject8;
    public GameObject GameObject9;
    public GameObject GameObject10;
    public GameObject GameObject11;
    public GameObject GameObject12;
    int soundSetting;

    public string levelname;
    // Start is called before the first frame update
    void Start()
    {
        // A scene left while paused keeps Time.timeScale at 0, because the value carries across
        // loads, so it is set back to 1 here.
        Time.timeScale = 1;

        soundSetting = PlayerPrefs.GetInt("sound");
        // The garage saves the chosen car under "car", 1 to 12; CarSelection counts from 0.
        car = PlayerPrefs.GetInt("car") - 1;
        CarSelection();

        Debug.Log("soud" + soundSetting);

        sound();
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Same rule as the level screen: 1 unmutes, 0 mutes, other values change nothing.
    /// </summary>
    public void sound()
    {
        if (soundSetting == 1)
        {
            AudioListener.pause = false;
        }

        if (soundSetting == 0)
        {
            AudioListener.pause = true;

        }

    }

    /// <summary>
    /// Each car index picks one prefab: 0 spawns GameObject1 and 11 spawns GameObject12. An unset
    /// "car" gives -1, and any value outside 0 to 11 matches no branch, so no car is spawned. The
    /// spawned copy is not kept in a field.
    /// </summary>
    public void CarSelection()
    {


        if (car == 0)
        {
            Instantiate(GameObject1, transform.position, transform.rotation);

        }
        if (car == 1)
        {
            Instantiate(GameObject2, transform.position, transform.rotation);
        }

        if (car == 2)
        {
            Instantiate(GameObject3, transform.position, transform.rotation);
        }

        if (car == 3)
        {
            Instantiate(GameObject4, transform.position, transform.rotation);
        }
        if (car == 4)
        {
            Instantiate(GameObject5, transform.position, transform.rotation);
        }

        if (car == 5)
        {
            Instantiate(GameObject6, transform.position, transform.rotation);
        }
        if (car == 6)
        {
            Instantiate(GameObject7, transform.position, transform.rotation);
        }
        if (car == 7)
        {
            Instantiate(GameObject8, transform.position, transform.rotation);
        }
        if (car == 8)
        {
            Instantiate(GameObject9, transform.position, transform.rotation);
        }
        if (car == 9)
        {
            Instantiate(GameObject10, transform.position, transform.rotation);
        }
        if (car == 10)
        {
            Instantiate(GameObject11, transform.position, transform.rotation);
        }
        if (car == 11)
        {
            Instantiate(GameObject12, transform.position, transform.rotation);
        }

    }
}
