/*
 * Flies and arms the player plane: a left click spawns four muzzle effects parented to the plane
 * and four bullets pushed forward at the FiringSlotF1, FiringSlotF2, FiringSlotF1_l1 and
 * FiringSlotF1_l2 children, then the plane steers by mouse position. The cursor's offset from
 * screen centre sets yaw and pitch rates, the right button throttles up and the middle button
 * brakes, and a final Translate moves the plane forward by speed each frame. Firing runs first, so
 * shots leave from the position before this frame's move. OnGUI shows speed and height in red.
 */
using UnityEngine;

public class FlightMover1 : MonoBehaviour
{	
	public float x_origin = 0;
	public float y_origin = 0;
	public string x_axis_movement = "";
	public string y_axis_movement = "";
	public float speed = 0.2f;
	public string btn = "null";
	public  Transform bullitPrefab1;
	public  Transform bullitPrefab_firepos;
	public  Transform bullitPrefab_firepos1;

	public float xbackup;
	public float ybackup;
	public float zbackup;
	public float ybackup2;
	public float ybackuptemp;
	public float tiltAroundX ;
	public float tiltAngle = 360;
	public float smooth = 5.0f ;
	public float rotationDelta = 0.1f;
	public float hightDelta =  0.1f;
	public float tiltAroundYforDown ;
	public float downDelta;
	
	public int cursorSizeX = 1;
	public int cursorSizeY = 1;
	
	public GUIStyle TextStyle = new GUIStyle();
 

	void Awake() {
	}
	void Start(){
		TextStyle.normal.textColor = Color.red;
	}
	
	
	void OnGUI() {
	
			GUI.Label(new Rect (	 5, 100, Screen.width ,Screen.height), (       "SPEED : " + speed +"KMPH"+ "\n HEIGHT "+ transform.position.y + "Feets"),TextStyle); //shows the IN GAME SPEED


}
	
	void Update(){

		    // GetMouseButtonDown is true only on the frame the button goes down, so holding it
		    // fires a single volley.
		    if( Input.GetMouseButtonDown(0)){
		    
		    // Every slot lookup needs a child of that exact name; a missing one makes Find return
		    // null and the line throw.
		    Transform bulletcreation_flare2 = (Transform) Instantiate (bullitPrefab_firepos , transform.Find("FiringSlotF1").transform.position, transform.rotation);
           	 	// Parenting keeps the flare effects attached to their slots as the plane moves and
           	 	// turns.
           	 	bulletcreation_flare2.transform.parent = transform; 
           	
           	Transform bulletcreation_flare3 = (Transform) Instantiate (bullitPrefab_firepos , transform.Find("FiringSlotF2").transform.position, transform.rotation);
           	 	bulletcreation_flare3.transform.parent = transform;
           	 	
        	Transform bulletcreation_flare4 = (Transform) Instantiate (bullitPrefab_firepos1 , transform.Find("FiringSlotF1_l1").transform.position, transform.rotation);
           	 	bulletcreation_flare4.transform.parent = transform;

			Transform bulletcreation_flare5 = (Transform) Instantiate (bullitPrefab_firepos1 , transform.Find("FiringSlotF1_l2").transform.position, transform.rotation);
           	 	bulletcreation_flare5.transform.parent = transform;
           	 	
           		Transform  bulletClone1 = (Transform)Instantiate(bullitPrefab1 , transform.Find("FiringSlotF1").transform.position, transform.rotation);
			// The bullet prefab needs a Rigidbody; the force scales with speed, e.g. speed 0.5
			// gives 300 * 35 = 10500 along the plane's forward axis.
			bulletClone1.GetComponent<Rigidbody>().AddForce(transform.forward * 300*(speed*70));
			
			// The remaining bullets are copied from the first spawned bullet rather than from the
			// prefab, and each gets its own force; none is parented, so they fly free of the
			// plane.
			Transform  bulletClone2 = (Transform) Instantiate(bulletClone1 , transform.Find("FiringSlotF2").transform.position, transform.rotation);
			bulletClone2.GetComponent<Rigidbody>().AddForce(transform.forward * 300*(speed*70));
			
			Transform  bulletClone3 = (Transform)Instantiate(bulletClone1 , transform.Find("FiringSlotF1_l1").transform.position, transform.rotation);
			bulletClone3.GetComponent<Rigidbody>().AddForce(transform.forward * 300*(speed*70));
			
			Transform  bulletClone4 = (Transform)Instantiate(bulletClone1 , transform.Find("FiringSlotF1_l2").transform.position, transform.rotation);
			bulletClone4.GetComponent<Rigidbody>().AddForce(transform.forward * 300*(speed*70));
		}

		Vector3 mouse_position = Input.mousePosition ;		 
		  
		  mouse_position.x = mouse_position.x-Screen.width/2; 
		  mouse_position.y = (mouse_position.y-Screen.height/2);
		 
		  	// Turn rate is |x|/750 degrees per frame, e.g. 375 pixels right of centre gives 0.5.
		  	rotationDelta = mouse_position.x /(750);
		  	if(rotationDelta < 0){
  				rotationDelta = (-1) * rotationDelta;
  			}
  			
  		  	hightDelta = mouse_position.y /(1500);
  		  	if(hightDelta < 0){
  				hightDelta = (-1) * hightDelta;
  			}
  		  	
  			
  		  	//down limit 50 or -50
		  	if(mouse_position.x > 50){
		  		//here the plane goes right sibe so the tilt to left is required
		  		ybackup += rotationDelta;
		  		Quaternion rot2= Quaternion.Euler(0 ,ybackup , -50);
				transform.rotation = Quaternion.Slerp (transform.rotation, rot2, Time.deltaTime * smooth);
				}  		 
		  	
		  	if(mouse_position.x < -50){
		  		ybackup -= rotationDelta;
		  		Quaternion rot2= Quaternion.Euler(0 ,ybackup  , 50);
				transform.rotation = Quaternion.Slerp (transform.rotation, rot2, Time.deltaTime * smooth);
				}
				
				if(mouse_position.x > -50  && mouse_position.x < 50){
					 
		  		Quaternion rot2= Quaternion.Euler(0 ,ybackup  , 0);
				transform.rotation = Quaternion.Slerp (transform.rotation, rot2, Time.deltaTime * smooth);
				}
				
				
		  	// Above the dead zone the climb angle grows by |y|/1500 per frame and wraps to 0 past
		  	// 360; leaving the zone resets it.
		  	if(mouse_position.y > 50){
		  		if(tiltAroundX > 360){
		  			tiltAroundX = 0;
		  		}else{
		  		 tiltAroundX += hightDelta;
		  		 
 		  		 }
		  		
		  		Quaternion rot2= Quaternion.Euler(-tiltAroundX ,ybackup  , 0 );
				transform.rotation = Quaternion.Slerp (transform.rotation, rot2, Time.deltaTime * smooth);
				}else{tiltAroundX = 0;}
				
  				
		  	
		  	if(mouse_position.y < -50){
		  	
		  	tiltAroundYforDown += hightDelta;
		  		
		  		Quaternion rot2= Quaternion.Euler(tiltAroundYforDown,ybackup  , 0 );
				// The dive eases at half the smoothing rate of the other rotations.
				transform.rotation = Quaternion.Slerp (transform.rotation, rot2, Time.deltaTime * (smooth/2));
				}else{
				tiltAroundYforDown = 0;
				}
		 
		  	// The right button raises speed 0.01 per frame toward 5; otherwise speed decays 0.005
		  	// per frame to a floor of 0.5, so the starting 0.2 jumps to 0.5 on the first frame.
		  	if(Input.GetMouseButton(1) ){ 
			          	if(speed < 5){ //define the max speed here
			          		speed += 0.01f;
			          	}
			        }else{
			           if(speed > 0.5f){
			           speed -= 0.005f;
			           }else{
			           speed = 0.5f;
			           }
			        }
			        
			         // Holding only the middle button settles speed at 0.45, because the release
			         // branch restores 0.5 before this subtracts 0.05.
			         if(Input.GetMouseButton(2) ){ 
			           if(speed > 0.3f){
			           speed -= 0.05f;
			           }else{
			           speed = 0.5f;
			           }
			        }
		  
		  transform.Translate(Vector3.forward* speed) ;
   }
}
