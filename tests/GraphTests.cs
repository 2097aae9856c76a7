/*
 * Exercises level graphs and single uScript action nodes against the test host. StartLevel and
 * PlayLevel load the game scene and instantiate a level prefab from Levels.All by its levelName,
 * and PlayLevel also waits until that level plays. Most node tests instead start from
 * TestHost.Fresh, build objects with the Scenes helpers, call a node's In directly and then read
 * its outputs or the objects it changed. Sounding and NoErrors are shared checks that read the
 * engine's object list and log after each step.
 */
using System;
using System.Linq;
using DG.Tweening;
using SVGImporter;
using UnityEngine;
using Xunit;

/// <summary>The level graphs in the host's levels, and the uScript node families as graphs call them.</summary>
public class GraphTests
{
	// The game scene with the host's level placed before Game.Start, so Game adopts it (level testing).
	static Level StartLevel(string name)
	{
		// Host state is reset and the scenes registered before the game scene loads, so no object
		// from an earlier test is present.
		TestHost.Fresh();
		Scenes.Register();
		Engine.LoadFirstScene(Game.kGameSceneName);
		// First throws when no level carries that name, so a misspelt name fails the test here.
		return UnityEngine.Object.Instantiate(Levels.All().First(l => l.levelName == name));
	}

	static Level PlayLevel(string name)
	{
		Level level = StartLevel(name);
		// Both conditions are needed: Playing alone can hold before the play timer has advanced.
		// The second argument is the RunUntil limit.
		TestHost.RunUntil(() => level.Playing && level.LevelPlayTime > 0, 10);
		return level;
	}

	static AudioSource Sounding(string clip)
	{
		// Returns null when no object has a playing source with that clip name; if several match,
		// the first in Engine.Objects order is returned.
		return Engine.Objects.Select(go => go.GetComponent<AudioSource>()).FirstOrDefault(s => s != null && s.isPlaying && s.clip != null && s.clip.name == clip);
	}

	/// <summary>
	/// Only log lines that start with "Exception" or "Error" fail the test; other lines pass.
	/// </summary>
	static void NoErrors() { Assert.DoesNotContain(Engine.LogLines, l => l.StartsWith("Exception") || l.StartsWith("Error")); }

	static Vector3 Pos(string name) { return TestHost.Find(name).transform.position; }

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void Level121SpitHitsTheSausageToWinOrTheDepthToLose(bool hit)
	{
		Level level = PlayLevel("Sausage");
		// The sausage must have been placed away from 0 and between the MaxLeft and MaxRight
		// markers.
		Assert.NotEqual(0, Pos("Sausage").x);
		Assert.InRange(Pos("Sausage").x, Pos("MaxLeft").x, Pos("MaxRight").x);
		Assert.False(TestHost.Find("HitAnimation").activeSelf);
		Assert.NotNull(Sounding("SpikeMoving"));

		// Tap while the swinging spit is over the sausage, or well beside it.
		TestHost.RunUntil(() => Math.Abs(Pos("SpitCollider").x - Pos("SausageCollider").x) is float dx && (hit ? dx < 0.3f : dx > 2), 3);
		TestHost.Tap();
		// A single tap stops both vertical animators, sends PosX to Drop, turns off touch handling
		// so no second drop can start, and clears the time limit so the timer cannot end the level
		// mid-drop.
		Assert.False(TestHost.Find("PosY01").GetComponent<Animator>().enabled);
		Assert.False(TestHost.Find("PosY02").GetComponent<Animator>().enabled);
		Assert.Equal("Drop", TestHost.Find("PosX").GetComponent<Animator>().currentState);
		Assert.NotNull(Sounding("SpikeDown"));
		Assert.False(level.GetComponent<uScript_GameLevelEvents>().isTouchHandlingActive);
		Assert.False(level.isTimeLimited);
		Engine.Run(0.2f);
		Assert.Null(Sounding("SpikeMoving"));

		// The level ends by itself once the spit reaches the sausage or the depth.
		TestHost.RunUntil(() => !level.Playing, 3);
		Assert.Equal(hit, TestHost.Find("HitAnimation").activeSelf);
		Assert.NotNull(Sounding(hit ? "Spike" : "Airball"));
		if (hit)
			Assert.Equal(new Vector3(Pos("SpitCollider").x, Pos("Sausage").y, 0), Pos("HitAnimation"));
		TestHost.RunUntil(() => TestHost.Shown(hit ? "Win" : "Fail"), 3);
		NoErrors();
	}

	[Fact]
	public void Level049PlaysTheFlowFadesItOnTapAndPlaysTheArrivalOnLastNode()
	{
		Level level = PlayLevel("Tube");
		AudioSource flow = Sounding("FlowSound");
		Assert.NotNull(flow);
		// Right after the tap the flow volume is already below 1; by 0.6 s the source has stopped.
		TestHost.Tap();
		Assert.False(level.GetComponent<uScript_GameLevelEvents>().isTouchHandlingActive);
		Assert.True(flow.volume < 1);
		Engine.Run(0.6f);
		Assert.False(flow.isPlaying);

		// Only the "lastNode" event plays the arrival sound; "start" on the same object does not.
		uScriptCustomEvent.SendEvent("start", null, TestHost.Find("LastNode"));
		Assert.Null(Sounding("ArriveSound"));
		uScriptCustomEvent.SendEvent("lastNode", null, TestHost.Find("LastNode"));
		Assert.NotNull(Sounding("ArriveSound"));

		// Nothing in the graph ends the level: the timer does.
		TestHost.RunUntil(() => TestHost.Shown("Fail"), 6);
		NoErrors();
	}

	[Fact]
	public void TestGraphPlaysSoundNOnCustomEventNToBird()
	{
		TestHost.Fresh();
		// The master component is created before the graph component so that custom events sent
		// below have a graph to reach.
		new GameObject("uScript").AddComponent<uScript_MasterComponent>();
		GameObject bird = new GameObject("Bird");
		string[] sounds = { "Sound", "Sound (1)", "Sound (2)", "Sound (3)", "Sound (4)" };
		foreach (string name in sounds)
			Scenes.Sound(name, null);
		new GameObject("Graph").AddComponent<Test_Component>();
		// One step lets the graph component start before any event is sent.
		Engine.Step();

		for (int i = 0; i < sounds.Length; i++)
		{
			// Events "1" to "5" go to the bird; after event n exactly the first n sounds play, in
			// order. After "3" these are Sound, Sound (1) and Sound (2).
			uScriptCustomEvent.SendEvent((i + 1).ToString(), null, bird);
			Assert.Equal(sounds.Take(i + 1), sounds.Where(s => Sounding(s) != null));
		}
		Engine.Run(0.6f);
		uScriptCustomEvent.SendEvent("6", null, bird);
		// After 0.6 s and the event "6", none of the five sounds is still playing.
		Assert.DoesNotContain(sounds, s => Sounding(s) != null);
		NoErrors();
	}

	// GameEvents on its own component re-raises the level's events.
	[Fact]
	public void GameEventsComponentRaisesStartTicksTouchAndTimeOver()
	{
		TestHost.Fresh();
		Scenes.Register();
		Engine.LoadFirstScene(Game.kGameSceneName);
		GameObject root = new GameObject("Events");
		// On an inactive object, Unity delays Awake and OnEnable until activation, so the handlers
		// below are subscribed before the level raises Level_Start.
		root.SetActive(false);
		Level level = root.AddComponent<Level>();
		// A duration of 1 makes Time_Over arrive within the short wait at the end.
		level.defaultDuration = 1;
		GameEvents events = root.AddComponent<GameEvents_Component>().ExposedVariables;
		int starts = 0, ticks = 0, touches = 0, overs = 0;
		events.Level_Start += (o, e) => starts++;
		events.On_Update += (o, e) => ticks++;
		events.On_Touch_Down += (o, e) => touches++;
		events.Time_Over += (o, e) => overs++;
		root.SetActive(true);

		TestHost.RunUntil(() => level.Playing && level.LevelPlayTime > 0, 10);
		int ticked = ticks;
		Engine.Run(0.25f);
		// One On_Update per frame: 0.25 s at 60 frames per second gives 15 ticks.
		Assert.Equal(ticked + 15, ticks);

		// The game tells the level it is paused: neither a tap nor the center button reach the graph.
		TestHost.Click("Pause");
		TestHost.Tap();
		// JoystickButton0 is the center button that must not reach the graph while paused.
		Engine.Step(() => Input.PressKey(KeyCode.JoystickButton0));
		Assert.Equal(0, touches);
		TestHost.Click("Resume");
		// Resume does not clear Pause at once, so the test waits up to 5 before tapping again.
		TestHost.RunUntil(() => !Game.Instance.Pause, 5);
		TestHost.Tap();
		Assert.Equal(1, touches);

		// With the duration of 1 the level ends on its own; exactly one start and one time-over
		// are raised.
		TestHost.RunUntil(() => !level.Playing, 2);
		Assert.Equal(1, starts);
		Assert.Equal(1, overs);
		NoErrors();
	}

	[Fact]
	public void SoundNodesReachTheSoundsBySoundManagerIds()
	{
		TestHost.Fresh();
		SoundFX a = Scenes.Sound("A", null), b = Scenes.Sound("B", null);
		int idA, idB;
		// The play node returns a SoundManager id, which every later sound node uses to address
		// the sound.
		new uScriptAct_SoundPlaySoundId().In(a.gameObject, out idA);
		uScriptAct_IsSoundPlaying playing = new uScriptAct_IsSoundPlaying();
		playing.In(idA);
		Assert.True(playing.Yes);
		new uScriptAct_SoundStopSound().In(idA);
		playing.In(idA);
		Assert.True(playing.No);

		// B takes A's stopped source under a new id: A's id no longer reaches it.
		new uScriptAct_SoundPlaySoundId().In(b.gameObject, out idB);
		// Stopping the stale id must leave B playing.
		new uScriptAct_SoundStopSound().In(idA);
		Assert.NotNull(Sounding("B"));
		// A 0.5 s fade-out keeps B audible at 0.25 s and has stopped it by 0.6 s.
		new uScriptAct_FadeOutSound().In(idB, 0.5f);
		Engine.Run(0.25f);
		Assert.NotNull(Sounding("B"));
		Engine.Run(0.35f);
		playing.In(idB);
		Assert.True(playing.No);

		// Objects without a SoundFX are left out of the random draw.
		GameObject plain = new GameObject("Plain");
		int id;
		new uScriptAct_SoundPlayRandom().In(new[] { plain, a.gameObject }, out id);
		Assert.True(SoundManager.Instance.IsSoundPlaying(id));
		Assert.NotNull(Sounding("A"));
		new uScriptAct_SoundPlayRandom().In(new[] { plain }, out id);
		// When no object in the list has a SoundFX, the node returns -1 and plays nothing.
		Assert.Equal(-1, id);

		AudioSource source = new GameObject("Source").AddComponent<AudioSource>();
		source.clip = Scenes.Clip("C", 1);
		source.Play();
		source.volume = 0.2f;
		// The requested 1.5 ends at a volume of 1, the top of the AudioSource range.
		new uScriptAct_AudioSetVolume().In(source.gameObject, 1.5f);
		Assert.Equal(1, source.volume);
		new uScriptAct_StopAudioSource().In(source.gameObject);
		Assert.False(source.isPlaying);
	}

	[Fact]
	public void MusicNodesPlayLoopStopAndFadeTheGameMusic()
	{
		// A running level is needed so Game.Instance and its music source exist.
		PlayLevel("Stack");
		AudioSource music = Game.Instance.gameMusicSource;
		AudioClip tune = Scenes.Clip("tune", 5);
		new uScriptAct_MusicPlay().In(tune, false);
		Assert.True(music.isPlaying && music.clip == tune && !music.loop);
		new uScriptAct_MusicLoop().In(true);
		Assert.True(music.loop);
		new uScriptAct_MusicStop().In();
		Assert.False(music.isPlaying);

		new uScriptAct_MusicPlay().In(tune, true);
		// Midway through a 0.3 s fade the music plays below gameMusicVolume; once stopped, the
		// volume is back at gameMusicVolume for the next track.
		new uScriptAct_MusicFadeOut().In(0.3f);
		Engine.Run(0.15f);
		Assert.True(music.isPlaying && music.volume < Game.Instance.gameMusicVolume);
		Engine.Run(0.3f);
		Assert.False(music.isPlaying);
		Assert.Equal(Game.Instance.gameMusicVolume, music.volume);
	}

	[Fact]
	public void AnimatorNodesStopEnablePlayAndTrigger()
	{
		TestHost.Fresh();
		GameObject mover = new GameObject("Mover");
		// The animator and its clips are set up while the object is inactive, so the Slide motion
		// runs from activation.
		mover.SetActive(false);
		GameObject child = Scenes.Obj("Shine", mover.transform, false);
		// Slide moves the object from x 0 to 6 over 1 s and loops, so any pause shows as an
		// unchanged x.
		Animator animator = Scenes.Anim(mover, Scenes.Motion("Slide", 1, true, Vector3.zero, new Vector3(6, 0, 0)), Scenes.AnimClip("Jump", 1));
		animator.runtimeAnimatorController.triggers["Jump"] = "Jump";
		mover.SetActive(true);
		Engine.Run(0.5f);

		new uScriptAct_AnimStop().In(mover);
		float x = mover.transform.localPosition.x;
		Engine.Run(0.25f);
		Assert.Equal(x, mover.transform.localPosition.x);
		new uScriptAct_AnimEnable().In(mover);
		Engine.Run(0.25f);
		Assert.True(mover.transform.localPosition.x != x);

		new uScriptAct_AnimStop().In(mover);
		// Play re-enables the stopped animator and leaves the child Shine active.
		new uScriptAct_AnimPlay().In(mover);
		Assert.True(animator.enabled && child.activeSelf);
		// The trigger table maps Jump to the Jump state, which the animator enters at once.
		new uScriptAct_AnimSetTrigger().In(mover, "Jump");
		Assert.Equal("Jump", animator.currentState);
	}

	[Fact]
	public void LevelNodesReadFlagsBlockTouchStopTheTimerAndEndTheLevel()
	{
		Level level = PlayLevel("Stack");
		Level active;
		new uScriptAct_GetActiveLevel().In(out active);
		// The node returns the level that is playing now.
		Assert.Same(level, active);

		LevelFlagBroadcaster flags = level.gameObject.AddComponent<LevelFlagBroadcaster>();
		uScriptAct_GameIsFlagSet flag = new uScriptAct_GameIsFlagSet();
		uScriptAct_GameIsNamedFlagSet named = new uScriptAct_GameIsNamedFlagSet();
		flag.In();
		named.In("door");
		// Both flags read false until the broadcaster sets them; removing the named flag makes it
		// read false again.
		Assert.True(flag.False && named.False);
		flags.SetFlag();
		flags.SetNamedFlag("door");
		flag.In();
		named.In("door");
		Assert.True(flag.True && named.True);
		flags.RemoveNamedFlag("door");
		named.In("door");
		Assert.True(named.False);

		int touches = 0;
		level.gameObject.AddComponent<GameEvents_Component>().ExposedVariables.On_Touch_Down += (o, e) => touches++;
		// One step lets the new GameEvents_Component hook up before touches are counted.
		Engine.Step();
		// For 0.3 s taps are swallowed; after that they reach the graph again.
		new uScriptAct_GameBlockTouchEvents().In(0.3f);
		TestHost.Tap();
		Assert.Equal(0, touches);
		Engine.Run(0.3f);
		TestHost.Tap();
		Assert.Equal(1, touches);

		new uScriptAct_ToDoTextSetter().In("Stack them!");
		Assert.Equal("Stack them!", Game.GameContext.ToDoText);

		new uScriptAct_StopGameTimer().In();
		new uScriptAct_ResumeGameTimer().In();
		float time = level.LevelPlayTime;
		Engine.Run(0.5f);
		// A stop followed at once by a resume loses no time: 0.5 s adds 0.45 to 0.55, the margin
		// allowing for frame steps.
		Assert.InRange(level.LevelPlayTime - time, 0.45f, 0.55f);
		// A stopped timer lets the level run past its duration.
		new uScriptAct_StopGameTimer().In();
		time = level.LevelPlayTime;
		Engine.Run(level.defaultDuration);
		Assert.True(level.Playing && level.LevelPlayTime == time);
		// Resumed, it counts on from where it stopped.
		new uScriptAct_ResumeGameTimer().In();
		Engine.Run(0.5f);
		Assert.True(level.Playing);
		Assert.InRange(level.LevelPlayTime - time, 0.45f, 0.55f);

		GameObject body = Scenes.Obj("Body", level.transform);
		body.AddComponent<Rigidbody2D>();
		Engine.Run(0.1f);
		// StopLevel freezes physics under the level: a falling Rigidbody2D keeps its y.
		new uScriptAct_StopLevel().StopLevel();
		float y = body.transform.position.y;
		Engine.Run(0.1f);
		Assert.Equal(y, body.transform.position.y);

		// The first result stands.
		uScripAct_WinFailGate gate = new uScripAct_WinFailGate();
		uScriptAct_GameWinLevel win = new uScriptAct_GameWinLevel();
		uScriptAct_GameLooseLevel loose = new uScriptAct_GameLooseLevel();
		gate.In();
		Assert.True(gate.StillPlaying);
		// Winning first means the later loose call does not take effect and the gate reports
		// NotPlaying.
		win.In();
		loose.In();
		gate.In();
		Assert.True(win.OnWin && !loose.OnLoose && gate.NotPlaying);
		TestHost.RunUntil(() => TestHost.Shown("Win"), 3);
	}

	[Fact]
	public void IntroFinishedNodeHandsTheIntroOverToTheLevel()
	{
		Level level = StartLevel("Intro");
		TestHost.RunUntil(() => LevelIntro.Active != null, 5);
		// With its animator off the intro cannot end by itself, so only the IntroFinished node can
		// hand over to the level.
		LevelIntro.Active.GetComponent<Animator>().enabled = false;
		new uScriptAct_IntroFinished().In();
		TestHost.RunUntil(() => level.LevelPlayTime > 0, 5);
		Assert.True(LevelIntro.Active == null);
	}

	[Fact]
	public void MovementNodesMoveShakeMirrorAndPlaceAtRandom()
	{
		TestHost.Fresh();
		GameObject target = new GameObject("Target");
		new uScriptAct_MoveToPositionX().In(target, 0.5f, 3, Ease.Linear);
		Engine.Run(0.25f);
		// Linear easing to x 3 over 0.5 s puts the object near 1.5 at the halfway point and
		// exactly at 3 once it ends.
		Assert.InRange(target.transform.localPosition.x, 1.4f, 1.6f);
		Engine.Run(0.3f);
		Assert.Equal(3, target.transform.localPosition.x);

		// Size from the BoxCollider2D plus the space stay clear of each limit; swapped limits collapse to MaxX.
		Scenes.Box(target, 2, 1);
		uScriptAct_SetRandomPositionX random = new uScriptAct_SetRandomPositionX();
		for (int i = 0; i < 20; i++)
		{
			// With limits -5 and 5, a box 2 wide (half width 1) and a space of 1, x stays within
			// -5 + 1 + 1 = -3 and 5 - 1 - 1 = 3.
			random.In(new[] { target }, 0, true, 1, -5, 5, null, null, false);
			Assert.InRange(target.transform.position.x, -3, 3);
		}
		random.In(new[] { target }, 0, false, 0, 4, 2, null, null, true);
		Assert.Equal(2, target.transform.position.x);

		GameObject[] spots = { Scenes.Obj("Spot1"), Scenes.Obj("Spot2") };
		spots[1].transform.position = new Vector3(7, 8, 0);
		GameObject moved;
		int number;
		// The returned number is 1-based, hence the number - 1 index into spots.
		new uScriptAct_RndPosition().In(spots, target, out moved, out number);
		Assert.Same(target, moved);
		Assert.Equal(spots[number - 1].transform.position, target.transform.position);

		uScriptAct_Vibrate vibrate = new uScriptAct_Vibrate();
		// Out is false while shaking and true after the 0.3 s; the object ends back where it
		// started.
		vibrate.In(target, 0.3f, 1, 10, 90);
		Assert.False(vibrate.Out);
		Engine.Run(0.35f);
		Assert.True(vibrate.Out);
		Assert.Equal(spots[number - 1].transform.position, target.transform.position);

		float sum;
		new uScriptAct_FloatAddDeltaTime().In(1, 2, out sum);
		// The result is the first value plus the second times the frame's deltaTime.
		Assert.Equal(1 + 2 * Time.deltaTime, sum);

		// The mirror follows 2 * border away with the main body's velocity; leaving the band swaps the roles.
		GameObject one = Body("One", 2), two = Body("Two", 0);
		one.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -3);
		uScriptAct_ObjectMirroring mirroring = new uScriptAct_ObjectMirroring();
		GameObject main;
		// With one at y 2 and a border of 5, the mirror is placed at 2 - 2 * 5 = -8.
		mirroring.In(one, two, 5, 1, out main);
		Assert.Same(one, main);
		Assert.Equal(-8, two.transform.position.y);
		Assert.Equal(new Vector2(0, -3), two.GetComponent<Rigidbody2D>().velocity);
		// At y -6.5 one has left the band, so two becomes the main body and only the main body's
		// collider is enabled.
		one.transform.position = new Vector3(0, -6.5f, 0);
		mirroring.In(one, two, 5, 1, out main);
		Assert.Same(two, main);
		Assert.True(two.GetComponent<PolygonCollider2D>().enabled && !one.GetComponent<PolygonCollider2D>().enabled);
	}

	/// <summary>
	/// Kinematic so gravity does not move it between steps, with a PolygonCollider2D for the
	/// mirroring node to switch.
	/// </summary>
	static GameObject Body(string name, float y)
	{
		GameObject go = Scenes.Obj(name);
		go.transform.position = new Vector3(0, y, 0);
		go.AddComponent<Rigidbody2D>().isKinematic = true;
		go.AddComponent<PolygonCollider2D>();
		return go;
	}

	[Fact]
	public void ReplaceNodesPickSpritesAndSvgsByClampedIndexOrRange()
	{
		TestHost.Fresh();
		SpriteRenderer renderer = new GameObject("Sprite").AddComponent<SpriteRenderer>();
		SpriteList list = new GameObject("Sprites").AddComponent<SpriteList>();
		list.sprites = Enumerable.Range(0, 4).Select(i => Scenes.SpriteAsset("s" + i)).ToList();
		uScriptAct_ReplaceSpriteClampedIndex clampedSprite = new uScriptAct_ReplaceSpriteClampedIndex();
		float clamped, rel;
		// With 4 sprites, index 7 clamps to 3 and its relative position is 3 / 3 = 1; index 1.5
		// gives s1 with a relative 1.5 / 3 = 0.5.
		clampedSprite.In(renderer, 7, list, out clamped, out rel);
		Assert.True(renderer.sprite.name == "s3" && clamped == 3 && rel == 1);
		clampedSprite.In(renderer, 1.5f, list, out clamped, out rel);
		Assert.True(renderer.sprite.name == "s1" && clamped == 1.5f && rel == 0.5f);
		clampedSprite.In(renderer, -2, list, out clamped, out rel);
		Assert.True(renderer.sprite.name == "s0" && clamped == 0 && rel == 0);
		// A null list leaves the current sprite in place and outputs 0 for both values.
		clampedSprite.In(renderer, 2, null, out clamped, out rel);
		Assert.True(renderer.sprite.name == "s0" && clamped == 0 && rel == 0);

		uScriptAct_ReplaceSpriteNormalizedRange range = new uScriptAct_ReplaceSpriteNormalizedRange();
		range.In(renderer, 0.5f, list);
		Assert.Equal("s2", renderer.sprite.name);
		// A normalized 1 selects the last sprite.
		range.In(renderer, 1, list);
		Assert.Equal("s3", renderer.sprite.name);

		SVGRenderer svg = new GameObject("Svg").AddComponent<SVGRenderer>();
		SVGFrameAnimator frames = svg.gameObject.AddComponent<SVGFrameAnimator>();
		frames.frames = new[] { Scenes.Svg("f0"), Scenes.Svg("f1"), Scenes.Svg("f2") };
		// With 3 frames, index 5 clamps to 2, the last frame, with a relative 1.
		new uScriptAct_ReplaceSVGClampedIndex().In(svg, 5, frames, out clamped, out rel);
		Assert.True(svg.vectorGraphics.name == "f2" && clamped == 2 && rel == 1);
		// With a null animator the SVG keeps f2 and both outputs are 0.
		new uScriptAct_ReplaceSVGClampedIndex().In(svg, 1, null, out clamped, out rel);
		Assert.True(svg.vectorGraphics.name == "f2" && clamped == 0 && rel == 0);
	}

	[Fact]
	public void CarNodesDriveEveryWheelMotorKeepingItsTorque()
	{
		TestHost.Fresh();
		GameObject car = new GameObject("Car");
		WheelJoint2D[] wheels = { car.AddComponent<WheelJoint2D>(), car.AddComponent<WheelJoint2D>() };
		wheels[0].motor = new JointMotor2D { maxMotorTorque = 50 };
		wheels[1].motor = new JointMotor2D { maxMotorTorque = 80 };
		// Every wheel gets the new motor speed while each keeps its own maxMotorTorque of 50 or
		// 80.
		new uScriptAct_CarController().In(car, 300);
		Assert.True(wheels.All(w => w.motor.motorSpeed == 300));
		Assert.Equal(new float[] { 50, 80 }, wheels.Select(w => w.motor.maxMotorTorque));

		// Speed grows by the acceleration per second, kept within 1..10; the motors turn at log10(speed) * max.
		float speed;
		uScriptAct_CarAccelerate accelerate = new uScriptAct_CarAccelerate();
		accelerate.In(car, 1, out speed, 0.1f, 60, 1000);
		// From a start speed of 1 with acceleration 60, one frame gives 1 + 60 * deltaTime.
		Assert.Equal(1 + 60 * Time.deltaTime, speed, 4);
		Assert.Equal(Mathf.Log10(speed) * 1000, wheels[0].motor.motorSpeed, 2);
		// A start of 20 clamps to 10, so the motors turn at log10(10) * 1000 = 1000.
		accelerate.In(car, 20, out speed, 0.1f, 60, 1000);
		Assert.True(speed == 10 && wheels.All(w => w.motor.motorSpeed == 1000 && w.motor.maxMotorTorque > 0));
	}

	[Fact]
	public void ConditionNodesCompareStringsObjectsAndTouchingTriggers()
	{
		TestHost.Fresh();
		uScriptAct_EqualsString equalsString = new uScriptAct_EqualsString();
		// The string comparison is case-sensitive: "lastNode" and "lastnode" differ.
		equalsString.In("lastNode", "lastnode");
		Assert.False(equalsString.Out);

		GameObject a = Scenes.Obj("A"), b = Scenes.Obj("B");
		uScriptAct_EqualsGameObject equalsObject = new uScriptAct_EqualsGameObject();
		equalsObject.In(a, b);
		Assert.False(equalsObject.Out);

		Scenes.Box(a, 2, 2);
		Scenes.Box(b, 2, 2);
		// One kinematic body is enough for the two overlapping boxes to count as touching.
		a.AddComponent<Rigidbody2D>().isKinematic = true;
		uScriptAct_Physics2DTriggersTouching touching = new uScriptAct_Physics2DTriggersTouching();
		touching.In(a, b);
		Assert.True(touching.Touching);
		b.transform.position = new Vector3(5, 0, 0);
		Engine.Step();
		touching.In(a, b);
		Assert.True(touching.NotTouching);
		// An object without a Collider2D counts as not touching and logs a message naming it.
		touching.In(a, Scenes.Obj("C"));
		Assert.True(touching.NotTouching);
		Assert.Contains(Engine.LogLines, l => l.Contains("'C' is missing a Collider2D"));

		UnityEngine.Object.Destroy(b);
		Engine.Step();
		// Unity's overloaded == makes a destroyed object compare equal to null.
		equalsObject.In(b, null);
		Assert.True(equalsObject.Out);
	}
}
