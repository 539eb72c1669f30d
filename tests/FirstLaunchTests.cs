/*
 * Checks that freshPlay goes to languageScreen on empty prefs, and to headphoneLevel once
 * cleanPlay is saved and kept.
 */
using UnityEngine;
using Xunit;
using static Host;

public class FirstLaunchTests {
	[Fact]
	public void AsksForALanguageUntilCleanPlayExists() {
		Open("freshPlay");
		Run("wait 0");
		Assert.Equal("languageScreen", Level);

		PlayerPrefs.SetInt("cleanPlay", 0);
		Program.Open("freshPlay");
		Run("wait 0");
		Assert.Equal("headphoneLevel", Level);
	}
}
