// The host's part, the Unity engine's in the game: builds each scene in code, sends the engine's
// messages, clicks buttons and prints what the scripts in src/ produced.
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static Serialized;

static class Play
{
    /// <summary>
    /// Every object Make creates for the current scene; Build destroys and clears it on a scene
    /// change, and Step and Send walk it.
    /// </summary>
    static readonly List<GameObject> scene = new List<GameObject>();
    /// <summary>
    /// The scene last built. Do compares it by reference with the active one, and LoadScene makes a
    /// new Scene object each call, so reloading a scene of the same name (Restart) still rebuilds
    /// fresh objects.
    /// </summary>
    static Scene built;
    /// <summary>
    /// Build reassigns only the fields of the scene it builds, so fields from an earlier scene keep
    /// pointing at destroyed objects, which then test false.
    /// </summary>
    internal static GameObject player, cam, obstacle, hazard, finish, next, mainMenu;
    internal static TMP_Text timer;
    internal static Text endText;
    internal static menus menu;
    internal static endMenu end;
    internal static GameOver gameOver;
    internal static GameOverScreen gameOverScreen;
    internal static GameController controller;

    static void Main()
    {
        Application.quitting += () => System.Console.WriteLine("(the game quits)");
        // With half a second per step, each step moves a body by half its velocity: velocity z 2
        // gives z + 1 per step.
        Time.deltaTime = 0.5f;
        // built starts null, so the first Do always builds; menu exists only once "start" is
        // built.
        Do("game starts", () => SceneManager.LoadScene("start"));
        Do("Start Game", menu.StartGame);
        Step("4 steps, no key", 4);
        Step("go key, 1 step", 1, KeyCode.Space);
        Step("key let go, 2 steps", 2);
        Step("D held, 2 steps", 2, KeyCode.D);
        Step("A held, 1 step", 1, KeyCode.A);
        Step("D and A held, 1 step", 1, KeyCode.D, KeyCode.A);
        Do("player hits the hazard", () => Hit(player, hazard));
        Step("1 step", 1);
        Do("GameController.GameOver", controller.GameOver);
        Do("Restart", gameOverScreen.RestartButton);
        Step("go key, 3 steps", 3, KeyCode.Space);
        Do("player hits the finish", () => Hit(player, finish));
        Do("Next", end.nextLevelButton);
        Step("go key, 5 steps", 5, KeyCode.Space);
        Do("player hits the obstacle", () => Hit(player, obstacle));
        Do("Restart", gameOver.RestartButton);
        Step("go key, 2 steps", 2, KeyCode.Space);
        Do("player hits the finish", () => Hit(player, finish));
        Do("Main Menu", end.mainMenuButtonf);
        Do("Quit Game", menu.QuidGame);
    }

    /// <summary>
    /// Keys are added before the steps and cleared after, so they are held for all count steps and
    /// for the Start calls of any scene Do rebuilds, but never carry into the next call.
    /// </summary>
    internal static void Step(string step, int count, params KeyCode[] keys)
    {
        Input.held.UnionWith(keys);
        Do(step, () =>
        {
            for (int i = 0; i < count; i++)
            {
                // Each step runs FixedUpdate, then moves every live body by velocity times
                // deltaTime, then runs Update, so Update scripts such as the camera's see this
                // step's movement.
                Send("FixedUpdate");
                // The g check skips destroyed objects such as a player removed by the hazard;
                // inactive objects with a Rigidbody would still move.
                foreach (var g in scene)
                    if (g && g.GetComponent<Rigidbody>() is Rigidbody body)
                        g.transform.position += body.velocity * Time.deltaTime;
                Send("Update");
            }
        });
        Input.held.Clear();
    }

    internal static void Hit(GameObject a, GameObject b)
    {
        // Both sides get OnCollisionEnter, each naming the other's collider; only tagged objects
        // from Make have a Collider, so hitting an untagged one passes a Collision with a null
        // collider.
        a.SendMessage("OnCollisionEnter", new Collision { collider = b.GetComponent<Collider>() });
        b.SendMessage("OnCollisionEnter", new Collision { collider = a.GetComponent<Collider>() });
    }

    static void Send(string message)
    {
        // Only live, active objects get the message, so the hidden panels get no Start or Update.
        foreach (var g in scene.ToArray())
            if (g && g.activeSelf) g.SendMessage(message);
    }

    internal static void Do(string step, System.Action action)
    {
        action();
        // The action may load a scene; rebuilding here, before printing, makes the static fields
        // refer to the new scene's objects.
        if (SceneManager.GetActiveScene() != built) Build();
        var name = built.name;
        // Output is chosen by scene name: "start" prints only menu, "end" the end screen, any
        // other name the level view, with "no player" once the player is destroyed and "-" while
        // the timer text is null.
        System.Console.WriteLine($"{step}: [{name}] " + (name == "start" ? "menu"
            : name == "end" ? $"time {endText.text}, Next {next.activeSelf}, Main Menu {mainMenu.activeSelf}"
            : (player ? $"velocity {player.GetComponent<Rigidbody>().velocity}, position {player.transform.position}" : "no player")
              + $", camera {cam.transform.position}, timer {timer.text ?? "-"}, game over panel {Shown(gameOver.timeText)}"
              + $", screen {Shown(gameOverScreen.pointsText)}"));
    }

    static string Shown(Text text) => text.gameObject.activeSelf ? text.text : "hidden";

    /// <summary>
    /// Tagged objects get a Collider so Hit can name them; untagged ones get none.
    /// </summary>
    static GameObject Make(string tag = null, bool active = true)
    {
        var g = new GameObject { tag = tag };
        if (tag != null) g.AddComponent<Collider>();
        g.SetActive(active);
        scene.Add(g);
        return g;
    }

    static void Build()
    {
        built = SceneManager.GetActiveScene();
        // Destroy only marks the old objects dead; the list is cleared so no later message reaches
        // them.
        scene.ForEach(GameObject.Destroy);
        scene.Clear();
        if (built.name == "start")
            menu = Make().AddComponent<menus>();
        else if (built.name == "end")
        {
            (next, mainMenu) = (Make(), Make());
            end = Make().AddComponent<endMenu>();
            endText = end.gameObject.AddComponent<Text>();
            // Set writes private fields by name, standing in for values a scene file would hold.
            Set(end, "nextButton", next);
            Set(end, "mainMenuButton", mainMenu);
            Set(end, "timeText", endText);
        }
        else
        {
            player = Make("Player");
            player.AddComponent<Rigidbody>();
            var push = player.AddComponent<AddConstantVelocity>();
            // Forward push along z, started by Space; steering below is along x, D positive and A
            // negative.
            Set(push, "v3Force", new Vector3(0, 0, 1));
            Set(push, "goKey", KeyCode.Space);
            var steer = player.AddComponent<AddPlayerControlledVelocity>();
            Set(steer, "v3Force", new Vector3(1, 0, 0));
            Set(steer, "keyPositive", KeyCode.D);
            Set(steer, "keyNegative", KeyCode.A);
            cam = Make();
            Set(cam.AddComponent<CopyPosition>(), "transTarget", player.transform);
            timer = Make().AddComponent<TMP_Text>();
            Set(timer.gameObject.AddComponent<Timmer>(), "Timer", timer);
            // Starts inactive, so Shown prints "hidden" until something activates it.
            gameOver = Make(active: false).AddComponent<GameOver>();
            gameOver.timeText = gameOver.gameObject.AddComponent<Text>();
            var restart = player.AddComponent<RestartLevel>();
            restart.GameOver = gameOver;
            Set(restart, "strTag", "Obstacle");
            obstacle = Make("Obstacle");
            hazard = Make("Hazard");
            Set(hazard.AddComponent<noperun>(), "strTag", "Player");
            finish = Make("Finish");
            var endLevel = finish.AddComponent<EndLevel>();
            Set(endLevel, "strTag", "Player");
            // Only "level 1" gets nextLevel true; every level names "level 2" as the next one.
            Set(endLevel, "nextLevel", built.name == "level 1");
            Set(endLevel, "nextLevelName", "level 2");
            gameOverScreen = Make(active: false).AddComponent<GameOverScreen>();
            gameOverScreen.pointsText = gameOverScreen.gameObject.AddComponent<Text>();
            controller = Make().AddComponent<GameController>();
            controller.GameOverScreen = gameOverScreen;
        }
        // Start is sent only after every field is set, so each script's Start sees its wiring.
        Send("Start");
    }
}
