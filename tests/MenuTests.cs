/*
 * Tests that build scenes with the static Scenes helpers, call menu methods or step frames with
 * Frames, and then check engine state: Application.loadedLevelName, console output, active flags
 * and Text fades. OptionsTests moves each test into its own temporary folder to check how
 * Grad_Data/file.ji is created, loaded and saved.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

public class MenuTests : EngineTest
{
	[Fact]
	public void MenuButtonsQuitLoadAndShowPanels()
	{
		var menus = Menu("LevelGame2");
		// Exit's output is caught in a StringWriter, and the original writer is put back before
		// asserting, so a failing assertion does not leave Console redirected.
		var (console, printed) = (System.Console.Out, new StringWriter());
		System.Console.SetOut(printed);
		menus.Exit();
		System.Console.SetOut(console);
		Assert.Equal((true, "Quit"), (Application.quitRequested, printed.ToString().Trim()));
		menus.NewGame();
		Assert.Equal("LevelGame1", Application.loadedLevelName);
		menus.NextLevel();
		// Restart is expected to reload the level that NextLevel reached, so the index is kept
		// here and compared after Restart along with the name.
		int level = Application.loadedLevel;
		menus.Restart();
		Assert.Equal(("LevelGame2", level), (Application.loadedLevelName, Application.loadedLevel));
		GameObject options = new GameObject("Options"), credits = new GameObject("Credits");
		menus.OptionShow(options);
		menus.OptionShow(credits);
		Assert.Equal((true, false), (options.activeSelf, credits.activeSelf));
	}

	[Fact]
	public void ColdownLoadsTheMenuAfterSevenSeconds()
	{
		var countdown = Countdown();
		// Six steps of 1 leave the level at "Test" and a seventh loads "Menu", which pins the
		// switch to the seventh step.
		Frames(countdown, 6, 1);
		Assert.Equal("Test", Application.loadedLevelName);
		Frames(countdown, 1, 1);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void IntroFadesTheLogoThenTheHeadlineThenLoadsWarning()
	{
		var intro = Intro();
		Text logo = intro.logo.GetComponent<Text>(), headline = intro.headline.GetComponent<Text>();
		Assert.Equal((250f, 4f), (logo.targetAlpha, logo.fadeDuration));
		// With steps of 0.5, the headline's target is 1 at 3.5, then 250 over 2 at 4; the level
		// stays "Test" at 6 and turns to "Warning" at 6.5.
		Frames(intro, 7, 0.5f);
		Assert.Equal(1, headline.targetAlpha);
		Frames(intro, 1, 0.5f);
		Assert.Equal((250f, 2f), (headline.targetAlpha, headline.fadeDuration));
		Frames(intro, 4, 0.5f);
		Assert.Equal("Test", Application.loadedLevelName);
		Frames(intro, 1, 0.5f);
		Assert.Equal("Warning", Application.loadedLevelName);
	}

	[Fact]
	public void InventoryHidesAndShowsTheHeaderInTurn()
	{
		var inventory = InventoryHeader();
		var animation = inventory.Header.GetComponent<Animation>();
		inventory.HiddenAndShowHeader();
		string first = animation.playing;
		inventory.HiddenAndShowHeader();
		Assert.Equal(("Hidden", "Show"), (first, animation.playing));
	}

	[Fact]
	public void ChangeCameraFlipsTheProjection()
	{
		var change = CameraButton();
		change.ChangeCamera();
		bool first = change.GetComponent<Camera>().orthographic;
		change.ChangeCamera();
		Assert.Equal((true, false), (first, change.GetComponent<Camera>().orthographic));
	}
}

/// <summary>Runs in a temporary working folder that holds Grad_Data/, as a player build has.</summary>
public class OptionsTests : EngineTest, System.IDisposable
{
	/// <summary>
	/// Field initializers run before the constructor body, so this holds the folder from before the
	/// move, and Dispose returns to it.
	/// </summary>
	readonly string home = Directory.GetCurrentDirectory();

	public OptionsTests()
	{
		Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
		Directory.CreateDirectory("Grad_Data");
	}

	public void Dispose() => Directory.SetCurrentDirectory(home);

	[Fact]
	public void StartCreatesTheFileAndSaveWritesVolumeAndToggle()
	{
		var options = Settings();
		Assert.Equal("", File.ReadAllText("Grad_Data/file.ji"));
		options.sliderVolume.value = 0.5f;
		Frames(options);
		// With the toggle off, the slider change leaves volume at 0; turning the toggle on brings
		// in both the 0.5 volume and the blur.
		Assert.Equal((0f, false), (AudioListener.volume, options.blur.enabled));
		options.toggle.isOn = true;
		Frames(options);
		Assert.Equal((0.5f, true), (AudioListener.volume, options.blur.enabled));
		options.SaveOptions();
		// The first line is written in the current culture's float format, so the expected text is
		// built the same way.
		Assert.Equal(new[] { 0.5f.ToString(), "True" }, File.ReadAllLines("Grad_Data/file.ji"));
	}

	[Theory]
	[InlineData(new[] { "0.25", "True" }, 0.25f, true)]
	[InlineData(new string[0], 0f, false)]
	public void StartLoadsTheSavedFileAndAnEmptyOneAsSilentWithoutBlur(string[] lines, float volume, bool blur)
	{
		File.WriteAllLines("Grad_Data/file.ji", lines);
		var options = Settings();
		Frames(options, 2);
		Assert.Equal((volume, volume, blur, blur), (options.sliderVolume.value, AudioListener.volume, options.toggle.isOn, options.blur.enabled));
	}
}
