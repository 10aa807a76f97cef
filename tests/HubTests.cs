/*
 * Checks the hub. The game id in the shared file picks the first level and the screen orientation,
 * and an unknown id or a missing file keeps battlepalMain. A finished game reports through the
 * battlepal_reset_unity pref on the hub's fifth frame, the picker icons open their games, and
 * notifications reach only observers of their own name. Tests drive the game with text commands
 * through Play.Run and Program.Run, then read engine state and the printed lines.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class HubTests
{
	[Theory]
	[InlineData("gid", "1", "KungFuSplash", ScreenOrientation.LandscapeLeft)]
	[InlineData("gid", "2", "RPSmainMenu", ScreenOrientation.Portrait)]
	[InlineData("gid", "3", "SeaShipSplash", ScreenOrientation.LandscapeLeft)]
	[InlineData("gid", "4", "HangmanSplash", ScreenOrientation.Portrait)]
	[InlineData("gameid", "2", "RPSmainMenu", ScreenOrientation.Portrait)]
	public void HostStartsTheGameOfTheFile(string tag, string gid, string level, ScreenOrientation orientation)
	{
		// The game tag may be named gid or gameid; after one frame, only that game's first level
		// has loaded and the screen has turned.
		var lines = Play.Run(Play.File("<" + tag + ">" + gid + "</" + tag + "><status>-1</status>"), "frames 1");
		Assert.Equal(new[] { level }, Play.Levels(lines));
		Assert.Equal(orientation, Screen.orientation);
		Assert.Equal(0, PlayerPrefs.GetInt("battlepal_reset_unity"));
	}

	[Fact]
	public void HostWithAnUnknownGameOrNoFileLoadsNothing()
	{
		Assert.Empty(Play.Levels(Play.Run(Play.File("<gid>7</gid>"), "frames 5")));
		// Once the shared file is deleted and the reset pref is nonzero, the host still ends on
		// battlepalMain.
		File.Delete(Play.Shared);
		PlayerPrefs.SetInt("battlepal_reset_unity", 123);
		Program.Run("frames 5");
		Assert.Equal("battlepalMain", Application.loadedLevelName);
	}

	[Fact]
	public void FinishedGameReportsBackOnTheHubsFifthFrame()
	{
		Play.Run("load RPSGameReset", "frames 32");
		Assert.True(NativeMethod.finished);
		Assert.Equal("battlepalMain", Application.loadedLevelName);
		Program.Run("frames 4");
		Assert.Equal(0, PlayerPrefs.GetInt("battlepal_reset_unity"));
		// Four frames after the return to battlepalMain the pref is still 0; the fifth frame
		// writes 321 and clears NativeMethod.finished.
		Program.Run("frames 1");
		Assert.Equal(321, PlayerPrefs.GetInt("battlepal_reset_unity"));
		Assert.False(NativeMethod.finished);
	}

	[Theory]
	[InlineData("rps", "RPSmainMenu")]
	[InlineData("kungfu", "KungFuSelect")]
	[InlineData("sea", "SeaShipInGameScene")]
	[InlineData("hangman", "HangmanSplash")]
	public void PickerIconLoadsItsGame(string icon, string level)
	{
		Assert.Equal(new[] { level }, Play.Levels(Play.Run("touch " + icon)));
	}

	public class Listener : MonoBehaviour
	{
		public List<Notification> received = new List<Notification>();
		void CloseUnityWindow(Notification n) { received.Add(n); }
	}

	[Fact]
	public void NotificationReachesEveryObserverOfItsName()
	{
		var lines = Play.Run();
		var listener = new GameObject("Listener").Add(new Listener());
		NotificationCenter.DefaultCenter().AddObserver(listener.gameObject, "CloseUnityWindow");
		NotificationCenter.DefaultCenter().AddObserver(new GameObject("Other").Add(new Listener()).gameObject, "SomethingElse");
		Program.Run("frames 28");
		Assert.Empty(listener.received);
		Program.Run("frames 1");
		Notification n = Assert.Single(listener.received);
		Assert.Equal("CloseUnityWindow", n.name);
		Assert.Equal("Notifikacija", n.sender.name);
		Program.Run("frames 20");
		// lines is the list the first Play.Run returned, and it keeps collecting what later
		// Program.Run calls print, so exactly these two log lines were printed since then.
		Assert.Equal(new[] { "log Received notification from: ", "log And it included a data object: " }, lines);
	}
}
