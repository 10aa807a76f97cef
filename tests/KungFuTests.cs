/*
 * Drives the Kung Fu game from the shared file through fighter select, five attacks, five blocks,
 * five fight rounds and the result screen, and checks what is written back. File and Rounds build
 * input files from digit strings, Choose scripts the button presses, and Between picks the asset
 * lines printed while one level was current. Game scripts carry the match between scenes in static
 * fields, so tests read those fields directly and check that the result screen clears them.
 */
using System.IO;
using System.Linq;
using System.Xml;
using UnityEngine;
using Xunit;

public class KungFuTests
{
	/// <summary>
	/// Round i takes value1 from digit i and value2 from digit i + 5 of each ten-digit string, so
	/// "1234513542" gives round 1 the pair 1,1 and round 2 the pair 2,3. A shorter string throws,
	/// and a null opponent leaves out the opponent elements.
	/// </summary>
	static string Rounds(string challenger, string opponent = null)
	{
		return string.Concat(Enumerable.Range(0, 5).Select(i => "<round nbr=\"" + (i + 1) + "\"><challenger><value1>" + challenger[i] +
			"</value1><value2>" + challenger[i + 5] + "</value2></challenger>" + (opponent == null ? "" : "<opponent><value1>" + opponent[i] +
			"</value1><value2>" + opponent[i + 5] + "</value2></opponent>") + "</round>"));
	}

	/// <summary>A Kung Fu file: challenger moves as ten digits, five attacks then five defences.</summary>
	static string File(string status, string character = "", string challenger = null, string opponent = null)
	{
		// With no challenger moves, the file carries neither character nor rounds; character is
		// copied in as raw XML, and gid 1 opens Kung Fu, as the hub tests show.
		return Play.File("<gid>1</gid><status>" + status + "</status>", challenger == null ? "" : "<character>" + character + "</character>" + Rounds(challenger, opponent));
	}

	/// <summary>
	/// Presses each button in order, then Next, then waits 25 frames for the next level.
	/// </summary>
	static string[] Choose(string[] buttons) { return buttons.Select(b => "press " + b).Append("press Next").Append("frames 25").ToArray(); }
	/// <summary>
	/// Array order is also the move values 1 to 5: Choose(Attacks) is read back as attacks
	/// 1,2,3,4,5, and reversed blocks give defences 5,4,3,2,1.
	/// </summary>
	static readonly string[] Attacks = { "highPunch", "midPunch", "highKick", "lowKick", "Swipe" };
	static readonly string[] Blocks = { "highPblock", "midblock", "highKblock", "lowblock", "swipeblock" };

	[Theory]
	[InlineData("-1", "1", "KungFuChooseAttacks", "Ana")]
	[InlineData("1", "3", "KungFuChooseAttacks", "Boris")]
	[InlineData("2", "2", "KungFuFinished", "Ana")]
	public void SplashReadsTheFileAndGoesOnAfterTwoAndAHalfSeconds(string status, string character, string level, string own)
	{
		// Seventy-six frames leave only the splash loaded, and the next frame moves on; with
		// status 1, the opponent's attacks are the first five challenger digits, 1 to 5.
		var lines = Play.Run(File(status, "<challenger>2</challenger><opponent>4</opponent>", "1234513542", "1253422145"), "frames 76");
		Assert.Equal(new[] { "KungFuSplash" }, Play.Levels(lines));
		Program.Run("frames 1");
		Assert.Equal(level, Application.loadedLevelName);
		Assert.True(GameObject.Find("Kung Fu Menu"));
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
		// Blank art for an unset array is named by index, so pozadina[2] is the entry the C3 press
		// put on the Select renderer.
		Assert.Equal("pozadina[2]", GameObject.Find("Select").renderer.material.textures["_MainTex"].name);
		Program.Run("press dugmence");
		Transform camera = GameObject.Find("Main Camera").transform;
		Program.Run("frames 20");
		Assert.True(camera.position.x > 1.5f);
		Program.Run("frames 30");
		Assert.Equal(0, camera.position.x, 3);
		// Twenty frames after Next, only KungFuSelect has loaded; two more reach the attacks
		// screen.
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
		// midPunch (2) fills round one and Swipe (5) fills round two; pressing round1 selects
		// round one again, so highKick (3) replaces the 2 there.
		Assert.Equal(new[] { "3", "5" }, KungFuChooseAttacks.PlayerAttacks.Take(2));
		// round3 selects round three for lowKick (4); Next1 does not leave the level, and
		// highPunch (1) and midPunch (2) then fill rounds four and five.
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
		// Levels run KungFuSplash, KungFuChooseAttacks, KungFuChooseDefenses, so index 3 is the
		// level after the defences, and with status 1 the fight follows it.
		Assert.Equal(level, Play.Levels(lines)[3]);
		if (status == "1") Assert.Equal("KungFuGame", Play.Levels(lines)[4]);
	}

	[Fact]
	public void SentChallengeIsReadBackByTheOpponent()
	{
		var lines = Play.Run(new[] { File("-1"), "frames 90" }.Concat(Choose(Attacks)).Concat(Choose(Blocks.Reverse().ToArray())).Concat(new[] { "frames 10" }).ToArray());
		Assert.Equal("battlepalMain", Play.Levels(lines).Last());
		Assert.Equal(0, Play.Handles(Play.Shared));
		XmlDocument doc = Play.Written();
		Assert.Equal("1", Play.Text(doc, "challenge/battlepal/status"));
		Assert.Equal("1", Play.Text(doc, "challenge/battlepal/gid"));
		Assert.Equal("Ana", Play.Text(doc, "challenge/battlepal/cname"));
		Assert.Equal("10", Play.Text(doc, "challenge/battlepal/points"));
		Assert.Equal("1", Play.Text(doc, "challenge/entry/character/challenger"));
		Program.Run("frames 5");
		Assert.Equal(321, PlayerPrefs.GetInt("battlepal_reset_unity"));
		// Hosting a copy of the written file plays the other side: the challenger's attacks and
		// blocks come back as the opponent's moves, and the player's own name becomes Boris.
		System.IO.File.Copy(Play.Shared, Program.Device + "sent.xml", true);
		Play.Run("host " + Program.Device + "sent.xml", "frames 3");
		Assert.Equal(new[] { "1", "2", "3", "4", "5" }, KungFuOpponentMoves.OpponentAttacks);
		Assert.Equal(new[] { "5", "4", "3", "2", "1" }, KungFuOpponentMoves.OpponentDefenses);
		Assert.Equal("1", KungFuOpponentMoves.chooseCharacter);
		Assert.Equal("Boris", KungFuSplash.moeime);
	}

	static string Between(System.Collections.Generic.List<string> lines, string level)
	{
		// IndexOf finds only the first load of the level; a level never loaded gives -1, so the
		// scan starts at the first line.
		int at = lines.IndexOf("level " + level);
		return string.Join(" ", lines.Skip(at + 1).TakeWhile(l => !l.StartsWith("level ")).Where(l => l.StartsWith("asset ")).Select(l => l.Substring(6)));
	}

	[Fact]
	public void FiveRoundsPlayTheMovesAndCountTheHitsOnBothSides()
	{
		// From the digits: in round one the challenger's block 1 stops the high punch, while the
		// opponent's block 2 does not. Both are hit in round two, both block in rounds three and
		// five, and in round four only the challenger's block 2 fails against the low kick. That
		// makes two hits each, a draw.
		var lines = Play.Run(File("4", "<challenger>2</challenger><opponent>4</opponent>", "1234514325", "1234521345"), "frames 90");
		Assert.Equal("C2idleAnim C2HighPunchAnim C2HighPunchBlockAnim oC4idleAnim oC4HighPunchAnim oC4HitHighAnim", Between(lines, "KungFuGame"));
		Program.Run("frames 40");
		Assert.True(KungFuPlayAnim.kamera);
		Assert.True(GameObject.Find("Main Camera").transform.position.z > 0.5f);
		Program.Run("frames 160");
		Assert.Equal(new[] { false, true }, new[] { KungFuPlayAnim.Runda1p, KungFuPlayOpponent.Runda1 });
		Program.Run("frames 820");
		Assert.Equal("C2idleAnim C2MidPunchAnim C2HitMidAnim oC4idleAnim oC4MidPunchAnim oC4HitMidAnim", Between(lines, "KungFuGame2"));
		Assert.Equal("C2idleAnim C2HighKickAnim C2HighKickBlockAnim oC4idleAnim oC4HighKickAnim oC4HighKickBlockAnim", Between(lines, "KungFuGame3"));
		Assert.Equal("C2idleAnim C2LowKickAnim C2HitLowAnim oC4idleAnim oC4LowKickAnim oC4LowBlockAnim", Between(lines, "KungFuGame4"));
		Assert.Equal("C2idleAnim C2SwipeAnim C2SwipeBlockAnim oC4idleAnim oC4SwipeAnim oC4SwipeBlockAnim", Between(lines, "KungFuGame5"));
		Assert.Equal(new[] { "KungFuSplash", "KungFuFinished", "KungFuGame", "KungFuGame2", "KungFuGame3", "KungFuGame4", "KungFuGame5", "KungFuKraj" }, Play.Levels(lines));
		Assert.Equal(2, KungFuPlayAnim.pobediOponent);
		Assert.Equal(2, KungFuPlayOpponent.pobediplayer);
		Assert.Equal("C2Knockout2Anim oC4Knockout2Anim", Between(lines, "KungFuKraj"));
		// Toggles right of x 480 are on in rounds two and four, where the challenger was hit;
		// those left of it are on in rounds one and two, where the opponent was hit.
		Assert.Equal(new[] { false, true, false, true, false }, Engine.Gui.Where(c => c.kind.StartsWith("Toggle") && c.rect.x > 480).Select(c => c.kind == "Toggle on"));
		Assert.Equal(new[] { true, true, false, false, false }, Engine.Gui.Where(c => c.kind.StartsWith("Toggle") && c.rect.x < 480).Select(c => c.kind == "Toggle on"));
		Assert.Contains(Engine.Gui, c => c.name == "nereseno");
		Assert.Contains(Engine.Gui, c => c.name == "Ana\nas ZENG SUM");
		Assert.Contains(Engine.Gui, c => c.name == "Boris\nas BLUES REE");
	}

	[Theory]
	[InlineData(1, 3, "pobeda", "22", "C3WinAnim oC1Knockout2Anim")]
	[InlineData(3, 1, "izgubi", "11", "C3Knockout2Anim oC1WinAnim")]
	[InlineData(2, 2, "nereseno", "0", "C3Knockout2Anim oC1Knockout2Anim")]
	public void ResultShowsTheWinnerWritesItAndClearsTheMatch(int hitsOnMe, int hitsOnThem, string banner, string winner, string clips)
	{
		Play.Run(File("1", "<challenger>1</challenger>", "1234512345"), "frames 3");
		KungFuSelect.chooseCharacter = "3";
		KungFuPlayAnim.pobediOponent = hitsOnMe;
		KungFuPlayOpponent.pobediplayer = hitsOnThem;
		var lines = Play.Run("load KungFuKraj", "frames 8");
		Assert.Equal(clips, Between(lines, "KungFuKraj"));
		Assert.Contains(Engine.Gui, c => c.name == banner);
		Assert.Contains(Engine.Gui, c => c.name == "Boris\nas RED SONJA");
		XmlDocument doc = Play.Written();
		Assert.Equal("2", Play.Text(doc, "challenge/battlepal/status"));
		Assert.Equal(winner, Play.Text(doc, "challenge/battlepal/winner"));
		Assert.Equal("1", Play.Text(doc, "challenge/entry/character/challenger"));
		Assert.Equal("3", Play.Text(doc, "challenge/entry/character/opponent"));
		Program.Run("frames 113");
		Assert.Equal("KungFuKraj", Application.loadedLevelName);
		Program.Run("frames 1");
		Assert.Equal("battlepalMain", Application.loadedLevelName);
		Assert.Equal(0, Play.Handles(Play.Shared));
		Assert.True(NativeMethod.finished);
		Assert.Equal(0, KungFuPlayAnim.pobediOponent + KungFuPlayOpponent.pobediplayer);
		// String concatenation treats null as empty, so this holds when each of the three is empty
		// or null.
		Assert.Equal("", KungFuSplash.status + KungFuSelect.chooseCharacter + KungFuChooseAttacks.PlayerAttacks[0]);
	}

	[Fact]
	public void FinishedDuelIsRewrittenOnceAsStatusFourThenReplayed()
	{
		var lines = Play.Run(File("2", "<challenger>2</challenger><opponent>4</opponent>", "1234514325", "5432121345"), "frames 80");
		Assert.Equal("KungFuGame", Play.Levels(lines).Last());
		Assert.Equal(0, Play.Handles(Play.Shared));
		XmlDocument doc = Play.Written();
		Assert.Equal("4", Play.Text(doc, "challenge/battlepal/status"));
		Assert.Equal("4", Play.Text(doc, "challenge/entry/character/opponent"));
		// The rewrite keeps the moves: round 1 opponent value1 is the first digit of "5432121345",
		// 5, and round 5 challenger value2 is the last digit of "1234514325", 5.
		Assert.Equal("5", Play.Text(doc, "challenge/entry/round[1]/opponent/value1"));
		Assert.Equal("5", Play.Text(doc, "challenge/entry/round[5]/challenger/value2"));
		string written = System.IO.File.ReadAllText(Play.Shared);
		// Hosting the status-4 file plays the fight again without rewriting the file, so its text
		// stays the same.
		lines = Play.Run("host " + Play.Shared, "frames 80");
		Assert.Equal("KungFuGame", Play.Levels(lines).Last());
		Assert.Equal(written, System.IO.File.ReadAllText(Play.Shared));
	}

	[Fact]
	public void SceneHelpersPlaceThePlatesShowTheJumpAndKeepTheMusic()
	{
		var lines = Play.Run(File("4", "<challenger>2</challenger><opponent>4</opponent>", "5555555555", "1234512345"), "frames 80");
		Assert.Null(GameObject.Find("Kung Fu Menu"));
		GameObject music = GameObject.Find("Kung Fu In Game Play");
		// Rects are compared through the stub's ToString, which rounds to one decimal, so float
		// error around 559.9 cannot fail the check.
		Assert.Equal(new Rect(-30, 559.9f, 300, 70).ToString(), GameObject.Find("Untitled-1").guiTexture.pixelInset.ToString());
		Assert.Equal(new Rect(690, 559.9f, 300, 70).ToString(), GameObject.Find("Untitled-2").guiTexture.pixelInset.ToString());
		Assert.DoesNotContain("asset JumpAnim1", lines);
		Program.Run("frames 100");
		Assert.Contains("asset JumpAnim1", lines);
		GameObject jump = GameObject.Find("JumpAnim1(Clone)");
		Assert.NotNull(jump.GetComponent<MovieClipBehaviour>());
		Program.Run("frames 98");
		Assert.Equal("KungFuGame", Application.loadedLevelName);
		// A destroyed object converts to false in the stub, so the jump clone is gone before the
		// next round loads.
		Assert.False(jump);
		Program.Run("frames 2");
		Assert.Equal("KungFuGame2", Application.loadedLevelName);
		// The music object survives into KungFuGame2 as a single copy, and loading the hub
		// afterwards destroys it.
		Assert.True(music);
		Assert.Single(Engine.Objects, g => g.name == "Kung Fu In Game Play");
		Assert.Contains("asset oC4SopkaAnim", lines);
		Program.Run("load battlepalMain");
		Program.Run("frames 2");
		Assert.False(music);
		Play.Run("load KungFuSplash", "frames 2", "load KungFuSplash", "frames 2");
		Assert.Single(Engine.Objects, g => g.name == "Kung Fu Menu");
	}
}
