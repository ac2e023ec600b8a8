using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Plays the Unity host's part: builds the objects the game's scenes hold, with the scripts on them and their
// public fields set as the Inspector would, calls Awake on them all, then Start, then runs frames and takes inputs.
// All scenes stand in one world: a level load is reported by the engine's stand-in, not acted on.
public class Host {

	public MainmenuController menu;
	public googleads ads;
	public Initializestore store;
	public ButtonActions buttons;
	public CarSelectionController selection;
	public CarUnlock unlock;
	public CarRotate turntable;
	public CarMove carMove;
	public CheckCounter checkpoint;
	public GameObject[] cars = new GameObject[10];
	public GameObject player = new GameObject { tag = "Player" };
	readonly List<GameObject> world = new List<GameObject> ();
	static readonly string[] keys = { "Car01", "Car02", "Car03", "Car04", "Car05", "Car06", "Car07", "Car08", "Car09",
		"ads", "Mp3", "Mode", "GetScore", "SetCount", "SetCar", "Tuerns" };

	public Host () {
		ads = Script<googleads> ();
		ads.AddBanner = "menu-banner";
		ads.AddInterstitial = "menu-interstitial";
		menu = Script<MainmenuController> ();
		menu.SoundOn = new GameObject ();
		menu.SoundOff = new GameObject ();
		menu.gc = ads;
		// the store's object outlives a scene load once DontDestroyOnLoad has kept it: a later world takes it as it is
		GameObject kept = UnityEngine.Object.keptOnLoad.OfType<GameObject> ().FirstOrDefault ();
		store = kept != null ? kept.GetComponent<Initializestore> () : Script<Initializestore> ();
		buttons = Script<ButtonActions> ();
		selection = Script<CarSelectionController> ();
		for (int c = 0; c < cars.Length; c++) {
			cars[c] = new GameObject ();
		}
		selection.Cars = cars;
		selection.Sound = new GameObject ();
		unlock = Script<CarUnlock> ();
		unlock.gameObject.AddComponent<Text> ();
		unlock.SelectBtn = new GameObject ();
		unlock.buybtn = new GameObject ();
		turntable = Script<CarRotate> ();
		turntable.wheelObj = new GameObject ();
		turntable.wheelTurnSpeed = 20;
		carMove = Script<CarMove> ();
		carMove.wheelObjs = new Transform[4];
		for (int w = 0; w < carMove.wheelObjs.Length; w++) {
			carMove.wheelObjs[w] = new GameObject ().transform;
		}
		carMove.wheelTurnSpeed = 100;
		checkpoint = Script<CheckCounter> ();
		checkpoint.gameObject.AddComponent<Collider> ();
		player.AddComponent<Collider> ();

		Send ("Awake");
		Send ("Start");
		Frame ();
	}

	T Script<T> () where T : MonoBehaviour, new() {
		GameObject obj = new GameObject ();
		world.Add (obj);
		return obj.AddComponent<T> ();
	}

	void Send (string message) {
		foreach (GameObject obj in world) {
			if (obj.activeSelf) {
				obj.SendMessage (message);
			}
		}
	}

	// one frame: game time moves on by deltaTime (the due Invokes run), then Update on each active behaviour
	public void Frame () {
		Time.Advance (Time.deltaTime);
		Send ("Update");
		Input.EndFrame ();
	}

	// one input, a public button method of a script or a host event (Escape, Lap, Wait), then one frame
	public void Take (string input) {
		if (input == "Escape") {
			Input.Press (KeyCode.Escape);
		} else if (input == "Lap") {
			checkpoint.gameObject.SendMessage ("OnTriggerEnter", player.GetComponent<Collider> ());
		} else if (input == "Wait") {
			for (float waited = 0; waited < 1; waited += Time.deltaTime) {
				Frame ();
			}
		} else if (!Click (input)) {
			Console.WriteLine ("Unknown input: " + input + " (skipped)");
		}
		Frame ();
	}

	bool Click (string button) {
		foreach (MonoBehaviour script in new MonoBehaviour[] { menu, selection, buttons, store, ads }) {
			MethodInfo method = script.GetType ().GetMethod (button, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (method != null && method.GetParameters ().Length == 0) {
				method.Invoke (script, null);
				return true;
			}
		}
		return false;
	}

	public string Status (string input) {
		string line = input + ": car " + Array.FindIndex (cars, car => car.activeSelf)
			+ ", label " + unlock.gameObject.GetComponent<Text> ().text + (unlock.SelectBtn.activeSelf ? " (select shown)" : " (select hidden)")
			+ ", SoundOn " + (menu.SoundOn.activeSelf ? "shown" : "hidden") + ", SoundOff " + (menu.SoundOff.activeSelf ? "shown" : "hidden")
			+ ", store " + Initializestore.storeStatus
			+ ", turntable y " + turntable.wheelObj.transform.eulerAngles.y + ", wheel x " + carMove.wheelObjs[0].eulerAngles.x;
		foreach (string key in keys) {
			line += ", " + key + " " + PlayerPrefs.GetInt (key);
		}
		return line;
	}
}
