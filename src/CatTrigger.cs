/*
 * Counts food-tagged colliders inside this trigger and publishes each frame whether any remain.
 */
using UnityEngine;

public class CatTrigger : MonoBehaviour {
	public string foodTag;
	public bool food;
	private int inTrigger;
	private void OnTriggerEnter(Collider col)
	{
		if (col.CompareTag (foodTag)) {
			inTrigger++;
		}
	}
	private void OnTriggerExit(Collider col)
	{
		if (col.CompareTag (foodTag)) {
			inTrigger--;
		}
	}
	void Update()
	{
		food = (inTrigger > 0);
	}
}
