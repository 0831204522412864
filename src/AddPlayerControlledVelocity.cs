/*
 * Each physics step after the level starts, holding one key adds v3Force to the rigidbody's
 * velocity and the other subtracts it.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddPlayerControlledVelocity : MonoBehaviour {

	[SerializeField]
	private Vector3 v3Force;

	[SerializeField]
	private KeyCode keyPositive;

	[SerializeField]
	private KeyCode keyNegative;

	public AddConstantVelocity AddConstantVelocity;
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void FixedUpdate () {

		// Static flag shared with AddConstantVelocity; it stays false until that script's go key
		// is held.
		if(AddConstantVelocity.levelStart )
		{
		
			if(Input.GetKey(keyPositive))
			{
				this.GetComponent<Rigidbody>().velocity += v3Force;
			}
		
			if(Input.GetKey(keyNegative))
			{
				this.GetComponent<Rigidbody>().velocity -= v3Force;
			}
		}
		
	}
}
