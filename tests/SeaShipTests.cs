/*
 * Runs the sea battle scenes through the same Play harness. File builds a gid 3 challenge with
 * status, player and round number. Its one round holds each side's ship grid, hit-and-miss grid,
 * target list and per-ship hit counts. Tests check the 9 by 9 grids and the counters br1 to br5 in
 * static fields, texture pixel insets, and the order of levels loaded. Grids are 81 digits with
 * cell (i, j) at i + 9j. Targets are pairs of 1-based column and row digits.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SeaShipTests
{
	/// <summary>
	/// xUnit builds a new instance for every test, so Play.Fresh resets the harness before each
	/// one.
	/// </summary>
	public SeaShipTests() { Play.Fresh(); }

	/// <summary>
	/// An empty grid; None.Substring(1) plus a digit puts that digit in the last cell only.
	/// </summary>
	const string None = "000000000000000000000000000000000000000000000000000000000000000000000000000000000";

	/// <summary>Ships 1 to 5 upright in columns 0, 2, 4, 6 and 8 from row 0: cell i + 9j.</summary>
	static readonly string Fleet = new string(Enumerable.Range(0, 81).Select(c =>
	{
		// Even column i holds ship i / 2 + 1 from row 0 down for its length. Cell 20 is i 2, j 2,
		// ship 2 of length 3, so it reads 2. Odd columns stay 0.
		int i = c % 9, j = c / 9;
		int ship = i % 2 == 0 ? i / 2 + 1 : 0;
		int[] length = { 0, 2, 3, 3, 4, 5 };
		return ship > 0 && j < length[ship] ? (char)('0' + ship) : '0';
	}).ToArray());

	static string Side(string ships, string hitmiss, string targets, string hitships)
	{
		return "<ships>" + ships + "</ships><hitmiss>" + hitmiss + "</hitmiss><targets>" + targets + "</targets><hitships>" + hitships + "</hitships>";
	}

	static string File(string status, string player, string nbr, string challenger = null, string opponent = null)
	{
		return Play.File("<gid>3</gid><status>" + status + "</status><player>" + player + "</player><nbr>" + nbr + "</nbr>",
			challenger == null ? "" : "<round nbr=\"1\"><challenger>" + challenger + "</challenger>" + (opponent == null ? "" : "<opponent>" + opponent + "</opponent>") + "</round>");
	}

	/// <summary>
	/// The column c % 9 is the first index, matching Fleet's i + 9j order.
	/// </summary>
	static string Grid(int[,] grid) { return string.Concat(Enumerable.Range(0, 81).Select(c => grid[c % 9, c / 9])); }
	static string Grid(string[,] grid) { return string.Concat(Enumerable.Range(0, 81).Select(c => grid[c % 9, c / 9])); }
	static string Inset(string name) { return GameObject.Find(name).guiTexture.pixelInset.ToString(); }

	/// <summary>A tap just inside the lower-left corner of cell (i, j), where a marker's corner goes.</summary>
	static string Cell(int i, int j) { return "tap " + (14 + 68 * i + 10) + " " + (14 + 68 * j + 10); }

	[Theory]
	[InlineData("1")]
	[InlineData("2")]
	public void SplashRestoresTheRoundForEitherPlayerThenFires(string player)
	{
		string mine = Side(Fleet, "1" + None.Substring(1), "1122334455", "12000");
		string theirs = Side(None.Substring(1) + "5", "2" + None.Substring(1), "9988776655", "00300");
		var lines = Play.Run(File("2", player, "3", mine, theirs), "frames 106");
		// Player 1 owns the challenger element and player 2 the opponent one; the other side fills
		// the opponent grids and targets.
		string own = player == "1" ? Fleet : None.Substring(1) + "5";
		Assert.Equal(own, Grid(SeaShipNamesti.mrezaPlayerBrodovi));
		Assert.Equal(player == "1" ? None.Substring(1) + "5" : Fleet, Grid(SeaShipVoigrata.opponentPlayerBrodovi));
		Assert.Equal(player == "1" ? 1 : 2, SeaShipOpponentMrezaLogika.mreza[0, 0]);
		// raketaX holds the first digit of each of the other side's target pairs. 9988776655 gives
		// 9, 8, 7, 6, 5, and every second one is checked: 9, 7, 5.
		Assert.Equal(player == "1" ? new[] { 9, 7, 5 } : new[] { 1, 3, 5 }, SeaShipNamesteni.raketaX.Where((x, k) => k % 2 == 0));
		Assert.Equal(player == "1" ? new[] { 1, 2, 0, 0, 0 } : new[] { 0, 0, 3, 0, 0 }, new[] { SeaShipMrezaLogika.br1, SeaShipMrezaLogika.br2, SeaShipMrezaLogika.br3, SeaShipMrezaLogika.br4, SeaShipMrezaLogika.br5 });
		Assert.Equal(new[] { "SeaShipSplash" }, Play.Levels(lines));
		Program.Run("frames 1");
		Assert.Equal("SeaShipCanonFire", Play.Levels(lines).Last());
	}

	[Fact]
	public void PlacementDragsSnapsTurnsAndChecksOverlap()
	{
		Play.Run(File("-1", "1", "1"), "frames 110");
		Assert.Equal("82,82 68x204", Inset("Brodoj0003"));
		// A move of 210, 140 from 82, 82 ends on the cell edges 286, 218, that is 14 plus 68 times
		// 4 and 3. That spot leaves BtnOK off and OK1 shown.
		Program.Run("drag 100 150 310 290");
		Assert.Equal("286,218 68x204", Inset("Brodoj0003"));
		Assert.False(GameObject.Find("BtnOK").guiTexture.enabled);
		Assert.True(GameObject.Find("OK1").guiTexture.enabled);
		Program.Run("touch BtnOK");
		Assert.Equal("SeaShipInGameScene", Application.loadedLevelName);
		// A move of 400, -200 would reach 686, 18, so the ship is held in the last column at 558
		// and row 0 at 14.
		Program.Run("drag 300 300 700 100");
		Assert.Equal("558,14 68x204", Inset("Brodoj0003"));
		Assert.True(GameObject.Find("BtnOK").guiTexture.enabled);
		Program.Run("frames 10");
		Program.Run("drag 456 558 388 354");
		Assert.Equal("354,286 68x136", Inset("Brodoj0001"));
		Assert.True(GameObject.Find("BtnOK").guiTexture.enabled);
		Program.Run("frames 10");
		Assert.Equal(0, GameObject.Find("Brodoj0003").transform.position.x);
		// A touch turns the ship: the upright object moves to x 10 and its svrten twin to x 0.
		Program.Run("touch Brodoj0003");
		Assert.Equal(10, GameObject.Find("Brodoj0003").transform.position.x);
		Assert.Equal(0, GameObject.Find("Brodoj0003svrten").transform.position.x);
		Program.Run("touch BtnRandom");
		Assert.Equal("218,14 68x136", Inset("Brodoj0001"));
		Assert.Equal(10, GameObject.Find("Brodoj0001").transform.position.x);
		Program.Run("touch BtnOK");
		Assert.Equal("SeaShipPukanje", Application.loadedLevelName);
		Assert.Equal(81, SeaShipUkluciOK.ShipsString.Length);
		Assert.Equal(Grid(SeaShipUkluciOK.mrezaPlayerBrodovi), SeaShipUkluciOK.ShipsString);
		// Each ship digit appears as often as its length: 2, 3, 3, 4, 5.
		Assert.Equal(new[] { 2, 3, 3, 4, 5 }, Enumerable.Range(1, 5).Select(n => SeaShipUkluciOK.ShipsString.Count(c => c == '0' + n)));
		Assert.Equal("1", SeaShipUkluciOK.ShipsString.Substring(1 + 9 * 5, 1));
		Play.Run(File("-1", "1", "1"), "frames 110", "drag 456 558 524 300");
		Assert.Equal("490,218 68x136", Inset("Brodoj0001"));
		Assert.Equal(new[] { 0f, 0f }, new[] { GameObject.Find("Brodoj0001").transform.position.x, GameObject.Find("Brodoj0004").transform.position.x });
	}

	[Fact]
	public void AnswerPlacesTheFleetForTheOpponentSideAndGoesToTheCannons()
	{
		// An answering player 2 goes straight to the cannons, storing its fleet as
		// opponentShipsString.
		Play.Run(File("1", "2", "2", Side(Fleet, None, "1122334455", "00000")), "frames 110", "touch BtnOK");
		Assert.Equal("SeaShipCanonFire", Application.loadedLevelName);
		Assert.Equal(Grid(SeaShipUkluciOK.mrezaPlayerBrodovi), SeaShipUkluciOK.opponentShipsString);
	}

	[Fact]
	public void AimingSnapsMarkersSendsBackDoublesAndFiresWhenFivePlaced()
	{
		Play.Run(File("-1", "1", "1"), "frames 110", "touch BtnOK", "frames 2", Cell(0, 0), Cell(1, 0));
		Assert.Equal("14,14 68x68", Inset("Selectot1"));
		Assert.Equal("82,14 68x68", Inset("Selectot2"));
		// A second tap on a marked cell puts the next marker off the grid at 652.8, 320.
		Program.Run(Cell(0, 0));
		Assert.Equal("652.8,320 68x68", Inset("Selectot3"));
		// A tap past the grid snaps into the last column and row.
		Program.Run("tap 700 560");
		Assert.Equal("558,558 68x68", Inset("Selectot3"));
		Program.Run("tap 700 300");
		Assert.Equal("558,286 68x68", Inset("Selectot4"));
		Assert.DoesNotContain(Engine.Gui, c => c.name == "fire");
		Program.Run(Cell(4, 4));
		Assert.Contains(Engine.Gui, c => c.name == "fire");
		Program.Run("drag 300 300 160 160");
		Assert.Equal("150,150 68x68", Inset("Selectot5"));
		// Marking cell 2, 2, where marker five sits, in mreza removes the fire button until the
		// mark is cleared.
		SeaShipMrezaLogika.mreza[2, 2] = 1;
		Program.Run("frames 2");
		Assert.DoesNotContain(Engine.Gui, c => c.name == "fire");
		SeaShipMrezaLogika.mreza[2, 2] = 0;
		Program.Run("frames 2");
		Program.Run("press fire");
		Assert.Equal("SeaShipCanonFire", Application.loadedLevelName);
		Assert.Equal(new[] { 14, 82, 558, 558, 150 }, SeaShipFiksirajPukalo.PukPozicijaX.Select(x => (int)x));
	}

	[Theory]
	[InlineData("postpone", "SeaShipPostpone", "battlepalMain")]
	[InlineData("forfeit", "SeaShipYouLose", "SeaShipYouLose")]
	public void MenuPostponesOrForfeitsAfterYes(string choice, string level, string last)
	{
		var lines = Play.Run(File("-1", "1", "1"), "frames 110", "touch BtnOK", "frames 2", "touch BtnManu");
		// BtnManu shows pozadina and moves marker one aside. No hides pozadina again within eight
		// frames and stays on SeaShipPukanje.
		Assert.True(GameObject.Find("pozadina").guiTexture.enabled);
		Assert.Equal("652.8,512 68x68", Inset("Selectot1"));
		Program.Run("touch " + choice);
		Program.Run("touch No");
		Program.Run("frames 8");
		Assert.False(GameObject.Find("pozadina").guiTexture.enabled);
		Assert.Equal("SeaShipPukanje", Application.loadedLevelName);
		Program.Run("touch BtnManu");
		Program.Run("touch " + choice);
		Program.Run("touch Yes");
		Program.Run("frames 2");
		Assert.Contains("log " + choice, lines);
		Assert.Contains(level, Play.Levels(lines));
		Assert.Equal(last, Application.loadedLevelName);
		Assert.Equal(choice == "postpone", NativeMethod.finished);
	}

	/// <summary>
	/// Status 1 on round 2 shows enemy shots unless answerSeen. Status 2 on round 3 goes to aiming
	/// unless challengerSeen. Round 4 shows enemy shots unless laterSeen.
	/// </summary>
	[Theory]
	[InlineData("-1", 1, false, false, false, "SeaShipBlack")]
	[InlineData("1", 2, false, false, false, "SeaShipZakoceniBrodovi")]
	[InlineData("1", 2, false, true, false, "SeaShipPukanje")]
	[InlineData("2", 3, false, false, false, "SeaShipPukanje")]
	[InlineData("2", 3, true, false, false, "SeaShipZakoceniBrodovi")]
	[InlineData("2", 4, false, false, false, "SeaShipZakoceniBrodovi")]
	[InlineData("2", 4, false, false, true, "SeaShipPukanje")]
	public void CannonsRouteByStatusRoundAndFirstVisits(string status, int round, bool challengerSeen, bool answerSeen, bool laterSeen, string level)
	{
		SeaShipSplash.status = status;
		SeaShipSplash.broj = round;
		SeaShipSplash.nbr = round.ToString();
		SeaShipCanons.brojac = challengerSeen ? 1 : 0;
		SeaShipCanons.brr = answerSeen ? 1 : 0;
		SeaShipCanons.bro = laterSeen ? 2 : 0;
		var lines = Play.Run("load SeaShipCanonFire", "frames 17");
		Assert.True(GameObject.Find("FireCanonsAnimSp").GetComponent<MovieClipBehaviour>().movieClip.isPlaying);
		Program.Run("frames 10");
		Assert.Equal(level, Application.loadedLevelName);
		bool enemy = level == "SeaShipZakoceniBrodovi";
		// Routing to SeaShipZakoceniBrodovi must log exactly two levels and leave the enemy shots
		// object; no other route may do both.
		Assert.Equal(enemy, lines.Count(l => l.StartsWith("level ")) == 2 && GameObject.Find("enemy shots") != null);
	}

	/// <summary>A later round seen by the challenger: both fleets are Fleet, each side's last targets and hit counts given.</summary>
	static string Later(string myTargets, string myHits, string theirTargets, string theirHits)
	{
		// Always status 2, player 1, round 3, so the challenger's own volley plays first and then
		// the opponent's.
		return File("2", "1", "3", Side(Fleet, None, myTargets, myHits), Side(Fleet, None, theirTargets, theirHits));
	}

	static int[] Counts(bool mine)
	{
		return mine ? new[] { SeaShipMrezaLogika.br1, SeaShipMrezaLogika.br2, SeaShipMrezaLogika.br3, SeaShipMrezaLogika.br4, SeaShipMrezaLogika.br5 }
			: new[] { SeaShipOpponentMrezaLogika.br1, SeaShipOpponentMrezaLogika.br2, SeaShipOpponentMrezaLogika.br3, SeaShipOpponentMrezaLogika.br4, SeaShipOpponentMrezaLogika.br5 };
	}

	/// <summary>Runs frames until the level is loaded, at most max.</summary>
	static void Until(string level, int max = 1500)
	{
		// Stops early once the level is loaded and never fails itself; the assertions after it
		// catch a level that never came.
		for (int k = 0; k < max && Application.loadedLevelName != level; k++) Program.Run("frames 1");
	}

	[Fact]
	public void YourVolleyHitsAndMissesTheOpponentsFleet()
	{
		// Targets 31 and 32 are column 2, rows 0 and 1, both ship 2 cells, so br2 reaches 2 with
		// two vibrations. 21, 41 and 61 hit empty odd columns and are marked 1.
		var lines = Play.Run(Later("3132214161", "00000", "2141618121", "00000"));
		Until("SeaShipPukanje");
		Until("SeaShipCanonFire");
		Assert.Equal(new[] { 0, 2, 0, 0, 0 }, Counts(true));
		Assert.Equal(2, lines.Count(l => l == "vibrate"));
		Assert.Equal(new[] { 2, 2, 1 }, new[] { SeaShipMrezaLogika.mreza[2, 0], SeaShipMrezaLogika.mreza[2, 1], SeaShipMrezaLogika.mreza[1, 0] });
		Assert.Equal(new[] { "Hit", "Hit", "Miss", "Miss", "Miss" }, lines.Where(l => l.StartsWith("asset ")).Select(l => l.Substring(6)).OrderBy(n => n));
	}

	[Fact]
	public void OpponentsVolleyIsCountedOnYourFleetThenYouAim()
	{
		// The opponent's 51, 52 and 53 cover all of ship 3 in column 4, so SeaShipSh3Toni runs
		// before aiming again.
		var lines = Play.Run(Later("2141618121", "00000", "5152536181", "00000"));
		Until("SeaShipZakoceniBrodovi");
		Until("SeaShipSh3Toni", 200);
		Assert.Equal(new[] { 0, 0, 4, 0, 0 }, Counts(false));
		Assert.Equal(new[] { 2, 2, 2, 1 }, new[] { SeaShipOpponentMrezaLogika.mreza[4, 0], SeaShipOpponentMrezaLogika.mreza[4, 1], SeaShipOpponentMrezaLogika.mreza[4, 2], SeaShipOpponentMrezaLogika.mreza[5, 0] });
		Until("SeaShipPukanje", 200);
		Assert.Equal(new[] { "SeaShipSplash", "SeaShipCanonFire", "SeaShipPukanje", "SeaShipCanonFire", "SeaShipZakoceniBrodovi", "SeaShipSh3Toni", "SeaShipPukanje" }, Play.Levels(lines));
		Assert.False(SeaShipVoigrata.poslepukanje);
	}

	[Theory]
	[InlineData(1, "12", "10000")]
	[InlineData(2, "33", "02000")]
	[InlineData(3, "53", "00200")]
	[InlineData(4, "74", "00030")]
	[InlineData(5, "95", "00004")]
	public void AShipSinksAtItsLengthOnEitherSide(int ship, string lastCell, string countsBefore)
	{
		// The misses all fall in odd columns. lastCell brings each ship to its length: 12 is ship
		// 1's second cell after one hit, and 95 is ship 5's fifth after four.
		const string misses = "21416181";
		var lines = Play.Run(Later(lastCell + misses, countsBefore, misses + "21", "00000"));
		Until("SeaShipSh" + ship + "Toni", 400);
		Assert.Equal(new[] { ship == 1, ship == 5 }, new[] { SeaShipVoigrata.Sh1, SeaShipVoigrata.Sh5 });
		Program.Run("frames 11");
		Assert.True(GameObject.Find("TonenjeSh" + ship + "Anim").GetComponent<MovieClipBehaviour>().movieClip.isPlaying);
		Until("SeaShipCanonFire", 100);

		// With the sides swapped, the opponent sinks the own ship; the sink scene runs, and with
		// ships left no loss follows.
		lines = Play.Run(Later(misses + "21", "00000", lastCell + misses, countsBefore));
		Until("SeaShipSh" + ship + "Toni", 700);
		Assert.Equal("SeaShipSh" + ship + "Toni", Application.loadedLevelName);
		Until("SeaShipPukanje", 100);
		Assert.DoesNotContain("SeaShipYouLose", Play.Levels(lines));
	}

	[Fact]
	public void ANearlySunkShipHitOnceMoreDoesNotSinkYet()
	{
		// 91 is ship 5's first cell, and three earlier hits bring it only to 4 of 5, so no sink
		// scene loads.
		var lines = Play.Run(Later("9121416181", "00003", "2141618121", "00000"), "frames 220");
		Assert.DoesNotContain(Play.Levels(lines), l => l.StartsWith("SeaShipSh"));
		Assert.Equal(4, SeaShipMrezaLogika.br5);
	}

	[Theory]
	[InlineData(true, "SeaShipYouWin")]
	[InlineData(false, "SeaShipYouLose")]
	public void LastShipSunkEndsTheGame(bool mine, string level)
	{
		string finishing = "9521314161", harmless = "2141618121";
		// Given counts 44554, 95 finishes ship 5 in both runs, so SeaShipSh5Toni is followed by
		// the win or loss screen.
		var lines = Play.Run(mine ? Later(finishing, "44554", harmless, "00000") : Later(harmless, "00000", finishing, "44554"), "frames 1200");
		Assert.Equal(new[] { "SeaShipSh5Toni", level }, Play.Levels(lines).Skip(Play.Levels(lines).Length - 2));
	}

	[Fact]
	public void SinkingOnBothSidesGoesOnToTheNextAim()
	{
		// Both volleys hit 11 and 12, ship 1's two cells, so each side's sink scene runs before
		// aiming works again.
		var lines = Play.Run(Later("1112214161", "00000", "1112214161", "00000"));
		Until("SeaShipZakoceniBrodovi");
		Until("SeaShipPukanje");
		Program.Run("frames 15");
		Assert.Equal(new[] { "SeaShipSplash", "SeaShipCanonFire", "SeaShipPukanje", "SeaShipSh1Toni", "SeaShipCanonFire", "SeaShipZakoceniBrodovi", "SeaShipSh1Toni", "SeaShipPukanje" }, Play.Levels(lines));
		Assert.Equal(new[] { 2, 0, 0, 0, 0 }, Counts(true));
		Assert.Contains(Engine.Gui, c => c.name == "selekt5");
		Program.Run(Cell(1, 1));
		Assert.Equal("82,82 68x68", Inset("Selectot1"));
	}

	[Fact]
	public void TwoShipsSunkInOneVolleySinkOneAfterTheOther()
	{
		// From counts 12000, 11 sinks ship 1 and 31 sinks ship 2 in one volley. Ship 2's scene
		// plays first, then ship 1's, then the cannons.
		var lines = Play.Run(Later("1131214161", "12000", "2141618121", "00000"), "frames 400");
		Assert.Equal(new[] { "SeaShipSh2Toni", "SeaShipSh1Toni", "SeaShipCanonFire" }, Play.Levels(lines).Skip(3).Take(3));
	}
}
