/*
 * Destroys any colliding object whose collider carries the configured tag, leaving this object in
 * place.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class noperun : MonoBehaviour {

    [SerializeField]
    private string strTag;
    private void OnCollisionEnter( Collision collision)
    {
        if (collision.collider.tag == strTag)
        {

            Destroy(collision.gameObject);

        }
    }
}
