/*
 * Adds GoldValue to the saved Currency total when the Player touches it.
 */
using UnityEngine;

public class _GoldPickup : MonoBehaviour {

	public AudioClip GoldSound;
	public int GoldValue = 1;
	

	void OnTriggerEnter(Collider col){

		// The renderer check stops a second collection while the hidden coin waits out its sound
		// before Destroy.
		if(col.gameObject.tag == "Player" && renderer.enabled)
		{
			audio.PlayOneShot(GoldSound);
			int currency = PlayerPrefs.GetInt("Currency");
			PlayerPrefs.SetInt("Currency", currency + GoldValue);
			renderer.enabled = false;
			Destroy(gameObject, GoldSound.length);

		}

	}
}
