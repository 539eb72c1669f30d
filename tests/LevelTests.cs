/*
 * Plays the tutorial scene through keys and scene commands: the pause menu, the button remap page
 * and its saving to PlayerPrefs, the key's flight to the basket and the trap's single snap. Host's
 * button constants are joystick button numbers, so L1 is button 8.
 */
using UnityEngine;
using Xunit;
using static Host;

public class LevelTests {
	[Fact]
	public void PauseMenuPausesWalksResumesAndLeaves() {
		Open("tutorial");
		Keys(Pause);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Shown("resume"));
		Assert.False(Shown("healthEggs"));
		Assert.True(Pressed("resume"));

		Keys(Up);
		Assert.True(Pressed("options"));
		Assert.False(Pressed("resume"));
		Keys(Down);
		Assert.True(Pressed("resume"));

		Keys(A);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Shown("healthEggs"));
		Assert.False(Shown("resume"));
		Assert.False(Shown("pauseOverlay"));

		// Two Downs from resume reach the entry that leaves for mainMenu.
		Keys(Pause, Down, Down, A);
		Assert.Equal("mainMenu", Level);
	}

	[Fact]
	public void RemapChangesSavesAndRestoresTheButtons() {
		Open("tutorial");
		Keys(Pause, Down, Down, Down, Down, A);
		Assert.True(Shown("Jump"));
		Assert.False(Shown("resume"));
		Assert.True(Pressed("Jump"));

		// The number of the next button pressed, here L1 as 8, is kept in tempKeyCodeJump and
		// shown by its name.
		Keys(A, L1);
		Assert.Equal("L1", Get<TextMesh>("jumpKeyText").text);
		Assert.Equal(8, Get<pickwalk_gameplay>("HUD").tempKeyCodeJump);

		// L1 now belongs to jump, so smash keeps its dots until B comes.
		Keys(Down, A, L1);
		Assert.Equal(".......", Get<TextMesh>("smashKeyText").text);
		Keys(B);
		Assert.Equal("B", Get<TextMesh>("smashKeyText").text);

		Keys(Down, Down, Down, A);
		Assert.Equal("Joystick", Get<TextMesh>("dpadJoyKeyText").text);
		Keys(A);
		Assert.Equal("Dpad", Get<TextMesh>("dpadJoyKeyText").text);
		// A sets Dpad back to Joystick, then Down and A save: keyJump becomes JoystickButton8,
		// PlayerPrefs get 8 and L1, and the pause menu returns.
		Keys(A, Down, A);
		Assert.Equal(KeyCode.JoystickButton8, Get<input_mfi_gameplay>("HUD").keyJump);
		Assert.True(Shown("resume"));
		Assert.Equal(8, PlayerPrefs.GetInt("keyJump", -1));
		Assert.Equal("L1", PlayerPrefs.GetString("jumpKeyText", ""));

		Keys(Down, A);
		Run("wait 0");
		Assert.Equal(KeyCode.JoystickButton8, Get<input_mfi_gameplay>("HUD").keyJump);
		Assert.Equal(1, Get<input_mfi_gameplay>("HUD").keyDpad);
		Assert.Equal("L1", Get<TextMesh>("jumpKeyText").text);
		Assert.Equal("Joystick", Get<TextMesh>("dpadJoyKeyText").text);

		// This path brings back the default labels and sets tempKeyCodeJump to 4.
		Keys(Pause, Up, A, Up, A);
		Assert.Equal(4, Get<pickwalk_gameplay>("HUD").tempKeyCodeJump);
		Assert.Equal(new[] { "A", "B", "X", "Y", "Dpad" }, new[] {
			Get<TextMesh>("jumpKeyText").text, Get<TextMesh>("smashKeyText").text, Get<TextMesh>("walkKeyText").text,
			Get<TextMesh>("doorEnterKeyText").text, Get<TextMesh>("dpadJoyKeyText").text });
	}

	[Fact]
	public void TheKeyFliesToTheBasketAndHides() {
		Open("tutorial");
		Run("enter key");
		Transform key = Get<Transform>("key");
		Transform basket = Get<Transform>("keyBasket");
		Assert.False(Get<Collider>("key").enabled);
		float distance = Vector3.Distance(key.position, basket.position);
		Run("wait 0");
		Assert.True(Vector3.Distance(key.position, basket.position) < distance);
		Assert.True(Get<Renderer>("key").enabled);

		Run("wait 3");
		// Within three seconds the key comes within 0.24 of the basket, then hides, trail
		// included, and the basket's particles play.
		Assert.True(Vector3.Distance(key.position, basket.position) <= 0.24f);
		Assert.False(Get<Renderer>("key").enabled);
		Assert.False(Get<TrailRenderer>("key").enabled);
		Assert.True(Get<ParticleSystem>("keyBasketExplode").isPlaying);
	}

	[Fact]
	public void TheTrapPlaysOnceAndOnlyForThePlayer() {
		Open("tutorial");
		Run("wait 0");
		Animation trap = Get<Animation>("trap");
		// A collider on a plain object, not the player, must not set the trap off.
		trap.SendMessage("OnTriggerEnter", new GameObject("rock").AddComponent<Collider>());
		Assert.False(trap.isPlaying);

		Run("enter trap");
		Assert.Equal("trapSnap", trap.playing);
		// Stopping it and entering again leaves it stopped: the trap fires only once.
		trap.Stop();
		Run("enter trap");
		Assert.False(trap.isPlaying);
	}
}
