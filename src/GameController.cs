using UnityEngine;

public partial class GameController : MonoBehaviour
{
    public GameController GameOverScreen;
    private object maxPlatform;

    /// <summary>
    /// Called when the game ends; hands maxPlatform to GameOverScreen's Setup.
    /// </summary>
    public void GameOver()
    {
        GameOverScreen.Setup(maxPlatform);
        
    }
}
