// The start, Unity's part: registers the scene as level 0, loads it, then reads the player's commands from
// standard input, one a line (click, drop, pick, key, wait, show; see the README), and runs frames after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	public static void Main()
	{
		// The first of Start's five frames (0.1 s at 0.02 s each) loads level 0 and sends Start to
		// its scripts.
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Start()
	{
		Engine.Reset();
		Engine.RegisterLevel(0, Scene.Build);
		Application.LoadLevel(0);
		Engine.Run(0.1f);
	}

	public static void Run(string line)
	{
		// Only the first space splits: "pick Home/Language English" gives "pick" and
		// "Home/Language English"; a blank line gives "" and does nothing.
		string[] words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "click":
				Touch(arg, go => go.SendMessage("OnClick"));
				break;
			case "drop":
				Touch(arg, go =>
				{
					go.SendMessage("OnPress", true);
					go.SendMessage("OnPress", false);
				});
				break;
			case "pick":
				// The last space parts path from item: "Home/Language English" gives
				// "Home/Language" and "English"; with no space the path is empty.
				int space = arg.LastIndexOf(' ');
				// Active objects only, so a list on a hidden screen can't be picked.
				UIPopupList list = Engine.Find(arg.Substring(0, Math.Max(space, 0)), true)?.GetComponent<UIPopupList>();
				if (list != null && list.items.Contains(arg.Substring(space + 1)))
					list.value = arg.Substring(space + 1);
				else
					Console.WriteLine("can't pick " + arg);
				break;
			case "key":
				if (Enum.TryParse(arg, out KeyCode key))
					Engine.Press(key);
				else
					Console.WriteLine("no key " + arg);
				break;
			case "wait":
				if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
					Engine.Run(seconds);
				else
					Console.WriteLine("can't wait " + arg);
				// Wait and show skip the frames run after the other commands.
				return;
			case "show":
				GameObject shown = Engine.Find(arg);
				if (shown == null)
					Console.WriteLine("no " + arg);
				else
					Show(shown, arg);
				return;
			case "":
				return;
			default:
				Console.WriteLine("unknown command: " + line);
				return;
		}
		// Every other command, failed or not, gets 0.06 s (three frames) so that what it set off
		// can run.
		Engine.Run(0.06f);
	}

	/// <summary>NGUI sends a touch only to an object active in the hierarchy whose collider is enabled.</summary>
	static void Touch(string path, Action<GameObject> touch)
	{
		// Found active or not, so a missing, hidden or unclickable object gets the same message.
		GameObject go = Engine.Find(path);
		BoxCollider collider = go?.GetComponent<BoxCollider>();
		if (go != null && go.activeInHierarchy && collider != null && collider.enabled)
			touch(go);
		else
			Console.WriteLine("can't click " + path);
	}

	static void Show(GameObject go, string path)
	{
		UIWidget widget = go.GetComponent<UIWidget>();
		BoxCollider collider = go.GetComponent<BoxCollider>();
		Console.WriteLine(path + (go.activeInHierarchy ? "" : " (hidden)")
			+ (widget?.mainTexture != null ? " texture " + widget.mainTexture.name : "")
			+ (widget != null ? " depth " + widget.depth : "")
			+ " at " + go.transform.localPosition
			+ (collider != null ? (collider.enabled ? " clickable" : " not clickable") : ""));
		// Only children active by themselves are printed; the object asked for is printed even
		// when hidden.
		foreach (Transform child in go.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf))
			Show(child.gameObject, path + "/" + child.name);
	}
}
