using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the console player as a user would and collects what it prints.</summary>
public static class Play
{
	public const string Shared = Program.Device + "gamexmldata.xml";
	static readonly Dictionary<FieldInfo, object> initial = new Dictionary<FieldInfo, object>();

	/// <summary>The game's statics as a new process has them, kept before any test runs.</summary>
	[ModuleInitializer]
	internal static void Keep()
	{
		foreach (Type t in typeof(NativeMethod).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral))
				initial[f] = f.GetValue(null) is Array a ? a.Clone() : f.GetValue(null);
	}

	/// <summary>Gives the game's statics back their first values, as a new start of the game would.</summary>
	public static void Fresh()
	{
		foreach (var kept in initial)
			kept.Key.SetValue(null, kept.Value is Array a ? a.Clone() : kept.Value);
	}

	public static List<string> Run(params string[] commands)
	{
		var lines = new List<string>();
		Engine.Print = lines.Add;
		Program.Start(960, 640);
		lines.Clear();
		foreach (string c in commands) Program.Run(c);
		return lines;
	}

	/// <summary>A challenge file of the phone app's format, written for the host command.</summary>
	public static string File(string battlepal, string entry = "")
	{
		string path = Path.Combine(Path.GetTempPath(), "challenge.xml");
		System.IO.File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<challenge><battlepal><cid>501</cid>" +
			"<challenger>11</challenger><opponent>22</opponent><cname>Ana</cname><oname>Boris</oname><winner></winner><points>10</points>" +
			battlepal + "</battlepal><entry>" + entry + "</entry></challenge>");
		return "host " + path;
	}

	/// <summary>The shared file as the game left it.</summary>
	public static System.Xml.XmlDocument Written()
	{
		var doc = new System.Xml.XmlDocument();
		doc.Load(Shared);
		return doc;
	}

	/// <summary>How many handles this process holds open on the file (Linux lists them in /proc/self/fd).</summary>
	public static int Handles(string path) { return new DirectoryInfo("/proc/self/fd").GetFileSystemInfos().Count(fd => fd.LinkTarget == path); }

	public static string Text(System.Xml.XmlDocument doc, string path) { return doc.SelectSingleNode(path).InnerText; }

	public static string[] Levels(IEnumerable<string> lines) { return lines.Where(l => l.StartsWith("level ")).Select(l => l.Substring(6)).ToArray(); }
}
