/*
 * Drives the menu scripts one step at a time: each step sets Time.time and the touches through
 * Host.Frame, calls Update by hand, then reads sounds, active flags and Application's last load or
 * address. Host.Button puts the script beside a GUITexture covering (0, 0) to (10, 10), so
 * Host.Touch's default point (5, 5) hits it and (50, 50) misses. SoundGame.control is static and
 * is set to null where a test needs a fresh start.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void MenuButtonShowsThePressAndDoesItsFlaggedActionOnRelease() {
		// Each row names a public bool flag of TOuchMenu and the text of the level or address its
		// release should produce.
		string[][] actions = {
			new[] { "Play", "3" }, new[] { "Credits", "Credits1111" }, new[] { "Back", "Menu222" }, new[] { "Replay", "Level1" }, new[] { "Home", "Menu" },
			new[] { "MoreGames", "https://play.google.com/store/apps/details?id=com.example.moregames" },
			new[] { "Facebook", "https://www.facebook.com/examplestudio/" },
			new[] { "StarButton", "https://play.google.com/store/apps/details?id=com.example.rategame" },
		};
		foreach (string[] action in actions) {
			TOuchMenu menu = Host.Button<TOuchMenu>();
			menu.Texture1 = new GameObject();
			menu.Texture2 = new GameObject();
			menu.Sound = Host.Add<AudioSource>();
			menu.l = 3;
			// Each row gets a fresh menu with only that row's flag set, through reflection on the
			// field name.
			typeof(TOuchMenu).GetField(action[0]).SetValue(menu, true);
			// Clears both results so the check after release sees only what this release set;
			// whichever is not null is compared.
			Application.loadedLevel = Application.openedURL = null;
			// A press outside the texture plays no click.
			Host.Frame(1, Host.Touch(TouchPhase.Began, 50, 50));
			menu.Update();
			Assert.False(menu.Sound.isPlaying);
			Host.Frame(1, Host.Touch(TouchPhase.Began));
			menu.Update();
			Assert.True(menu.Sound.isPlaying);
			Assert.True(menu.Texture2.activeSelf && !menu.Texture1.activeSelf);
			Host.Frame(1, Host.Touch(TouchPhase.Ended));
			menu.Update();
			// loadedLevel is an object, so a level index and a level name are both compared as
			// text.
			Assert.Equal(action[1], (Application.loadedLevel ?? Application.openedURL).ToString());
			Assert.True(menu.Texture1.activeSelf && !menu.Texture2.activeSelf);
		}
	}

	[Fact]
	public void LoadLevelClicksOnPressAndLoadsOnRelease() {
		LoadLevel button = Host.Button<LoadLevel>();
		button.SoundButton = Host.Add<AudioSource>();
		button.c = 2;
		Application.loadedLevel = null;
		// Pressing clicks but loads nothing; only the release loads level 2.
		Host.Frame(1, Host.Touch(TouchPhase.Began));
		button.Update();
		Assert.True(button.SoundButton.isPlaying);
		Assert.Null(Application.loadedLevel);
		Host.Frame(1, Host.Touch(TouchPhase.Ended));
		button.Update();
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void SoundButtonSwapsIconsAndStopsTheSoundsOnRelease() {
		SoundGame.control = null;
		SoundGame music = Host.Add<SoundGame>();
		music.e = Host.Add<AudioSource>().gameObject;
		// Host.Add sends no Awake, so the test calls it; the music's source is then started so the
		// release can be seen stopping it.
		music.Awake();
		music.e.GetComponent<AudioSource>().Play();
		SoundButton button = Host.Button<SoundButton>();
		button.Texture1 = new GameObject();
		button.Texture2 = new GameObject();
		button.d = Host.Add<AudioSource>();
		button.SettingSound = Host.Add<AudioSource>();
		button.SettingSound.Play();
		// A release alone, with no press before it, is enough for this button.
		Host.Frame(1, Host.Touch(TouchPhase.Ended));
		button.Update();
		Assert.True(button.Texture2.activeSelf && !button.Texture1.activeSelf);
		Assert.True(button.d.isPlaying);
		Assert.False(button.SettingSound.isPlaying);
		Assert.False(music.e.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void MuteButtonsMuteOrUnmuteTheirSourceOnRelease() {
		// Runs once with check true and once with it false; the sound-flagged and music-flagged
		// buttons start with their sources muted the opposite way, and each press plays nothing
		// until the release.
		foreach (bool check in new[] { true, false }) {
			soundbuttonMute sound = Host.Button<soundbuttonMute>(), music = Host.Button<soundbuttonMute>();
			sound.Sound = music.Music = true;
			foreach (soundbuttonMute button in new[] { sound, music }) {
				button.Check = check;
				button.Texture1 = new GameObject();
				button.Texture2 = new GameObject();
				button.SoundButton = Host.Add<AudioSource>();
				button.SettingSound = Host.Add<AudioSource>();
				button.MusicSource = Host.Add<AudioSource>();
				button.SettingSound.mute = button.MusicSource.mute = !check;
				Host.Frame(1, Host.Touch(TouchPhase.Began));
				button.Update();
				Assert.False(button.SoundButton.isPlaying);
				Host.Frame(1, Host.Touch(TouchPhase.Ended));
				button.Update();
				Assert.True(button.SoundButton.isPlaying);
				Assert.Equal(check, button.Texture2.activeSelf);
			}
			// Each button changes only its own kind of source: the sound button's music source and
			// the music button's setting sound keep their starting mute.
			Assert.Equal(check, sound.SettingSound.mute);
			Assert.Equal(!check, sound.MusicSource.mute);
			Assert.Equal(check, music.MusicSource.mute);
			Assert.Equal(!check, music.SettingSound.mute);
		}
	}

	[Fact]
	public void MusicAndKeptObjectsOutliveALoad() {
		SoundGame.control = null;
		// Time.time is 1, which the destroyed test of every object compares against.
		Host.Frame(1);
		SoundGame first = Host.Add<SoundGame>(), second = Host.Add<SoundGame>();
		first.Awake();
		second.Awake();
		// A second SoundGame's Awake does not replace control.
		Assert.Same(first, SoundGame.control);
		DontDestroy kept = Host.Add<DontDestroy>();
		kept.Awake();
		GameObject other = new GameObject();
		// The load destroys every object not kept, among them this test's second SoundGame and the
		// plain object, while the first SoundGame and the DontDestroy object survive.
		Application.LoadLevel(1);
		Assert.True(first != null && kept != null);
		Assert.True(second == null && other == null);

		first.e = new GameObject();
		first.Start();
		first.Update();
		Assert.True(first.e.activeSelf);
		// With StopSound set, the next Update deactivates the object the first Update had left
		// active.
		first.StopSound = true;
		first.Update();
		Assert.False(first.e.activeSelf);
	}
}
