using UnityEngine;
using UnityEngine.UI;

public class AddConstantVelocity : MonoBehaviour {

	[SerializeField]
	private Vector3 v3Force;

	[SerializeField]
	private KeyCode goKey;

	/// <summary>
	/// Static, so the steering and timer scripts can read it without a reference.
	/// </summary>
	public static bool levelStart;
	// Use this for initialization
	void Start () {
		
		// Reset on load so a reloaded scene waits for the key again.
		levelStart = false;
		
	}
	
	// Update is called once per frame
	void FixedUpdate () {

		if (Input.GetKey(goKey))
		{
			levelStart = true;
		}
		if(levelStart )
		{
			// Adds v3Force every physics step, so speed keeps growing while started.
			this.GetComponent<Rigidbody>().velocity += v3Force;
		}
		
	}
}
