/*
 * On contact with the tagged collider, shows the game-over panel with the current time, then
 * destroys this object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RestartLevel : MonoBehaviour {
    public GameOver GameOver;
    [SerializeField]
    private string strTag;
    public Timmer Timmer;
    private void OnCollisionEnter( Collision collision)
    {
        if (collision.collider.tag == strTag)
        {
            GameOver.Setup(Timmer.TimeScoreI);
            Destroy(gameObject);

        }
    }
}
