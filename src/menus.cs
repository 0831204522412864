/*
 * Start-menu button handlers: one loads the first level scene, the other quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class menus : MonoBehaviour {
   public  void StartGame()
    {

        SceneManager.LoadScene("level 1");
    }
   public void QuidGame()
    {

        Application.Quit();
    }
}
