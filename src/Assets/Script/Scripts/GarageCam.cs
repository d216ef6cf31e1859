/*
 * Orbits the camera around target using yaw and pitch angles that touch drags push through a
 * decaying velocity, with pitch clamped between yMinLimit and yMaxLimit. LateUpdate reads the
 * first touch each frame unless MOUSE_OVER, NO_COIN_SHOW or the tutorial state blocks input. While
 * AdjustCam's half-second window is open, Update eases the camera back to the pose saved in Start,
 * and SetFlagOff then resyncs the stored angles. ShiftCamera toggles a sideways offset and tweens
 * the camera there. GarageEvent is told to hide tyre decals when a drag begins and to show them
 * again once the settle ends.
 */
using UnityEngine;

public class GarageCam : MonoBehaviour {
	public static GarageCam instance;
	public Transform target;
	
	public float distance = 25.0f;
	private float xSpeed = 15.0f;
	private float ySpeed = 30.0f;
	public float yMinLimit = 15.0f;
	public float yMaxLimit = 60.0f;
	
	private bool isDrag;
	
	private float rotationYAxis;
	private float rotationXAxis;
	
	private float velocityX;
	private float velocityY;
	/// <summary>
	/// Decay rate for velocity; at 60 fps Lerp toward zero removes about 1.7% of the velocity per
	/// frame.
	/// </summary>
	private float smoothTime = 1.0f;
	private float gap;
	
	private bool isShift;
	private bool isSet;

	/// <summary>
	/// Zero when GetHelp(3) is 0 and GetCarLock(1) is 1; while zero, LateUpdate ignores all
	/// touches.
	/// </summary>
	internal int tipsIntro;

	/// <summary>
	/// Pose captured at the end of Start; Update eases back to it during an AdjustCam window.
	/// </summary>
	private Vector3 pos;
	private Quaternion rot;
	
	void Start()
	{
		Constant.MOUSE_OVER = false;
		
		//**** added for tutorial
		if (UserRecord.GetHelp (3) == 0 && UserRecord.GetCarLock (1) == 1 ) {
			tipsIntro = Constant.ZERO;
		} else {
			tipsIntro = Constant.ONE;
		}
		gap = Constant.ZERO;
		
		instance = this;
		isShift = false;
		isSet = false;
		
		Vector3 angles = transform.eulerAngles;
		rotationYAxis = angles.y;
		rotationXAxis = angles.x;
		
		// Places the camera from the initial angles with zero velocity and no input, so the saved
		// pose already sits at distance from target.
		SetCamera (false);
		
		pos = transform.position;
		rot = transform.rotation;
	}
	
	void LateUpdate() 
	{
		if ( Constant.MOUSE_OVER ||  Constant.NO_COIN_SHOW || tipsIntro == Constant.ZERO ) {
			return;
		}
		//Camera Rotation For Android
		if(Input.touchCount > Constant.ZERO)
		{
			Touch touch = Input.touches[Constant.ZERO];
			if(touch.phase == TouchPhase.Began)
			{
				isDrag = true;
				GarageEvent.instance.ShowTyreDecal (false);
			}
			if(touch.phase == TouchPhase.Moved)
			{
				// Both branches add the axis input and move the camera the same way.
				if(Constant.DECOR_FLAG)
					SetCamera();
				else
					SetCamera(true);
			}
			if(touch.phase == TouchPhase.Ended)
			{
				isDrag = false;
				if (Constant.DECOR_FLAG) {
					// In decor mode, lifting the finger starts the ease back to the saved pose.
					AdjustCam ();
				}
			}
		}
	}
	
	public bool IsDrag() 
	{
		return isDrag;
	}
	
	void Update() 
	{
		if(isSet) 
		{
			// At 60 fps the factor is 0.2, closing a fifth of the remaining gap each frame.
			float time = Time.deltaTime * 12f;
			transform.rotation = Quaternion.Slerp(transform.rotation, rot, time);
			transform.position = Vector3.Lerp(transform.position, pos, time);
		}
	}
	
	/// <summary>
	/// Toggles gap between 0 and 3 units along the camera's local x axis, then tweens to the new
	/// spot.
	/// </summary>
	public void ShiftCamera()
	{
		if(isShift) 
		{
			isShift = false;
			gap = Constant.ZERO;
			MoveCamera();
		} 
		else 
		{
			isShift = true;
			gap = 3f;
			MoveCamera();
		}
	}

	public void AdjustCam()
	{			
		// Cancelling first makes repeated calls restart the 0.5 s window instead of stacking
		// SetFlagOff calls.
		CancelInvoke("SetFlagOff");
		isSet = true;
		Invoke("SetFlagOff", 0.5f);
	}
	
	void SetFlagOff() 
	{
		// Resyncs the angles to the eased pose so the next drag starts from here rather than
		// snapping back to pre-settle angles.
		Vector3 angles = transform.eulerAngles;
		rotationYAxis = angles.y;
		rotationXAxis = angles.x;

		isSet = false;

			GarageEvent.instance.ShowTyreDecal (true);
	}

	void SetCamera(bool fromDrag)
	{
		if(fromDrag)
		{
			// Each axis unit adds 15 * 0.005 = 0.075 degrees per frame to the yaw velocity.
			velocityX += xSpeed * Input.GetAxis("Mouse X") * 0.005f;
			velocityY += ySpeed * Input.GetAxis("Mouse Y") * 0.005f;
		}

		rotationYAxis += velocityX;
		rotationXAxis -= velocityY;

		rotationXAxis = ClampAngle(rotationXAxis, yMinLimit, yMaxLimit);
		
		Quaternion rotation = Quaternion.Euler(rotationXAxis, rotationYAxis, Constant.ZERO);
		// With gap 0 and distance 25, the camera sits 25 units behind target along its own view
		// direction.
		Vector3 position = rotation * new Vector3(gap, Constant.ZERO, -distance) + target.position;
		transform.rotation = rotation;
		transform.position = position;
		
		velocityX = Mathf.Lerp(velocityX, Constant.ZERO, Time.deltaTime * smoothTime);
		velocityY = Mathf.Lerp(velocityY, Constant.ZERO, Time.deltaTime * smoothTime);
	}

	void SetCamera() 
	{
		velocityX += xSpeed * Input.GetAxis("Mouse X") * 0.005f;
		velocityY += ySpeed * Input.GetAxis("Mouse Y") * 0.005f;
		
		rotationYAxis += velocityX;
		rotationXAxis -= velocityY;
		
		rotationXAxis = ClampAngle(rotationXAxis, yMinLimit, yMaxLimit);

		Quaternion rotation = Quaternion.Euler(rotationXAxis, rotationYAxis, Constant.ZERO);
		Vector3 position = rotation * new Vector3(gap, Constant.ZERO, -distance) + target.position;

		transform.rotation = rotation;
		transform.position = position;
		
		velocityX = Mathf.Lerp(velocityX, Constant.ZERO, Time.deltaTime * smoothTime);
		velocityY = Mathf.Lerp(velocityY, Constant.ZERO, Time.deltaTime * smoothTime);
	}

	void MoveCamera()
	{
		rotationYAxis += velocityX;
		rotationXAxis -= velocityY;

		rotationXAxis = ClampAngle(rotationXAxis, yMinLimit, yMaxLimit);
		
		Quaternion rotation = Quaternion.Euler(rotationXAxis, rotationYAxis, Constant.ZERO);
		Vector3 position = rotation * new Vector3(gap, Constant.ZERO, -distance) + target.position;
		
		transform.rotation = rotation;
		
		iTween.Defaults.easeType=iTween.EaseType.easeOutExpo;
		// Rotation snaps at once, but position tweens over 1 s; setting iTween.Defaults changes
		// the ease for every later tween that uses defaults.
		iTween.MoveTo(gameObject, position, 1f);
	}
	
	/// <summary>
	/// Wraps once by 360 and then clamps, so 370 becomes 10 and, with the default limits, ends at
	/// 15.
	/// </summary>
	public static float ClampAngle(float angle, float min, float max) 
	{
		if (angle < -360f)
			angle += 360f;

		if (angle > 360f)
			angle -= 360f;

		return Mathf.Clamp(angle, min, max);
	}
}
