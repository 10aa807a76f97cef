using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class HubTests
{
	[Fact]
	public void FinishedGameReportsBackOnTheHubsFifthFrame()
	{
		NativeMethod.finished = true;
		Play.Run("frames 3");
		Assert.Equal(0, PlayerPrefs.GetInt("battlepal_reset_unity"));
		Program.Run("frames 1");
		Assert.Equal(321, PlayerPrefs.GetInt("battlepal_reset_unity"));
		Assert.False(NativeMethod.finished);
	}
}
