// The start: does the host's part, as the engine would with its scene files. It lays out each level with
// the objects that the scripts look up or point at, with blank placeholder art and sounds named after
// what they stand for, reads typed commands and runs frames.
using System;
using System.Linq;
using UnityEngine;

public static class Game {
	public static void Main() {
		Start();
		string line;
		// The loop ends either when Application.Quit sets Host.quit or when standard input runs
		// out, so a piped list of commands stops on its own.
		while (!Host.quit && (line = Console.ReadLine()) != null) {
			Command(line);
		}
	}
	/// <summary>
	/// Registers a builder for each level name and asks for the opening level. LoadLevel only
	/// records the name, so it is the Frame that follows that tears down any earlier roots, builds
	/// the opening and gives its scripts Awake and Start. Calling this again, as a test does,
	/// starts the game over.
	/// </summary>
	public static void Start() {
		Host.levels["Opening"] = Opening;
		Host.levels["Main"] = Menu;
		Host.levels["Farm"] = World("cow", "pig", "sheep", "horse", "chicken");
		Host.levels["Ocean"] = World("fish", "whale", "crab", "octopus", "dolphin");
		Host.levels["Wild"] = World("lion", "tiger", "elephant", "monkey", "giraffe");
		Application.LoadLevel("Opening");
		Host.Frame();
	}
	public static void Command(string line) {
		// Blanks between words are dropped, so a doubled space still parses. The name is the
		// second word or empty, and the lookup finds only an object that is active in the
		// hierarchy.
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string name = word.Length > 1 ? word[1] : "";
		GameObject target = GameObject.Find(name);
		if (word.Length == 0) return;
		// A click or drag on a name with no active object stops here, before any later branch can
		// use a null target.
		if ((word[0] == "click" || word[0] == "drag") && target == null) {
			Console.WriteLine("no active object is named " + name);
		} else if (word[0] == "click" && word.Length == 2) {
			Host.Mouse(target, true);
			Host.Frame();
			Host.Mouse(target, false);
			Host.Frame();
		} else if (word[0] == "drag" && word.Length == 4 && float.TryParse(word[2], out float x) && float.TryParse(word[3], out float y)) {
			// The pointer first rests on the object's own screen point and is held there for a
			// frame. It then moves to the screen point of world (x, y) for one more frame before
			// release. With the camera at the origin and size 5, world (1, 0) maps to screen
			// (1068, 540).
			Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position);
			Host.Mouse(target, true);
			Host.Frame();
			Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));
			Host.Frame();
			Host.Mouse(target, false);
			Host.Frame();
		} else if (word[0] == "key" && Enum.TryParse(name, out KeyCode key)) {
			Host.keys.Add(key);
			Host.Frame();
		} else if (word[0] == "wait" && float.TryParse(name, out float seconds)) {
			for (int frame = 0; frame < Math.Round(seconds / Time.deltaTime); frame++) {
				Host.Frame();
			}
		} else if (word[0] == "look") {
			// Lists each active object with its world position and its renderer's texture name;
			// nothing follows the position when there is no renderer or no texture.
			foreach (GameObject go in Host.Objects().Where(go => go.activeInHierarchy)) {
				Console.WriteLine(go.name + " " + go.transform.position + " " + ((go.GetComponent(typeof(Renderer)) as Renderer)?.material.mainTexture?.name ?? ""));
			}
		} else {
			Console.WriteLine("unknown command: " + line);
		}
	}

	/// <summary>
	/// The parent is set before the position so that x and y are world coordinates: under a parent
	/// at (0, 1), x 2 and y 3 store a local position of (2, 2). In the reverse order the world
	/// values would be stored as local ones, and the child would shift by its parent's position.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0) {
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}
	// A prefab stays out of the running level; only its copies play.
	static GameObject Prefab(string name) {
		// Make adds every new object to Host.roots. Removing it here means Objects never reaches
		// it or its children, so no frame wakes or updates them and Find cannot see them;
		// Instantiate still puts its copies into the roots.
		GameObject go = Make(name);
		Host.roots.Remove(go);
		return go;
	}
	static GameObject MainCamera() {
		// Camera.main looks the camera up by this exact name.
		GameObject go = Make("Main Camera");
		go.AddComponent<Camera>();
		return go;
	}
	/// <summary>
	/// Each sound gets its own root object, and Play prints that object's name.
	/// </summary>
	static AudioSource Sound(string name) => Make(name).AddComponent<AudioSource>();

	static void Opening() {
		MainCamera();
		GameObject logo = Make("logo");
		logo.AddComponent<Renderer>().material.mainTexture = new Texture2D { name = "logo" };
		logo.AddComponent<openMovie>();
		logo.AddComponent<gotoScene2>();
	}
	static void Menu() {
		GameObject cam = MainCamera();
		AudioSource click = Sound("btn_Sound");
		// All three world buttons share this one hit prefab and this one click source.
		GameObject hit = Prefab("hit");
		hit.AddComponent<Destroy>().time = 0.5f;
		WorldButton<farm_btn>(-4, hit, click);
		WorldButton<ocean_btn>(0, hit, click);
		WorldButton<wild_btn>(4, hit, click);
		GameObject rate = Make("rate_btn");
		rate.AddComponent<rate_URL>();
		rate.AddComponent<btn_effect2>();
		GameObject fb = Make("fb_btn");
		fb.AddComponent<fb_URL>();
		fb.AddComponent<btn_effect2>();
		// Both tiles scroll at the same speed, start 19 units apart and point at each other.
		loop_bg bg1 = Make("bg1").AddComponent<loop_bg>(), bg2 = Make("bg2", null, 19).AddComponent<loop_bg>();
		bg1.speed = bg2.speed = -5;
		bg1.target = bg2.gameObject;
		bg2.target = bg1.gameObject;
		GameObject special = Make("special");
		// The button sits inside the panel it holds as UI, so hiding the panel hides the button
		// with it.
		Make("special_btn", special).AddComponent<showSpecial>().UI = special;
		GameObject outGame = Make("OutGame");
		// Yes and No are children of the quit panel, so Find sees them only while the panel is
		// active. The camera's Out_js holds the same panel.
		Make("Yes_btn", outGame).AddComponent<Out_Game_btn>().OutGame_mc = outGame;
		Make("No_btn", outGame).AddComponent<Out_Game_btn>().OutGame_mc = outGame;
		cam.AddComponent<Out_js>().OutGame_mc = outGame;
	}
	static void WorldButton<T>(float x, GameObject hit, AudioSource click) where T : MonoBehaviour {
		// The button is named after its script type, so WorldButton<farm_btn> gives the object
		// that "click farm_btn" finds. The x values place the three buttons at -4, 0 and 4.
		GameObject button = Make(typeof(T).Name, null, x);
		button.AddComponent<T>();
		btn_effect effect = button.AddComponent<btn_effect>();
		effect.hit = hit;
		effect.btn_auido = click;
	}
	// One builder serves the three worlds; an animal's picture, texture and clips are named after it, and
	// the second animal has no sound.
	static Action World(params string[] animals) => () => {
		GameObject cam = MainCamera();
		Animal animal = cam.AddComponent<Animal>();
		animal.Animal_arr = animals;
		animal.textures = animals.Select(a => new Texture2D { name = a }).ToArray();
		animal.B_arr = new bool[0];
		cam.AddComponent<out_Game>();
		GameObject outScene = Make("OutScene");
		Make("Yes_btn", outScene).AddComponent<Out_Scene_btn>().OutGame_mc = outScene;
		Make("No_btn", outScene).AddComponent<Out_Scene_btn>().OutGame_mc = outScene;
		cam.AddComponent<Out_js>().OutGame_mc = outScene;
		Sound("btn_Sound");
		Sound("snap_Sound");
		Sound("success_Sound");
		GameObject dui = Make("D_UI");
		dui.AddComponent<start_DUI>();
		GameObject list = Make("animals");
		// One button per animal sits under "animals", each named after its animal and holding the
		// D_UI panel.
		list.AddComponent<show_Animal_btn>().btn_arr = animals.Select(a => {
			GameObject button = Make(a, list);
			button.AddComponent<show_DUI>().D_UI = dui;
			button.AddComponent<btn_effect2>();
			return button;
		}).ToArray();
		// The particle prefab sits outside every puzzle, so a copy of a puzzle keeps pointing at
		// this one prefab rather than at a copy of it.
		GameObject particle = Prefab("particle");
		particle.AddComponent<Destroy>().time = 1;
		fun_btn fun = Make("fun_btn", dui).AddComponent<fun_btn>();
		// Each difficulty button holds its own n by n puzzle prefab, with 4, 9 or 16 pieces.
		fun.puzzle_2x2 = Puzzle("puzzle_2x2", 2, animals, particle);
		fun.D_UI = dui;
		easy_btn easy = Make("easy_btn", dui).AddComponent<easy_btn>();
		easy.puzzle_3x3 = Puzzle("puzzle_3x3", 3, animals, particle);
		easy.D_UI = dui;
		normal_btn normal = Make("normal_btn", dui).AddComponent<normal_btn>();
		normal.puzzle_4x4 = Puzzle("puzzle_4x4", 4, animals, particle);
		normal.D_UI = dui;
		Make("close_btn", dui).AddComponent<hide_DUI>().D_UI = dui;
		Make("voice_btn").AddComponent<Voice_js>().Voice = animals.Select(a => new AudioClip { name = a + "_voice" }).ToArray();
		GameObject soundButton = Make("sound_btn");
		sound_js sound = soundButton.AddComponent<sound_js>();
		sound.sound = animals.Select((a, index) => index == 1 ? null : new AudioClip { name = a + "_sound" }).ToArray();
		sound.sound_mc = Make("sound_icon", soundButton);
		Make("back_btn").AddComponent<back_Main>();
		pause_Move pause = Make("pause_btn").AddComponent<pause_Move>();
		pause.Pause_mc = Make("pause_panel", null, 11);
		pause.Pause_bg = Make("pause_bg");
	};
	// Slots stand one unit apart left of x 0; pieces and slots get boxes half a unit wide.
	static GameObject Puzzle(string name, int n, string[] animals, GameObject particle) {
		// Every part is made under root, so a single Instantiate of root copies the whole board,
		// and the fields set here are redirected to those copies.
		GameObject root = Prefab(name);
		win_Script win = root.AddComponent<win_Script>();
		win.Puzzle_bg = Make("Puzzle_bg", root);
		win.Puzzle_mc = Make("Puzzle", root);
		win.win_mc = Make("win", root);
		win.Particle_mc = particle;
		GameObject pic = Make("Animal_pic", win.Puzzle_bg);
		pic.AddComponent<show_Animal_pic>().Pic_arr = animals.Select(a => Make(a + "_pic", pic)).ToArray();
		GameObject[] slots = new GameObject[n * n], pieces = new GameObject[n * n];
		for (int index = 0; index < n * n; index++) {
			// index % n - n gives the column and 1 - index / n gives the row. For n 2, slot_0 is
			// at (-2, 1), slot_1 at (-1, 1), slot_2 at (-2, 0) and slot_3 at (-1, 0).
			slots[index] = Make("slot_" + index, win.Puzzle_bg, index % n - n, 1 - index / n);
			// Every piece starts at the Puzzle origin. Piece i and slot i share an index, which is
			// the pairing the tests use to win.
			pieces[index] = Make("piece_" + index, win.Puzzle_mc);
			// Two such boxes touch when their centres are less than half a unit apart on both
			// axes, since the two half-unit sizes are added and halved.
			slots[index].AddComponent<Collider2D>().size = pieces[index].AddComponent<Collider2D>().size = new Vector3(0.5f, 0.5f, 0);
			pieces[index].AddComponent<Adsorption>();
			pieces[index].AddComponent<Renderer>();
			pieces[index].AddComponent<show_Animal_Texture>();
		}
		foreach (GameObject slot in slots) {
			hit_test test = slot.AddComponent<hit_test>();
			// Each slot holds the full arrays in the same order, not only its own piece.
			test.P_arr = pieces;
			test.Q_arr = slots;
			test.Particle_mc = particle;
		}
		Initialization reset = Make("reset_btn", root).AddComponent<Initialization>();
		reset.Puzzle_arr = pieces;
		reset.Puzzie = win.Puzzle_mc;
		reset.win_cm = win.win_mc;
		Make("back_scene_btn", root).AddComponent<back_scene_btn>().Game_mc = root;
		Make("next_btn", win.win_mc).AddComponent<Next_js>();
		return root;
	}
}
