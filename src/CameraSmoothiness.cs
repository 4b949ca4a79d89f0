using UnityEngine;

public class CameraSmoothiness : MonoBehaviour {
	
	// Variables for orbiter style camera and where it orbits to, the current mouse position
	Vector3 mouseOrigin;
	// Check to see if we're panning
	bool isPanning;
	// Check to see if we're rotating
	bool isRotating;
	// Check to see if we're zooming
	bool isZooming;
	public float turnSpeed = 35.0f;
	public float panSpeed = 360.0f;
	public float zoomSpeed = 500.0f;
	public float turnDrag = 5.0f;
	public float panDrag = 3.5f;
	public float zoomDrag = 3.3f;
	private bool isPositionChanged ;
	// Use this for initialization
	void Awake ()
	{
		// Rotation, pan and zoom all act through forces on this body, so it must exist before
		// FixedUpdate runs; gravity is off so the camera does not fall.
		gameObject.AddComponent<Rigidbody>();
		rigidbody.useGravity = false;	
	}
	void Start()
	{
		isPositionChanged = false;
		
		// Flips the drift direction first after 25 s, then every 35 s.
		InvokeRepeating("PositionChangedMethod", 25, 35); 
	}

	void Update () 
	{
		// Drifts 0.01 units per frame along x while z stays within the bound for the current
		// direction.
		if(!isPositionChanged)
		{
			if(transform.position.z >= -60)
			{
				transform.position += new Vector3(-0.01f, 0, 0);
			}
		}
		else if(isPositionChanged)
		{
			if(transform.position.z <= 210)
			{
				transform.position += new Vector3(0.01f, 0, 0);
			}
		}
		// Button-down events last one frame and FixedUpdate can miss them, so input is read here
		// and forces are applied in FixedUpdate.
		if (Input.GetMouseButtonDown (0)) {
			// Get mouse origin
			mouseOrigin = Input.mousePosition;
			isRotating = true;
		}
		
		if (Input.GetMouseButtonDown (1)) {
			mouseOrigin = Input.mousePosition;
			isPanning = true;
		} 
		
		if (Input.GetMouseButtonDown (2)) {
			mouseOrigin = Input.mousePosition;
			isZooming = true;
		}
		
		// Disable movements on button release
		if (!Input.GetMouseButton (0))
			isRotating=false;
		if (!Input.GetMouseButton (1))
			isPanning=false;
		if (!Input.GetMouseButton (2))
			isZooming=false;
}
	
	
	void FixedUpdate () {
		// Rotate camera along Y axis
		
		if (isRotating) 
		{
			// Drag offset in viewport units, so strength follows drag distance, not screen size.
			// Dragging half the screen width gives x = 0.5 and 0.5 * 35 = 17.5 torque.
			Vector3 pos = Camera.main.ScreenToViewportPoint (Input.mousePosition - mouseOrigin);
			rigidbody.angularDrag = turnDrag;
			rigidbody.AddTorque (pos.x * turnSpeed *transform.up, ForceMode.VelocityChange);
		}
		
		// Move the camera on it's XY plane
		if (isPanning) {
			Vector3 pos = Camera.main.ScreenToViewportPoint (Input.mousePosition - mouseOrigin);
			Vector3 move = new Vector3 (pos.x * panSpeed, pos.y * panSpeed, 0);
			Quaternion rotation = Quaternion.LookRotation (transform.forward, transform.up);
			// Turns the screen-plane offset into camera space.
			move = rotation * move;
			rigidbody.drag = panDrag;
			rigidbody.AddForce (move, ForceMode.VelocityChange);
		}
		
		// Move the camera linearly along Z axis
		if (isZooming) {
			Vector3 pos = Camera.main.ScreenToViewportPoint (Input.mousePosition - mouseOrigin);
			Vector3 move = pos.y * zoomSpeed * transform.forward;
			rigidbody.drag = zoomDrag;
			rigidbody.AddForce (move, ForceMode.VelocityChange);
		}
	}
	
	void PositionChangedMethod()
	{
		isPositionChanged = !isPositionChanged;
	}
}
