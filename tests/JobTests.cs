/*
 * Xunit checks of movingObject, UFPS_DamageSender, _GoldPickup and toggleControls, each building
 * objects through the Example helpers or by hand and then sending messages and moving Time as
 * Unity would. The scene list, Time, PlayerPrefs, Input and Application are static and never
 * reset, so the assembly attribute runs the tests in series, since parallel runs would change
 * these values under one another.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {
	[Fact]
	public void MovingObjectTravelsItsOwnAxesAndResetsAtItsLimit() {
		var script = Example.Platform();
		var mover = script.gameObject;
		var turned = mover.transform.rotation;
		mover.transform.position = new Vector3(1, 0, 0);
		script.movementSpeedX = -2;
		script.movementSpeedZ = 5;
		mover.SendMessage("Start");
		Example.Frame(mover, 1);
		// The local step after 1 s is (-2, 0, 5), and the 90 degree turn sends local x to world
		// -z, so z is 2 only when movement follows the object's own axes.
		Assert.Equal(2, mover.transform.position.z, 4);
		// These are disturbed so that the reset expected next frame must restore the start
		// position, the stored turn and zero velocities.
		mover.transform.rotation = new Quaternion(0, 0, 0, 1);
		script.rigidbody.angularVelocity = new Vector3(1, 1, 1);
		Example.Frame(mover, 0.5f);
		Assert.Equal(new Vector3(1, 0, 0), mover.transform.position);
		Assert.Equal(turned, mover.transform.rotation);
		Assert.Equal(new Vector3(), script.rigidbody.velocity);
		Assert.Equal(new Vector3(), script.rigidbody.angularVelocity);
		Example.Frame(mover, 1);
		Assert.Equal(2, mover.transform.position.z, 4);
	}

	[Fact]
	public void DamageGoesUpToAReceiverOnlyWithinReach() {
		var enemy = new GameObject("Enemy").AddComponent<Enemy>();
		var sword = Example.Sword(enemy).gameObject;
		sword.SendMessage("SendDamage", 4f);
		Assert.Equal(4, enemy.taken);
		// Here the body's near surface lies 2.5 ahead instead of 1.5, and no damage may arrive.
		sword.transform.position = new Vector3(0, 0, -1);
		sword.SendMessage("SendDamage", 4f);
		Assert.Equal(4, enemy.taken);
		// Once unparented, the body's chain holds no MonoBehaviour, and the test only requires
		// this send not to throw.
		GameObject.Find("EnemyBody").transform.parent = null;
		sword.transform.position = new Vector3();
		sword.SendMessage("SendDamage", 4f);
	}

	[Fact]
	public void GoldGoesToThePlayerAndTheCoinOutlastsItsSound() {
		var coin = Example.Coin();
		coin.gameObject.SendMessage("OnTriggerEnter", new GameObject("Orc") { tag = "Enemy" }.AddComponent<Collider>());
		Assert.Equal(0, PlayerPrefs.GetInt("Currency"));
		Assert.True(coin.renderer.enabled);
		for (int enter = 0; enter < 2; enter++)
			coin.gameObject.SendMessage("OnTriggerEnter", new GameObject("Hero") { tag = "Player" }.AddComponent<Collider>());
		Assert.Equal(5, PlayerPrefs.GetInt("Currency"));
		Assert.False(coin.renderer.enabled);
		// The 1 s sound keeps the coin findable at 0.5 s, and at 1 s it is gone.
		Time.time += 0.5f;
		Assert.NotNull(GameObject.Find("Coin"));
		Time.time += 0.5f;
		Assert.Null(GameObject.Find("Coin"));
	}

	[Fact]
	public void TouchSettingSwitchesTheControllerAndTheGuiIsSet() {
		var touch = new GameObject("CF-Realistic").AddComponent<TouchController>();
		var menu = new GameObject("menu");
		menu.AddComponent<toggleControls>();
		menu.SendMessage("Start");
		Assert.False(touch.enabled);
		PlayerPrefs.SetInt("touch", 1);
		menu.SendMessage("Start");
		Assert.True(touch.enabled);
		menu.SendMessage("OnGUI");
		Assert.Equal(2, GUI.depth);
		Assert.Equal(0, GUI.backgroundColor.a);
	}

	[Fact]
	public void EscapeAloneLoadsTheLevelSelect() {
		var menu = new GameObject("menu");
		menu.AddComponent<toggleControls>();
		menu.SendMessage("Update");
		Assert.Null(Application.loadedLevelName);
		Input.keyDown = KeyCode.Escape;
		menu.SendMessage("Update");
		Assert.Equal("LevelSelect", Application.loadedLevelName);
	}
}
