/*
 * Tracks one object on the named layer near the catcher, in detectedObj, for
 * HandController.TryCatch to grab.
 */
using UnityEngine;


public class CatchTrigger : MonoBehaviour {
	public GameObject detectedObj;
	public string layerMask;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Casts 0.5 units straight down; a miss clears detectedObj, but a hit on another layer leaves
	/// it unchanged.
	/// </summary>
	public void Check()
	{
		RaycastHit hit;
		if (Physics.Raycast(new Ray(transform.position, Vector3.down), out hit,0.5f)) {
			if (hit.collider.gameObject.layer == LayerMask.NameToLayer (layerMask)) {
				detectedObj = hit.collider.gameObject;
				Debug.Log ("Enter");
			}
		} else {
			detectedObj = null;
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.layer == LayerMask.NameToLayer (layerMask)) {
			detectedObj = col.gameObject;
			Debug.Log ("Enter");
		}
	}
	void OnTriggerExit(Collider col)
	{
		if (col.gameObject.layer == LayerMask.NameToLayer (layerMask)) {
			// Any matching exit clears detectedObj, even if another matching object is still
			// inside.
			detectedObj = null;
			Debug.Log ("Exit");
		}
	}
}
