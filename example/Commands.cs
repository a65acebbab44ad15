// The host's input: one typed line a command, turned into what a player's finger or keyboard would do.
using System;
using System.Globalization;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
	/// <summary>
	/// Frames run after every command (half a second of game time), so its effects settle: a tapped
	/// ingredient has flown into the pot, a popup has shown what it opens with.
	/// </summary>
	public static int settleFrames = 15;

	/// <summary>Runs one line; false once the line asks to quit.</summary>
	public static bool Run(string line, TextWriter output)
	{
		string[] words = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return true;
		}
		string rest = line.Trim().Substring(words[0].Length).Trim();
		switch (words[0].ToLowerInvariant())
		{
			case "quit":
				return false;
			case "tap":
				Tap(rest, output);
				break;
			case "type":
				if (words.Length < 2)
				{
					output.WriteLine("usage: type NAME [TEXT]");
					return true;
				}
				Type(words[1], rest.Substring(words[1].Length).Trim(), output);
				break;
			case "drag":
				int to = rest.IndexOf(" to ", StringComparison.Ordinal);
				if (to < 0)
				{
					output.WriteLine("usage: drag NAME to NAME");
					return true;
				}
				Drag(rest.Substring(0, to).Trim(), rest.Substring(to + 4).Trim(), output);
				break;
			case "wait":
				float seconds;
				if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				{
					output.WriteLine("usage: wait SECONDS");
					return true;
				}
				EngineHost.Run(seconds);
				break;
			case "key":
				KeyCode key;
				if (!Enum.TryParse(rest, true, out key))
				{
					output.WriteLine("no key " + rest);
					return true;
				}
				EngineHost.Key(key);
				break;
			case "focus":
				EngineHost.Focus(rest.ToLowerInvariant() != "off");
				break;
			case "screen":
				Screen(output);
				return true;
			default:
				output.WriteLine("unknown command: " + words[0] + " (tap, type, drag, wait, key, focus, screen, quit)");
				return true;
		}
		for (int i = 0; i < settleFrames; i++)
		{
			EngineHost.Frame();
		}
		return true;
	}

	static void Tap(string name, TextWriter output)
	{
		GameObject go = GameObject.Find(name);
		if (go == null)
		{
			output.WriteLine("no active object " + name);
			return;
		}
		if (ClickedDirectly(go))
		{
			// As the engine does, an exception in a listener is logged and the game goes on.
			try
			{
				go.GetComponent<Button>().onClick.Invoke();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
			return;
		}
		Vector3 at = go.transform.position;
		EngineHost.Press(at);
		EngineHost.Frame();
		EngineHost.Release(at);
		EngineHost.Frame();
	}

	/// <summary>Sets an input field's text and ends its edit, as a player's typing and Enter would.</summary>
	static void Type(string name, string text, TextWriter output)
	{
		GameObject go = GameObject.Find(name);
		InputField field = go != null ? go.GetComponent<InputField>() : null;
		if (field == null)
		{
			output.WriteLine("no active input field " + name);
			return;
		}
		field.text = text;
		field.onEndEdit.Invoke(field.text);
	}

	static void Drag(string fromName, string toName, TextWriter output)
	{
		GameObject from = GameObject.Find(fromName);
		GameObject to = GameObject.Find(toName);
		if (from == null || to == null)
		{
			output.WriteLine("no active object " + (from == null ? fromName : toName));
			return;
		}
		Vector3 start = from.transform.position;
		Vector3 end = to.transform.position;
		EngineHost.Press(start);
		EngineHost.Frame();
		const int steps = 6;
		for (int i = 1; i <= steps; i++)
		{
			EngineHost.Move(Vector3.Lerp(start, end, (float)i / steps));
			EngineHost.Frame();
		}
		EngineHost.Release(end);
		EngineHost.Frame();
	}

	/// <summary>
	/// Every active object that shows a text or a sprite, or that takes a tap (marked *), in hierarchy
	/// order, indented by depth.
	/// </summary>
	public static void Screen(TextWriter output)
	{
		foreach (GameObject go in EngineHost.AllObjects())
		{
			if (go != null && go.transform.parent == null)
			{
				Print(go.transform, 0, output);
			}
		}
	}

	/// <summary>Writes the object's line when it or something under it shows or takes a tap.</summary>
	static bool Print(Transform t, int depth, TextWriter output)
	{
		GameObject go = t.gameObject;
		if (!go.activeInHierarchy || t.lossyScale.x == 0 || t.lossyScale.y == 0)
		{
			return false;
		}
		StringWriter below = new StringWriter();
		bool any = false;
		for (int i = 0; i < t.childCount; i++)
		{
			any |= Print(t.GetChild(i), depth + 1, below);
		}
		string shown = Shown(go);
		bool tappable = IsTappable(go);
		if (shown == null && !tappable && !any)
		{
			return false;
		}
		output.WriteLine(new string(' ', depth * 2) + go.name + (tappable ? " *" : "") + (shown != null ? " " + shown : ""));
		output.Write(below.ToString());
		return true;
	}

	/// <summary>The text or sprite name the object shows, or null.</summary>
	public static string Shown(GameObject go)
	{
		Text text = go.GetComponent<Text>();
		if (text != null && text.enabled)
		{
			return Quote(text.text);
		}
		TextMeshPro tmp = go.GetComponent<TextMeshPro>();
		if (tmp != null && tmp.enabled)
		{
			return Quote(tmp.text);
		}
		TextMeshProUGUI utmp = go.GetComponent<TextMeshProUGUI>();
		if (utmp != null && utmp.enabled)
		{
			return Quote(utmp.text);
		}
		SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
		if (sr != null && sr.enabled && sr.sprite != null && sr.color.a >= Visible)
		{
			return SpriteName(sr.sprite);
		}
		Image image = go.GetComponent<Image>();
		if (image != null && image.enabled && image.sprite != null && image.color.a >= Visible)
		{
			return SpriteName(image.sprite);
		}
		return null;
	}

	/// <summary>Below this alpha a sprite counts as not shown (a fade's last step stops just above zero).</summary>
	const float Visible = 0.1f;

	/// <summary>An interactable Button or an enabled collider, on an object whose own sprite (if any) shows.</summary>
	static bool IsTappable(GameObject go)
	{
		SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
		if (sr != null && !sr.enabled)
		{
			return false;
		}
		if (ClickedDirectly(go))
		{
			return true;
		}
		BoxCollider2D box = go.GetComponent<BoxCollider2D>();
		return box != null && box.enabled;
	}

	/// <summary>An interactable Button of the UI; one on a collider is clicked through the collider (the engine's raycast).</summary>
	static bool ClickedDirectly(GameObject go)
	{
		Button button = go.GetComponent<Button>();
		return button != null && button.enabled && button.interactable && go.GetComponent<Collider2D>() == null;
	}

	/// <summary>A sprite by its asset name; one made at run time (a downloaded image) has none.</summary>
	static string SpriteName(Sprite sprite)
	{
		return "[" + (string.IsNullOrEmpty(sprite.name) ? "(image)" : sprite.name) + "]";
	}

	static string Quote(string s)
	{
		return "\"" + (s ?? string.Empty).Replace("\n", "\\n") + "\"";
	}
}
