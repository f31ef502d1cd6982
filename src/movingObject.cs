/*
 * Moves an object at a constant per-axis speed and snaps it back to its starting pose once any
 * axis has travelled its limit, giving a looping motion. Start records the pose, and each Update
 * moves the object, adds up the distance travelled and resets when a limit is hit.
 */
using UnityEngine;

public class movingObject : MonoBehaviour {




	public float movementSpeedX;
	public float movementSpeedY;
	public float movementSpeedZ;
	public float movementLimitX;
	public float movementLimitY;
	public float movementLimitZ;

	private float startX;
	private float startY;
	private float startZ;

	private float startRotationX;
	private float startRotationY;
	private float startRotationZ;
	private float startRotationW;

	private float distanceX;
	private float distanceY;
	private float distanceZ;

	// Use this for initialization
	void Start () {

		startX = transform.position.x;
		startY = transform.position.y;
		startZ = transform.position.z;

		startRotationX = transform.rotation.x;
		startRotationY = transform.rotation.y;
		startRotationZ = transform.rotation.z;
		startRotationW = transform.rotation.w;

	}
	
	// Update is called once per frame
	void Update () {

		transform.Translate(movementSpeedX * Time.deltaTime, movementSpeedY * Time.deltaTime, movementSpeedZ * Time.deltaTime);

		distanceX = distanceX + (movementSpeedX * Time.deltaTime);
		distanceY = distanceY + (movementSpeedY * Time.deltaTime);
		distanceZ = distanceZ + (movementSpeedZ * Time.deltaTime);

		// An axis whose limit is zero or below never triggers a reset; for example, a speed of 2
		// and a limit of 4 reset after about two seconds.
		if((Mathf.Abs(distanceX) >= movementLimitX && movementLimitX > 0) || (Mathf.Abs(distanceY) >= movementLimitY && movementLimitY > 0) || (Mathf.Abs(distanceZ) >= movementLimitZ && movementLimitZ > 0) )
		{
			if(rigidbody != null)
			{
				// Clearing the rigidbody velocities keeps physics from carrying motion over the
				// reset.
				rigidbody.velocity = new Vector3(0,0,0);
				rigidbody.angularVelocity = new Vector3(0,0,0);
			}
			transform.rotation = new Quaternion(startRotationX, startRotationY, startRotationZ, startRotationW);		
		  	transform.position = new Vector3 (startX, startY,startZ);
			// Zeroing the travelled distances starts the next loop from scratch.
			distanceX = 0;
			distanceY = 0;
			distanceZ = 0;
			
			print("reset - " + transform.localRotation.x);
		}

	}
}
