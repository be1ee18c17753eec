/*
 * Every physics step overwrites the Rigidbody velocity with a constant 0.5 toward negative Z.
 */
using UnityEngine;

public class addVelocity : MonoBehaviour {
	private Rigidbody rb;
	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody>();
	}
	
	void FixedUpdate (){
		rb.velocity = new Vector3(0f, 0, -0.5f);
	}
}
