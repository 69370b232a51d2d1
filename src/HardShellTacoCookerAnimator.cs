/*
 * Plays the cooker's taco-in and taco-out animations by setting triggers on the Animator on this
 * object.
 */
using UnityEngine;

public class HardShellTacoCookerAnimator : MonoBehaviour {
	public TacoCooking tacoCooking;

	private Animator anim;

	// Use this for initialization
	public void Start () {
		// The trigger methods need Start to have run first.
		anim = this.GetComponent<Animator>();
	}
		
	public void StartTacoInGoingAnimation() {
		anim.SetTrigger ("TacoGoingIn");
	}

	public void StartTacoOutGoingAnimation() {
		anim.SetTrigger ("TacoComingOut");
	}
}
