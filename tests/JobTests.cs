/*
 * Drives the example's scripts through Play, loading a scene, stepping with held keys, hitting
 * objects and clicking buttons, then asserts on the objects Play keeps for the current scene. Each
 * test loads its own scene, so objects are rebuilt every time, but static values such as
 * Time.deltaTime, AddConstantVelocity.levelStart and Timmer.TimeScoreI carry over from earlier
 * tests. Quit clicks are counted through Application.quitting.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Play;

// Through the example's scenes, as the engine joins the scripts. One class, so that the tests,
// which share the scripts' static state, never run in parallel.
public class JobTests
{
    static int quits;
    /// <summary>
    /// The static constructor subscribes once, so quits counts every quit in the run; Quits returns
    /// only the difference around one click, so 1 means exactly one quit.
    /// </summary>
    static JobTests() => Application.quitting += () => quits++;
    static string Active => SceneManager.GetActiveScene().name;
    static Vector3 Velocity => player.GetComponent<Rigidbody>().velocity;

    static int Quits(System.Action click)
    {
        int before = quits;
        click();
        return quits - before;
    }

    /// <summary>
    /// LoadScene makes a new Scene object, so Do always builds fresh objects, even for a scene
    /// already active.
    /// </summary>
    static void Load(string scene) => Do(scene, () => SceneManager.LoadScene(scene));

    [Fact]
    public void MainMenuStartsLevelOneAndQuits()
    {
        Load("start");
        Do("Start Game", menu.StartGame);
        Assert.Equal("level 1", Active);
        Assert.Equal(1, Quits(menu.QuidGame));
    }

    [Fact]
    public void PushWaitsForGoKeyThenKeepsAdding()
    {
        // A static flag, so another test's value would otherwise carry into this one.
        AddConstantVelocity.levelStart = true;
        Load("level 1");
        Step("no key", 2);
        Assert.Equal(0f, Velocity.z);
        Step("go key", 1, KeyCode.Space);
        Step("no key", 1);
        // With v3Force z 1, the go step and the following no-key step each add 1, so 2 is
        // expected.
        Assert.Equal(2f, Velocity.z);
    }

    [Fact]
    public void SteeringOnlyAfterStartAndBothKeysCancel()
    {
        Load("level 1");
        Step("D", 1, KeyCode.D);
        Assert.Equal(0f, Velocity.x);
        Step("go key and D", 1, KeyCode.Space, KeyCode.D);
        // Steering is expected to count in the same step as the go key; D and A together then
        // cancel, and A alone takes 1 back to 0.
        Assert.Equal(1f, Velocity.x);
        Step("D and A", 1, KeyCode.D, KeyCode.A);
        Assert.Equal(1f, Velocity.x);
        Step("A", 1, KeyCode.A);
        Assert.Equal(0f, Velocity.x);
    }

    [Fact]
    public void CameraFollowsUntilTargetIsGone()
    {
        Load("level 1");
        Step("go key", 2, KeyCode.Space);
        var followed = player.transform.position;
        Assert.Equal(followed, cam.transform.position);
        Hit(player, hazard);
        // The destroyed player is skipped by Step, and the camera is expected to stay where it
        // last followed.
        player.transform.position = new Vector3(9, 9, 9);
        Step("no key", 1);
        Assert.Equal(followed, cam.transform.position);
        // Not in Play's scene list, so only this explicit Update reaches it; with no target it is
        // expected to stay at the origin without throwing.
        var alone = new GameObject().AddComponent<CopyPosition>();
        alone.gameObject.SendMessage("Update");
        Assert.Equal(new Vector3(0, 0, 0), alone.transform.position);
    }

    [Theory]
    [InlineData(5, "005")]
    [InlineData(57, "057")]
    [InlineData(123, "123")]
    public void TimerCountsAfterStartAndEveryScreenPads(int seconds, string shown)
    {
        Load("level 1");
        // For 5 seconds deltaTime is 5.9: the no-key step must count nothing, and one counting
        // step must give whole seconds 5, shown padded to three digits as "005".
        Time.deltaTime = seconds + 0.9f;
        Step("no key", 1);
        Assert.Null(timer.text);
        Step("go key", 1, KeyCode.Space);
        Assert.Equal(seconds, Timmer.TimeScoreI);
        Assert.Equal(shown, timer.text);
        gameOver.Setup(seconds);
        Assert.Equal(shown, gameOver.timeText.text);
        Do("finish", () => Hit(player, finish));
        Assert.Equal(shown, endText.text);
    }

    [Fact]
    public void ObstacleShowsGameOverPanelAndDestroysPlayer()
    {
        Load("level 2");
        // 7.5 seconds is expected to show as "007".
        Time.deltaTime = 7.5f;
        Step("go key", 1, KeyCode.Space);
        Hit(player, obstacle);
        Assert.True(gameOver.gameObject.activeSelf);
        Assert.False(player);
        Assert.Equal("007", gameOver.timeText.text);
        var before = SceneManager.GetActiveScene();
        Do("Restart", gameOver.RestartButton);
        // Restart must load the level anew, not keep the old Scene object.
        Assert.NotSame(before, SceneManager.GetActiveScene());
        Assert.Equal("level 2", Active);
        Do("Main Menu", gameOver.MenuButton);
        Assert.Equal("start", Active);
    }

    [Fact]
    public void HazardDestroysOnlyWhatHasItsTag()
    {
        Load("level 1");
        // The obstacle lacks the hazard's "Player" tag, so it must survive.
        Hit(obstacle, hazard);
        Assert.True(obstacle);
        Hit(player, hazard);
        Assert.False(player);
        // The hazard destroys the player without showing the game over panel.
        Assert.False(gameOver.gameObject.activeSelf);
    }

    [Theory]
    [InlineData("level 1", true)]
    [InlineData("level 2", false)]
    public void FinishShowsEndScreenWithOneButton(string level, bool nextShown)
    {
        Load(level);
        // Only the player ends the level; an obstacle at the finish must leave the scene
        // unchanged.
        Hit(obstacle, finish);
        Assert.Equal(level, Active);
        Do("finish", () => Hit(player, finish));
        Assert.Equal("end", Active);
        Assert.Equal(nextShown, next.activeSelf);
        Assert.Equal(!nextShown, mainMenu.activeSelf);
        Assert.Equal(1, Quits(end.quitButton));
        // These clicks use the end screen's script after the scene has changed, since no Do
        // rebuilds in between.
        end.mainMenuButtonf();
        Assert.Equal("start", Active);
        end.nextLevelButton();
        Assert.Equal("level 2", Active);
    }

    [Fact]
    public void GameControllerShowsWholeSecondsOnScreen()
    {
        Load("level 1");
        // 12.5 seconds is expected to show as "12 Time", with no padding on this screen.
        Time.deltaTime = 12.5f;
        Step("go key", 1, KeyCode.Space);
        controller.GameOver();
        Assert.True(gameOverScreen.gameObject.activeSelf);
        Assert.Equal("12 Time", gameOverScreen.pointsText.text);
        Assert.Equal(1, Quits(gameOverScreen.ExitButton));
        var before = SceneManager.GetActiveScene();
        gameOverScreen.RestartButton();
        Assert.NotSame(before, SceneManager.GetActiveScene());
        Assert.Equal("level 1", Active);
    }
}
