using UnityEngine;

public class PlayArrowSound : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Plays only when the arrow touches an object tagged "OneCoin"; other collisions are ignored.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coll){
		if (coll.gameObject.tag == "OneCoin") {
			// Assumes SoundManager.instance exists by the time the wheel spins; a null instance
			// throws here.
			SoundManager.instance.PlaySFX (SoundState.SFX_FORTUNE_WHEEL_ARROW_SOUND);
		}
	}
}
