/*
 * Tests the level's pickups, shots, finish, hazards and moving parts by calling their trigger
 * methods directly with a Collider2D on an object of a chosen tag, so only the tag decides the
 * outcome. Removal is checked through the engine's equality, where a destroyed object, or a
 * component on a destroyed GameObject, equals null. Reflection reaches a private field and fields
 * whose names differ between scripts.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class ObjectTests {
	[Fact]
	public void BulletAddGivesThePlayerTheAssignedBullet() {
		// A Ground collider changes nothing; the Player's takes away the Bullet object and plays
		// the sound, while the pickup itself stays.
		BulletAdd pickup = Host.Add<BulletAdd>();
		pickup.Sound = Host.Add<AudioSource>();
		pickup.Bullet = new GameObject();
		pickup.OnTriggerEnter2D(Host.Add<Collider2D>("Ground"));
		Assert.False(pickup.Sound.isPlaying);
		Assert.True(pickup.Bullet != null);
		pickup.OnTriggerEnter2D(Host.Add<Collider2D>("Player"));
		Assert.True(pickup.Sound.isPlaying);
		Assert.True(pickup.Bullet == null);
		Assert.True(pickup != null);
	}

	[Fact]
	public void ShootingLaunchesARocketThatGroundAndStopTakeAway() {
		Host.Frame(1);
		Time.deltaTime = 0.5f;
		ShootBooton gun = Host.Add<ShootBooton>();
		// The prefab is a Rigidbody2D on a Bullet-tagged object that also carries a DestroyBullet;
		// Instantiate copies both onto a new object, so the rocket has its own DestroyBullet.
		gun.rocketPrefab = Host.Add<Rigidbody2D>("Bullet");
		gun.rocketPrefab.gameObject.AddComponent<DestroyBullet>();
		gun.barrelEnd = new GameObject().transform;
		gun.barrelEnd.position = new Vector3(1, 2, 0);
		gun.speedShoot = 10;
		gun.Shoot();
		// The launched rocket is kept only in a private field.
		Rigidbody2D rocket = (Rigidbody2D)typeof(ShootBooton).GetField("rocketInstatiate", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gun);
		Assert.NotSame(gun.rocketPrefab, rocket);
		Assert.Equal(new Vector3(1, 2, 0), rocket.transform.position);
		// Expects the shot's force to be speedShoot along x, added to the copy.
		Assert.Equal(new Vector2(10, 0), rocket.totalForce);

		rocket.GetComponent<DestroyBullet>().OnTriggerEnter2D(Host.Add<Collider2D>("Player"));
		Assert.True(rocket != null);
		// The Ground hit removes the copy only; the prefab still compares unequal to null.
		rocket.GetComponent<DestroyBullet>().OnTriggerEnter2D(Host.Add<Collider2D>("Ground"));
		Assert.True(rocket == null);
		Assert.True(gun.rocketPrefab != null);

		Stop stop = Host.Add<Stop>();
		stop.Plancton = Host.Add<Rigidbody2D>().gameObject;
		Collider2D bullet = Host.Add<Collider2D>("Bullet");
		// Stop destroys the Bullet-tagged collider and sets the velocity of its Plancton object's
		// body to (0, 1).
		stop.OnTriggerEnter2D(bullet);
		Assert.True(bullet == null);
		Assert.Equal(new Vector2(0, 1), stop.Plancton.GetComponent<Rigidbody2D>().velocity);
		// Stop is still there at time 1 but gone at time 3, so it got a delayed Destroy:
		// destroyTime = Time.time + t falls after 1 and no later than 3, so 0 < t ≤ 2.
		Assert.True(stop != null);
		Host.Frame(3);
		Assert.True(stop == null);
	}

	[Fact]
	public void FinishShowsTheCompletionScreenAndOneTapLoadsTheNextLevel() {
		LevelComplete complete = Host.Add<LevelComplete>();
		complete.enabled = false;
		LevelEnd finish = Host.Add<LevelEnd>();
		finish.LevelComplet = complete.gameObject;
		// The Player's collider enables the disabled LevelComplete.
		finish.OnTriggerEnter2D(Host.Add<Collider2D>("Player"));
		Assert.True(complete.enabled);

		complete.EnabledLight = new GameObject[] { Host.Add<Light>().gameObject, Host.Add<Light>().gameObject, Host.Add<Light>().gameObject };
		complete.n = 2;
		complete.b = Hidden();
		complete.TapContinue = Hidden();
		GameObject[] buttons = { new GameObject(), new GameObject(), new GameObject(), new GameObject(), new GameObject(), new GameObject(), new GameObject(), new GameObject() };
		complete.Button1 = buttons[0]; complete.Button2 = buttons[1]; complete.Button3 = buttons[2]; complete.Button4 = buttons[3];
		complete.Button5 = buttons[4]; complete.Button6 = buttons[5]; complete.Button7 = buttons[6]; complete.Button8 = buttons[7];
		complete.Player = Host.Add<Character>().gameObject;
		complete.Golden = new GameObject();
		complete.Sound = Host.Add<AudioSource>();
		complete.Level = 4;
		// Start is called by hand; it is expected to turn off the second light and keep the third
		// on, show TapContinue, hide all eight buttons and the Golden object, disable the
		// Character and play the sound.
		complete.Start();
		Assert.False(complete.EnabledLight[1].GetComponent<Light>().enabled);
		Assert.True(complete.EnabledLight[2].GetComponent<Light>().enabled);
		Assert.True(complete.b.activeSelf && complete.TapContinue.activeSelf);
		Assert.All(buttons, button => Assert.False(button.activeSelf));
		Assert.False(complete.Player.GetComponent<Character>().enabled);
		Assert.False(complete.Golden.activeSelf);
		Assert.True(complete.Sound.isPlaying);

		Application.loadedLevel = null;
		// Two touches in one frame load nothing; a single Began touch loads Level, here 4.
		Host.Frame(1, Host.Touch(TouchPhase.Began), Host.Touch(TouchPhase.Began));
		complete.Update();
		Assert.Null(Application.loadedLevel);
		Host.Frame(1, Host.Touch(TouchPhase.Began));
		complete.Update();
		Assert.Equal(4, Application.loadedLevel);
	}

	static GameObject Hidden() {
		GameObject go = new GameObject();
		go.SetActive(false);
		return go;
	}

	[Fact]
	public void HazardsFailTheLevelOnlyForThePlayer() {
		// The three hazards are driven alike: all their public fields whose names start with
		// LevelFailed get the disabled LevelFaileds object, and OnTriggerEnter2D is found by name.
		foreach (MonoBehaviour hazard in new MonoBehaviour[] { Host.Add<LevelFailed>(), Host.Add<Sketch>(), Host.Add<Stop>() }) {
			LevelFaileds failed = Host.Add<LevelFaileds>();
			failed.enabled = false;
			foreach (FieldInfo field in hazard.GetType().GetFields()) if (field.Name.StartsWith("LevelFailed")) field.SetValue(hazard, failed.gameObject);
			MethodInfo enter = hazard.GetType().GetMethod("OnTriggerEnter2D");
			enter.Invoke(hazard, new object[] { Host.Add<Collider2D>("Ground") });
			Assert.False(failed.enabled);
			enter.Invoke(hazard, new object[] { Host.Add<Collider2D>("Player") });
			Assert.True(failed.enabled);
		}
	}

	[Fact]
	public void PlayerSetsThePlanctonGoingLeft() {
		PlanctonGo plancton = Host.Add<PlanctonGo>();
		plancton.enabled = false;
		plancton.Speed = 4;
		TrigGoPlancton trigger = Host.Add<TrigGoPlancton>();
		trigger.Plancton = plancton.gameObject;
		// Ground leaves the Plancton disabled; the Player enables it.
		trigger.OnTriggerEnter2D(Host.Add<Collider2D>("Ground"));
		Assert.False(plancton.enabled);
		trigger.OnTriggerEnter2D(Host.Add<Collider2D>("Player"));
		Assert.True(plancton.enabled);
		Time.deltaTime = 0.5f;
		// Speed 4 over a deltaTime of 0.5 moves it 2 to the left, from x 0 to -2.
		plancton.Update();
		Assert.Equal(-2, plancton.transform.position.x);
	}

	[Fact]
	public void MelcIsTurnedByItsPasses() {
		Collider2D melc = Host.Add<Collider2D>("Melc");
		Rotate180 turn = Host.Add<Rotate180>();
		turn.check = true;
		turn.OnTriggerEnter2D(Host.Add<Collider2D>("Player"));
		// A Player collider leaves the Melc alone; a Melc-tagged one is turned to 180° about y,
		// and a second pass brings the rotation's y part back to 0.
		Assert.Equal(0, melc.transform.rotation.y);
		turn.OnTriggerEnter2D(melc);
		Assert.Equal(180, melc.transform.rotation.eulerAngles.y, 3);
		turn.OnTriggerEnter2D(melc);
		Assert.Equal(0, melc.transform.rotation.y);

		RotateMelc set = Host.Add<RotateMelc>();
		set.Melc = new GameObject();
		set.rot = 90;
		set.OnTriggerEnter2D(Host.Add<Collider2D>("Player"));
		// RotateMelc turns its own Melc object to rot degrees about y, not the collider that
		// entered, and ignores the Player.
		Assert.Equal(0, set.Melc.transform.rotation.y);
		set.OnTriggerEnter2D(melc);
		Assert.Equal(90, set.Melc.transform.rotation.eulerAngles.y, 3);
	}
}
