/*
 * Drives the cat's animator and head tracking from the scene's CatTrigger: each frame it picks Eat
 * when food is present, otherwise Idle, and only on a change fires the matching trigger and
 * switches LookAt off while eating or on while idle.
 */
using UnityEngine;

public class Cat : MonoBehaviour {
	private CatTrigger ct;
	private LookAt lt;
	private Animator anim;
	public State state;
	public enum State
	{
		Idle,
		Eat,
		Pur,
	}
	void Awake()
	{
		anim = GetComponent<Animator> ();
	}
	void Start () {
		ct = FindObjectOfType<CatTrigger> ();
		lt = FindObjectOfType<LookAt> ();
	}
	
	void Update () {
		State last = state;
		if (ct.food) {
			state = State.Eat;
		} else {
			state = State.Idle;
		}
		// Triggers fire only on a state change, so the animator is not re-triggered every frame.
		if (state == last) {
			return;
		}
		switch (state) {
		case State.Idle:
			anim.SetTrigger ("idle");
			lt.enabled = true;
			break;
		case State.Eat:
			anim.SetTrigger ("food");
			lt.enabled = false;
			break;
		case State.Pur:
			anim.SetTrigger ("pur");
			lt.enabled = false;
			break;
		}
	}

}
