// Plays Unity's part: builds a scene from the scripts in src/ (as the tests do), delivers their
// messages by name, moves time on and prints what each job did.
using UnityEngine;
using static UnityEngine.MonoBehaviour;

/// <summary>
/// Damage is private, but the stub's SendMessage still finds it because it looks up non-public
/// methods, and SendMessageUpwards from the sword's target reaches it here.
/// </summary>
public class Enemy : MonoBehaviour {
	public float taken;
	void Damage(float damage) { taken += damage; }
}

public static class Example {
	/// <summary>
	/// The step is set before Update is sent, so the script reads this frame's deltaTime and a time
	/// that has already moved on.
	/// </summary>
	public static void Frame(GameObject target, float deltaTime) {
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		target.SendMessage("Update");
	}

	public static movingObject Platform() {
		var platform = new GameObject("Platform");
		// This is a 90 degree turn about y: local x maps to world -z and local z to world x, so
		// Translate(2, 0, 0) moves by (0, 0, -2).
		platform.transform.rotation = new Quaternion(0, 0.7071068f, 0, 0.7071068f);
		platform.AddComponent<Rigidbody>().velocity = new Vector3(0, -1, 0);
		var mover = platform.AddComponent<movingObject>();
		mover.movementSpeedX = 2;
		mover.movementLimitX = 3;
		return mover;
	}

	public static UFPS_DamageSender Sword(Enemy enemy) {
		// Layer 8 is the one bit set in the sword's mask, so the stub's Raycast tests this
		// collider.
		var target = new GameObject("EnemyBody") { layer = 8 };
		target.AddComponent<Collider>();
		// The body has no MonoBehaviour, so Damage sent upwards from it is only received through
		// this link to Enemy.
		target.transform.parent = enemy.transform;
		target.transform.position = new Vector3(0, 0, 2);
		var sword = new GameObject("Sword");
		sword.AddComponent<AudioSource>();
		var sender = sword.AddComponent<UFPS_DamageSender>();
		sender.mask = new LayerMask { value = 1 << 8 };
		sender.hitSound = new AudioClip { name = "hit" };
		return sender;
	}

	public static _GoldPickup Coin() {
		var coin = new GameObject("Coin");
		coin.AddComponent<AudioSource>();
		coin.AddComponent<Renderer>();
		var pickup = coin.AddComponent<_GoldPickup>();
		pickup.GoldValue = 5;
		pickup.GoldSound = new AudioClip { name = "coin", length = 1 };
		return pickup;
	}

	static void Main() {
		print("1. Moving object turned 90 degrees about y, speed 2, limit 3:");
		var mover = Platform();
		mover.gameObject.SendMessage("Start");
		for (int frame = 0; frame < 3; frame++) {
			Frame(mover.gameObject, 0.5f);
			print("   at " + mover.transform.position + ", velocity " + mover.rigidbody.velocity);
		}

		print("2. Damage 10, the enemy 2 ahead, then 6 ahead:");
		var enemy = new GameObject("Enemy").AddComponent<Enemy>();
		var sender = Sword(enemy);
		// z is 0, then -4: with the body at z 2 and radius 0.5, its near surface is 1.5, then 5.5
		// ahead.
		for (int z = 0; z > -8; z -= 4) {
			sender.transform.position = new Vector3(0, 0, z);
			sender.gameObject.SendMessage("SendDamage", 10f);
			print("   enemy's damage: " + enemy.taken);
		}

		print("3. Coin worth 5, 1 s sound, touched by an Enemy, then the Player:");
		var coin = Coin();
		foreach (string tag in new[] { "Enemy", "Player" }) {
			coin.gameObject.SendMessage("OnTriggerEnter", new GameObject(tag) { tag = tag }.AddComponent<Collider>());
			print("   Currency " + PlayerPrefs.GetInt("Currency") + ", shown " + coin.renderer.enabled);
		}
		for (int frame = 1; frame <= 2; frame++) {
			// Time moves with no Update sent, so only a time stamped by Object.Destroy can make
			// Find stop seeing the coin.
			Time.time += 0.5f;
			print("   " + frame * 0.5f + " s on, coin found " + (GameObject.Find("Coin") != null));
		}

		print("4. Touch controls, \"touch\" 1:");
		var touch = new GameObject("CF-Realistic").AddComponent<TouchController>();
		var controls = new GameObject("Controls");
		controls.AddComponent<toggleControls>();
		PlayerPrefs.SetInt("touch", 1);
		controls.SendMessage("Start");
		controls.SendMessage("OnGUI");
		print("   TouchController enabled " + touch.enabled + ", GUI depth " + GUI.depth);

		print("5. Escape pressed:");
		// The stub's GetKeyDown stays true for as long as this field holds Escape.
		Input.keyDown = KeyCode.Escape;
		controls.SendMessage("Update");
		print("   level loaded: " + Application.loadedLevelName);
	}
}
