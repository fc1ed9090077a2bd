// Stands in for the game's Unity scene: builds the objects as the scene holds them, wires the scripts'
// public fields, and does what the player's physics and input would do for the host's commands.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Keeps every object by name, the components in the order they were added, and the objects to
/// switch on once wiring is done; the host and the tests reach the game only through its methods.
/// </summary>
public class Scene
{
	/// <summary>
	/// This order is the order of Show's panels line; the constructor creates Ani1 to Fly from it,
	/// indices 3 to 14.
	/// </summary>
	public static readonly string[] Panels = { "TitleScene", "AttentionScene", "RecordScene", "Ani1", "Ani2", "Ani3", "Ani4",
		"Ani5", "Ani6", "Ani7", "Ani8", "EndScene", "ChargingshopScene", "GameshopScene", "Fly", "GameScene", "Book",
		"BookButton", "LSButton4", "CLS" };
	/// <summary>
	/// Each name is both an object under GameScene and a script class of that name in the Game
	/// assembly.
	/// </summary>
	public static readonly string[] Dialogues = { "L2", "L3", "L4", "N1", "N2", "N3" };
	/// <summary>
	/// All six get the sweep contact in Frame and are listed by Show when live; the host's door
	/// command takes only the first three.
	/// </summary>
	public static readonly string[] Pieces = { "Door1", "Door2", "Door3", "Monster", "MapBuild", "Angel" };

	public Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
	List<Component> scripts = new List<Component>();
	List<GameObject> shown = new List<GameObject>();
	/// <summary>
	/// How many effect clips Show has already printed, so that each call prints only the newer
	/// ones.
	/// </summary>
	int effectsShown;

	/// <summary>
	/// Every object is added switched off, so no Awake or OnEnable runs before the fields are
	/// wired; the queued ones are then switched on in the order added, and one frame runs Start.
	/// </summary>
	public Scene(int width, int height)
	{
		Camera camera = Add("Main Camera", null, true, "MainCamera", typeof(Camera), typeof(tk2dCamera), typeof(CameraController)).GetComponent<Camera>();
		camera.pixelWidth = width;
		camera.pixelHeight = height;
		camera.transform.position = new Vector3(0, 0, -10);
		Add("SceneController", null, true, null, typeof(SceneController));
		Add("TitleScene", null, true, null);
		Add("AttentionScene", "TitleScene", false, null);
		Add("RecordScene", "TitleScene", false, null);
		Add("musicpic", "TitleScene", true, null, typeof(tk2dSlicedSprite));
		foreach (string panel in Panels.Skip(3).Take(12)) Add(panel, null, false, null);
		Add("GameScene", null, false, null, typeof(GameController));
		Add("Player", "GameScene", true, "Player", typeof(PlayerController), typeof(tk2dSprite), typeof(tk2dSpriteAnimator));
		Add("CLS", "Player", false, "CLS", typeof(Collider2D));
		Add("BookButton", "GameScene", false, null);
		Add("LSButton4", "GameScene", false, null);
		Add("Book", "GameScene", false, null, typeof(BookController));
		// Twenty-four entries, M21 to M44, each under Book at y 115 with a T text mesh of the same
		// number as its child.
		for (int number = 21; number <= 44; number++) {
			Add("M" + number, "Book", false, null).transform.position = new Vector3(0, 115, 1);
			Add("T" + number, "M" + number, true, null, typeof(tk2dTextMesh));
		}
		foreach (string dialogue in Dialogues) Add(dialogue, "GameScene", false, null, Type.GetType(dialogue + ", Game"), typeof(tk2dTextMesh));
		for (int door = 1; door <= 3; door++) Add("Door" + door, "GameScene", true, "Door" + door, typeof(DoorController), typeof(tk2dSprite), typeof(tk2dSpriteAnimator));
		Add("Monster", "GameScene", true, "Monster", typeof(Monster), typeof(tk2dSprite));
		Add("MapBuild", "GameScene", true, null, typeof(MapBuild), typeof(tk2dSprite));
		Add("Angel", "GameScene", true, "Angel", typeof(MapBuild), typeof(tk2dSprite));
		// The fields that the scene would wire in the editor: objects and text meshes by the field's name
		// (a text mesh of no object of that name is the script's own), clips as blank placeholders.
		foreach (Component script in scripts) {
			// DeclaredOnly keeps out inherited fields: without it Component's public gameObject
			// field would be looked up by name, find no object called gameObject and be set to
			// null.
			foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
				GameObject target;
				objects.TryGetValue(field.Name, out target);
				if (field.FieldType == typeof(GameObject)) field.SetValue(script, target);
				if (field.FieldType == typeof(tk2dTextMesh)) field.SetValue(script, (target ?? script.gameObject).GetComponent<tk2dTextMesh>());
				// Each clip is named after its field, which is the name Show and the tests read
				// from the played lists.
				if (field.FieldType == typeof(AudioClip)) field.SetValue(script, new AudioClip(field.Name));
			}
		}
		// Parents come first in this list, and a child queued under a parent that is still off,
		// such as Player under GameScene, stays off until the parent is switched on.
		foreach (GameObject gameObject in shown) gameObject.SetActive(true);
		Frame();
	}

	/// <summary>
	/// The parent must already be added, as objects[parent] throws otherwise; a reused name
	/// replaces the entry; the object is switched off before any component is added, so none of
	/// them wakes before activation.
	/// </summary>
	GameObject Add(string name, string parent, bool active, string tag, params Type[] types)
	{
		GameObject gameObject = objects[name] = new GameObject(name);
		gameObject.SetActive(false);
		if (parent != null) gameObject.transform.parent = objects[parent].transform;
		if (tag != null) gameObject.tag = tag;
		if (active) shown.Add(gameObject);
		foreach (Type type in types) scripts.Add(gameObject.AddComponent(type));
		return gameObject;
	}

	// One frame, with what the physics would deliver first: while CLS is live, it stays on every live floor piece.
	public void Frame()
	{
		GameObject cls = objects["CLS"];
		if (cls.activeInHierarchy) {
			// Sent before the engine frame, so the pieces' scripts see the contact before their
			// Update of the same frame.
			foreach (string piece in Pieces) objects[piece].SendMessage("OnTriggerStay2D", cls.GetComponent<Collider2D>());
		}
		Engine.Frame(0.02f);
	}

	public void Wait(float seconds)
	{
		// Each frame adds 0.02f; the 1e-4 slack stops Wait(0.2) from needing an eleventh frame
		// when ten frames sum to 0.19999999.
		for (double end = Engine.time + seconds - 1e-4; Engine.time < end; ) Frame();
	}

	public void Click(string button)
	{
		// The button name is called as a method on SceneController; a name it lacks only logs that
		// there is no receiver.
		objects["SceneController"].SendMessage(button);
	}

	public void Key(KeyCode key)
	{
		Input.SetKey(key, true);
		Frame();
		Input.SetKey(key, false);
	}

	static Collider2D Thing(string tag)
	{
		// A fresh live object with that tag and a collider stays in the scene, so the caller can
		// see what the game did with it.
		GameObject thing = new GameObject(tag);
		thing.tag = tag;
		return thing.AddComponent<Collider2D>();
	}

	public Collider2D Touch(string tag)
	{
		Collider2D thing = Thing(tag);
		objects["Player"].SendMessage("OnTriggerEnter2D", thing);
		return thing;
	}

	public void Door(string tag)
	{
		// Switched on first, since SendMessage does nothing on an object that is not live.
		objects[tag].SetActive(true);
		objects[tag].SendMessage("OnTriggerEnter2D", Thing("OD"));
	}

	public void Angel()
	{
		objects["Angel"].SendMessage("OnTriggerEnter2D", Thing("AM"));
	}

	public void Open(string name, bool open)
	{
		objects[name].SetActive(open);
	}

	// The left button goes down at screen height from, moves to to over five frames, and comes up.
	public void Drag(float from, float to)
	{
		Input.mousePosition = new Vector3(320, from, 0);
		Input.SetMouseButton(0, true);
		Frame();
		for (int step = 1; step <= 5; step++) {
			// For 100 to 400 the frames see y 100 with the button newly pressed, then 160, 220,
			// 280, 340 and 400; the release frame also stays at 400.
			Input.mousePosition = new Vector3(320, from + (to - from) * step / 5, 0);
			Frame();
		}
		Input.SetMouseButton(0, false);
		Frame();
	}

	public List<string> Show()
	{
		List<string> lines = new List<string>();
		lines.Add("panels: " + string.Join(", ", Panels.Where(panel => objects[panel].activeInHierarchy)));
		// Instance finds the live controller or, when there is none, adds one.
		AudioSource music = BackgroundMusicController.Instance.GetComponent<AudioSource>();
		lines.Add("music: " + (music.isPlaying ? music.clip.name : "none") + ", volume " + music.volume);
		lines.Add("music icon: " + objects["musicpic"].GetComponent<tk2dSlicedSprite>().spriteName);
		AudioSource effects = EffectMusicController.Instance.GetComponent<AudioSource>();
		lines.Add("effects: volume " + effects.volume + ", played: " + string.Join(", ", effects.played.Skip(effectsShown).Select(clip => clip == null ? "none" : clip.name)));
		effectsShown = effects.played.Count;
		lines.Add("camera: " + objects["Main Camera"].GetComponent<tk2dCamera>().resolutionOverride[0].autoScaleMode);
		GameObject player = objects["Player"];
		lines.Add("hero: sprite " + player.GetComponent<tk2dSprite>().spriteId + ", animation " + (player.GetComponent<tk2dSpriteAnimator>().playing ?? "none"));
		lines.Add("floor: " + GameController.levelnumber);
		lines.Add("HP: " + GameController.HP);
		lines.Add("Attack: " + GameController.Attack);
		lines.Add("Defind: " + GameController.Defind);
		lines.Add("Money: " + GameController.Money);
		lines.Add("keys: " + GameController.key1num + " " + GameController.key2num + " " + GameController.key3num);
		lines.Add("canmove: " + GameController.canmove);
		lines.Add("Gao/Book/Wand: " + PlayerController.isgetGao + " " + PlayerController.isgetBook + " " + PlayerController.isgetWand);
		foreach (string name in Pieces.Where(piece => objects[piece].activeInHierarchy)) {
			GameObject piece = objects[name];
			tk2dSpriteAnimator animator = piece.GetComponent<tk2dSpriteAnimator>();
			lines.Add(name + ": sprite " + piece.GetComponent<tk2dSprite>().spriteId + (animator != null && animator.playing != null ? ", animation " + animator.playing : "") + ", position " + piece.transform.position);
		}
		if (objects["Book"].activeInHierarchy) {
			lines.Add("book: y " + objects["Book"].transform.position.y);
			for (int number = 21; number <= 44; number++) {
				if (objects["M" + number].activeInHierarchy) lines.Add("M" + number + ": y " + objects["M" + number].transform.position.y + ", damage " + objects["T" + number].GetComponent<tk2dTextMesh>().text);
			}
		}
		// Adding "" turns a null text into an empty string, and line breaks become spaces, so each
		// dialogue stays on one output line.
		foreach (string dialogue in Dialogues.Where(name => objects[name].activeInHierarchy)) lines.Add(dialogue + ": " + (objects[dialogue].GetComponent<tk2dTextMesh>().text + "").Replace("\n", " "));
		lines.Add("shared: " + EasySDK.shared);
		lines.Add("quit: " + Application.hasQuit);
		return lines;
	}
}
