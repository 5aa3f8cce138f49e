// One short test a job (../shared/JOBS.md), through the scenes that the host example builds.
using UnityEngine;
using Xunit;

namespace Tests
{
	[Collection("engine")]
	public class JobTests
	{
		[Fact]
		public void StartScreen_FirstRunSetsUpAndStartGoesToSteering()
		{
			Game game = new Game();
			Assert.True(game.Logged("[ads] ready"));
			Assert.False(PlayerPrefsX.GetBool("FIRST_RUN", true));
			game.Run("press HUD_StartScreen", "frames 2");
			Assert.Equal(1, Application.loadedLevel);
		}
	}
}
