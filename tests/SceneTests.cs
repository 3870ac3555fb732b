using UnityEngine;
using Xunit;

public class SceneTests {
	[Fact]
	public void HazardShowsTheFailureScreenAndLoadsLevelOnceRateTimeHasPassed() {
		LevelFaileds failed = Host.Add<LevelFaileds>();
		// Starts disabled so that the assertion below can only pass if the hazard's trigger turned
		// the failure handler on.
		failed.enabled = false;
		failed.Player = Host.Add<Character>("Player").gameObject;
		failed.GameOver = new GameObject();
		// Starts inactive so that activeSelf being true later shows that Update showed the failure
		// screen.
		failed.GameOver.SetActive(false);
		failed.Sound = Host.Add<AudioSource>();
		failed.rateTime = 2;
		failed.Level = 5;
		Sketch spike = Host.Add<Sketch>();
		spike.LevelFailed = failed.gameObject;
		spike.OnTriggerEnter2D(failed.Player.AddComponent<Collider2D>());
		Assert.True(failed.enabled);

		// Cleared so that any later non-null value can only come from a level load made by this
		// test.
		Application.loadedLevel = null;
		Host.Frame(1);
		failed.Start();
		failed.Update();
		Assert.False(failed.Player.GetComponent<Character>().enabled);
		Assert.True(failed.GameOver.activeSelf);
		Assert.True(failed.Sound.isPlaying);
		// Start ran at time 1 with rateTime 2, so the load falls between 2.5 and 3.5: the first
		// check must still wait, and the second must load level 5.
		Host.Frame(2.5f);
		failed.Update();
		Assert.Null(Application.loadedLevel);
		Host.Frame(3.5f);
		failed.Update();
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void SplashLoadsItsLevelOnceRateTimeHasPassedSinceTheStart() {
		BlackBaground splash = Host.Add<BlackBaground>();
		splash.rateTime = 2;
		splash.level = 1;
		Application.loadedLevel = null;
		// Start at time 0 with rateTime 2 puts the load after 1.5 and by 2.5, as the two checks
		// below require.
		Host.Frame(0);
		splash.Start();
		Host.Frame(1.5f);
		splash.Update();
		Assert.Null(Application.loadedLevel);
		Host.Frame(2.5f);
		splash.Update();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void SpongeAnimatesOnceRateTimeHasPassed() {
		TimeSpongeAnim timer = Host.Add<TimeSpongeAnim>();
		timer.Sponge = Host.Add<Animator>().gameObject;
		// Disabled first, so only the timer's Update can switch the animation on.
		timer.Sponge.GetComponent<Animator>().enabled = false;
		timer.rateTime = 1;
		Host.Frame(0);
		timer.Start();
		Host.Frame(0.5f);
		timer.Update();
		Assert.False(timer.Sponge.GetComponent<Animator>().enabled);
		Host.Frame(1.5f);
		timer.Update();
		Assert.True(timer.Sponge.GetComponent<Animator>().enabled);
	}

	[Fact]
	public void TapOnTheObjectLoadsItsLevel() {
		Camera camera = Host.Add<Camera>("MainCamera");
		camera.pixelWidth = camera.pixelHeight = 100;
		TouchOnGameObject target = Host.Add<TouchOnGameObject>();
		target.gameObject.AddComponent<Collider2D>();
		target.transform.position = new Vector3(3, 4, 0);
		target.level = 6;
		Application.loadedLevel = null;
		// A tap at the object's world position must miss, which shows that raw touch coordinates
		// are not used as world positions.
		Host.Frame(1, Host.Touch(TouchPhase.Began, 3, 4));
		target.Update();
		Assert.Null(Application.loadedLevel);
		Host.Frame(1, Host.Touch(TouchPhase.Began, 82, 88));
		target.Update();
		Assert.Equal(6, Application.loadedLevel);
	}
}
