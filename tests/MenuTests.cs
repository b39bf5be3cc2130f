/*
 * Drives the whole menu through Program.Main: each test feeds lines as standard input and captures
 * standard output, then matches the per-line screen records, sound and link prints, and the final
 * flag line. Main rebuilds the scene and clears PlayerPrefs, but MainMenue.MainMenueBool and the
 * Survival statics outlive it, so the constructor resets them; the shared Console and statics are
 * why parallel test runs are disabled.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test types lines into the example, which builds the menu scene and runs the frame loop.
public class MenuTests {
	/// <summary>
	/// Drawing common to every menu frame; tests append the icon pair, T13 or T14 after taps at 89
	/// 42, T15 or T16 after taps at 248 42, and the label shows the saved khan value, 0 when unset.
	/// </summary>
	const string Menu = "screen: T0 \"0\" T1 T3 T5 T7 T9 T19 T11 T17";
	const string NoStage = "SurvivalStart=False SurvivalStart1=False ArcadeStart=False RescueStart=False";

	public MenuTests () {
		MainMenue.MainMenueBool = true;
		Survival.SurvivalStart1 = Survival.SurvivalStart = Survival.ArcadeStart = Survival.RescueStart = false;
	}

	static string Run (string input) {
		StringWriter output = new StringWriter();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		Program.Main();
		return output.ToString();
	}

	[Fact]
	public void ScreenShowsTheMenuAndTheSavedReward () {
		// The first line's frame draws 0; pref sets khan before its own frame runs, so the second
		// screen already shows 250.
		string output = Run("wait 0.02\npref khan 250\n");
		Assert.StartsWith(Menu + " T13 T15\nscreen: T0 \"250\" T1", output);
	}

	[Theory]
	[InlineData("759 302", "T2", "SurvivalStart=True SurvivalStart1=True ArcadeStart=False RescueStart=False")]
	[InlineData("1134 302", "T4", "SurvivalStart=True SurvivalStart1=False ArcadeStart=True RescueStart=False")]
	[InlineData("947 544", "T6", "SurvivalStart=True SurvivalStart1=False ArcadeStart=False RescueStart=True")]
	public void StageTapClicksThenStartsItsStageAfterTheDelay (string point, string pressed, string flags) {
		// After 0.2 s the menu accepts taps: the tap line's one frame plays the click and draws
		// the pressed texture, the 0.4 s wait still ends on the menu, and by the end of the 0.7 s
		// wait the stage has started and nothing is drawn.
		string output = Run("wait 0.2\ntap " + point + "\nwait 0.4\nwait 0.7\n");
		Assert.EndsWith("PlayOneShot click\n" + Menu + " T13 T15 " + pressed + "\n" + Menu + " T13 T15\n"
			+ "screen: \nSurvival: " + flags + " StoreBool=False\n", output);
	}

	[Fact]
	public void TapsInTheFirstFifthOfASecondAreIgnored () {
		// A tap on the very first frame, at time 0, gives no click and no stage, even with 1.1 s
		// to follow.
		string output = Run("tap 759 302\nwait 1.1\n");
		Assert.DoesNotContain("PlayOneShot", output);
		Assert.EndsWith("Survival: " + NoStage + " StoreBool=False\n", output);
	}

	[Fact]
	public void SavedNextStageStartsSurvivalAndIsCleared () {
		// With NextStage saved as 1 the menu clicks and starts Survival on its own, without any
		// tap, and sets NextStage back to 0.
		string output = Run("pref NextStage 1\nwait 1.3\n");
		Assert.EndsWith("PlayOneShot click\nscreen: \nSurvival: SurvivalStart=True SurvivalStart1=True ArcadeStart=False RescueStart=False StoreBool=False\n", output);
		Assert.Equal(0, PlayerPrefs.GetInt("NextStage"));
	}

	[Fact]
	public void MoreGamesAndRateUsOpenTheirLinks () {
		string output = Run("wait 0.2\ntap 179 391\nwait 1.1\ntap 179 573\nwait 1.1\n");
		Assert.Contains("\nOpenURL https://apps.example/developer?id=Sample+Studio\n", output);
		Assert.Contains("\nOpenURL https://apps.example/details?id=com.example.game\n", output);
	}

	[Fact]
	public void ShareReachesTheSharePlugIn () {
		Assert.Contains("\nShare\n", Run("wait 0.2\ntap 414 573\nwait 1.1\n"));
	}

	[Theory]
	[InlineData("414 391")]
	[InlineData("1078 42")]
	public void StoreAndUpgradeOpenTheStoreAndHideTheMenu (string point) {
		// Either point ends with the store open, nothing drawn by the menu and no stage flag set.
		string output = Run("wait 0.2\ntap " + point + "\nwait 1.1\n");
		Assert.EndsWith("screen: \nSurvival: " + NoStage + " StoreBool=True\n", output);
	}

	[Fact]
	public void SoundAndMusicSwitchTheirIconsAndSoundSwitchesTheVolume () {
		// Three taps, sound at 89 42, music at 248 42, sound again; only the last prints a click,
		// and the final line shows T13 back with music left at T16.
		string output = Run("wait 0.2\ntap 89 42\nwait 0.5\ntap 248 42\nwait 0.02\ntap 89 42\nwait 0.5\n");
		// Muting silences its own click; switching back plays it.
		Assert.Contains(Menu + " T14 T16\nPlayOneShot click\n", output);
		Assert.Single(Regex.Matches(output, "PlayOneShot"));
		Assert.EndsWith(Menu + " T13 T16\nSurvival: " + NoStage + " StoreBool=False\n", output);
		Assert.Equal(1, (GameObject.Find("MainMenue").GetComponent(typeof(AudioSource)) as AudioSource).volume);
	}

	[Fact]
	public void BackKeyQuits () {
		// The key line's frame calls Quit, which ends Run after that frame, and Main's loop checks
		// the flag before reading, so the wait line is never run and only one screen line appears.
		string output = Run("key Escape\nwait 1\n");
		Assert.StartsWith("Quit\nscreen: T0", output);
		Assert.Single(Regex.Matches(output, "screen:"));
	}

	[Fact]
	public void MissionLockedLabelClimbsFromHalfTheHeightThenHides () {
		// Builds the scene without Main, so the test can set the flag and read Host.drawn frame by
		// frame.
		MainMenue menue = Program.MenuScene().GetComponent(typeof(MainMenue)) as MainMenue;
		menue.MissionLoackedBool = true;
		Host.Run(Time.deltaTime);
		Assert.Contains("\"Mission Loacked\"", Host.drawn);
		// After one frame the label sits 1.5 below its start of 720 / 1.99, about 361.8.
		Assert.Equal(Screen.height / 1.99f - 1.5f, MainMenue.MissionLoackedY_Axis);
		// 120 frames in all keep the label up; the 121st hides it and resets its height.
		Host.Run(119 * Time.deltaTime);
		Assert.True(menue.MissionLoackedBool);
		Host.Run(Time.deltaTime);
		Assert.False(menue.MissionLoackedBool);
		Assert.Equal(Screen.height / 1.99f, MainMenue.MissionLoackedY_Axis);
	}
}
