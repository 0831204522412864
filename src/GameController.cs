using UnityEngine;

public class GameController : MonoBehaviour
{
    public GameOverScreen GameOverScreen;
    private int maxPlatform;

    /// <summary>
    /// Called when the game ends; hands maxPlatform to GameOverScreen's Setup.
    /// </summary>
    public void GameOver()
    {
        maxPlatform = Timmer.TimeScoreI;
        GameOverScreen.Setup(maxPlatform);
        
    }
}
