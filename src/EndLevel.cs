/*
 * When something with the configured tag hits this object, records the run's time and next-level
 * choice, then loads the end scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class EndLevel : MonoBehaviour {
    private endMenu endMenu;
    [SerializeField]
    private string strTag;
    [SerializeField]
    private bool nextLevel = true;
    [SerializeField]
    private string nextLevelName;
    private void OnCollisionEnter( Collision collision)
    {
        if (collision.collider.tag == strTag)
        {
            // These are static fields, so they survive the scene load; endMenu.Start reads them.
            endMenu.Time = Timmer.TimeScoreI;
            endMenu.nextLevel = nextLevel;
            endMenu.nextLevelName = nextLevelName;
            SceneManager.LoadScene("end");
        }
    }
}
