// The console player: stands in for the Unity player on a phone and for the Battlepal phone app
// around the game. It loads battlepalMain, runs one frame, then reads one command a line (see
// ../../../shared/DESIGN.md, "The player").
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	public const string Device = "/mnt/sdcard/Android/data/";

	public static void Main(string[] args)
	{
		int width = 960, height = 640;
		int at = Array.IndexOf(args, "--screen");
		if (at >= 0)
		{
			string[] size = args[at + 1].Split('x');
			width = int.Parse(size[0]);
			height = int.Parse(size[1]);
		}
		Start(width, height);
		string line;
		while ((line = Console.ReadLine()) != null && Run(line)) { }
	}

	/// <summary>A fresh device with the hub loaded and one frame run.</summary>
	public static void Start(int width, int height)
	{
		Directory.CreateDirectory(Device);
		Engine.Reset(width, height);
		Engine.BuildLevel = Scenes.Build;
		Engine.Load("battlepalMain");
		Engine.Frame();
	}

	/// <summary>Runs one command; false at quit.</summary>
	public static bool Run(string line)
	{
		string[] w = line.Trim().Split(' ', 2);
		string arg = w.Length > 1 ? w[1].Trim() : "";
		float[] n = arg.Split(' ').Select(s => float.TryParse(s, out float f) ? f : 0).ToArray();
		switch (w[0])
		{
			case "host":
				File.WriteAllBytes(Device + "gamexmldata.xml", File.ReadAllBytes(arg));
				PlayerPrefs.SetInt("battlepal_reset_unity", 123);
				break;
			case "frames":
				for (int i = 0; i < (int)n[0]; i++) Engine.Frame();
				break;
			case "tap":
				Drag(n[0], n[1], n[0], n[1], 0);
				break;
			case "drag":
				Drag(n[0], n[1], n[2], n[3], 5);
				break;
			case "press":
				GuiCall call = Engine.Gui.FirstOrDefault(c => c.name == arg || c.style == arg);
				if (call == null) Engine.Print("no control " + arg);
				else Drag(call.rect.x + call.rect.width / 2, Screen.height - call.rect.y - call.rect.height / 2, 0, 0, -1);
				break;
			case "touch":
				GameObject target = GameObject.Find(arg);
				if (target == null || target.guiTexture == null) { Engine.Print("no object " + arg); break; }
				Rect r = target.guiTexture.screenRect;
				Drag(r.x + r.width / 2, r.y + r.height / 2, 0, 0, -1);
				break;
			case "screen":
				Engine.Print("level " + Application.loadedLevelName);
				foreach (GuiCall c in Engine.Gui) Engine.Print("  " + c);
				foreach (GameObject g in Engine.Objects)
				{
					if (g.guiTexture != null && g.guiTexture.enabled) Engine.Print("  tex " + g.name + " " + g.guiTexture.screenRect);
					var clip = g.GetComponent<MovieClipBehaviour>();
					if (clip != null && clip.movieClip.isPlaying) Engine.Print("  clip " + g.name + " frame " + clip.movieClip.currentFrame);
				}
				break;
			case "load":
				Application.LoadLevel(arg);
				break;
			case "prefs":
				Engine.Print("battlepal_reset_unity " + PlayerPrefs.GetInt("battlepal_reset_unity"));
				break;
			case "quit":
				return false;
			case "":
				break;
			default:
				Engine.Print("unknown command " + w[0]);
				break;
		}
		return true;
	}

	/// <summary>A finger: begins, is held three frames, moves in steps to the end point, ends there.</summary>
	static void Drag(float x1, float y1, float x2, float y2, int steps)
	{
		if (steps < 0) { x2 = x1; y2 = y1; steps = 0; }
		Touch(x1, y1, TouchPhase.Began);
		for (int i = 0; i < 3; i++) Touch(x1, y1, TouchPhase.Stationary);
		for (int i = 1; i <= steps; i++) Touch(x1 + (x2 - x1) * i / steps, y1 + (y2 - y1) * i / steps, TouchPhase.Moved);
		Touch(x2, y2, TouchPhase.Ended);
	}

	static void Touch(float x, float y, TouchPhase phase)
	{
		Input.touches = new[] { new Touch { fingerId = 0, position = new Vector2(x, y), phase = phase, tapCount = 1 } };
		Engine.Frame();
	}
}
