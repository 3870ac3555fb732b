using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GoldenTests {
	[Fact]
	public void PlayerTakesTheCoinAndOtherCollidersChangeNothing() {
		GameObject player = new GameObject { tag = "Player" };
		Score score = player.AddComponent<Score>();
		AudioSource sound = new GameObject().AddComponent<AudioSource>();
		Golden coin = new GameObject().AddComponent<Golden>();
		coin.Player = player;
		coin.Sound = sound;

		coin.OnTriggerEnter2D(new GameObject { tag = "Ground" }.AddComponent<Collider2D>());
		Assert.Equal(0, score.score);
		Assert.False(sound.isPlaying);
		Assert.True(coin != null);

		coin.OnTriggerEnter2D(player.AddComponent<Collider2D>());
		Assert.Equal(1, score.score);
		Assert.True(sound.isPlaying);
		Assert.True(coin == null);
	}
}
