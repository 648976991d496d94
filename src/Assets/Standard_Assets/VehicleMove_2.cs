/*
 * Drives an object with the Horizontal and Vertical axes: Vertical moves it forward at speed *
 * 20.5 units per second, e.g. 102.5 at full input, and Horizontal turns it up to 0.99 degrees per
 * frame.
 */
using UnityEngine;

public class VehicleMove : MonoBehaviour 
{	
	public float speed = 5;
	public  Transform bullitPrefab;

	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
			float leftRight = Input.GetAxis ("Horizontal");
			float moveForth = Input.GetAxis ("Vertical");


			float  moveDistance = moveForth * speed * Time.deltaTime * 20.5f;
			 float  turnAngle = leftRight * 0.99f;
			transform.Rotate (0, turnAngle, 0);
			transform.Translate ( Vector3.forward* (moveDistance) );
	}
}
