/*
 * Exercises the game's level components and screen helpers headlessly. Most tests reset the host
 * with TestHost.Fresh or boot it, then build or load objects. They advance frames with Engine.Step
 * and time with Engine.Run or TestHost.RunUntil, then assert on transforms, events, log lines and
 * input results. Shared builders finish wiring before anything activates: TowerLevel and Live
 * create inactive objects and set their fields first, and RunOf trims the game's level list so
 * every NextLevel replays one named level. Float tuples are compared through Near within 0.001.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SVGImporter;
using UnityEngine;
using Xunit;
using static Scenes;

/// <summary>Level components and screen helpers: the tower, eyes, exit, touch and intro levels, the
/// camera and input helpers, and the localization and JSON helpers.</summary>
public class ComponentTests
{
	// ---- BrickManager: a tower level as a level graph would drive it ----

	// Level size 5.3 sets the camera's orthographic size to 5.3 and the level's scale to 2: five ground
	// bricks, then the first player brick at y 0.2; with five steps the level is 6 wide.
	static BrickManager TowerLevel(List<string> events)
	{
		TestHost.Fresh();
		Cam("Camera", true);
		// The third argument false creates the root inactive, so every field below is set before
		// SetActive(true) at the end lets the components start.
		GameObject root = Obj("Tower", null, false);
		root.AddComponent<Level>().size = 5.3f;
		BrickManager manager = root.AddComponent<BrickManager>();
		manager.parentOfBricks = Obj("Bricks", root.transform);
		manager.finishLineGameObject = Obj("FinishLine", root.transform);
		Box(manager.finishLineGameObject, 2, 0.1f);
		// Each brick the manager spawns comes from this factory and carries a Brick and an
		// SVGRenderer.
		manager.brickPrefab = Engine.Prefab(() => {
			GameObject brick = Obj("Brick");
			brick.AddComponent<Brick>();
			brick.AddComponent<SVGRenderer>();
			return brick;
		});
		manager.colors = new List<Color> { Color.red, Color.yellow };
		manager.stepsToWin = 5;
		manager.flyInDuration = 0.5f;
		manager.movingDuration = 1;
		// The sender's name is recorded so the tests can compare plain strings such as "win
		// Tower"; the spelling "loose" follows the event's name.
		manager.OnWin += (sender, args) => events.Add("win " + args.Sender.name);
		manager.OnLoose += (sender, args) => events.Add("loose " + args.Sender.name);
		root.SetActive(true);
		return manager;
	}

	/// <summary>
	/// Reparenting appends to the child list, so the last child of the bricks' parent is the brick
	/// added most recently.
	/// </summary>
	static Transform Top(BrickManager manager)
	{
		Transform parent = manager.parentOfBricks.transform;
		return parent.GetChild(parent.childCount - 1);
	}

	[Fact]
	public void TowerLaysItsGroundFliesInBricksCutsSnapsAndWins()
	{
		List<string> events = new List<string>();
		BrickManager manager = TowerLevel(events);
		Transform bricks = manager.parentOfBricks.transform;

		// Five ground bricks plus the first player brick.
		Assert.Equal(6, bricks.childCount);
		// Ground brick i sits at y -4.8 + i, so i = 0 gives -4.8 and i = 4 gives -0.8, one step
		// below the first player brick at 0.2; each is at least as wide as the 6-unit level.
		for (int i = 0; i < 5; i++)
			Assert.True(bricks.GetChild(i).GetComponent<Brick>().groundBrick && bricks.GetChild(i).localScale.x >= 6 && Mathf.Abs(bricks.GetChild(i).localPosition.y + 4.8f - i) < 0.001f);
		Assert.Equal((1.4f, 0f, 0.2f), (bricks.GetChild(5).localScale.x, bricks.GetChild(5).localPosition.x, bricks.GetChild(5).localPosition.y), new Near());
		// The finish line's y of 4.2 equals 0.2 plus four steps of 1.
		Assert.Equal((3f, 4.2f), (manager.finishLineGameObject.transform.localScale.x, manager.finishLineGameObject.transform.localPosition.y), new Near());

		// The next brick flies in from beyond the view's edge to the far end of the swing, then swings back.
		manager.FlyInNextPlayerBrick();
		// The sign of x gives the side the brick came from, so the checks hold whichever side the
		// manager picked.
		Transform second = Top(manager);
		float side = System.Math.Sign(second.localPosition.x);
		// The start x of 6 is the level size 5.3 plus half the brick's width 1.4, which puts the
		// brick wholly past the edge. Its y of 1.2 is one step above the first player brick.
		Assert.Equal((6f * side, 1.2f), (second.localPosition.x, second.localPosition.y), new Near());
		// 0.5 s is the fly-in duration, which ends at the far end of the swing, x = -1.5 * side.
		Engine.Run(0.5f);
		Assert.Equal(-1.5f * side, second.localPosition.x, 0.01f);
		// One more second, the moving duration, carries the brick the 3 units across to the other
		// end.
		Engine.Run(1);
		Assert.Equal(1.5f * side, second.localPosition.x, 0.01f);

		// Stopped half a brick off: the overhang is cut off and falls, shrinking away; the next brick
		// comes from the other side with the narrower width.
		second.localPosition = new Vector3(0.5f, 1.2f, 0);
		// The brick below spans -0.7 to 0.7 and this one spans -0.2 to 1.2. The overlap from -0.2
		// to 0.7 stays, 0.9 wide and centred at 0.25, and the overhang from 0.7 to 1.2 falls, 0.5
		// wide and centred at 0.95.
		manager.StopMoving();
		// Children 0 to 4 are ground, 5 and 6 are the first two player bricks, so the cut piece is
		// child 7, parented before the next brick.
		Transform piece = bricks.GetChild(7);
		Assert.Equal((0.25f, 0.9f), (second.localPosition.x, second.localScale.x), new Near());
		Assert.Equal((0.95f, 0.5f), (piece.localPosition.x, piece.localScale.x), new Near());
		Transform third = Top(manager);
		// The next brick starts at the level size plus half the new width: 5.3 + 0.45.
		Assert.Equal((-side * (5.3f + 0.45f), 0.9f), (third.localPosition.x, third.localScale.x), new Near());
		Engine.Run(0.5f);
		Assert.True(piece.localPosition.y < 1.2f && piece.localScale.x < 0.5f);
		Engine.Run(0.6f);
		// The piece is destroyed by about 1.1 s, and the destroyed object compares equal to null.
		Assert.True(piece == null);

		// Within the snapping tolerance the brick snaps onto the one below, uncut.
		third.localPosition = new Vector3(0.4f, 2.2f, 0);
		// 0.4 is 0.15 off the brick below at 0.25, which is within the tolerance, so the brick
		// snaps to x 0.25 and keeps its width of 0.9.
		manager.StopMoving();
		Assert.Equal((0.25f, 0.9f), (third.localPosition.x, third.localScale.x), new Near());
		// The following brick comes from the same side as the second one, so the sides alternate.
		Assert.Equal(side * (5.3f + 0.45f), Top(manager).localPosition.x, 0.001f);

		for (int i = 0; i < 3; i++)
		{
			// Checked before each of these three stops, so the win comes from the fifth StopMoving
			// call overall, the brick landing at y 5.2.
			Assert.Empty(events);
			Top(manager).localPosition = new Vector3(0.25f, Top(manager).localPosition.y, 0);
			manager.StopMoving();
		}
		// The fifth brick won: the camera zooms out to frame the tower (top at 2 x 5.2 plus two bricks).
		Assert.Equal(new[] { "win Tower" }, events);
		Engine.Run(1.6f);
		Assert.Equal((6.2f, 6.2f), (Camera.main.orthographicSize, Camera.main.transform.position.y), new Near());
	}

	[Fact]
	public void TowerBrickStoppedBesideTheOneBelowFallsAndLoses()
	{
		List<string> events = new List<string>();
		BrickManager manager = TowerLevel(events);
		manager.FlyInNextPlayerBrick();
		// Runs partway into the 0.5 s fly-in; the position is then overwritten by hand.
		Engine.Run(0.2f);
		Transform brick = Top(manager);
		// At x 1.5 the brick spans 0.8 to 2.2, and the brick below spans -0.7 to 0.7, so they do
		// not overlap at all.
		brick.localPosition = new Vector3(1.5f, 1.2f, 0);
		manager.StopMoving();

		Assert.Equal(new[] { "loose Tower" }, events);
		int count = manager.parentOfBricks.transform.childCount;
		Engine.Run(0.5f);
		// The missed brick falls straight down, keeping its x.
		Assert.Equal(1.5f, brick.localPosition.x);
		Assert.True(brick.localPosition.y < 0);
		// Unlike the cut piece, the falling brick is not destroyed within this time.
		Assert.Equal(count, manager.parentOfBricks.transform.childCount);
	}

	// ---- levels in the host's game ----

	/// <summary>The host's game scene; a named host level is placed before Game.Start, so Game adopts it
	/// (its level-testing path).</summary>
	static Level GameScene(string levelName = null)
	{
		TestHost.Fresh();
		Register();
		Engine.LoadFirstScene(Game.kGameSceneName);
		// With no name, only the scene loads and null is returned; First throws if no host level
		// has the given name.
		Level level = levelName == null ? null : Object.Instantiate(Levels.All().First(l => l.levelName == levelName));
		// The level must exist before this step, which is when the game scene starts.
		Engine.Step();
		return level;
	}

	/// <summary>
	/// Waits until the level both plays and has counted play time, so the level's own input
	/// handling is live.
	/// </summary>
	static void Started(Level level) { TestHost.RunUntil(() => level.Playing && level.LevelPlayTime > 0, 15); }

	/// <summary>Runs until the win or fail menu shows; true for a win.</summary>
	static bool Outcome()
	{
		TestHost.RunUntil(() => TestHost.Shown("Win") || TestHost.Shown("Fail"), 5);
		// False means the fail menu showed.
		return TestHost.Shown("Win");
	}

	/// <summary>Boots the game with only the named host level in its list and plays the first round.</summary>
	static Level RunOf(string name)
	{
		// The steps must come in this order: start menu, Play, then the Game instance.
		TestHost.Boot();
		TestHost.RunUntil(() => GameStart.Instance != null);
		TestHost.Click("Play");
		TestHost.RunUntil(() => Game.Instance != null);
		List<Level> levels = Game.Instance.GetComponent<GameLevels>().levels;
		// Trimmed before the first round starts, so this and every later NextLevel yields the
		// named level.
		levels.RemoveAll(l => l.levelName != name);
		return TestHost.NextLevel(null);
	}

	static WinningConditionTouch HeldTouch(Level level, float moverX)
	{
		WinningConditionTouch touch = level.GetComponent<WinningConditionTouch>();
		// The animator is disabled first so it does not move the sensor off the position set here;
		// x 4 holds the sensors apart and x 0 makes them touch.
		touch.sensor1.GetComponent<Animator>().enabled = false;
		touch.sensor1.transform.localPosition = new Vector3(moverX, 0, 0);
		return touch;
	}

	[Fact]
	public void TouchConditionReportsByOneShotAndInvertOnATap()
	{
		// One shot: a tap while apart loses.
		Level level = RunOf("Touch");
		HeldTouch(level, 4);
		TestHost.Tap();
		// The loss ends play in the same frame as the tap.
		Assert.False(level.Playing);
		Assert.False(Outcome());

		// Not one shot: a tap while apart is ignored, one while touching wins.
		level = TestHost.NextLevel(level);
		WinningConditionTouch touch = HeldTouch(level, 4);
		// Set before the tap, while the round is already running.
		touch.oneShot = false;
		TestHost.Tap();
		Assert.True(level.Playing);
		touch.sensor1.transform.localPosition = Vector3.zero;
		TestHost.Tap();
		Assert.True(Outcome());

		// Inverted: apart counts as the condition met.
		level = TestHost.NextLevel(level);
		HeldTouch(level, 4).invertCondition = true;
		TestHost.Tap();
		Assert.True(Outcome());

		// Without a click: the sensors touching win with no tap.
		level = TestHost.NextLevel(level);
		HeldTouch(level, 0).needsClick = false;
		// With the sensors at 0 touching, the win comes with no tap.
		Assert.True(Outcome());
	}

	[Fact]
	public void ExitTriggerReportsOnceAsItsActionSaysWhenItsObjectLeavesTheLevelSquare()
	{
		Level level = RunOf("Exit");
		LevelExitTrigger rocket = level.GetComponentInChildren<LevelExitTrigger>();
		TestHost.RunUntil(() => !level.Playing, 2.5f);
		// The rocket ends play only after rising past y 5.
		Assert.True(rocket.transform.localPosition.y > 5);
		Assert.Equal(LevelExitTrigger.Action.None, rocket.action);
		Assert.True(Outcome());

		level = TestHost.NextLevel(level);
		rocket = level.GetComponentInChildren<LevelExitTrigger>();
		rocket.action = LevelExitTrigger.Action.Loose;
		Engine.Run(1);
		Assert.True(level.Playing);
		TestHost.RunUntil(() => !level.Playing, 1.5f);
		// The trigger clears its action after it reports, as it did for the Loose round here, and
		// a Loose exit shows the fail menu.
		Assert.Equal((LevelExitTrigger.Action.None, false), (rocket.action, Outcome()));
	}

	[Fact]
	public void EyesCloseWithTimeOpenWithTapsAndTheNoisesFollow()
	{
		Level level = GameScene("Eyes");
		Started(level);
		Eyes eyes = level.GetComponentInChildren<Eyes>();
		SpriteRenderer sprite = eyes.GetComponent<SpriteRenderer>();
		TestHost.RunUntil(() => sprite.sprite.name == "eyes-sleepy", 2);

		// Progress p of 4 frames: the bla noise is 1 - p/4 and the white noise rises from half way.
		float bla = eyes.blaNoise.volume;
		// Sleepy covers progress 2 to 3 of the 4 frames, which puts the bla noise from 0.5 down to
		// 0.25.
		Assert.InRange(bla, 0.25f, 0.5f);
		// With bla = 1 - p/4, the white noise 1 - 2·bla equals p/2 - 1, which is zero until p = 2
		// and then rises; bla 0.375 gives 0.25.
		Assert.Equal(Mathf.Max(1 - 2 * bla, 0), eyes.whiteNoise.volume, 0.001f);
		TestHost.Tap();
		TestHost.Tap();
		TestHost.Tap();
		// Three taps bring the eyes fully open, which silences the white noise and returns the bla
		// noise to nearly 1.
		Assert.Equal(("eyes-open", 0f), (sprite.sprite.name, eyes.whiteNoise.volume));
		Assert.True(eyes.blaNoise.volume > 0.95f);

		TestHost.RunUntil(() => sprite.sprite.name == "eyes-closed", 2.5f);
		Engine.Run(0.5f);
		// Fully closed holds the bla noise at 0.1 rather than 0.
		Assert.Equal((1f, 0.1f), (eyes.whiteNoise.volume, eyes.blaNoise.volume), new Near());
	}

	[Fact]
	public void IntroShowsFirstThenTheToDoAfterIntroFinishedAndGoes()
	{
		Level level = GameScene("Intro");
		TestHost.RunUntil(() => LevelIntro.Active != null && !Game.Instance.toDoOverlay.enabled, 5);
		GameObject intro = LevelIntro.Active.gameObject;
		GameObject toDo = Game.Instance.toDoAnimationProperties.animator.gameObject;

		// The intro's animation ends with IntroFinished: the overlay fades in over the intro, then the
		// intro goes and the to-do shows. A second call changes nothing.
		TestHost.RunUntil(() => Game.Instance.toDoOverlay.enabled, 2);
		// The overlay is already on, so the animation has called IntroFinished; the to-do is still
		// hidden and the level has not started.
		Assert.True(intro != null && !toDo.activeSelf && level.LevelPlayTime == 0);
		// This second call must not restart the transition.
		intro.GetComponent<LevelIntro>().IntroFinished();
		TestHost.RunUntil(() => toDo.activeSelf, 1);
		Assert.True(intro == null);
		Started(level);
		Assert.Equal("Tap when the blocks touch!", Game.GameContext.ToDoText);
		// Exactly one to-do sound, so the second IntroFinished call played nothing more.
		Assert.Single(Engine.LogLines, l => l.StartsWith("[Audio] play todo-"));
		Assert.DoesNotContain(Engine.LogLines, l => l.StartsWith("Exception") || l.StartsWith("Error"));
	}

	// ---- camera and screen helpers ----

	static T Live<T>(string name, System.Action<T> wire) where T : Component
	{
		// Created inactive so that wire runs before SetActive(true), and whatever the component
		// does on activation sees the wired fields.
		GameObject go = Obj(name, null, false);
		T component = go.AddComponent<T>();
		wire(component);
		go.SetActive(true);
		return component;
	}

	[Fact]
	public void CameraColorPaintsTheGameCameraOrTheMainCameraWithoutAGame()
	{
		TestHost.Fresh();
		Camera main = Cam("Main", true);
		Live<CameraColor>("Color", c => c.color = Color.red);
		// With no Game present, activation paints the main camera.
		Assert.Equal(Color.red, main.backgroundColor);

		// GameScene resets the host, so the first CameraColor and main camera are gone from here
		// on.
		GameScene();
		Game game = Game.Instance;
		CameraColor color = Live<CameraColor>("Color", c => c.color = Color.yellow);
		Assert.Equal(Color.yellow, game.GameCamera.backgroundColor);
		color.color = Color.red;
		// A changed color reaches the camera through SetColor.
		color.SetColor();
		Assert.Equal(Color.red, game.GameCamera.backgroundColor);
	}

	[Fact]
	public void CameraRectIsTheSquareOfThePanelShiftedAtTheScreenEdge()
	{
		// The game panel is 1080 square, centred on the 1080 x 1920 screen; it starts a width to the right.
		GameScene();
		Game game = Game.Instance;
		Camera camera = game.GameCamera;
		// The y of 420 is (1920 - 1080) / 2.
		Assert.Equal(new Rect(1080, 420, 1080, 1080), camera.pixelRect);
		// The camera moves against the panel's pixel offset at 2 x 10 / 1920 units per pixel:
		// +1080 px gives -11.25 and -270 px gives +2.8125.
		Assert.Equal(-2 * 10 * 1080 / 1920f, camera.transform.localPosition.x, 0.001f);

		TestHost.RunUntil(() => Level.Active != null && Level.Active.LevelPlayTime > 0);
		// Once the level plays, the panel has slid in to x 0.
		Assert.Equal(new Rect(0, 420, 1080, 1080), camera.pixelRect);
		Assert.Equal(0, camera.transform.localPosition.x);

		game.gameCanvasPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(-270, 0);
		// One frame applies the new panel position to the camera.
		Engine.Step();
		Assert.Equal(new Rect(-270, 420, 1080, 1080), camera.pixelRect);
		Assert.Equal(2 * 10 * 270 / 1920f, camera.transform.localPosition.x, 0.001f);
	}

	[Fact]
	public void ConfettiScalesItsEmittersToTheScreenWhenEnabled()
	{
		// The UI camera (size 5) sees 5.625 x 10 units: each emitter of radius 1 spans half the width
		// and lives long enough to cross the height at speed 5.
		GameScene();
		Game game = Game.Instance;
		ParticleSystem[] emitters = game.confetti.GetComponentsInChildren<ParticleSystem>();
		Assert.Equal(2, emitters.Length);
		foreach (ParticleSystem emitter in emitters)
			Assert.Equal((2.8125f, 10 / 5f / 2.8125f), (emitter.transform.localScale.x, emitter.startLifetime), new Near());

		// Size 10 shows 11.25 x 20 units, so radius 2.5 gives a scale of 11.25 / 2 / 2.5 = 2.25
		// and a lifetime of 20 / 5 / 2.25.
		game.UICamera.orthographicSize = 10;
		emitters[1].shape = new ParticleSystem.ShapeModule { radius = 2.5f };
		// Turning the confetti off and on again makes the emitters scale anew.
		game.confetti.gameObject.SetActive(false);
		game.confetti.gameObject.SetActive(true);
		Assert.Equal((2.25f, 20 / 5f / 2.25f), (emitters[1].transform.localScale.y, emitters[1].startLifetime), new Near());
	}

	[Fact]
	public void ApplySkinShowsTheSkinsBackgroundAndPauseButton()
	{
		GameScene();
		Game game = Game.Instance;
		GameSkin texture = game.gameSkinManager.GetSkin(1);
		texture.ApplySkin();

		// Skin 1 uses a texture background, so the SVG background is hidden.
		Assert.True(game.texBackgroundNew.gameObject.activeSelf && !game.svgBackgroundNew.gameObject.activeSelf);
		// The dots texture tiles twice each way.
		Assert.Equal(("background-dots", new Vector2(2, 2)), (game.texBackgroundNew.texture.name, game.texBackgroundNew.uvScale));
		Assert.Equal(("pause-round", "pause-square"), (game.pauseButtonOld.GetComponent<SVGImage>().vectorGraphics.name, game.pauseButtonNew.GetComponent<SVGImage>().vectorGraphics.name));
	}

	[Fact]
	public void CarControllerDrivesBothWheelsEveryFrame()
	{
		TestHost.Fresh();
		CarController car = Live<CarController>("Car", c => {
			c.frontWheelCollider = Obj("Front", c.transform).AddComponent<WheelCollider>();
			c.backWheelCollider = Obj("Back", c.transform).AddComponent<WheelCollider>();
			c.speed = 3;
		});
		// The brake is zero after the two frames, and the motor torque follows the speed set
		// between frames, so both wheels read 4.
		car.backWheelCollider.brakeTorque = 5;
		Engine.Step();
		car.speed = 4;
		Engine.Step();
		Assert.Equal((4f, 4f, 0f), (car.frontWheelCollider.motorTorque, car.backWheelCollider.motorTorque, car.backWheelCollider.brakeTorque));
	}

	// ---- tube pieces ----

	[Fact]
	public void CollisionMirrorSwitchesItsColliderAndTurnsLeftOrRight()
	{
		TestHost.Fresh();
		CollisionMirror mirror = Live<CollisionMirror>("Mirror", m => m.gameObject.AddComponent<BoxCollider2D>());
		mirror.setActive(false);
		// Only the collider is switched off; the object stays active.
		Assert.True(!mirror.GetComponent<BoxCollider2D>().enabled && mirror.gameObject.activeSelf);
		mirror.setDirectionTo(FlowDirection.LEFT);
		Assert.Equal(135, mirror.transform.rotation.eulerAngles.z, 0.01f);
		mirror.setDirectionTo(FlowDirection.RIGHT);
		mirror.setDirectionTo(FlowDirection.UP);
		// UP ends at 45 degrees, whatever RIGHT set before it.
		Assert.Equal(45, mirror.transform.rotation.eulerAngles.z, 0.01f);
	}

	[Fact]
	public void StartingTheFlowLaysATrailAtTheDrawingObject()
	{
		TestHost.Fresh();
		GameObject trail = Engine.Prefab(() => Obj("Trail"));
		DrawingObject drawing = Live<DrawingObject>("Drawing", d => d.trailRenderer = trail);
		drawing.transform.localPosition = new Vector3(3, 2, 0);
		StartTubeNode node = Live<StartTubeNode>("Start", n => n.drawingObject = drawing.gameObject);

		new uScriptAct_StartWaterFlow().In(node);
		Transform copy = drawing.transform.GetChild(0);
		// The copy takes Instantiate's "(Clone)" suffix, sits under the drawing object and starts
		// at its world position (3, 2, 0).
		Assert.Equal(("Trail(Clone)", new Vector3(3, 2, 0)), (copy.gameObject.name, copy.position));
	}

	// ---- screen input ----

	[Fact]
	public void AnAnimationsActionComesAsItEndsAtAFasterTimeScale()
	{
		TestHost.Fresh();
		GameObject parent = Obj("Parent");
		AnimationProperties slide = AnimProps(Obj("Slide", parent.transform), "Slide", 1);
		bool done = false;
		// A 1 s slide at time scale 2 ends after 0.5 s, inside the 0.6 s wait.
		Time.timeScale = 2;
		// The SpriteList is there only to run the coroutine.
		parent.AddComponent<SpriteList>().StartCoroutine(CommonFunction.PlayAnimationsAndTriggerAction(parent, new List<AnimationProperties> { slide }, () => done = true, false));
		TestHost.RunUntil(() => done, 0.6f);
	}

	[Fact]
	public void BackgroundsComeInOrderWrapRestartAndAtRandom()
	{
		TestHost.Fresh();
		SVGAsset[] images = { Svg("a"), Svg("b"), Svg("c") };
		BackgroundManager backgrounds = Live<BackgroundManager>("Backgrounds", b => b.images = images);
		string order = string.Concat(Enumerable.Range(0, 5).Select(i => backgrounds.getNextBackground().name));
		backgrounds.GotoStart();
		// Five calls give a, b, c, a, b, wrapping after the last image; after GotoStart the next
		// call is a again.
		Assert.Equal("abcaba", order + backgrounds.getNextBackground().name);
		// Thirty random draws reach all three images.
		Assert.Equal(3, Enumerable.Range(0, 30).Select(i => backgrounds.getRandomBackground()).Distinct().Count());
	}

	[Fact]
	public void ButtonIsPressedByATouchBeginningInItAndReleasedWhenItEndsThere()
	{
		TestHost.Fresh();
		ButtonFunctions button = Live<ButtonFunctions>("Button", b => Box(b.gameObject, 2, 2));
		Engine.Step();
		var seen = new List<ButtonStates>();
		// Each touch is fed inside its own frame. An Ended with no press pending gives nothing, a
		// Began outside the 2 x 2 box gives nothing, a Began inside presses, Moved gives nothing,
		// an Ended inside releases, and a repeated Ended gives nothing.
		foreach (var (phase, x) in new[] { (TouchPhase.Ended, 0f), (TouchPhase.Began, 5f), (TouchPhase.Began, 0f), (TouchPhase.Moved, 0f), (TouchPhase.Ended, 0.5f), (TouchPhase.Ended, 0f) })
			Engine.Step(() => {
				Input.AddTouch(new Touch { phase = phase, position = new Vector2(x, 0) });
				seen.Add(button.ButtonReleased());
			});
		Assert.Equal(new[] { ButtonStates.NOTHING, ButtonStates.NOTHING, ButtonStates.PRESSED, ButtonStates.NOTHING, ButtonStates.RELEASED, ButtonStates.NOTHING }, seen);
	}

	[Fact]
	public void TouchCountsOnlyInItsFrameAndArrowKeysServeTheOtherActionKeys()
	{
		TestHost.Fresh();
		Assert.False(InputHandler.GetTouchDown());
		// With no InputHandler instance, the call returns false and logs an error.
		Assert.Contains("Error: InputHandler instance is missing", Engine.LogLines);

		Obj("InputHandler").AddComponent<InputHandler>();
		var seen = new List<bool>();
		// A touch set in this frame counts as the Center action key.
		Engine.Step(() => { InputHandler.SetTouchDownState(true); seen.Add(InputHandler.GetActionKeyDown(InputHandler.ActionKey.Center)); });
		// The touch state does not carry into the next frame.
		Engine.Step(() => seen.Add(InputHandler.GetTouchDown()));
		// Joystick button 0 counts as a touch.
		Engine.Step(() => { Input.PressKey(KeyCode.JoystickButton0); seen.Add(InputHandler.GetTouchDown()); });
		Engine.Step(() => {
			Input.PressKey(KeyCode.LeftArrow);
			Input.PressKey(KeyCode.DownArrow);
			seen.Add(InputHandler.GetActionKeyDown(InputHandler.ActionKey.Left));
			seen.Add(InputHandler.GetActionKeyDown(InputHandler.ActionKey.Down));
			// The left and down arrows set only their own keys, so Right, Up and Center stay
			// false.
			seen.Add(InputHandler.GetActionKeyDown(InputHandler.ActionKey.Right) || InputHandler.GetActionKeyDown(InputHandler.ActionKey.Up) || InputHandler.GetActionKeyDown(InputHandler.ActionKey.Center));
		});
		Assert.Equal(new[] { true, false, true, true, true, false }, seen);
	}

	// ---- localization and JSON ----

	[Fact]
	public void LocalizationLooksUpKeysInTheDefaultOrANamedFile()
	{
		TestHost.Fresh();
		// Looked up in the named file "Levels".
		Assert.Equal("Keep the eyes open!", "Eyes_Description".l("Levels"));
		// A missing key comes back as itself, both for a string key and through the GameObject
		// form.
		Assert.Equal(("NoSuchKey", "NoSuchKey"), ("NoSuchKey".l(), new GameObject("Any").l("NoSuchKey")));
		// A missing file also returns the key, and it logs the error checked next.
		Assert.Equal("Missing", "Missing".l("NoSuchFile"));
		Assert.Contains("Error: Localization file NoSuchFile not found!", Engine.LogLines);
		Assert.True(LocalizationExtension.isCriticalLanguage(SystemLanguage.Japanese) && LocalizationExtension.isCriticalLanguage(SystemLanguage.Indonesian));
		Assert.False(LocalizationExtension.isCriticalLanguage(SystemLanguage.English));
	}

	[Fact]
	public void JsonHelpersReadTheSessionAnswerAndTheGameVars()
	{
		Hashtable answer = "{\"gameVars\": \"QUJD,@1\"}".hashtableFromJson();
		Assert.Equal("QUJD,@1", answer.GetString("gameVars"));

		Hashtable vars = "{\"rv\": {\"pacing\": 120.5, \"on\": true, \"name\": \"5\"}}".hashtableFromJson();
		Hashtable rv = vars.GetObject("rv") as Hashtable;
		// HasAllKeys is false as soon as one key is missing.
		Assert.True(rv.HasAllKeys("pacing", "on") && !rv.HasAllKeys("pacing", "off"));
		// A missing key gives the default passed in.
		Assert.Equal((120.5f, 300f), (rv.GetFloat("pacing", 300), rv.GetFloat("off", 300)));
		// 120.5 read as an int gives 120. The string "5" under "name" gives the default 7 rather
		// than 5. A number read as a string gives "120.5".
		Assert.Equal((120, 7, true, "120.5"), (rv.GetInt("pacing"), rv.GetInt("name", 7), rv.GetBool("on"), rv.GetString("pacing")));
		// Called on a null table, GetObject returns null.
		Assert.Null(((Hashtable)null).GetObject("rv"));
		Assert.Equal(2, "[1, \"a\"]".arrayListFromJson().Count);
	}

	class Near : IEqualityComparer<(float, float)>, IEqualityComparer<(float, float, float)>
	{
		/// <summary>
		/// Each component may differ by less than 0.001.
		/// </summary>
		static bool Eq(float a, float b) { return Mathf.Abs(a - b) < 0.001f; }
		public bool Equals((float, float) a, (float, float) b) { return Eq(a.Item1, b.Item1) && Eq(a.Item2, b.Item2); }
		public bool Equals((float, float, float) a, (float, float, float) b) { return Eq(a.Item1, b.Item1) && Eq(a.Item2, b.Item2) && Eq(a.Item3, b.Item3); }
		/// <summary>
		/// A constant hash leaves every comparison to Equals.
		/// </summary>
		public int GetHashCode((float, float) v) { return 0; }
		public int GetHashCode((float, float, float) v) { return 0; }
	}
}
