/*
 * Each frame, snaps this object's position to the target's, if one is assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class CopyPosition : MonoBehaviour {

	[SerializeField]
	private Transform transTarget;

	void Update () {

		if( transTarget )
		{
			transform.position = transTarget.position;
		}
		
	}
}
