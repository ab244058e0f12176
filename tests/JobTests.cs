// One short test for each job of shared/JOBS.md, then the rules and branches that the jobs rest on.
// Each runs the example's scene from its first frame on and feeds it input lines as the example does.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so each test rebuilds the static scene and steps
	/// one frame so every Start has run.
	/// </summary>
	public JobTests()
	{
		Example.Build();
		Example.Step("");
	}

	static TOD_Sky Sky { get { return GameObject.Find("Sky").GetComponent<TOD_Sky>(); } }

	static int Animer { get { return GameObject.Find("CrocodileAnimations").GetComponent<Animator>().GetInteger("animer"); } }

	static bool Shown(string name)
	{
		return GameObject.Find(name).guiTexture.enabled;
	}

	static void AssertLights(bool night, bool sun)
	{
		Assert.Equal(night, GameObject.Find("Lamp").GetComponent<Light>().enabled);
		Assert.Equal(night, GameObject.Find("Moon").renderer.enabled);
		Assert.Equal(sun, GameObject.Find("Sun").GetComponent<Light>().enabled);
		Assert.Equal(!night, GameObject.Find("LightCone").renderer.enabled);
		// Ambient light is expected at 0.6 by night and 1 by day.
		Assert.Equal(night ? 0.6f : 1f, GameObject.Find("Ambient").GetComponent<Light>().intensity);
	}

	// The first letter of the clip that the object's Animation plays, frame after frame.
	static string Record(string name, int frames)
	{
		string clips = "";
		for (int frame = 0; frame < frames; frame++)
		{
			Example.Step("");
			// ToString reads "plays " then the clip name, so index 6 is the clip's first letter,
			// or 'n' for "nothing".
			clips += GameObject.Find(name).GetComponent<Animation>().ToString()[6];
		}
		return clips;
	}

	// Steps a frame, for the label to follow the index, and returns the one effect in the scene.
	static GameObject AssertEffect(string label)
	{
		Example.Step("");
		Assert.Equal(label, GameObject.Find("Label").GetComponent<GUIText>().text);
		GameObject effect = Assert.Single(Host.Scene, o => o.GetComponent<DestroyEffect>() != null);
		// The label's part after ':' names the copied effect; for "2:DeadBall" that gives
		// "DeadBall(Clone)".
		Assert.Equal(label.Split(':')[1] + "(Clone)", effect.name);
		Assert.Equal("(0.00, 0.00, 0.00)", effect.transform.position.ToString());
		return effect;
	}

	static GameObject FireBreath()
	{
		Example.Step("wait 1");
		// Allows up to five more frames for the spawn after the first second.
		for (int frame = 0; frame < 5 && GameObject.Find("FireBreath(Clone)") == null; frame++)
			Example.Step("");
		return GameObject.Find("FireBreath(Clone)");
	}

	[Fact]
	public void FastCycleAddsDayTimeAndMoonPhaseEachFrame()
	{
		Example.Step("wait 1");
		// The constructor's frame plus 50 waited frames make 51, each adding 0.02 × 24 / 1800
		// hours, so 12 + 0.0136 = 12.0136.
		Assert.Equal(12f + 51 * 0.02f * 24f / 1800f, Sky.Cycle.TimeOfDay, 4);
		Assert.True(Sky.Moon.Phase > 0f);
	}

	[Fact]
	public void FastCycleWrapsDayDateAndMoonPhase()
	{
		// One frame adds about 0.00027 hours, pushing 23.9999 past 24, so the day wraps to 0 and
		// the date moves from 364 to 365; the next wrap takes 365 back to 1.
		Sky.Cycle.TimeOfDay = 23.9999f;
		Sky.Cycle.JulianDate = 364f;
		Sky.Moon.Phase = 1f;
		Example.Step("");
		Assert.Equal(0f, Sky.Cycle.TimeOfDay);
		Assert.Equal(365f, Sky.Cycle.JulianDate);
		Assert.True(Sky.Moon.Phase < -0.99f);
		Sky.Cycle.TimeOfDay = 23.9999f;
		Example.Step("");
		Assert.Equal(1f, Sky.Cycle.JulianDate);
	}

	[Fact]
	public void SetMyTimeHoldsItsHourAndAnUnknownWordLeavesTheTime()
	{
		Example.Step("time real");
		// Compared to one decimal place, so a minute turning over between the two reads does not
		// fail the test.
		Assert.Equal(DateTime.Now.Hour + DateTime.Now.Minute / 60f, Sky.Cycle.TimeOfDay, 1);
		Example.Step("time day");
		Assert.Equal(12f, Sky.Cycle.TimeOfDay);
		Example.Step("time night");
		Assert.Equal(24f, Sky.Cycle.TimeOfDay);
		Example.Step("time dawn");
		Example.Step("wait 1");
		Assert.Equal(7f, Sky.Cycle.TimeOfDay);
		Example.Step("time noon");
		// A time set by hand stays at 10 over the next 50 frames, so the clock is not running at
		// this point.
		Sky.Cycle.TimeOfDay = 10f;
		Example.Step("wait 1");
		Assert.Equal(10f, Sky.Cycle.TimeOfDay);
	}

	[Fact]
	public void LightsFollowNightAndDay()
	{
		Example.Step("time night");
		AssertLights(night: true, sun: false);
		Example.Step("time day");
		AssertLights(night: false, sun: true);
	}

	[Fact]
	public void SevenAndNineteenAreNightAndRainSwitchesTheSunOffByDayOnly()
	{
		Example.Step("time dawn");
		AssertLights(night: true, sun: false);
		Example.Step("time hold");
		// 19 still counts as night; 18.9 is day, where rain alone switches the sun off.
		Sky.Cycle.TimeOfDay = 19f;
		Example.Step("rain off");
		AssertLights(night: true, sun: false);
		Sky.Cycle.TimeOfDay = 18.9f;
		Example.Step("rain on");
		AssertLights(night: false, sun: false);
		Example.Step("rain off");
		AssertLights(night: false, sun: true);
	}

	[Fact]
	public void ArrowButtonsStepAnimer()
	{
		// The click at (845, 100) is expected to land on the right arrow and (230, 100) on the
		// left one.
		Example.Step("click 845 100");
		Assert.Equal(1, Animer);
		Assert.True(Shown("leftButton"));
		Example.Step("click 230 100");
		Assert.Equal(0, Animer);
	}

	[Fact]
	public void ArrowButtonsHideAtZeroAndFifteenAndHiddenOnesTakeNoClick()
	{
		Assert.False(Shown("leftButton"));
		Example.Step("click 230 100");
		Assert.Equal(0, Animer);
		// Sixteen clicks still stop at 15, because the right arrow hides at 15 and a hidden
		// texture takes no click.
		for (int click = 0; click < 16; click++)
			Example.Step("click 845 100");
		Assert.Equal(15, Animer);
		Assert.False(Shown("rightButton"));
		Example.Step("click 230 100");
		Assert.Equal(14, Animer);
		Assert.True(Shown("rightButton"));
		for (int click = 0; click < 14; click++)
			Example.Step("click 230 100");
		Assert.False(Shown("leftButton"));
	}

	[Fact]
	public void HelpButtonTogglesTheAnimationList()
	{
		Assert.Equal("(279.52, 38.40, 464.95, 691.20)", GameObject.Find("animationList").guiTexture.pixelInset.ToString());
		Example.Step("click 950 640");
		Assert.True(Shown("animationList"));
		Example.Step("click 950 640");
		Assert.False(Shown("animationList"));
	}

	[Fact]
	public void EffectKeysBrowseTheEffects()
	{
		AssertEffect("1:BlueBall");
		Example.Step("key X");
		GameObject deadBall = AssertEffect("2:DeadBall");
		Example.Step("key C");
		// C spawns a fresh copy under the same label, so a different object comes back.
		Assert.NotSame(deadBall, AssertEffect("2:DeadBall"));
		Example.Step("key Z");
		AssertEffect("1:BlueBall");
	}

	[Fact]
	public void EffectIndexWrapsBetweenZeroAndFiftyOne()
	{
		// Stepping back from the first effect wraps to the 52nd.
		Example.Step("key Z");
		AssertEffect("52:Swamp");
		Example.Step("key X");
		AssertEffect("1:BlueBall");
	}

	[Fact]
	public void ClickSpawnsExplosionSevenUnitsAlongTheRayFromTheCamera()
	{
		Camera.main.transform.position = new Vector3(0f, 1f, -10f);
		// Click x 1024 is the right edge and y 384 the middle; scale = tan 30° / 384, so the
		// direction is (512 × 0.0015, 0, 1) ≈ (0.77, 0, 1), normalized to (0.610, 0, 0.793). Seven
		// units from (0, 1, −10) reach (4.27, 1, −4.45).
		Example.Step("click 1024 384");
		Assert.Equal("(4.27, 1.00, -4.45)", GameObject.Find("Explosion(Clone)").transform.position.ToString());
	}

	[Fact]
	public void SequencePlaysEachClipForItsLengthThenStartsAgain()
	{
		// At 50 frames per second idle lasts 50 frames, bite 25 and fly 100, with one frame of
		// slack on either side.
		Assert.Matches("^i{50,52}b{25,27}f{101,103}i+$", Record("Dragon", 200));
	}

	[Fact]
	public void RandomPlayerPicksAgainOnlyFromItsList()
	{
		// Rebuilding without stepping means Start has not run yet, so the player starts with the
		// two-clip list set next.
		Example.Build();
		GameObject.Find("RandomDragon").GetComponent<Dra_RandomAnimPlayer>().anims = new[] { new AnimationClip { name = "bite", length = 0.5f }, new AnimationClip { name = "fly", length = 2f } };
		string clips = Record("RandomDragon", 300);
		Assert.Matches("^[bf]+$", clips);
		Assert.Contains("b", clips);
		Assert.Contains("f", clips);
	}

	[Fact]
	public void EffectSpawnsAtHereOnceEachTimeItsClipStarts()
	{
		Assert.Equal("at (0.00, 1.00, 2.00) rot (0.00, 0.00, 0.00, 1.00) in DragonMouth", FireBreath().transform.ToString());
		// One full sequence takes 1 + 0.5 + 2 = 3.5 s, so 3.4 s more stays before the next bite,
		// and 0.4 s more crosses into it.
		Example.Step("wait 3.4");
		Assert.Single(Host.Scene, o => o.name == "FireBreath(Clone)");
		Example.Step("wait 0.4");
		Assert.Equal(2, Host.Scene.Count(o => o.name == "FireBreath(Clone)"));
	}

	[Fact]
	public void RotateTurnsAboutOwnAxesWhenLocalAndWorldAxesWhenNot()
	{
		Transform rune = GameObject.Find("Rune").transform;
		rune.rotation = Quaternion.Euler(0f, 90f, 0f);
		Example.Step("wait 1");
		// Local turns multiply on the right and world turns on the left, so one start gives the
		// two different results checked here.
		Assert.Equal("(0.50, 0.50, -0.50, 0.50)", rune.rotation.ToString());
		rune.rotation = Quaternion.Euler(0f, 90f, 0f);
		rune.GetComponent<Dra_rotateThis>().local = false;
		Example.Step("wait 1");
		Assert.Equal("(0.50, 0.50, 0.50, 0.50)", rune.rotation.ToString());
	}

	[Fact]
	public void ParticleMoveMovesBackEachFrame()
	{
		Transform fire = FireBreath().transform;
		Example.Step("");
		// From (0, 1, 2) one frame is expected to move the fire 0.1 back along z.
		Assert.Equal("(0.00, 1.00, 1.90)", fire.position.ToString());
	}

	[Fact]
	public void SpinKeepsTheDefaultClipPlaying()
	{
		Animation spinner = GameObject.Find("Spinner").GetComponent<Animation>();
		Assert.True(spinner.IsPlaying("spin"));
		// One Update is enough for the default clip to be playing again.
		spinner.Play("other");
		Example.Step("");
		Assert.True(spinner.IsPlaying("spin"));
	}
}
