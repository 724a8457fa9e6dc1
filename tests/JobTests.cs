using UnityEngine;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

public class JobTests {
	Scene s = new Scene ();

	[Fact]
	public void CatEatsWhileFoodIsInItsTrigger () {
		s.cat.SendMessage ("OnTriggerEnter", s.food);
		Object.PlayFrame ();
		Assert.Equal (Cat.State.Eat, s.cat.state);
		Assert.False (s.head.enabled);
		s.cat.SendMessage ("OnTriggerExit", s.food);
		Object.PlayFrame ();
		Assert.Equal (Cat.State.Idle, s.cat.state);
		Assert.True (s.head.enabled);
	}

	[Fact]
	public void HeadTurnsOnlyWithin60Degrees () {
		s.hand.transform.position = new Vector3 (1, 0, 2);
		Object.PlayFrame ();
		Assert.Equal (0.894f, s.head.transform.forward.z, 0.001f);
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
		s.hand.ct.SendMessage ("OnTriggerEnter", s.food);
		Input.pressed.Add (KeyCode.E);
		Object.PlayFrame ();
		Assert.Same (s.hand.rootBone, s.food.GetComponent<FixedJoint> ().connectedBody);
		s.hand.TryCatch ();
		Assert.Null (s.food.GetComponent<FixedJoint> ());
	}

	[Fact]
	public void CatchTriggerDetectsItsLayer () {
		s.hand.ct.Check ();
		Assert.Same (s.food.gameObject, s.hand.ct.detectedObj);
	}
}
