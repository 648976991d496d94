/*
 * Flies an object on its own: from Start it spawns bullitPrefab every five seconds at a child
 * named firePos1_Enimy, and each frame Update steers it from the mouse_x and mouse_y fields rather
 * than from real input. Those fields are set in the Inspector or by
 * objectDynamicDirectionValueSetter, whose random pick ends by setting mouse_x to 200. Update
 * turns a horizontal offset into a steady yaw with a bank, then moves the object forward by
 * A_speed.
 */
using UnityEngine;

public class AutoFlyBots : MonoBehaviour
{
	public float x_origin = 0;
	public float y_origin = 0;
	public string x_axis_movement = "";
	public string y_axis_movement = "";
	public float A_speed = 0;
	public string btn = "null";
	public  Transform bullitPrefab;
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
	

	void Awake() {
	}

	void Start(){
		// A delay of 0 fires the first bomb at once and then every 5 seconds; the string must
		// match the method name exactly.
		InvokeRepeating("FireBombNow",0f,5f);
		}
	
	public int randome_direction = 0;
	
	public float mouse_x = 0;
	public float mouse_y = 0;

	
	void FireBombNow(){
	
		// A missing firePos1_Enimy child makes Find return null and this line throw.
		Instantiate(bullitPrefab , transform.Find("firePos1_Enimy").transform.position, transform.rotation);
}		


	//random destination setters ---- start
	public void objectDynamicDirectionValueSetter()
	{
	
	randome_direction  = UnityEngine.Random.Range(1, 4);		
			
		if (randome_direction == 1) // for left
			{
			mouse_x = -200;
				}
		
		if (randome_direction == 2) // right
			{
			mouse_x =200;
				}
		
		if (randome_direction == 3) // up
			{
			mouse_y = 60;
				}
		
		if (randome_direction == 4) // down direction
			{
			mouse_y =-60;
				}
		
		//temporary solution
		mouse_x =200;
		}
		
		void OnGUI() {
	}
	
	//random destination setters ---- end
	

  void Update () {
  
  		  	// The absolute value of mouse_x/2000 is the yaw step per frame, e.g. mouse_x 200 gives
  		  	// 0.1 degrees; the branch below decides its sign.
  		  	rotationDelta = mouse_x /(2000);
  		  	if(rotationDelta < 0){
  				rotationDelta = (-1) * rotationDelta;
  			}
  			
  		  	hightDelta = mouse_y /(3000);
  		  	if(hightDelta < 0){
  				hightDelta = (-1) * hightDelta;
  			}
  		  	
  			
  		  	//down limit 50 or -50
		  	if(mouse_x > 50){
		  		//here the plane goes right sibe so the tilt to left is required
		  		ybackup += rotationDelta;
		  		Quaternion rot2= Quaternion.Euler(0 ,ybackup , -50);
				// A Slerp factor of Time.deltaTime * smooth, about 0.08 at 60 fps, eases part of
				// the way toward a -50 degree bank each frame instead of snapping.
				transform.rotation = Quaternion.Slerp (transform.rotation, rot2, Time.deltaTime * smooth);
				}  		 
		  	
		  	if(mouse_x < -50){
		  		ybackup -= rotationDelta;
		  		Quaternion rot2= Quaternion.Euler(0 ,ybackup  , 50);
				transform.rotation = Quaternion.Slerp (transform.rotation, rot2, Time.deltaTime * smooth);
				}
				
				//to make the plane fly staright in cas ethe mouse is straight
				if(mouse_x > -50  && mouse_x < 50){
					 
		  		Quaternion rot2= Quaternion.Euler(0 ,ybackup  , 0);
				transform.rotation = Quaternion.Slerp (transform.rotation, rot2, Time.deltaTime * smooth);
				}
				
		  	if(mouse_y <= 50){
		  		tiltAroundX = 0;
		  	}
		  	
		  	if(mouse_y >= -50){
				tiltAroundYforDown = 0;
				}
		  
		  // Moves A_speed units along the local forward axis every frame, not scaled by frame
		  // time.
		  transform.Translate(Vector3.forward* A_speed) ;
   }
}
