// The host's part, which the Unity engine and the player's device play in the game: it opens the
// start screen, then reads commands, one a line, and turns them into frames, button presses, keys
// and contacts, and prints the screen on `look`.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// Game seconds per frame before Time.timeScale is applied; wait splits its time into frames no
	/// longer than this.
	/// </summary>
	const float Step = 0.5f;

	public static void Main()
	{
		Start();
		string line;
		// The loop ends at end of input, or once a script has called Application.Quit, which sets
		// Engine.quit.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Start()
	{
		// The list is cleared first because Open only drops objects not marked by
		// DontDestroyOnLoad, so kept objects of an earlier game would otherwise survive. build
		// must be set before Open, which calls it.
		Engine.objects.Clear();
		Engine.quit = false;
		Time.timeScale = 1;
		PlayerPrefs.DeleteAll();
		Engine.buildOrder = new[] { "Loading", "StartScreen", "Game", "TryAgain" };
		Engine.build = Scenes.Build;
		Engine.Open("StartScreen");
	}

	public static void Run(string line)
	{
		// Repeated spaces give no empty words; a blank line leaves verb null and falls through to
		// the usage line.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = w.FirstOrDefault();
		float seconds;
		if (verb == "click" && w.Length > 1)
		{
			int n;
			// A missing or non-numeric third word leaves n at 0, so 'click levels 15' passes 15
			// and 'click play' passes 0.
			int.TryParse(w.ElementAtOrDefault(2), out n);
			// Picks the first object in scene order with a script that itself declares a public
			// instance method of that name, with no check of activity or canvases. SendMessage
			// then calls that method on every component of the object that has it, passing n only
			// to a method that takes a parameter.
			GameObject button = Engine.objects.FirstOrDefault(o => o.components.Any(c => c is MonoBehaviour
				&& c.GetType().GetMethod(w[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null));
			if (button == null)
				Console.WriteLine("no button calls " + w[1]);
			else
				button.SendMessage(w[1], n);
			// Runs after the message, so a scene load asked for by the click takes effect at the
			// end of this frame.
			Engine.Frame(Step, null);
		}
		else if (verb == "key" && w.Length > 1)
			Engine.Frame(Step, w[1]);
		else if (verb == "wait" && w.Length > 1 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
		{
			// 'wait 1.2' runs frames of 0.5, 0.5 and 0.2 seconds, and stops early if the game
			// quits.
			for (; seconds > 0 && !Engine.quit; seconds -= Step)
				Engine.Frame(Math.Min(Step, seconds), null);
		}
		else if (verb == "enter" && w.Length > 2)
			Touch(Find(w[1]), GameObject.FindGameObjectWithTag(w[2]), "OnTriggerEnter");
		else if (verb == "crash" && w.Length > 1)
			Touch(Engine.objects.FirstOrDefault(o => o.tag == w[1] && o.activeInHierarchy && o.GetComponent<Collider>() != null), Find("simple"), "OnCollisionEnter");
		else if (verb == "look" && w.Length == 1)
			Console.WriteLine(Look());
		else
			Console.WriteLine("commands: click METHOD [N] | key escape | wait SECONDS | enter NAME GOAL | crash TAG | look");
	}

	// The physics contact: `other` reaches `target` as a trigger's collider or as a collision.
	static void Touch(GameObject other, GameObject target, string message)
	{
		// Fails when either object is missing or inactive, or when the moving one has no Collider;
		// a frame still runs afterwards.
		if (other == null || target == null || other.GetComponent<Collider>() == null)
			Console.WriteLine("no such contact here");
		else if (message == "OnTriggerEnter")
			target.SendMessage(message, other.GetComponent<Collider>());
		else
			target.SendMessage(message, new Collision { gameObject = other });
		Engine.Frame(Step, null);
	}

	public static GameObject Find(string name)
	{
		return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
	}

	public static string Look()
	{
		StringBuilder s = new StringBuilder("scene " + Engine.scene + "\ncanvases:");
		foreach (GameObject o in Engine.objects)
			if (o.GetComponent<Canvas>() != null && o.GetComponent<Canvas>().enabled)
				s.Append(" " + o.name);
		foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy && o.GetComponent<Canvas>() == null && !Hidden(o.transform)))
		{
			s.Append("\n" + o.name + " " + o.transform.position);
			if (o.transform.rotation.eulerAngles.y != 0)
				s.Append(" heading " + o.transform.rotation.eulerAngles.y.ToString("F1", CultureInfo.InvariantCulture));
			if (o.GetComponent<Text>() != null)
				s.Append(" \"" + o.GetComponent<Text>().text + "\"");
			if (o.GetComponent<Button>() != null)
				s.Append(o.GetComponent<Button>().interactable ? " usable" : " locked");
			if (o.GetComponent<AudioSource>() != null)
				s.Append(o.GetComponent<AudioSource>().isPlaying ? " playing" : " silent");
		}
		return s.ToString();
	}

	// What lies on a switched-off canvas is not on the screen.
	static bool Hidden(Transform t)
	{
		// Walks up from t through its parents; the root's null parent ends the walk with false.
		return t != null && ((t.GetComponent<Canvas>() != null && !t.GetComponent<Canvas>().enabled) || Hidden(t.parent));
	}
}
