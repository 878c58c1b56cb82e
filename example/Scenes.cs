// The scenes the engine would load, built by hand: each makes the objects a job's scene holds,
// sets their fields as the inspector would, and starts the scripts. The tests build them here too.
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public static class Scenes
{
	public static T Add<T>(string name, string tag = "Untagged") where T : Component, new() => new GameObject(name) { tag = tag }.AddComponent<T>();

	/// <summary>An object the scene holds hidden until a script shows it.</summary>
	public static GameObject Hidden(string name)
	{
		var hidden = new GameObject(name);
		hidden.SetActive(false);
		return hidden;
	}

	/// <summary>Sends Update count times with this deltaTime; a key or button pressed counts for the first frame only.</summary>
	public static void Frames(Component script, int count = 1, float deltaTime = 0.1f)
	{
		Time.deltaTime = deltaTime;
		for (int i = 0; i < count; i++) {
			script.gameObject.SendMessage("Update");
			Input.keysDown.Clear();
			Input.keysUp.Clear();
			Input.mouseButtonsDown.Clear();
		}
	}

	/// <summary>How many active objects in the scene have this name.</summary>
	public static int Count(string name) => System.Array.FindAll(Object.FindObjectsOfType<Transform>(), t => t.name == name).Length;

	static T Started<T>(T script) where T : Component
	{
		script.gameObject.SendMessage("Start");
		return script;
	}

	public static AlphaText HintZone()
	{
		var zone = Add<AlphaText>("Hint Zone");
		zone.text = Add<Text>("Hint");
		return zone;
	}

	public static CameraChange CameraButton() => Add<Camera>("Main Camera").gameObject.AddComponent<CameraChange>();

	public static Coldown Countdown() => Add<Coldown>("Countdown");

	public static CrossFadeText Intro()
	{
		var intro = Add<CrossFadeText>("Intro");
		(intro.logo, intro.headline) = (Add<Text>("Logo").gameObject, Add<Text>("Headline").gameObject);
		return Started(intro);
	}

	public static Enemy Chaser(bool isRight)
	{
		var enemy = Add<Rigidbody2D>("Enemy").gameObject.AddComponent<Enemy>();
		enemy.isRight = isRight;
		enemy.black = Hidden("Black");
		return Started(enemy);
	}

	public static Fire Campfire() => Add<Light>("Campfire").gameObject.AddComponent<Fire>();

	public static GameLogic Camp(Color background)
	{
		var camp = Add<Camera>("Main Camera").gameObject.AddComponent<GameLogic>();
		camp.texts = new[] { Add<Text>("Food"), Add<Text>("Water"), Add<Text>("Medicine"), Add<Text>("Peoples") };
		(camp.Level, camp.TimeWaiting, camp.Result, camp.Experince) = (Add<Text>("Level"), Add<Text>("Waiting"), Add<Text>("Result"), Add<Text>("Experience"));
		camp.ColorBackGroundCamera = background;
		return Started(camp);
	}

	public static InteractivesObject Key()
	{
		var key = Add<InteractivesObject>("Key");
		key.door = new GameObject("Door");
		return key;
	}

	public static InteractivesObject Letter(string description)
	{
		var letter = Add<InteractivesObject>("Letter");
		letter.typeObject = InteractivesObject.TypeObject.Letter;
		letter.letter = Add<Text>("Letter Text").gameObject;
		letter.letter.SetActive(false);
		letter.letterDescription = description;
		return letter;
	}

	public static Inventory InventoryHeader()
	{
		var inventory = Add<Inventory>("Inventory");
		inventory.Header = Add<Animation>("Header").gameObject;
		return inventory;
	}

	public static Manage Grid(int width, int height)
	{
		var grid = Add<Manage>("Grid");
		grid.blockGray = new GameObject("BlockGray");
		(grid.widthGrid, grid.heightGrid) = (width, height);
		return grid;
	}

	/// <summary>A main camera with the Manager, and a clone of each circle: CircleTouch at (1, 1), CircleDontTouch at (3, 1).</summary>
	public static Manager Circles()
	{
		var manager = Add<Camera>("Main Camera", "MainCamera").gameObject.AddComponent<Manager>();
		manager.transform.position = new Vector3(0, 0, -10);
		manager.deadPanel = Hidden("Dead");
		Object.Instantiate(Add<Collider2D>("CircleTouch").gameObject, new Vector3(1, 1, 0), Quaternion.identity);
		Object.Instantiate(Add<Collider2D>("CircleDontTouch").gameObject, new Vector3(3, 1, 0), Quaternion.identity);
		return manager;
	}

	/// <summary>The platformer's player: a kinematic body until Start, MovementPlayer at speed 3, and ManagerPlayer.</summary>
	public static ManagerPlayer Runner()
	{
		var body = Add<Rigidbody2D>("Player");
		body.isKinematic = true;
		body.gameObject.AddComponent<MovementPlayer>().speed = 3;
		var player = body.gameObject.AddComponent<ManagerPlayer>();
		(player.deadPanel, player.winPanel, player.outputMoney) = (Hidden("Dead"), Hidden("Won"), Add<Text>("Money Text"));
		return Started(player);
	}

	public static Menus Menu(string nextLevel)
	{
		var menus = Add<Menus>("Menu");
		menus.nameLevel = nextLevel;
		return menus;
	}

	/// <summary>The options scene, whose toggle's onValueChanged calls BlurChange.</summary>
	public static Options Settings()
	{
		var options = Add<Options>("Options");
		(options.sliderVolume, options.toggle, options.blur) = (Add<Slider>("Volume"), Add<Toggle>("Blur"), Add<CameraMotionBlur>("Main Camera"));
		options.toggle.onValueChanged.AddListener(on => options.BlurChange());
		return Started(options);
	}

	/// <summary>The horror walk's player, with its footstep sound and pause panel.</summary>
	public static Player Walker()
	{
		var player = Add<Rigidbody2D>("Player").gameObject.AddComponent<Player>();
		player.gameObject.AddComponent<AudioSource>();
		player.pause = new GameObject("Pause");
		return player;
	}

	public static SpawningObjects Spawner(Vector3 spawn, int count, float radius)
	{
		new GameObject("Spawn").transform.position = spawn;
		var spawner = Add<SpawningObjects>("Spawner");
		(spawner.circleTouch, spawner.circleDontTouch) = (new GameObject("CircleTouch"), new GameObject("CircleDontTouch"));
		(spawner.count, spawner.radius) = (count, radius);
		return Started(spawner);
	}

	public static TriggerSystem Trigger()
	{
		var trigger = Add<AudioSource>("Trigger").gameObject.AddComponent<TriggerSystem>();
		trigger.screamer = Hidden("Screamer");
		return trigger;
	}

	/// <summary>A 3D zone with a sphere collider of this radius, a silent sound and a hidden ObjectA.</summary>
	public static Triggers Zone(float radius)
	{
		var sphere = Add<SphereCollider>("Zone");
		sphere.radius = radius;
		sphere.gameObject.AddComponent<AudioSource>().enabled = false;
		var zone = sphere.gameObject.AddComponent<Triggers>();
		zone.ObjectA = Hidden("Lamp");
		return zone;
	}

	public static Work Fan()
	{
		var work = Add<Work>("Work");
		work.target = new GameObject("Fan");
		return work;
	}
}
