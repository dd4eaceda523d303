using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh: no objects, no saved values, the game's static counters at
/// their start, and what the game prints collected in printed.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out, error = Console.Error;
	protected readonly StringWriter printed = new StringWriter();

	/// <summary>
	/// The level the engine last loaded.
	/// </summary>
	protected string loaded;

	protected GameTest()
	{
		Engine.Reset();
		Engine.levelLoaded += level => loaded = level;
		levelControlSC.enSolderNum = levelControlSC.enKillSolderNum = levelControlSC.enLiveNum = 0;
		tesits1.weaponType_sel = 1;
		tesits1.view = "Scope";
		Console.SetOut(printed);
		Console.SetError(printed);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Console.SetError(error);
	}

	/// <summary>
	/// Asserts that the game printed or logged the text.
	/// </summary>
	protected void saw(string text)
	{
		Assert.Contains(text, printed.ToString());
	}

	/// <summary>
	/// Runs frames until done holds, at most max of them; gives how many ran.
	/// </summary>
	protected static int framesUntil(Func<bool> done, int max = 500)
	{
		int frames = 0;
		while (frames < max && !done())
		{
			Engine.Frame();
			frames++;
		}
		return frames;
	}

	/// <summary>
	/// Opens the main menu as the start does, lets the player pick there and starts the level
	/// picked.
	/// </summary>
	protected static levelControlSC fromMenu(Action<MenuSC> pick)
	{
		Engine.levelLoaded += Scenes.build;
		Application.LoadLevel(0);
		Engine.Run(0.06f);
		pick(Scenes.menu);
		Scenes.menu.StartMyLevelNow();
		Engine.Run(0.04f);
		return Scenes.level;
	}

	/// <summary>
	/// The player's health and score on the Shooter of a level scene.
	/// </summary>
	protected static addHealthAndScoreSC player()
	{
		return GameObject.FindGameObjectWithTag("Shooter").GetComponent<addHealthAndScoreSC>();
	}

	/// <summary>
	/// A human enemy soldier at the position: its patrol and animation, its gun, its health in
	/// Human mode, and a collider tagged head above the body.
	/// </summary>
	protected static addHealthAndScoreSC human(Vector3 at)
	{
		GameObject body = make("Enemy", typeof(Animation), typeof(CharacterController), typeof(AudioSource));
		body.transform.position = at;
		RootMotionCharacter walker = body.AddComponent<RootMotionCharacter>();
		walker.playerMode = RootMotionCharacter.PlayerMode.Enemy;
		walker.computer = body.AddComponent<RootMotionComputer>();
		walker.computer.rootBone = new GameObject("Hips").transform;
		walker.computer.rootBone.parent = body.transform;
		walker.character = body.GetComponent<CharacterController>();
		Scenes.fill(walker);
		Scenes.fill(walker.bulletHole);
		addHealthAndScoreSC health = body.AddComponent<addHealthAndScoreSC>();
		health.rootMoAnim = walker;
		health.countDown = false;
		Scenes.fill(health);
		GameObject head = make("head", typeof(Collider));
		head.transform.parent = body.transform;
		head.transform.localPosition = new Vector3(0f, 1.5f, 0f);
		return health;
	}

	/// <summary>
	/// A new object, tagged with its name, with the given parts.
	/// </summary>
	protected static GameObject make(string name, params Type[] parts)
	{
		GameObject go = new GameObject(name);
		go.tag = name;
		foreach (Type part in parts)
		{
			go.AddComponent(part);
		}
		return go;
	}
}
