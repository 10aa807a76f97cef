// Stand-in for the game's Unity scenes (not the scenes themselves): the scene table of
// ../../../shared/DESIGN.md. Each line is an object: its name, then what it carries: tex (a
// GUITexture; tex@x,y,w,h places it in fractions of the screen, tex- or tex-@... starts it disabled), clip (a
// MovieClipBehaviour), renderer, audio, camera, or a script; field=Object wires the script before it.
// A name part {1-5} makes one object for each number. Missing art is filled with blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Scenes
{
	const string KungFuRound = @"
pozadina |
painAnim | clip
Main Camera | camera KungFuCameraMove
Untitled-1 | tex
Untitled-2 | tex
Plates | KungFunamestinazad
Fight | audio KungFuPlayAnim crveno=painAnim KungFuPlayOpponent crveno=painAnim
Kung Fu In Game Play | KungFuSingleton";

	const string SeaShipBoard = @"
BGManu |
MenuRight |
RaketaAnimSp{1-6} | clip
SplashAnimSp{1-5} | clip
ExplosionAnimSp{1-6} | clip
HitSh{1-5}Anim | clip
Pow2AnimSp1 | clip
Pow3AnimSp2 | clip
Pow3AnimSp3 | clip
Pow4AnimSp4 | clip
Pow5AnimSp5 | clip";

	const string RpsButtons = @"
Background | tex
Accept | tex
Deny | tex";

	public static readonly Dictionary<string, string> Table = new Dictionary<string, string>
	{
		["battlepalMain"] = @"
NativeMethod | NativeMethod
Battlepal | MainAppicationBattlepal
Picker | loadiranje rps=rps kungfu=kungfu sea=sea hangman=hangman
rps | tex@0,0.5,0.5,0.5
kungfu | tex@0.5,0.5,0.5,0.5
sea | tex@0,0,0.5,0.5
hangman | tex@0.5,0,0.5,0.5
Notifikacija | Notifikacija",
		["KungFuSplash"] = @"
Splash | tex KungFuSplash Splash=Splash
Reader | KungFuXmlReadData
Kung Fu Menu | KungFuMyUnitySingleton",
		["KungFuSelect"] = @"
Select | renderer audio KungFuSelect
Main Camera | camera KungFuZoomKamera",
		["KungFuChooseAttacks"] = "Background | renderer audio KungFuChooseAttacks",
		["KungFuChooseDefenses"] = "Background | renderer audio KungFuChooseDefenses",
		["KungFuAccept"] = "Accept | KungFuXmlAccept",
		["KungFuChallengeSent"] = "ChallengeSent | KungFuXmlChallengeSent",
		["KungFuFinished"] = "Finished | KungFuXmlFinished",
		["KungFuGame"] = KungFuRound + "\nJump | KungFuskriptabe",
		["KungFuGame2"] = KungFuRound,
		["KungFuGame3"] = KungFuRound,
		["KungFuGame4"] = KungFuRound,
		["KungFuGame5"] = KungFuRound,
		["KungFuKraj"] = @"
pozadina |
Main Camera | camera
Result | KungFuKrajWin
Writer | KungFuXmlAcceptWinner",
		["RPSmainMenu"] = RpsButtons + @"
Menu | audio RPSMainMenu MainBackground=Background acceptBtn=Accept denyBtn=Deny
Reader | RPSXmlReadData
GENERAL BP sound | RPSMyUnitySingleton",
		["RPSSelect"] = @"
SelectBackground | tex
Select | RPSSelectScr selectBackground=SelectBackground",
		["RPSChallengeSent"] = @"
Writer | RPSXmlChallengeSent
Sent | RPSChallengeSent",
		["RPSChallengeAccept"] = @"
Writer | RPSXmlChallengeAccept
Play | RPSPlayTheGame",
		["RPSChallenger"] = "Reader | RPSXmlReadChallenger",
		["RPSGame"] = "Round | audio RPSPlayAnim\nBackground | renderer RPSGameBackground",
		["RPSGame2"] = "Round | audio RPSPlayAnim2\nBackground | renderer RPSGameBackground",
		["RPSGame3"] = "Round | audio RPSPlayAnim3\nBackground | renderer RPSGameBackground",
		["SeaShipSplash"] = @"
Splash | SeaShipSplash
Reader | SeaShipXmlReadVoIgra
In Game Play Taja So Racete | Singleton",
		["SeaShipInGameScene"] = @"
Setup | audio SeaShipGoleminaBrodovi SeaShipRandom BtnRandomDugme=BtnRandom SeaShipUkluciOK BtnOKDugme=BtnOK SeaShipFiksiraj
Brodoj000{1-5} | tex movementJS
Brodoj000{1-5}svrten | tex movementJS
BtnOK | tex
OK1 | tex
BtnRandom | tex
BtnManu | tex@0.9,0.84,0.09375,0.140625
exit button | tex" + SeaShipBoard,
		["SeaShipPukanje"] = @"
Aim | audio Targeting SeaShipVoigrata SeaShipMrezaLogika SeaShipFiksirajPukalo
Selectot1 | tex@0.68,0.8,0.0708,0.1063
Selectot2 | tex@0.68,0.65,0.0708,0.1063
Selectot3 | tex@0.68,0.5,0.0708,0.1063
Selectot4 | tex@0.68,0.35,0.0708,0.1063
Selectot5 | tex@0.68,0.2,0.0708,0.1063
BtnManu | tex@0.9,0.84,0.09375,0.140625
your shots | tex
pozadina | tex-@0.1,0.05,0.5,0.9
postpone | tex-@0.1604,0.6844,0.3438,0.2375
forfeit | tex-@0.1604,0.3719,0.3438,0.2375
cancelbtn | tex-@0.1604,0.075,0.3438,0.2375
Postpone1 | tex-@0.1,0.5,0.5,0.4
Forfeit1 | tex-@0.1,0.5,0.5,0.4
Yes | tex-@0.3003,0.1998,0.1458,0.2188
No | tex-@0.565,0.1998,0.1458,0.2188" + SeaShipBoard,
		["SeaShipCanonFire"] = @"
FireCanonsAnimSp | clip SeaShipMyScript
FireCanonsAnimSpIphone3 | clip
enemy shots | tex
your shots | tex
Canons | audio SeaShipCanons",
		["SeaShipZakoceniBrodovi"] = @"
Brodoj{1-5} |
Brodoj{1-5}svrten |
enemy shots | tex" + SeaShipBoard + @"
Fleet | audio SeaShipNamesti SeaShipNamesteni SeaShipOpponentMrezaLogika",
		["SeaShipPostpone"] = "Postpone | SeaShipPostpone",
		["SeaShipYouWin"] = "",
		["SeaShipYouLose"] = "",
		["SeaShipBlack"] = "",
		["HangmanSplash"] = "",
		["WinScene"] = "",
		["RPSDenyScene"] = RpsButtons + "\nDenyScene | RPSDenyScene MainBackground=Background acceptBtn=Accept denyBtn=Deny",
		["RPSBattleAgain"] = "BattleAgain | RPSBattleAgain",
		["RPSXmlWriteEnd"] = "Writer | RPSXmlWriteEnd",
		["RPSXML"] = "Xml | RPSXML RPSXmlReader RPSXmlWriter",
		["RPSGameReset"] = "Reset | RPSGame",
	};

	static Scenes()
	{
		for (int n = 1; n <= 5; n++)
			Table["SeaShipSh" + n + "Toni"] = "TonenjeSh" + n + "Anim | clip\nTonenjeSh" + n + "AnimIphone3 | clip\nTonenje | SeaShipTonenjeBrodovi SeaShipTonenjeOpponentBrodovi";
	}

	/// <summary>Builds a level's objects in table order; an unknown level builds nothing.</summary>
	public static void Build(string level)
	{
		if (!Table.TryGetValue(level, out string text)) return;
		var lines = text.Split('\n').Where(l => l.Contains('|')).SelectMany(Expand).Select(l => l.Split('|')).ToList();
		var objects = lines.Select(l => new GameObject(l[0].Trim())).ToList();
		for (int i = 0; i < lines.Count; i++)
			foreach (string part in lines[i][1].Split(' ', StringSplitOptions.RemoveEmptyEntries).Where(p => !p.Contains('=')))
				if (Script(part) == null) objects[i].Add(Builtin(part));
		// Scripts are added one at a time, so each script's Awake runs as it is added. It then
		// sees every object and built-in part of the level, but no script from a later line; Unity
		// puts every component of a loaded scene in place before it calls any Awake.
		for (int i = 0; i < lines.Count; i++)
		{
			Component script = null;
			foreach (string part in lines[i][1].Split(' ', StringSplitOptions.RemoveEmptyEntries))
			{
				Type type = Script(part);
				if (part.Contains('='))
				{
					string[] wire = part.Split('=');
					FieldInfo f = script.GetType().GetField(wire[0]);
					GameObject target = objects.First(o => o.name == wire[1]);
					f.SetValue(script, f.FieldType == typeof(GameObject) ? target : target.GetComponent(f.FieldType));
					continue;
				}
				if (type == null) continue;
				if (script != null) objects[i].Add(script);
				script = Blank((Component)Activator.CreateInstance(type));
			}
			if (script != null) objects[i].Add(script);
		}
	}

	static Type Script(string name) { return typeof(NativeMethod).Assembly.GetType(name); }

	static IEnumerable<string> Expand(string line)
	{
		Match m = Regex.Match(line, @"\{(\d+)-(\d+)\}");
		if (!m.Success) return new[] { line };
		return Enumerable.Range(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value) - int.Parse(m.Groups[1].Value) + 1)
			.Select(k => line.Substring(0, m.Index) + k + line.Substring(m.Index + m.Length));
	}

	static Component Builtin(string part)
	{
		if (part.StartsWith("tex"))
		{
			var tex = new GUITexture { enabled = !part.StartsWith("tex-") };
			if (part.Contains('@'))
			{
				float[] f = part.Substring(part.IndexOf('@') + 1).Split(',').Select(s => float.Parse(s, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
				tex.pixelInset = new Rect(f[0] * Screen.width, f[1] * Screen.height, f[2] * Screen.width, f[3] * Screen.height);
			}
			return tex;
		}
		switch (part)
		{
			case "clip": return new MovieClipBehaviour();
			case "renderer": return new Renderer();
			case "audio": return new AudioSource();
			case "camera": return new Camera();
		}
		throw new ArgumentException("no such part: " + part);
	}

	/// <summary>Blank art for the public art fields a scene leaves unset, as Unity's loading does.</summary>
	static Component Blank(Component script)
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(script) != null) continue;
			Type t = f.FieldType;
			// Unity leaves an unset Texture, AudioClip or GUISkin field null and an unset
			// serialized array empty. This stub gives each such field a blank named after the
			// field, and each such array eight blanks named field[0] to field[7].
			if (IsArt(t))
				f.SetValue(script, Art(t, f.Name));
			else if (t.IsArray && IsArt(t.GetElementType()))
			{
				Array a = Array.CreateInstance(t.GetElementType(), 8);
				for (int i = 0; i < 8; i++) a.SetValue(Art(t.GetElementType(), f.Name + "[" + i + "]"), i);
				f.SetValue(script, a);
			}
			else if (t.IsClass && t != typeof(string) && !t.IsArray && Attribute.IsDefined(t, typeof(SerializableAttribute)) && !typeof(Object).IsAssignableFrom(t))
			{
				object o = RuntimeHelpers.GetUninitializedObject(t);
				foreach (FieldInfo s in t.GetFields().Where(s => s.FieldType == typeof(string))) s.SetValue(o, "");
				f.SetValue(script, o);
			}
		}
		return script;
	}

	static bool IsArt(Type t) { return t == typeof(Texture) || t == typeof(AudioClip) || t == typeof(GUISkin); }

	static Object Art(Type t, string name)
	{
		var art = (Object)Activator.CreateInstance(t);
		art.name = name;
		return art;
	}
}
