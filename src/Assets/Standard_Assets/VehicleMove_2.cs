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
			float moveForth = Input.GetAxis ("Horizontal");
			float leftRight = Input.GetAxis ("Vertical");


			float  moveVertical = leftRight * speed * Time.deltaTime * 20.5f;
			 float  moveVerticall = moveForth * 0.99f;
			transform.Rotate (0, moveVerticall, 0);
			transform.Translate ( Vector3.forward* (moveVertical) );
	}
}
