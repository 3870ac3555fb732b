/*
 * Checks the coin by calling its trigger by hand: a collider with another tag leaves the score,
 * the sound and the coin as they were, while the player's collider scores 1, plays the sound and
 * destroys the coin.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GoldenTests {
	[Fact]
	public void PlayerTakesTheCoinAndOtherCollidersChangeNothing() {
		Score score = Host.Add<Score>("Player");
		Golden coin = Host.Add<Golden>();
		coin.Player = score.gameObject;
		coin.Sound = Host.Add<AudioSource>();

		coin.OnTriggerEnter2D(Host.Add<Collider2D>("Ground"));
		Assert.Equal(0, score.score);
		Assert.False(coin.Sound.isPlaying);
		Assert.True(coin != null);

		// The collider sits on the Score's own object, so it carries the Player tag.
		coin.OnTriggerEnter2D(score.gameObject.AddComponent<Collider2D>());
		Assert.Equal(1, score.score);
		Assert.True(coin.Sound.isPlaying);
		Assert.True(coin == null);
	}
}
