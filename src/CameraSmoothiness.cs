using UnityEngine;

/// <summary>
/// Drives the menu background camera. It drifts slowly along x, reverses direction on a timer, and
/// rotates or zooms with mouse drags applied as physics forces.
/// </summary>
public class CameraSmoothiness : MonoBehaviour 
{
    private Vector3 mouseOrigin;
    private bool isPanning;
    private bool isRotating;
    private bool isZooming;
	
	bool isPositionChanged;

    public float turnSpeed = 35;    // How fast camera turns
    public float panSpeed = 360;    // How fast camera pans
    public float zoomSpeed = 500;    // How fast camera zooms

    public float turnDrag = 5;    // How much it "slows down" rotation
    public float panDrag = 3.5f;    // How much it "slows down" panning
    public float zoomDrag = 3.3f;    // How much it "slows down" zooming

	void Awake()
	{
		// Adds the body that the AddTorque and AddForce calls in FixedUpdate act on. Gravity is
		// off so the camera does not fall.
		gameObject.AddComponent<Rigidbody>();
        rigidbody.useGravity = false;
	}
	
	void Start () 
	{
		isPositionChanged = false;
		// First reversal after 10 s, then every 15 s.
		InvokeRepeating("PositionChangedMethod",10,15);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!isPositionChanged)
		{
			if(transform.position.x>= -60)
			{
			// The step is per frame, so the drift speed depends on frame rate. At 60 fps it is
			// 0.06 units per second.
			Vector3 newPos = new Vector3(-0.001f,0f,0f);
			transform.position  += newPos;
			}
		}
		else if(isPositionChanged)
		{
			if(transform.position.x <= 210)
			{
			Vector3 newPos = new Vector3(0.001f,0f,0f);
			transform.position  += newPos;
			}
		}
		
        // Keeps track of where mouse movement begins from
        if(Input.GetMouseButtonDown(0))
        {
            mouseOrigin = Input.mousePosition;
            isRotating = true;
        }
        if(Input.GetMouseButtonDown(1))
        {
            mouseOrigin = Input.mousePosition;
        }
        if(Input.GetMouseButtonDown(2))
        {
            mouseOrigin = Input.mousePosition;
            isZooming = true;
        }

        // Disable movements on button release
        if (!Input.GetMouseButton(0)) isRotating=false;
        if (!Input.GetMouseButton(1)) isPanning=false;
        if (!Input.GetMouseButton(2)) isZooming=false;
    }

    void FixedUpdate()
    {
        // Rotate camera along X and Y axis
        if (isRotating)
        {
            // The offset from the press point is in viewport units, so torque grows with drag
            // distance. Half a screen width gives pos.x 0.5, times turnSpeed 35, for 17.5 of
            // acceleration about the up axis.
            Vector3 pos = Camera.main.ScreenToViewportPoint(Input.mousePosition - mouseOrigin);

            // Angular drag makes the spin die away once the button is released.
            rigidbody.angularDrag = turnDrag;
            rigidbody.AddTorque(pos.x * turnSpeed * transform.up, ForceMode.Acceleration);
        }

        // Move the camera on it's XY plane
        if (isPanning)
        {
            Vector3 pos = Camera.main.ScreenToViewportPoint(Input.mousePosition - mouseOrigin);

            Vector3 move = new Vector3(pos.x * panSpeed, pos.y * panSpeed, 0);
            Quaternion quat = Quaternion.LookRotation(transform.forward, transform.up);
            // Turns the screen-space offset into the camera's own orientation, so movement follows
            // where it faces.
            move = quat * move;

            rigidbody.drag = panDrag;
            rigidbody.AddForce(move, ForceMode.Acceleration);
        }

        // Move the camera linearly along Z axis
        if (isZooming)
        {
            Vector3 pos = Camera.main.ScreenToViewportPoint(Input.mousePosition - mouseOrigin);

            // A vertical drag moves along forward. Dragging up moves the camera ahead and dragging
            // down moves it back.
            Vector3 move = pos.y * zoomSpeed * transform.forward;
            rigidbody.drag = zoomDrag;
            rigidbody.AddForce(move, ForceMode.Acceleration);
        }
    }
	void PositionChangedMethod()
	{
		isPositionChanged = !isPositionChanged;
	}
}
