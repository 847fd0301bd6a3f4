/*
 * Unlocks level buttons from saved progress: Start reads "clear" into Clearupto and Locking hides
 * lock images and enables buttons below that number, while the level10 to level15 buttons save
 * their number under "level" and back returns to the main menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class levenew : MonoBehaviour
{
    public Image[] img;
    AudioSource AudioSrce;
    public Button[] btn;
    public Button Play;
    public int Clearupto;

    // Start is called before the first frame update
    void Start()
    {
        AudioListener.pause = false;
        AudioSrce = GetComponent<AudioSource>();
        // "clear" is written by finishscript as the highest finished level plus one, or 0 when unset.
        Clearupto = PlayerPrefs.GetInt("clear");
        Locking();
        Debug.Log("CLEAR UPTO=" + Clearupto + " ");
    }
    public void Locking()
    {
        // For Clearupto 5, a runs 1 to 4, hiding img[0] to img[3] and enabling btn[1] to btn[4];
        // with 0 or 1 nothing unlocks. img needs at least Clearupto - 1 entries and btn at least
        // Clearupto, or indexing throws.
        for (int a = 1; a < Clearupto; a++)
        {
            img[a - 1].enabled = false;
            btn[a].interactable = true;

        }

    }
    // Update is called once per frame
    void Update()
    {

    }

    public void level10()
    {
        AudioSrce.Play();
        Debug.Log("level");
        PlayerPrefs.SetInt("level", 10);
    }

    public void back()
    {
        AudioSrce.Play();
        SceneManager.LoadScene("mainmenu");
    }

    public void level11()
    {
        AudioSrce.Play();
        Debug.Log("level");
        PlayerPrefs.SetInt("level", 11);
    }

    public void level12()
    {
        AudioSrce.Play();
        Debug.Log("level");
        PlayerPrefs.SetInt("level", 12);
    }

    public void level13()
    {
        PlayerPrefs.SetInt("level", 13);
    }

    public void level14()
    {
        AudioSrce.Play();
        PlayerPrefs.SetInt("level", 14);
    }

    public void level15()
    {
        AudioSrce.Play();
        PlayerPrefs.SetInt("level", 15);
    }
}
