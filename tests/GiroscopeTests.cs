/*
 * Plays giroscope through the example program's scene loader, frame step and taps, then checks
 * what the last frame drew, what was printed and what PlayerPrefs holds. The constructor resets
 * the static state that outlives each test instance (the PlayerPrefs store, Time.timeScale, the
 * ball and intro flags, giroscope.nashel) and sends Console output into printed; Dispose hands the
 * console back. The helpers read GUI.drawn, which the engine clears each frame, so they only ever
 * see the latest frame. Because this state is static and shared, parallel test runs are switched
 * off for the assembly.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs of giroscope, each played as the example program plays it: its scene, the engine's
/// frame step and taps on what the last frame drew. Each test starts from an empty PlayerPrefs
/// store and reads what was drawn, printed and saved.
/// </summary>
public class GiroscopeTests : IDisposable
{
	readonly StringWriter printed = new StringWriter();
	/// <summary>
	/// Kept so that Dispose can restore it; otherwise later tests would go on writing into this
	/// instance's writer.
	/// </summary>
	readonly TextWriter console = Console.Out;

	public GiroscopeTests()
	{
		// DeleteAll also rewrites PlayerPrefs.txt empty, so values saved by an earlier test or run
		// cannot leak into this one.
		PlayerPrefs.DeleteAll();
		// Opening the album sets timeScale to 0. A test that ends with the album open would
		// otherwise leave every deltaTime at 0 for the next test.
		Time.timeScale = 1;
		ball_script.caught_cat = ball_script.button_ball_press = intro.start_intro = giroscope.nashel = false;
		Console.SetOut(printed);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	/// <summary>
	/// Start runs inside LoadScene, and one frame follows, so GUI.drawn already holds a frame for
	/// the first Tap or Labels.
	/// </summary>
	static giroscope Run()
	{
		giroscope scene = Program.LoadScene();
		Program.Wait(scene, Program.frame);
		return scene;
	}

	/// <summary>
	/// Label texts in draw order, for example {"x 3"} for the HUD of a fresh start.
	/// </summary>
	static string[] Labels()
	{
		return GUI.drawn.Where(drawn => drawn.what == "Label").Select(drawn => drawn.content).ToArray();
	}

	/// <summary>
	/// Matches text and texture names alike, so DrawTexture and Button records both count.
	/// </summary>
	static int Drawn(string texture)
	{
		return GUI.drawn.Count(drawn => drawn.content == texture);
	}

	/// <summary>
	/// Splitting yields one more piece than there are matches, so "a ping b ping" gives 2. Matches
	/// are substrings, so "radar_effect" also counts "radar_effect(Clone)".
	/// </summary>
	int Printed(string line)
	{
		return printed.ToString().Split(line).Length - 1;
	}

	static void Tap(giroscope scene, string button)
	{
		Assert.True(Program.Tap(scene, button), "the last frame drew no " + button);
	}

	/// <summary>Opens and closes the album until the rate prompt shows; 200 openings at 1 in 4 cannot all miss.</summary>
	static void OpenUntilPrompt(giroscope scene)
	{
		// A drawn button1 right after an opening ends the loop with the album still open, which is
		// the state the callers tap in next.
		for (int opening = 0; opening < 200; opening++)
		{
			Tap(scene, "button3");
			if (Drawn("button1") == 1) return;
			Tap(scene, "button8");
		}
		Assert.Fail("no rate prompt");
	}

	// Start-up

	[Fact]
	public void StartUpReadsTheSavedBallCountAndArmsTheCountdown()
	{
		giroscope scene = Run();
		Assert.Equal(new[] { "x 3" }, Labels());
		Assert.InRange(giroscope.timein, 29.9f, 49);
		// Run has already spent one frame. 4.8 s is 144 more frames and 0.3 s is 9 more, so the
		// first radar instantiation must fall between those two points.
		Program.Wait(scene, 4.8f);
		Assert.Equal(0, Printed("Instantiate radar_effect"));
		Program.Wait(scene, 0.3f);
		Assert.Equal(1, Printed("Instantiate radar_effect"));

		// Both values are saved before Run, so Start reads them. One opening is expected to raise
		// rate_newgame from 2 to 3.
		PlayerPrefs.SetFloat("poketballs", 7);
		PlayerPrefs.SetFloat("rate_newgame", 2);
		scene = Run();
		Assert.Equal(new[] { "x 7" }, Labels());
		Tap(scene, "button3");
		Assert.Equal(3, PlayerPrefs.GetFloat("rate_newgame"));
	}

	// Radar pings

	[Theory]
	[InlineData(40, 0, "Keep search...")]
	[InlineData(40, 1, "Продолжайте искать...")]
	[InlineData(18, 0, "Blockymon somewhere near...")]
	[InlineData(18, 1, "Блокемон где-то рядом...")]
	[InlineData(8, 0, "Round the corner...")]
	[InlineData(8, 1, "Блокемон совсем близко...")]
	public void EachBandPingsWithItsMessage(float timein, float language, string message)
	{
		PlayerPrefs.SetFloat("language", language);
		giroscope scene = Run();
		// Set after Start, so this value alone decides the band. The 5.1 s wait covers exactly one
		// ping.
		giroscope.timein = timein;
		Program.Wait(scene, 5.1f);
		Assert.Equal(1, Printed("Instantiate radar_effect(Clone)"));
		Assert.Equal(1, Printed("Play ping"));
		Assert.Contains(message, Labels());
	}

	// A creature appears

	[Fact]
	public void ACreatureAppearsWhenTheCountdownEndsAndTheCountdownStops()
	{
		giroscope scene = Run();
		// 0.01 s is shorter than one frame (1/30 s, about 0.033), so the next frame ends the
		// countdown.
		giroscope.timein = 0.01f;
		Program.Wait(scene, Program.frame);
		Assert.True(PlayerPrefs.HasKey("cat_find"));
		// The saved float is used as an index into cats, so index 0 names cat01 and gives
		// "cat01(Clone)".
		Assert.Equal(1, Printed("Instantiate " + scene.cats[(int)PlayerPrefs.GetFloat("cat_find")].name + "(Clone)"));
		Assert.Contains("You have met Blockymon", Labels());
		float next = giroscope.timein;
		Assert.InRange(next, 30, 59);
		// This is longer than the largest new countdown allowed above (59), so an unchanged timein
		// shows the countdown is halted.
		Program.Wait(scene, 60);
		Assert.Equal(next, giroscope.timein);
		// printed holds everything since the constructor, so this rules out any ping in the whole
		// test.
		Assert.Equal(0, Printed("radar_effect"));
	}

	[Fact]
	public void WithNoBallTheCountdownIsPushedBackInstead()
	{
		giroscope scene = Run();
		giroscope.poketball = 0;
		giroscope.timein = 0.01f;
		Program.Wait(scene, Program.frame);
		Assert.Equal(0, Printed("Instantiate cat"));
		Assert.False(PlayerPrefs.HasKey("cat_find"));
		Assert.InRange(giroscope.timein, 1.9f, 14);
		Assert.True(giroscope.cat_active);
	}

	// Bonus ball

	[Fact]
	public void ABonusBallSpawnsOnceUntilItIsArmedAgain()
	{
		giroscope scene = Run();
		// With no ball the countdown never ends, so the pings, each a roll for the ball, go on.
		giroscope.poketball = 0;
		// Stops at the first second in which the spawn flag drops. The 5000 s cap only bounds the
		// loop.
		for (int second = 0; second < 5000 && giroscope.poket_ball_spawn_active; second++) Program.Wait(scene, 1);
		Assert.Equal(1, Printed("Instantiate pball(Clone)"));
		Program.Wait(scene, 1000);
		Assert.Equal(1, Printed("Instantiate pball(Clone)"));
		// Re-arming by hand is what allows the second spawn.
		giroscope.poket_ball_spawn_active = true;
		for (int second = 0; second < 5000 && giroscope.poket_ball_spawn_active; second++) Program.Wait(scene, 1);
		Assert.Equal(2, Printed("Instantiate pball(Clone)"));
	}

	// HUD

	[Fact]
	public void TheHudShowsTheBallCountAndNothingWhileCaughtIntroAndAlbumAreAllSet()
	{
		giroscope scene = Run();
		giroscope.poketball = 5;
		Program.Wait(scene, Program.frame);
		Assert.Equal(new[] { "x 5" }, Labels());
		ball_script.caught_cat = intro.start_intro = true;
		Tap(scene, "button3");
		Program.Wait(scene, Program.frame);
		Assert.Empty(GUI.drawn);
	}

	// Album

	[Fact]
	public void TheAlbumPausesTimeAndTurnsPagesShowingTheSavedCreatures()
	{
		PlayerPrefs.SetFloat("cat_save_01", 1);
		PlayerPrefs.SetFloat("cat_save_12", 1);
		giroscope scene = Run();
		Tap(scene, "button3");
		// A timeScale of 0 makes every deltaTime 0, which is why timein is still the same after
		// ten seconds.
		Assert.Equal(0, Time.timeScale);
		float timein = giroscope.timein;
		Program.Wait(scene, 10);
		Assert.Equal(timein, giroscope.timein);
		Assert.Equal(12, Drawn("ramka"));
		// Order is (cat01, cat12, nocat). cat12 is drawn only on the second page.
		Assert.Equal((1, 0, 10), (Drawn("cat01"), Drawn("cat12"), Drawn("nocat")));

		Tap(scene, "next_page");
		Program.Wait(scene, Program.frame);
		Assert.Equal(12, Drawn("ramka"));
		Assert.Equal((0, 1, 10), (Drawn("cat01"), Drawn("cat12"), Drawn("nocat")));

		Tap(scene, "back_page");
		Program.Wait(scene, Program.frame);
		Assert.Equal((1, 0, 10), (Drawn("cat01"), Drawn("cat12"), Drawn("nocat")));
		Assert.Equal(1, Drawn("next_page"));
	}

	[Fact]
	public void TheAlbumTapIsIgnoredOnlyWhileTheIntroRunsAndTheBallButtonIsHeld()
	{
		giroscope scene = Run();
		intro.start_intro = ball_script.button_ball_press = true;
		Tap(scene, "button3");
		Assert.Equal(0, Drawn("background"));
		Assert.Equal(1, Time.timeScale);
		ball_script.button_ball_press = false;
		Tap(scene, "button3");
		Assert.Equal(1, Drawn("background"));
	}

	// Language

	[Fact]
	public void TheLanguageButtonFlipsAndSavesTheLanguage()
	{
		giroscope scene = Run();
		Tap(scene, "button3");
		Assert.Contains("Collection", Labels());
		Tap(scene, "button7");
		Assert.Equal(1, PlayerPrefs.GetFloat("language"));
		Program.Wait(scene, Program.frame);
		Assert.Contains("Коллекция", Labels());

		// The new scene reads the language saved by button7, so the album opens in Russian.
		scene = Run();
		Tap(scene, "button3");
		Assert.Contains("Коллекция", Labels());
		Tap(scene, "button7");
		Assert.Equal(0, PlayerPrefs.GetFloat("language"));
		Program.Wait(scene, Program.frame);
		Assert.Contains("Collection", Labels());
	}

	// Rewarded video

	[Fact]
	public void TheVideoButtonAddsTheRewardOnlyWhenTheZoneHasAVideo()
	{
		AdColony.v4vcAmount = 4;
		giroscope scene = Run();
		Tap(scene, "button3");
		Tap(scene, "button5");
		Program.Wait(scene, Program.frame);
		// The fresh start's 3 balls plus the reward of 4 make "x 7".
		Assert.Contains("x 7", Labels());

		// This zone was never configured, so IsVideoAvailable is false and no second "video plays"
		// line appears.
		scene.zoneId = "a zone with no video";
		Tap(scene, "button5");
		Assert.Equal(7, giroscope.poketball);
		Assert.Equal(1, Printed("video plays"));

		// A skipped or failed video reports no success, and pays nothing.
		AdColony.OnV4VCResult(false, AdColony.v4vcName, 4);
		Assert.Equal(7, giroscope.poketball);
	}

	// Rate prompt

	[Fact]
	public void TheRatePromptComesFromTheThirdOpeningAndYesEndsItForGood()
	{
		// Each run starts from an empty store. Two openings never prompt, however the 1 in 4 roll
		// falls.
		for (int run = 0; run < 40; run++)
		{
			PlayerPrefs.DeleteAll();
			giroscope fresh = Run();
			Tap(fresh, "button3");
			Tap(fresh, "button8");
			Tap(fresh, "button3");
			Assert.Equal(0, Drawn("button1"));
		}

		// The store holds the last run's two openings, so the prompt may come at the next.
		giroscope scene = Run();
		OpenUntilPrompt(scene);
		Assert.Contains("Did you like it? Rate this game on Google Play", Labels());
		Tap(scene, "button1");
		Assert.Equal(1, Printed("OpenURL market://details?id=com.example.blockymon2"));
		Assert.True(PlayerPrefs.HasKey("rate_gp"));
		// After yes has set rate_gp, forty more openings never bring the prompt back.
		for (int opening = 0; opening < 40; opening++)
		{
			Tap(scene, "button8");
			Tap(scene, "button3");
			Assert.Equal(0, Drawn("button1"));
		}
	}

	[Theory]
	[InlineData(0, "button_no")]
	[InlineData(1, "button_no_ru")]
	public void TheNoButtonEndsThePromptAsYesDoes(float language, string no)
	{
		PlayerPrefs.SetFloat("language", language);
		// Starting at 2 lets the prompt come at the first opening of this run.
		PlayerPrefs.SetFloat("rate_newgame", 2);
		giroscope scene = Run();
		OpenUntilPrompt(scene);
		Tap(scene, no);
		Assert.True(PlayerPrefs.HasKey("rate_gp"));
		Program.Wait(scene, Program.frame);
		Assert.Equal(0, Drawn("button1"));
		Assert.Equal(0, Printed("OpenURL"));
	}

	// Closing the album

	[Fact]
	public void ClosingTheAlbumResumesTimeDropsThePromptAndShowsAnInterstitial()
	{
		PlayerPrefs.SetFloat("rate_newgame", 2);
		giroscope scene = Run();
		OpenUntilPrompt(scene);
		// Clearing the buffer leaves only what closing the album prints.
		printed.GetStringBuilder().Clear();
		Tap(scene, "button8");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, Printed("AdMob interstitial shows"));
		// Closing drops the prompt without answering it, so rate_gp stays unset and the prompt can
		// come again.
		Assert.False(PlayerPrefs.HasKey("rate_gp"));
		Program.Wait(scene, Program.frame);
		Assert.Equal(0, Drawn("background"));
	}
}
