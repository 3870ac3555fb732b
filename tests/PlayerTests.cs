/*
 * Tests the running Character, the second assembly's Character reached through the part2 alias,
 * the Stars obstacle and Score. Runner puts the Animator and Rigidbody2D in place before calling
 * Start by hand, and With makes a collision whose other object has the given tag.
 */
extern alias part2;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PlayerTests {
	static Character Runner(float speed) {
		Character player = Host.Add<Character>("Player");
		player.speed = speed;
		player.Player = player.gameObject;
		player.cam = new GameObject();
		player.MoveBack = new GameObject();
		player.JumpSound = Host.Add<AudioSource>();
		player.JumpDistance = 5;
		player.rateJump = 1;
		player.gameObject.AddComponent<Animator>();
		player.gameObject.AddComponent<Rigidbody2D>();
		player.Start();
		return player;
	}

	static Collision2D With(string tag) {
		return new Collision2D { gameObject = new GameObject { tag = tag } };
	}

	[Fact]
	public void CameraFollowsWhileThePlayerKeepsUpAndStopsForGoodPastTheLimit() {
		// At speed 2 and deltaTime 0.5 one Update moves the player 1, and the camera and MoveBack
		// follow to 1.
		Character player = Runner(2);
		player.CameraLimit = 1.5f;
		player.Anim = true;
		Time.deltaTime = 0.5f;
		Host.Frame(1);
		player.Update();
		Assert.Equal(1, player.transform.position.x);
		Assert.Equal(1, player.cam.transform.position.x);
		Assert.Equal(1, player.MoveBack.transform.position.x);
		Assert.True(player.GetComponent<Animator>().enabled);

		// Put back at -1, the camera and background stay at 1; with Anim off the Animator is
		// disabled.
		player.transform.position = new Vector3(-1, 0, 0);
		player.Anim = false;
		player.Update();
		Assert.Equal(1, player.cam.transform.position.x);
		Assert.Equal(1, player.MoveBack.transform.position.x);
		Assert.False(player.GetComponent<Animator>().enabled);

		// From -0.1 the camera steps to 2, past CameraLimit 1.5, and from then on it stays at 2.
		player.transform.position = new Vector3(-0.1f, 0, 0);
		player.Update();
		Assert.Equal(2, player.cam.transform.position.x);
		player.Update();
		Assert.Equal(2, player.cam.transform.position.x);
	}

	[Fact]
	public void JumpNeedsGroundAndRateJumpAndRestartsAStoppedRun() {
		Character player = Runner(0);
		Rigidbody2D body = player.GetComponent<Rigidbody2D>();
		Stars stars = Host.Add<Stars>();
		stars.Player = player.gameObject;
		Host.Frame(1);
		// Space before any ground contact gives no jump.
		Input.keyDown = KeyCode.Space;
		player.Update();
		Assert.Equal(0, body.velocity.y);

		player.OnCollisionEnter2D(With("Ground"));
		stars.OnCollisionEnter2D(With("Player"));
		// After ground contact, a frame whose touches are Ended then Began jumps with velocity
		// JumpDistance 5, plays the sound and undoes the stop that Stars set.
		Host.Frame(1, Host.Touch(TouchPhase.Ended), Host.Touch(TouchPhase.Began));
		player.Update();
		Assert.Equal(5, body.velocity.y);
		Assert.True(player.JumpSound.isPlaying);
		Assert.True(player.move);
		Assert.False(player.stopPlayer);
		player.Update();
		Assert.False(player.GetComponent<Animator>().enabled);

		body.velocity = new Vector2(0, 0);
		// At time 1.5, 0.5 s after the jump, a Began touch does nothing in the air and still
		// nothing after landing, though the touch stays in Input; at 2.5, 1.5 s on and past
		// rateJump 1, Space jumps again.
		Host.Frame(1.5f, Host.Touch(TouchPhase.Began));
		player.Update();
		Assert.Equal(0, body.velocity.y);
		player.OnCollisionEnter2D(With("Ground"));
		player.Update();
		Assert.Equal(0, body.velocity.y);
		Host.Frame(2.5f);
		Input.keyDown = KeyCode.Space;
		player.Update();
		Assert.Equal(5, body.velocity.y);
	}

	[Fact]
	public void SecondPartsCharacterJumpsOnTheFirstTouchOnly() {
		part2::Character player = Host.Add<part2::Character>();
		player.Player = player.gameObject;
		player.cam = new GameObject();
		player.MoveBack = new GameObject();
		player.JumpSound = Host.Add<AudioSource>();
		player.JumpDistance = 5;
		player.gameObject.AddComponent<Animator>();
		Rigidbody2D body = player.gameObject.AddComponent<Rigidbody2D>();
		Call(player, "Start");
		Call(player, "OnCollisionEnter2D", With("Ground"));
		// Touches Ended then Began give no jump here, while Began then Ended do: only the first
		// touch's phase counts for this Character.
		Host.Frame(1, Host.Touch(TouchPhase.Ended), Host.Touch(TouchPhase.Began));
		Call(player, "Update");
		Assert.Equal(0, body.velocity.y);
		Host.Frame(1, Host.Touch(TouchPhase.Began), Host.Touch(TouchPhase.Ended));
		Call(player, "Update");
		Assert.Equal(5, body.velocity.y);
	}

	/// <summary>
	/// Finds only non-public instance methods; a public one would not be found.
	/// </summary>
	static void Call(object target, string method, params object[] args) {
		target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
	}

	[Fact]
	public void StarsStopThePlayerAndIgnoreOtherTags() {
		Character player = Runner(0);
		Stars stars = Host.Add<Stars>();
		stars.Player = player.gameObject;
		// A Ground collision leaves the run going; only a Player-tagged one stops it.
		stars.OnCollisionEnter2D(With("Ground"));
		Assert.True(player.move);
		stars.OnCollisionEnter2D(With("Player"));
		Assert.False(player.move);
		Assert.True(player.stopPlayer);
	}

	[Fact]
	public void ScoreShowsTheScoreAndRaisesBestScoreOnlyWhenPassed() {
		Score score = Host.Add<Score>();
		score.ScoreText = Host.Add<GUIText>();
		score.score = 3;
		score.BestScore = 5;
		// The text shows the score; BestScore stays 5 for a score of 3 and rises to 7 only when
		// the score passes it.
		score.Update();
		Assert.Equal("3", score.ScoreText.text);
		Assert.Equal(5, score.BestScore);
		score.score = 7;
		score.Update();
		Assert.Equal(7, score.BestScore);
	}
}
