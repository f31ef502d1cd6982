/*
 * SendDamage raycasts forward up to maxDistance against mask; on a hit, methodName gets the damage
 * and hitSound plays.
 */
using UnityEngine;

public class UFPS_DamageSender : MonoBehaviour {
	public LayerMask mask;
	public float maxDistance = 2.1f;
	public string methodName = "Damage";
	public AudioClip hitSound;

	void SendDamage(float damage){
		RaycastHit hit;
		if(Physics.Raycast(transform.position, transform.forward, out hit, maxDistance, mask)){
			// The message goes to the hit object and its parents, and DontRequireReceiver lets
			// hits without a handler pass silently.
			hit.transform.SendMessageUpwards(methodName, damage, SendMessageOptions.DontRequireReceiver);
			audio.PlayOneShot(hitSound);
		}

	}
}
