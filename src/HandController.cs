/*
 * Moves a physics-driven hand from input axes and lets it grab and drop objects. Each FixedUpdate
 * turns the axes into a velocity and a roll rotation for rootBone. Pressing E or calling TryCatch
 * switches between holding CatchTrigger's object and releasing it.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
public class HandController : MonoBehaviour {

	public float sensivity=50, angularSensivity=1, breakForce=0.1f, breakTorque=0.1f;

	private float zH, zV, yH, yV;
	private Transform tform;
	public Rigidbody rootBone;
	public float dump;

	private bool isCatch;
	public Animator anime;
	public CatchTrigger ct;

	private GameObject catchingObj;

	private Vector3 moveVector;
	private Quaternion rot;

	public GameObject catchButton;
	public GameObject freeButton;

	// Use this for initialization
	void Awake () {
		tform = transform;
	}

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.E)) {
			TryCatch ();
		}
	}

	void FixedUpdate()
	{
		GetInput ();
		Move ();
	}

	void GetInput()
	{
		zH = CrossPlatformInputManager.GetAxis ("Mouse X");
		zV = CrossPlatformInputManager.GetAxis ("Mouse Y");
		yV = CrossPlatformInputManager.GetAxis ("Vertical");
		yH = CrossPlatformInputManager.GetAxis ("Horizontal")*angularSensivity;

		// Mouse X drives x, the vertical axis drives height, and Mouse Y drives z.
		moveVector = new Vector3 (zH, yV, zV);
		// Only z follows input and w is copied from the current rotation; yH=2 gives z=-2, clamped
		// to -0.5.
		rot = new Quaternion (0.0f, 0.0f, -yH, rootBone.rotation.w);
		rot.z=Mathf.Clamp(rot.z,-0.5f,0.5f);
	}
	void Move()
	{
		// Velocity is replaced each step, so the hand stops once input returns to zero.
		rootBone.velocity = Vector3.zero;
		rootBone.angularVelocity = Vector3.zero;
		rootBone.velocity = moveVector*sensivity;
		rootBone.MoveRotation (rot);
	}

	public void TryCatch()
	{
		// True only when nothing is held and something is detected, so a second call releases;
		// buttons and animator follow it.
		isCatch = catchingObj == null && ct.detectedObj != null;
		catchButton.SetActive (isCatch);
		freeButton.SetActive (!isCatch);
		anime.SetBool ("isCatch", isCatch);
		if (catchingObj == null) {
			if (ct.detectedObj != null) {
				catchingObj = ct.detectedObj;
				catchingObj.rigidbody.useGravity = false;
				// The joint ties the object to CatchTrigger's rigidbody so it follows the hand.
				FixedJoint joint = catchingObj.AddComponent<FixedJoint> ();
				joint.connectedBody =ct.rigidbody;
			}
		} else {

			// Restores gravity and removes the joint added on catch.
			catchingObj.rigidbody.useGravity = true;
			Destroy (catchingObj.GetComponent<FixedJoint> ());
			catchingObj = null;
		}
	}

}
