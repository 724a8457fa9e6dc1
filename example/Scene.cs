/*
 * Builds the example scene in the shared static component list: a cat with its animator and
 * trigger, a hand with rigidbody, animator and catch trigger, a head aimed at the hand, and food
 * placed 0.8 below the hand. Main then feeds input and trigger messages through a few played
 * frames and logs the results.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;

// The example scene, set up as in the editor, and a few frames.
public class Scene {
	public Cat cat;
	public LookAt head;
	public HandController hand;
	public Collider food;

	public Scene () {
		// The lists are static and AddComponent only appends, so without clearing them a second
		// Scene would still find the previous one's objects.
		Object.components.Clear ();
		CrossPlatformInputManager.axes.Clear ();
		LayerMask.names = new[] { "Default", "Catchable" };
		GameObject c = new GameObject ();
		c.AddComponent<Animator> ();
		c.AddComponent<CatTrigger> ().foodTag = "Food";
		cat = c.AddComponent<Cat> ();
		GameObject h = new GameObject ();
		h.transform.position = new Vector3 (0, 0, 2);
		hand = h.AddComponent<HandController> ();
		hand.rootBone = h.AddComponent<Rigidbody> ();
		hand.anime = h.AddComponent<Animator> ();
		hand.ct = h.AddComponent<CatchTrigger> ();
		hand.ct.layerMask = "Catchable";
		hand.catchButton = new GameObject ();
		hand.freeButton = new GameObject ();
		head = new GameObject ().AddComponent<LookAt> ();
		head.target = h.transform;
		GameObject f = new GameObject ();
		f.tag = "Food";
		// Layer 1 is the index of "Catchable" in the names set above.
		f.layer = 1;
		f.transform.position = new Vector3 (0, -0.8f, 2);
		f.AddComponent<Rigidbody> ();
		food = f.AddComponent<Collider> ();
	}

	public static void Main () {
		Scene s = new Scene ();
		CrossPlatformInputManager.axes["Mouse X"] = 1;
		s.hand.ct.Check ();
		// PlayFrame clears pressed keys at its end, so E counts for this frame only.
		Input.pressed.Add (KeyCode.E);
		Object.PlayFrame ();
		Debug.Log ("Mouse X 1, E: velocity x " + s.hand.rootBone.velocity.x + ", food held " + (s.food.GetComponent<FixedJoint> () != null));
		s.cat.SendMessage ("OnTriggerEnter", s.food);
		Object.PlayFrame ();
		Debug.Log ("food in: cat " + s.cat.state + ", head on " + s.head.enabled);
		s.cat.SendMessage ("OnTriggerExit", s.food);
		s.hand.transform.position = new Vector3 (1, 0, 2);
		Object.PlayFrame ();
		Object.PlayFrame ();
		Debug.Log ("food out: cat " + s.cat.state + ", head forward x " + s.head.transform.forward.x);
	}
}
