using UnityEngine;

public class GameController : MonoBehaviour
{
    public GameOverScreen GameOverScreen;
    private int score;

    /// <summary>
    /// Called when the game ends; hands score to GameOverScreen's Setup.
    /// </summary>
    public void GameOver()
    {
        score = Timmer.TimeScoreI;
        GameOverScreen.Setup(score);
        
    }
}
