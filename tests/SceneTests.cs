/*
 * A new Scene per test instance resets the static lists, so tests don't see each other's objects.
 * Each test sends trigger messages or input, plays frames and checks the resulting state.
 */
using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

public class SceneTests {
	Scene s = new Scene ();

	[Fact]
	public void CatEatsWhileFoodIsInItsTrigger () {
		s.cat.SendMessage ("OnTriggerEnter", s.food);
		// Two entries and then one exit: the test expects eating to go on while one entry is still
		// open.
		s.cat.SendMessage ("OnTriggerEnter", s.food);
		s.cat.SendMessage ("OnTriggerExit", s.food);
		Object.PlayFrame ();
		Assert.Equal (Cat.State.Eat, s.cat.state);
		Assert.False (s.head.enabled);
		s.cat.SendMessage ("OnTriggerExit", s.food);
		// This collider has no tag, and the test expects it not to start eating.
		s.cat.SendMessage ("OnTriggerEnter", new GameObject ().AddComponent<Collider> ());
		Object.PlayFrame ();
		Assert.Equal (Cat.State.Idle, s.cat.state);
		Assert.True (s.head.enabled);
		Object.PlayFrame ();
		Assert.Equal (2, s.cat.GetComponent<Animator> ().triggers);
	}

	[Fact]
	public void HeadTurnsOnlyWithin60Degrees () {
		s.hand.transform.position = new Vector3 (1, 0, 2);
		Object.PlayFrame ();
		// The head is at the origin and the hand at (1,0,2), so the normalized direction is
		// (1,0,2)/√5 and forward z is 2/√5 ≈ 0.894.
		Assert.Equal (0.894f, s.head.transform.forward.z, 0.001f);
		// (2,0,1) is about 63.4 degrees off the z axis, past 60, so the test expects forward to
		// stay as it was.
		s.hand.transform.position = new Vector3 (2, 0, 1);
		Object.PlayFrame ();
		Assert.Equal (0.894f, s.head.transform.forward.z, 0.001f);
	}

	[Fact]
	public void HandMovesAndRollsClamped () {
		CrossPlatformInputManager.axes["Mouse Y"] = 1;
		CrossPlatformInputManager.axes["Horizontal"] = 1;
		Object.PlayFrame ();
		Assert.Equal (new Vector3 (0, 0, 50), s.hand.rootBone.velocity);
		Assert.Equal (-0.5f, s.hand.rootBone.rotation.z);
	}

	[Fact]
	public void HandCatchesAndFrees () {
		s.hand.TryCatch ();
		s.hand.ct.SendMessage ("OnTriggerEnter", s.food);
		Input.pressed.Add (KeyCode.E);
		Object.PlayFrame (2);
		Assert.True (s.hand.catchButton.activeSelf);
		Assert.Same (s.hand.rootBone, s.food.GetComponent<FixedJoint> ().connectedBody);
		s.hand.TryCatch ();
		Assert.Null (s.food.GetComponent<FixedJoint> ());
	}

	[Fact]
	public void CatchTriggerDetectsItsLayer () {
		CatchTrigger ct = s.hand.ct;
		Collider other = new GameObject ().AddComponent<Collider> ();
		ct.Check ();
		other.transform.position = new Vector3 (0, -0.7f, 2);
		// This collider is on layer 0 and sits nearer, 0.7 below the hand. The test still expects
		// only the food, on layer 1, to be detected.
		ct.SendMessage ("OnTriggerEnter", other);
		ct.Check ();
		Assert.Same (s.food.gameObject, ct.detectedObj);
		other.transform.position = s.food.transform.position = new Vector3 (0, -1.1f, 2);
		ct.Check ();
		Assert.Null (ct.detectedObj);
		ct.SendMessage ("OnTriggerEnter", s.food);
		ct.SendMessage ("OnTriggerExit", s.food);
		Assert.Null (ct.detectedObj);
	}
}
