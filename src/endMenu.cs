/*
 * Drives the end-of-level screen from static values set before the scene loads: it shows either a
 * next-level or a main-menu button, and the time padded to three digits.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class endMenu : MonoBehaviour
{
    /// <summary>
    /// Static, so values written by EndLevel remain after the scene change.
    /// </summary>
    public static bool nextLevel = true;
    public static int Time;
    [SerializeField]
    private GameObject nextButton;

    [SerializeField]
    private GameObject mainMenuButton;


    [SerializeField]
    private Text timeText;
    public static string nextLevelName;

    // Start is called before the first frame update
    void Start()
    {
        // Exactly one of the two buttons ends up active.
        if (!nextLevel)
        {
            nextButton.SetActive(false);
            mainMenuButton.SetActive(true);
        }
        else
        {
            nextButton.SetActive(true);
            mainMenuButton.SetActive(false);
        }

        string Score = "000";
        // Same padding as the timer: 5 gives "005", and 250 stays "250".
        if (Time < 10)
        {
            Score = "00" + Time.ToString();
        }
        else if (Time < 100)
        {
            Score = "0" + Time.ToString();
        }
        else
        {
            Score = Time.ToString();
        }
        timeText.text = Score;
    }

   public void quitButton()
    {
        Application.Quit();
    }
   public void nextLevelButton()
    {

        SceneManager.LoadScene(nextLevelName);
    }
   public void mainMenuButtonf()
    {

        SceneManager.LoadScene("start");
    }
}
