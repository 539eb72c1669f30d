/*
 * Drives the main menu by controller keys: paging to options and back, the music toggle kept in
 * PlayerPrefs, the reset prompt and the Play button.
 */
using UnityEngine;
using Xunit;
using static Host;

public class MainMenuTests {
	[Fact]
	public void OptionsAndBackSwitchPagesAndMoveTheHighlight() {
		Open("mainMenu");
		Run("wait 0");
		Assert.True(Pressed("Play"));

		// Three Downs from Play reach Options; its page opens with Language highlighted.
		Keys(Down, Down, Down, A);
		Assert.False(Shown("Play"));
		Assert.True(Shown("Language"));
		Assert.True(Pressed("Language"));
		Assert.False(Pressed("Options"));

		Keys(Down, Down, Down, Down, A);
		Assert.True(Shown("Play"));
		Assert.False(Shown("Language"));
		Assert.True(Pressed("Play"));
		Assert.False(Pressed("Back"));
	}

	[Fact]
	public void MusicTogglesAndIsReadBack() {
		Open("mainMenu");
		Keys(Down, Down, Down, A, Down, A);
		Assert.True(Get<AudioSource>("music").mute);
		Assert.Equal(0, PlayerPrefs.GetInt("music", -1));

		// Program.Open keeps PlayerPrefs, unlike Host.Open, so the muted state is read back.
		Program.Open("mainMenu");
		Run("wait 0");
		Assert.True(Get<AudioSource>("music").mute);
	}

	[Fact]
	public void ResetAsksNoReturnsToOptionsAndYesStartsOver() {
		Open("mainMenu");
		// Set so that the reset can be seen removing it.
		PlayerPrefs.SetInt("cleanPlay", 0);
		Keys(Down, Down, Down, A, Down, Down, A);
		Assert.True(Shown("ResetYes"));
		Assert.True(Pressed("ResetYes"));

		Keys(Right, A);
		Assert.False(Shown("ResetNo"));
		Assert.True(Pressed("Language"));
		Keys(Down);
		Assert.True(Pressed("Music"));

		// One more Down reaches the reset entry; the prompt opens on ResetYes, and A there clears
		// cleanPlay and loads freshPlay.
		Keys(Down, A, A);
		Assert.False(PlayerPrefs.HasKey("cleanPlay"));
		Assert.Equal("freshPlay", Level);
	}

	[Fact]
	public void PlayLoadsTheDoors() {
		Open("mainMenu");
		Keys(A);
		Assert.Equal("doors", Level);
	}
}
