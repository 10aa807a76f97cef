/*
 * Runs the rock-paper-scissors scenes end to end through the Play harness. Each test builds a
 * challenge file with File and runs a script of frames, taps, presses and level loads. It then
 * checks the levels logged, the static fields of RPSSelectScr and RPSPlayAnim3, the GUI controls
 * Engine recorded, and the file written back. Program.Run carries on from where Play.Run stopped,
 * and the returned lines keep growing, so Play.Levels(lines) is read again after later runs. Scene
 * state lives in static fields, so some tests reset or preset those fields first.
 */
using System.IO;
using System.Linq;
using System.Xml;
using UnityEngine;
using Xunit;

public class RpsTests
{
	/// <summary>An RPS file: three challenger moves, and three opponent moves where given.</summary>
	static string File(string status, string challenger = null, string opponent = null)
	{
		// Builds round elements numbered 1 to 3. Character i of challenger becomes value1 and
		// value2 is always 0. An opponent element is added only when opponent is given, so
		// File("2", "123", "312") gives round 1 a challenger 1 and an opponent 3. Without
		// challenger the entry is empty, and a string shorter than three characters makes the
		// indexing throw.
		string entry = challenger == null ? "" : string.Concat(Enumerable.Range(0, 3).Select(i => "<round nbr=\"" + (i + 1) + "\"><challenger><value1>" +
			challenger[i] + "</value1><value2>0</value2></challenger>" + (opponent == null ? "" : "<opponent><value1>" + opponent[i] +
			"</value1><value2>0</value2></opponent>") + "</round>"));
		return Play.File("<gid>2</gid><status>" + status + "</status>", entry);
	}

	static string Moves(XmlDocument doc, string side)
	{
		// Joins value1 of every round's challenger or opponent element in document order, so a
		// file with no opponent elements yields the empty string.
		return string.Concat(doc.SelectNodes("challenge/entry/round/" + side).Cast<XmlNode>().Select(n => n["value1"].InnerText));
	}

	/// <summary>Taps one move in each row of the series screen: 1 scissor, 2 paper, 3 rock.</summary>
	static string[] Series(string moves)
	{
		float[] rows = { 700, 500, 300 };
		// The tap's x steps by 187 per move value: Series("231") taps 287 700, then 474 500, then
		// 100 300.
		return Enumerable.Range(0, 3).Select(i => "tap " + (100 + 187 * (moves[i] - '1')) + " " + rows[i]).ToArray();
	}

	[Theory]
	[InlineData("-1", "RPSSelect", "Ana")]
	[InlineData("1", "RPSSelect", "Boris")]
	[InlineData("2", "RPSChallenger", "Ana")]
	[InlineData("4", "RPSChallenger", null)]
	public void MenuReadsTheFileAndGoesOnAfterThreeAndAHalfSeconds(string status, string level, string own)
	{
		// Cleared so the assertion sees what this run read, not a value left by an earlier test.
		RPSSelectScr.moeime = null;
		// Status 1 files carry only challenger moves. After 105 frames only the menu has loaded.
		// Two more frames bring RPSSelect for status -1 and 1, or RPSChallenger for 2 and 4.
		var lines = Play.Run(File(status, "123", status == "1" ? null : "312"), "frames 105");
		Assert.Equal(new[] { "RPSmainMenu" }, Play.Levels(lines));
		Assert.Equal(640, Screen.width);
		Assert.Equal(own, RPSSelectScr.moeime);
		// The challenger's moves always land in oponentMoves and the opponent's in playerMoves,
		// whatever the status.
		Assert.Equal(new[] { "1", "2", "3" }, RPSSelectScr.oponentMoves);
		if (status != "1") Assert.Equal(new[] { "3", "1", "2" }, RPSSelectScr.playerMoves);
		Program.Run("frames 2");
		Assert.Equal(level, Play.Levels(lines).Last());
	}

	[Theory]
	[InlineData("-1", "RPSChallengeSent")]
	[InlineData("1", "RPSChallengeAccept")]
	public void BattleWaitsForAMoveInEveryRowThenGoesOnByStatus(string status, string level)
	{
		// Only the first two rows are tapped before battle is pressed, so the screen must stay on
		// RPSSelect with paper chosen above rock.
		var lines = Play.Run(new[] { File(status, "111"), "frames 110" }.Concat(Series("231").Take(2)).Append("press battle").ToArray());
		Assert.Equal("RPSSelect", Application.loadedLevelName);
		Assert.Contains(Engine.Gui, c => c.kind == "Toggle on" && c.name == "paper" && c.rect.y < 300);
		Assert.Contains(Engine.Gui, c => c.kind == "Toggle on" && c.name == "rock" && c.rect.y > 300);
		// The third tap completes the series. Only then does battle store playerMoves and go on to
		// RPSChallengeSent for status -1 or RPSChallengeAccept for 1.
		Program.Run(Series("231")[2]);
		Program.Run("press battle");
		Assert.Equal(new[] { "2", "3", "1" }, RPSSelectScr.playerMoves);
		Assert.Equal(level, Play.Levels(lines).Last());
	}

	[Fact]
	public void SentSeriesIsWrittenForTheOpponentAndTheHubIsTold()
	{
		var lines = Play.Run(new[] { File("-1"), "frames 110" }.Concat(Series("132")).Concat(new[] { "press battle", "frames 29" }).ToArray());
		XmlDocument doc = Play.Written();
		Assert.Equal("1", Play.Text(doc, "challenge/battlepal/status"));
		Assert.Equal("132", Moves(doc, "challenger"));
		Assert.Equal("", Moves(doc, "opponent"));
		Assert.Equal("RPSChallengeSent", Application.loadedLevelName);
		// Two more frames leave for battlepalMain and set finished, and the shared file must then
		// have no open handles.
		Program.Run("frames 2");
		Assert.True(NativeMethod.finished);
		Assert.Equal("battlepalMain", Application.loadedLevelName);
		Assert.Equal(0, Play.Handles(Play.Shared));
		// The written file is copied and hosted again, so it is read as an incoming challenge: the
		// series 132 comes back as oponentMoves.
		string copy = Path.Combine(Path.GetTempPath(), "sent.xml");
		System.IO.File.Copy(Play.Shared, copy, true);
		Play.Run("host " + copy, "frames 3");
		Assert.Equal(new[] { "1", "3", "2" }, RPSSelectScr.oponentMoves);
		Assert.Equal("Boris", RPSSelectScr.moeime);
	}

	[Fact]
	public void AnswerKeepsTheChallengersSeriesAndAddsOwnThenPlays()
	{
		var lines = Play.Run(new[] { File("1", "123"), "frames 110" }.Concat(Series("321")).Concat(new[] { "press battle", "frames 3" }).ToArray());
		Assert.Equal(new[] { "RPSmainMenu", "RPSSelect", "RPSChallengeAccept", "RPSGame" }, Play.Levels(lines));
		Assert.Equal(0, Play.Handles(Play.Shared));
		XmlDocument doc = Play.Written();
		// Status 2 marks the answer. The challenger's series stays as written, and the own series
		// 321 becomes the opponent moves.
		Assert.Equal("2", Play.Text(doc, "challenge/battlepal/status"));
		Assert.Equal("123", Moves(doc, "challenger"));
		Assert.Equal("321", Moves(doc, "opponent"));
		Assert.Equal("Ana", Play.Text(doc, "challenge/battlepal/cname"));
		// Round one pairs own 3 with the challenger's 1, so the rock-against-scissor clip loads.
		Assert.Contains("asset RvsSAnimSprite", lines);
	}

	[Theory]
	[InlineData("123", "231", "11")]
	[InlineData("111", "211", "11")]
	[InlineData("123", "312", "22")]
	[InlineData("121", "211", "0")]
	[InlineData("123", "123", "0")]
	public void ChallengersResultScoresTheWinnerAndWritesStatusFour(string challenger, string opponent, string winner)
	{
		// The challenger wins every round with 123 against 231, giving winner 11. The opponent
		// wins every round with 123 against 312, giving 22. A split with a draw, 121 against 211,
		// gives 0, as does 123 against itself.
		var lines = Play.Run(File("2", challenger, opponent), "frames 108");
		Assert.Equal(new[] { "RPSmainMenu", "RPSChallenger", "RPSGame" }, Play.Levels(lines));
		Assert.Equal(0, Play.Handles(Play.Shared));
		XmlDocument doc = Play.Written();
		Assert.Equal("4", Play.Text(doc, "challenge/battlepal/status"));
		Assert.Equal(winner, Play.Text(doc, "challenge/battlepal/winner"));
		Assert.Equal(challenger, Moves(doc, "challenger"));
		Assert.Equal(opponent, Moves(doc, "opponent"));
	}

	[Theory]
	[InlineData("1", "1", "SS", "prvaRundaLose", "prvaRundaLose")]
	[InlineData("1", "2", "SvsPAnimSprite", "prvaRundaWin", "prvaRundaLose")]
	[InlineData("1", "3", "SvsRAnimSprite", "prvaRundaLose", "prvaRundaWin")]
	[InlineData("2", "1", "PvsSAnimsprite", "prvaRundaLose", "prvaRundaWin")]
	[InlineData("2", "2", "PP", "prvaRundaLose", "prvaRundaLose")]
	[InlineData("2", "3", "PvsRAnimSprite", "prvaRundaWin", "prvaRundaLose")]
	[InlineData("3", "1", "RvsSAnimSprite", "prvaRundaWin", "prvaRundaLose")]
	[InlineData("3", "2", "RvsPAnimSprite", "prvaRundaLose", "prvaRundaWin")]
	[InlineData("3", "3", "RR", "prvaRundaLose", "prvaRundaLose")]
	public void EachPairOfMovesLoadsItsClashAndMarksBothBars(string mine, string theirs, string clip, string myMark, string theirMark)
	{
		// Every round gets the same pair, so the clash clip and both bars' first marks depend only
		// on mine and theirs.
		RPSSelectScr.playerMoves = new[] { mine, mine, mine };
		RPSSelectScr.oponentMoves = new[] { theirs, theirs, theirs };
		var lines = Play.Run("load RPSGameReset", "frames 2", "load RPSGame", "frames 192");
		Assert.Equal(new[] { "KlackanjeAnimSprite", clip }, lines.Where(l => l.StartsWith("asset ")).Select(l => l.Substring(6)));
		var marks = Engine.Gui.Where(c => c.kind == "DrawTexture").Select(c => c.name).ToArray();
		// The first three textures belong to the own bar and the next three to the opponent's.
		// Only the first slot of each is marked, and a draw marks both as lose.
		Assert.Equal(new[] { myMark, "prvaRunda", "prvaRunda", theirMark, "prvaRunda", "prvaRunda" }, marks);
	}

	[Theory]
	[InlineData("123", "231", "win", "RvsSwAnimSprite")]
	[InlineData("111", "211", "win", "SvsPwAnimSprite")]
	[InlineData("123", "312", "lose", "looseanim")]
	[InlineData("121", "211", "draw", "looseanim")]
	[InlineData("123", "123", "draw", "looseanim")]
	public void ThreeRoundsEndWithTheMatchResultAndClearIt(string mine, string theirs, string banner, string finalClip)
	{
		RPSSelectScr.playerMoves = mine.Select(c => c.ToString()).ToArray();
		RPSSelectScr.oponentMoves = theirs.Select(c => c.ToString()).ToArray();
		var lines = Play.Run("load RPSGameReset", "frames 2", "load RPSGame", "frames 421", "frames 190");
		Assert.Equal(new[] { "RPSGameReset", "RPSGame", "RPSGame2", "RPSGame3" }, Play.Levels(lines));
		// On a win the last clip is the winning pair, with a w, of the last round won. 123 against
		// 231 ends on RvsSw from round three, and 111 against 211 ends on SvsPw from round one,
		// its only win. A loss or draw ends on looseanim.
		Assert.Equal(finalClip, lines.Last(l => l.StartsWith("asset ")).Substring(6));
		Assert.Contains(Engine.Gui, c => c.name == banner);
		Assert.Single(Engine.Gui, c => c.name == "win" || c.name == "lose" || c.name == "draw");
		Program.Run("frames 215");
		Assert.Equal("battlepalMain", Application.loadedLevelName);
		Assert.True(NativeMethod.finished);
		// After 215 more frames the four cleared values, joined, must read 00; otherwise the
		// message not cleared is shown.
		Assert.Equal("", RPSSelectScr.playerMoves[0] + RPSSelectScr.status + RPSPlayAnim3.pobedi + RPSPlayAnim3.izgubi == "00" ? "" : "not cleared");
	}

	[Fact]
	public void OtherFileStepsWriteAndReadTheirFiles()
	{
		// With a status 2 file, RPSXmlWriteEnd writes status 4 and swaps the series: 312 becomes
		// the challenger's and 123 the opponent's.
		Play.Run(File("2", "123", "312"), "frames 3", "load RPSXmlWriteEnd", "frames 2");
		XmlDocument doc = Play.Written();
		Assert.Equal("4", Play.Text(doc, "challenge/battlepal/status"));
		Assert.Equal("312", Moves(doc, "challenger"));
		Assert.Equal("123", Moves(doc, "opponent"));
		Assert.Equal("RPSGame", Application.loadedLevelName);
		Assert.Equal(0, Play.Handles(Play.Shared));

		string data = Path.Combine(Application.dataPath, "Data");
		// With no Data folder, RPSXML must create none and write the device placeholder instead.
		if (Directory.Exists(data)) Directory.Delete(data, true);
		string placeholder = Program.Device + "gamexmldata2.xml";
		Play.Run(File("1", "123"), "frames 3");
		// Clearing status and deleting the placeholder makes the run below set status 1 and write
		// a fresh placeholder with status -1.
		RPSSelectScr.status = "";
		System.IO.File.Delete(placeholder);
		Program.Run("load RPSXML");
		Program.Run("frames 2");
		Assert.Equal("RPSXML", Application.loadedLevelName);
		Assert.Equal("1", RPSSelectScr.status);
		Assert.False(Directory.Exists(data));
		doc = new XmlDocument();
		doc.Load(placeholder);
		Assert.Equal("-1", Play.Text(doc, "challenge/battlepal/status"));

		Directory.CreateDirectory(data);
		// With Data present, RPSXML rewrites gamexmldata1.xml from scratch. The old element is
		// gone, the opponent attacks hold playerMoves 321, and one handle stays open on the
		// placeholder.
		System.IO.File.WriteAllText(Path.Combine(data, "gamexmldata1.xml"), "<games><old/></games>");
		RPSSelectScr.playerMoves = new[] { "3", "2", "1" };
		Program.Run("load RPSXML");
		Program.Run("frames 2");
		Assert.Equal(1, Play.Handles(placeholder));
		doc.Load(Path.Combine(data, "gamexmldata1.xml"));
		Assert.Null(doc.SelectSingleNode("games/old"));
		Assert.Equal("321", string.Concat(doc.SelectNodes("games/entry/round/opponent/attack").Cast<XmlNode>().Select(n => n.InnerText)));
		Directory.Delete(data, true);
	}

	[Fact]
	public void OtherScreensDropOutBattleAgainAndKeepTheMusicUntilTheGame()
	{
		var lines = Play.Run("load RPSDenyScene", "frames 3");
		Assert.Contains(Engine.Gui, c => c.name == "You chicken!");
		Program.Run("frames 150");
		Assert.Equal("battlepalMain", Application.loadedLevelName);
		Assert.True(NativeMethod.finished);

		Play.Run("load RPSBattleAgain", "frames 2", "press battleAgain");
		Assert.Equal("RPSSelect", Application.loadedLevelName);
		lines = Play.Run("load RPSBattleAgain", "frames 2", "press deny");
		Assert.Equal("quit", lines.Last());

		Play.Run(File("2", "123", "312"), "frames 107");
		GameObject music = GameObject.Find("GENERAL BP sound");
		Assert.Equal("RPSChallenger", Application.loadedLevelName);
		// Unity's implicit bool is false once a GameObject is destroyed. The music survives up to
		// RPSChallenger and is gone three frames later, once the game loads.
		Assert.True(music);
		Program.Run("frames 3");
		Assert.False(music);
	}
}
