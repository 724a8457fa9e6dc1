using UnityEngine;

public class LookAt : MonoBehaviour {

	public Transform target;

	private Vector3 targetPos;
	private Vector3 startBack;
	private Vector3 fromTarget;
	// Use this for initialization
	void Start () {
		startBack = -transform.forward;
	} 
	
	// Update is called once per frame
	void Update () {
		fromTarget = transform.position - target.position;
		float angle = Vector3.Angle (startBack, fromTarget);
		Debug.Log (angle.ToString ());
		// Turns only toward targets within 60 degrees of the starting forward; otherwise the last
		// pose holds.
		if (angle < 60) {
			transform.LookAt (target);
		}
	}
}
