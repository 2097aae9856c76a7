// The host's level prefabs, as the game's level prefabs would hold them: a plain level per difficulty
// and a boss level, and a level for each level component and graph that runs by itself. Art is blank.
using System.Collections.Generic;
using UnityEngine;
using static Scenes;

public static class Levels
{
	public static List<Level> All()
	{
		return new List<Level> {
			Touch("Touch", 1, 1, false), Exit(), Eyes(), Touch("Touch", 2, 1.5f, false), Sausage(), Touch("Intro", 2, 1, false),
			Touch("Touch", 3, 2, false), Tube(), Stack(),
			Touch("Boss", 1, 1.5f, true), Touch("Boss", 2, 2, true), Touch("Boss", 3, 2.5f, true),
		};
	}

	static Level NewLevel(GameObject root, string name, int difficulty, float duration)
	{
		Level level = root.AddComponent<Level>();
		level.levelName = name;
		level.difficulty = difficulty;
		level.defaultDuration = duration;
		level.postWinDuration = 1;
		level.postFailDuration = 1;
		return level;
	}

	// Tap while the moving block touches the target (WinningConditionTouch, one shot).
	public static Level Touch(string name, int difficulty, float speed, bool boss)
	{
		return Engine.Prefab(() => {
			GameObject root = Obj(name);
			Level level = NewLevel(root, name, difficulty, 6);
			level.isBossLevel = boss;
			WinningConditionTouch condition = root.AddComponent<WinningConditionTouch>();
			GameObject mover = Obj("Mover", root.transform);
			condition.sensor1 = Box(mover, 1, 1);
			Anim(mover, Motion("Swing", 2 / speed, true, new Vector3(-4, 0, 0), new Vector3(4, 0, 0)));
			GameObject target = Obj("Target", root.transform);
			condition.sensor2 = Box(target, 2, 2);
			return root;
		}).GetComponent<Level>();
	}

	// A rocket flies out of the level square: LevelExitTrigger reports a win.
	static Level Exit()
	{
		return Engine.Prefab(() => {
			GameObject root = Obj("Exit");
			NewLevel(root, "Exit", 1, 4);
			GameObject rocket = Obj("Rocket", root.transform);
			rocket.AddComponent<LevelExitTrigger>().action = LevelExitTrigger.Action.Win;
			Anim(rocket, Motion("Launch", 2.5f, false, new Vector3(0, -4, 0), new Vector3(0, 8, 0)));
			return root;
		}).GetComponent<Level>();
	}

	// Taps keep the eyes open while time closes them (Eyes); the timer ends it.
	static Level Eyes()
	{
		return Engine.Prefab(() => {
			GameObject root = Obj("Eyes");
			NewLevel(root, "Eyes", 1, 4);
			root.AddComponent<CameraColor>().color = new Color(0.1f, 0.1f, 0.2f);
			GameObject eyes = Obj("EyePair", root.transform);
			eyes.AddComponent<SpriteRenderer>();
			Eyes component = eyes.AddComponent<Eyes>();
			component.eyeFrames = new[] { SpriteAsset("eyes-open"), SpriteAsset("eyes-half"), SpriteAsset("eyes-sleepy"), SpriteAsset("eyes-closed") };
			component.timeForFrame = 0.5f;
			component.whiteNoiseThreshold = 0.5f;
			component.whiteNoise = Obj("WhiteNoise", eyes.transform).AddComponent<AudioSource>();
			component.whiteNoise.clip = Clip("white-noise", 4);
			component.blaNoise = Obj("BlaNoise", eyes.transform).AddComponent<AudioSource>();
			component.blaNoise.clip = Clip("bla-noise", 4);
			return root;
		}).GetComponent<Level>();
	}

	// The spit and sausage level, driven by the Level121 graph.
	static Level Sausage()
	{
		return Engine.Prefab(() => {
			GameObject root = Obj("Sausage");
			Level level = NewLevel(root, "Sausage", 2, 4);
			root.AddComponent<Level121_Component>();
			GameObject swing = Obj("PosY01", root.transform);
			swing.transform.localPosition = new Vector3(0, 3, 0);
			Anim(swing, Motion("SwingX", 1.5f, true, new Vector3(-4, 3, 0), new Vector3(4, 3, 0)));
			GameObject drop = Obj("PosX", swing.transform);
			Animator dropAnimator = Anim(drop, AnimClip("Hold", 1, true), Motion("Drop", 1, false, new Vector3(0, 0, 0), new Vector3(0, -9, 0)));
			dropAnimator.runtimeAnimatorController.triggers["PosX"] = "Drop";
			GameObject spit = Obj("SpitCollider", drop.transform);
			Box(spit, 0.5f, 0.5f);
			spit.AddComponent<Rigidbody2D>().isKinematic = true;
			Anim(Obj("PosY02", root.transform), AnimClip("Chew", 0.5f, true));
			Obj("MaxLeft", root.transform).transform.localPosition = new Vector3(-4, -3, 0);
			Obj("MaxRight", root.transform).transform.localPosition = new Vector3(4, -3, 0);
			GameObject sausage = Obj("Sausage", root.transform);
			sausage.transform.localPosition = new Vector3(0, -3, 0);
			Box(Obj("SausageCollider", sausage.transform), 2, 0.5f);
			GameObject depth = Obj("DepthCollider", root.transform);
			depth.transform.localPosition = new Vector3(0, -4.5f, 0);
			Box(depth, 12, 0.5f);
			Obj("HitAnimation", root.transform);
			foreach (string sound in new[] { "SpikeMoving", "SpikeDown", "Spike", "Airball" })
				Sound(sound, root.transform);
			return root;
		}).GetComponent<Level>();
	}

	// The water level, driven by the Level049 graph.
	static Level Tube()
	{
		return Engine.Prefab(() => {
			GameObject root = Obj("Tube");
			NewLevel(root, "Tube", 3, 4);
			root.AddComponent<Level049_Component>();
			Sound("FlowSound", root.transform, 3);
			Sound("ArriveSound", root.transform);
			Obj("LastNode", root.transform);
			return root;
		}).GetComponent<Level>();
	}

	// The level whose graph is Level124.
	static Level Stack()
	{
		return Engine.Prefab(() => {
			GameObject root = Obj("Stack");
			NewLevel(root, "Stack", 3, 4);
			root.AddComponent<Level124_Component>();
			return root;
		}).GetComponent<Level>();
	}

	// The intro shown before the level named Intro; its animation ends with IntroFinished.
	public static LevelIntro Intro()
	{
		return Engine.Prefab(() => {
			GameObject root = Obj("IntroCutscene");
			root.AddComponent<LevelIntro>().levelName = "Intro";
			Anim(root, AnimClip("Cutscene", 1.5f, false, (1.5f, "IntroFinished")));
			return root;
		}).GetComponent<LevelIntro>();
	}
}
