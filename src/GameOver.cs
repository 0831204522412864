/*
 * Shows the game-over panel with the time and offers a restart or a return to the start scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class GameOver : MonoBehaviour
{

    public Text timeText;
    public void Setup(int time)
    {
        gameObject.SetActive(true);
        string score = "000";
        // Pads to at least three digits: 7 gives "007", 42 gives "042", and 1234 stays "1234".
        if (time < 10)
        {
            score = "00" + time.ToString();
        }
        else if (time < 100)
        {
            score = "0" + time.ToString();
        }
        else
        {
            score = time.ToString();
        }
        timeText.text = score;
    }
    public void RestartButton()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
public void MenuButton()
    {
        
        SceneManager.LoadScene("start");
    }
}
