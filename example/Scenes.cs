using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The scenes as the editor would have saved them: the objects, their scripts and the references
/// between them. Every reference a scene would hold and no line of the game sets is filled with a
/// blank placeholder.
/// </summary>
public static class Scenes
{
	public static MenuSC menu;
	public static levelControlSC level;

	/// <summary>
	/// The mission script of each level, by level number less one.
	/// </summary>
	public static readonly Type[] missions = { typeof(level1SC), typeof(Level2SC), typeof(Level3SC), typeof(Level4SC), typeof(Level5SC), typeof(Level6ChallangeSC), typeof(Level7InfiniteSC) };

	/// <summary>
	/// Builds the scene that a script loaded: MainMenu or JustPlaya followed by the level number.
	/// </summary>
	public static void build(string name)
	{
		if (name == "MainMenu")
		{
			menu = buildMenu();
		}
		else if (name.StartsWith("JustPlaya") && name.Length > "JustPlaya".Length)
		{
			level = buildLevel(int.Parse(name.Substring("JustPlaya".Length)));
		}
	}

	/// <summary>
	/// MenuSC and MenuGPS linked to each other, with the buttons and labels they name.
	/// </summary>
	public static MenuSC buildMenu()
	{
		MenuSC menuSC = new GameObject("Menu").AddComponent<MenuSC>();
		MenuGPS gps = new GameObject("MenuGPS").AddComponent<MenuGPS>();
		menuSC.menuGps = gps;
		gps.menuBuy = menuSC;
		menuSC.buyBotton = with(new GameObject("buyBotton"), typeof(UILabel));
		menuSC.levNextLabel = with(new GameObject("levNextLabel"), typeof(UILabel));
		fill(menuSC);
		return menuSC;
	}

	/// <summary>
	/// A level: levelControlSC with the level's script, a flat terrain, the score labels, the
	/// player with the cameras, the gun, its bullets and the player's health, and a zombie prefab
	/// with spawn points in the player's line of fire. Levels 1 and 2 share one scene whose two
	/// scripts levelControlSC enables by TempLevel.
	/// </summary>
	public static levelControlSC buildLevel(int number)
	{
		new GameObject("Terrain").AddComponent<Terrain>();
		with(tagged("score"), typeof(UILabel), typeof(TweenPosition), typeof(TweenAlpha), typeof(TweenScale), typeof(AudioSource));
		with(tagged("tscore"), typeof(UILabel)).GetComponent<UILabel>().text = "0";

		GameObject player = with(tagged("Shooter"), typeof(MoveAroundSC), typeof(CharacterController), typeof(Animation), typeof(AudioSource));
		RootMotionCharacter body = player.AddComponent<RootMotionCharacter>();
		body.playerMode = RootMotionCharacter.PlayerMode.GamePlay;
		body.computer = player.AddComponent<RootMotionComputer>();
		body.computer.rootBone = child(new GameObject("Hips"), player).transform;
		body.character = player.GetComponent<CharacterController>();
		child(tagged("Smelly"), player);
		GameObject inCam = child(with(tagged("MainCamera"), typeof(Camera)), player);
		GameObject outCam = child(with(tagged("MainCamera"), typeof(Camera)), player);
		outCam.transform.localPosition = new Vector3(0f, 1f, -3f);
		fill(body);

		bullethol bull = with(tagged("bullfire"), typeof(Light)).AddComponent<bullethol>();
		bull.flash = bull.GetComponent<Light>();
		bull.cameraObj = inCam;
		fill(bull);

		tesits1 gun = child(new GameObject("Gun"), player).AddComponent<tesits1>();
		gun.InCam = inCam;
		gun.OutCam = outCam;
		gun.rootAnim = gun.rootMotion = body;
		body.testis1Script = gun;
		gun.machineGun3d = child(new GameObject("MachineGun3d"), gun.gameObject).AddComponent<effectsSC>();
		for (int i = 1; i <= 15; i++)
		{
			set(gun, "rif" + i + "_3d", child(new GameObject("rif" + i), gun.machineGun3d.gameObject));
		}
		gun.barrelEnd = child(new GameObject("BarrelEnd"), gun.gameObject).transform;
		gun.Scope = new GameObject("Scope").AddComponent<UISprite>();
		gun.Scope.enabled = false;
		fill(gun);

		GameObject zombie = buildZombie().gameObject;
		Engine.Prefab(zombie);
		GameObject[] points = new GameObject[3];
		for (int i = 0; i < points.Length; i++)
		{
			points[i] = new GameObject("ZombiePoint" + i);
			points[i].transform.position = new Vector3(0f, 0f, 10f + 4f * i);
		}

		GameObject levelObject = new GameObject("Level");
		levelControlSC control = levelObject.AddComponent<levelControlSC>();
		foreach (Type type in number <= 2 ? new[] { missions[0], missions[1] } : new[] { missions[number - 1] })
		{
			MonoBehaviour mission = (MonoBehaviour)levelObject.AddComponent(type);
			mission.enabled = number > 2;
			set(mission, "tes", gun);
			set(mission, "zombiePoint", points);
			set(mission, "zombieFbx", type == typeof(Level3SC) ? (object)zombie : new[] { zombie });
			fill(mission);
		}
		control.level1 = levelObject.GetComponent<level1SC>();
		control.level2 = levelObject.GetComponent<Level2SC>();
		fill(control);

		addHealthAndScoreSC health = player.AddComponent<addHealthAndScoreSC>();
		health.rootMoAnim = body;
		health.levControl = control;
		health.countDown = false;
		fill(health);
		return control;
	}

	/// <summary>
	/// A zombie: its health and score in Zombie mode, its animation, an Animator and a collider.
	/// </summary>
	public static addHealthAndScoreSC buildZombie()
	{
		GameObject zombie = with(new GameObject("Zombie"), typeof(LocomotionMaleScript), typeof(Animator), typeof(Collider));
		addHealthAndScoreSC health = zombie.AddComponent<addHealthAndScoreSC>();
		health.enemyMode = addHealthAndScoreSC.EnemyMode.Zombie;
		health.countDown = false;
		health.enemyRootAnim = zombie.GetComponent<LocomotionMaleScript>();
		fill(health);
		return health;
	}

	/// <summary>
	/// Gives each reference field of the script that is still empty a blank placeholder on an
	/// inactive object, as a scene's spare parts are: an object, a component, an asset, or an
	/// empty list.
	/// </summary>
	public static void fill(Component script)
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			Type type = f.FieldType;
			if (f.GetValue(script) != null || !typeof(Object).IsAssignableFrom(type.IsArray ? type.GetElementType() : type))
			{
				continue;
			}
			object value;
			if (type.IsArray)
			{
				value = Array.CreateInstance(type.GetElementType(), 0);
			}
			else if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
			{
				value = Activator.CreateInstance(type);
			}
			else
			{
				GameObject blank = new GameObject(f.Name);
				blank.SetActive(false);
				value = type == typeof(GameObject) ? blank : type == typeof(Transform) ? blank.transform : (object)blank.AddComponent(type);
			}
			f.SetValue(script, value);
		}
	}

	static GameObject tagged(string tag)
	{
		GameObject go = new GameObject(tag);
		go.tag = tag;
		return go;
	}

	static GameObject with(GameObject go, params Type[] parts)
	{
		foreach (Type part in parts)
		{
			go.AddComponent(part);
		}
		return go;
	}

	static GameObject child(GameObject go, GameObject parent)
	{
		go.transform.parent = parent.transform;
		return go;
	}

	static void set(object script, string field, object value)
	{
		FieldInfo f = script.GetType().GetField(field);
		if (f != null && f.FieldType.IsInstanceOfType(value))
		{
			f.SetValue(script, value);
		}
	}
}
