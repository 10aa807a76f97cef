using System.IO;
using System.Linq;
using System.Xml;
using UnityEngine;
using Xunit;

public class KungFuTests
{
	static string Rounds(string challenger, string opponent = null)
	{
		return string.Concat(Enumerable.Range(0, 5).Select(i => "<round nbr=\"" + (i + 1) + "\"><challenger><value1>" + challenger[i] +
			"</value1><value2>" + challenger[i + 5] + "</value2></challenger>" + (opponent == null ? "" : "<opponent><value1>" + opponent[i] +
			"</value1><value2>" + opponent[i + 5] + "</value2></opponent>") + "</round>"));
	}

	/// <summary>A Kung Fu file: challenger moves as ten digits, five attacks then five defences.</summary>
	static string File(string status, string character = "", string challenger = null, string opponent = null)
	{
		return Play.File("<gid>1</gid><status>" + status + "</status>", challenger == null ? "" : "<character>" + character + "</character>" + Rounds(challenger, opponent));
	}

	static string[] Choose(string[] buttons) { return buttons.Select(b => "press " + b).Append("press Next").Append("frames 25").ToArray(); }
	static readonly string[] Attacks = { "highPunch", "midPunch", "highKick", "lowKick", "Swipe" };
	static readonly string[] Blocks = { "highPblock", "midblock", "highKblock", "lowblock", "swipeblock" };

	static XmlDocument Shared()
	{
		var doc = new XmlDocument();
		doc.Load(Play.Shared);
		return doc;
	}

	static string Text(XmlDocument doc, string path) { return doc.SelectSingleNode(path).InnerText; }

	[Theory]
	[InlineData("-1", "1", "KungFuChooseAttacks", "Ana")]
	[InlineData("1", "3", "KungFuChooseAttacks", "Boris")]
	[InlineData("2", "2", "KungFuFinished", "Ana")]
	public void SplashReadsTheFileAndGoesOnAfterTwoAndAHalfSeconds(string status, string character, string level, string own)
	{
		var lines = Play.Run(File(status, "<challenger>2</challenger><opponent>4</opponent>", "1234513542", "1253422145"), "frames 76");
		Assert.Equal(new[] { "KungFuSplash" }, Play.Levels(lines));
		Program.Run("frames 1");
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(character, KungFuSelect.chooseCharacter);
		Assert.Equal(own, KungFuSplash.moeime);
		if (status == "1")
			Assert.Equal(new[] { "1", "2", "3", "4", "5" }, KungFuOpponentMoves.OpponentAttacks);
	}

	[Fact]
	public void FighterSelectPicksAFighterZoomsAndGoesOn()
	{
		Play.Run("load KungFuSelect", "frames 12", "press C3");
		Assert.Equal("3", KungFuSelect.chooseCharacter);
		Assert.Equal("pozadina[2]", GameObject.Find("Select").renderer.material.textures["_MainTex"].name);
		Program.Run("press dugmence");
		Transform camera = GameObject.Find("Main Camera").transform;
		Program.Run("frames 20");
		Assert.True(camera.position.x > 1.5f);
		Program.Run("frames 30");
		Assert.Equal(0, camera.position.x, 3);
		var lines = Play.Run("touch kungfu", "frames 12", "press Next", "frames 20");
		Assert.Equal(new[] { "KungFuSelect" }, Play.Levels(lines));
		Program.Run("frames 2");
		Assert.Equal("KungFuChooseAttacks", Application.loadedLevelName);
	}

	[Fact]
	public void AttacksFillRoundsInTurnAndNextWaitsForAllFive()
	{
		Play.Run(File("-1"), "frames 90", "press Next1", "press midPunch", "press Swipe", "press round1", "press highKick");
		Assert.DoesNotContain(Engine.Gui, c => c.name == "Next");
		Assert.Equal(new[] { "3", "5" }, KungFuChooseAttacks.PlayerAttacks.Take(2));
		Program.Run("press round3");
		Program.Run("press lowKick");
		Program.Run("press Next1");
		Program.Run("frames 30");
		Assert.Equal("KungFuChooseAttacks", Application.loadedLevelName);
		Program.Run("press highPunch");
		Program.Run("press midPunch");
		Assert.Equal(new[] { "3", "5", "4", "1", "2" }, KungFuChooseAttacks.PlayerAttacks);
		Assert.Contains(Engine.Gui, c => c.name == "Next");
		Program.Run("press Next");
		Program.Run("frames 25");
		Assert.Equal("KungFuChooseDefenses", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("-1", "KungFuChallengeSent")]
	[InlineData("1", "KungFuAccept")]
	public void DefencesGoOnByStatus(string status, string level)
	{
		var lines = Play.Run(new[] { File(status, "<challenger>2</challenger>", "1234513542"), "frames 90" }
			.Concat(Choose(Attacks)).Concat(Choose(Blocks.Reverse().ToArray())).Concat(new[] { "frames 2" }).ToArray());
		Assert.Equal(new[] { "5", "4", "3", "2", "1" }, KungFuChooseDefenses.PlayerDefenses);
		Assert.Equal(level, Play.Levels(lines)[3]);
		if (status == "1") Assert.Equal("KungFuGame", Play.Levels(lines)[4]);
	}

	[Fact]
	public void SentChallengeIsReadBackByTheOpponent()
	{
		var lines = Play.Run(new[] { File("-1"), "frames 90" }.Concat(Choose(Attacks)).Concat(Choose(Blocks.Reverse().ToArray())).Concat(new[] { "frames 10" }).ToArray());
		Assert.Equal("battlepalMain", Play.Levels(lines).Last());
		XmlDocument doc = Shared();
		Assert.Equal("1", Text(doc, "challenge/battlepal/status"));
		Assert.Equal("1", Text(doc, "challenge/battlepal/gid"));
		Assert.Equal("Ana", Text(doc, "challenge/battlepal/cname"));
		Assert.Equal("10", Text(doc, "challenge/battlepal/points"));
		Assert.Equal("1", Text(doc, "challenge/entry/character/challenger"));
		Program.Run("frames 5");
		Assert.Equal(321, PlayerPrefs.GetInt("battlepal_reset_unity"));
		System.IO.File.Copy(Play.Shared, Program.Device + "sent.xml", true);
		Play.Run("host " + Program.Device + "sent.xml", "frames 3");
		Assert.Equal(new[] { "1", "2", "3", "4", "5" }, KungFuOpponentMoves.OpponentAttacks);
		Assert.Equal(new[] { "5", "4", "3", "2", "1" }, KungFuOpponentMoves.OpponentDefenses);
		Assert.Equal("1", KungFuOpponentMoves.chooseCharacter);
		Assert.Equal("Boris", KungFuSplash.moeime);
	}
}
