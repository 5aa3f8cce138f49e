// The rules that the jobs rest on: stars and best times, unlocks, saved progress, damage,
// mission timing, crash names and the dock's reach.
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Joins the xUnit collection named "engine", so these tests never run in parallel with others
	/// in it; they all read and write static state such as Settings, UserSettings and GameCore.
	/// </summary>
	[Collection("engine")]
	public class RuleTests
	{
		[Fact]
		public void Stars_FollowTheLevelsTimesAndOnlyAFasterRunIsBest()
		{
			new Game();
			Settings.SetActiveLevel(0);
			// For level 0, the star times are 21 for three stars, 23 for two and 24 for one.
			Assert.Equal(new[] { 21, 23, 24 }, new[] { GameCore.GetLevelStarTime(3), GameCore.GetLevelStarTime(2), GameCore.GetLevelStarTime(1) });
			// A time must be strictly below a star time to earn that star: 20.99 gets three, while
			// exactly 21 drops to two and exactly 24 gets none.
			Assert.Equal(new[] { 3, 2, 1, 0 }, new[] { GameCore.GetUserStars(20.99f), GameCore.GetUserStars(21f), GameCore.GetUserStars(23f), GameCore.GetUserStars(24f) });
			// With nothing saved yet for the level, even a slow time counts as best.
			Assert.True(GameCore.CheckUserBestTime(30f));
			UserSettings.SaveLevelResult(2, 22f);
			Assert.True(GameCore.CheckUserBestTime(21f));
			// Only a faster run is best; matching the saved 22 is not.
			Assert.False(GameCore.CheckUserBestTime(22f));
		}

		[Fact]
		public void SaveLevelResult_KeepsTheBestAndUnlocksTheNextOnlyOnAStar()
		{
			new Game();
			Settings.SetActiveLevel(0);
			// A zero-star result leaves level 1 at -1, which these tests treat as locked.
			UserSettings.SaveLevelResult(0, 30f);
			Assert.Equal(-1, UserSettings.GetLevelStar(1));
			// One star unlocks level 1, which then reads 0 stars.
			UserSettings.SaveLevelResult(1, 25f);
			Assert.Equal(0, UserSettings.GetLevelStar(1));
			UserSettings.SaveLevelResult(2, 20f);
			// A worse result (one star, 22) after a better one keeps the better stars and time.
			UserSettings.SaveLevelResult(1, 22f);
			Assert.Equal(2, UserSettings.GetLevelStar(0));
			Assert.Equal(20f, UserSettings.GetLevelTime(0));
			// Total stars add the best per level: level 0 has 2 and level 1 has 0.
			Assert.Equal(2, UserSettings.GetAlllStar());
			Settings.SetActiveLevel(23);
			UserSettings.SaveLevelResult(3, 20f);
			// Even three stars at level 23 leave level 24 at -1.
			Assert.Equal(-1, UserSettings.GetLevelStar(24));
		}

		[Fact]
		public void SavedProgress_IsLoadedOnTheNextStartAndNotReset()
		{
			string file = System.IO.Path.GetTempFileName();
			GameCore.firstDisplay = true;
			// Both starts share one temporary file, so the second start must read what the first
			// saved.
			new Host(RuntimePlatform.WindowsPlayer, file, _ => { }).Frames(2);
			Settings.SetActiveLevel(0);
			UserSettings.SaveLevelResult(3, 12.5f);
			GameCore.firstDisplay = true;
			new Host(RuntimePlatform.WindowsPlayer, file, _ => { }).Frames(2);
			Assert.False(UserSettings.FIRST_RUN);
			Assert.Equal(3, UserSettings.GetLevelStar(0));
			Assert.Equal(12.5f, UserSettings.GetLevelTime(0));
			// Level 1, unlocked by the saved star, stays unlocked after the restart.
			Assert.Equal(0, UserSettings.GetLevelStar(1));
			System.IO.File.Delete(file);
		}

		[Fact]
		public void CarMenu_SecondCarOpensAtTenStars()
		{
			foreach (int stars in new[] { 9, 10 })
			{
				Game game = new Game();
				// Levels 0 to 2 give 3 stars each (9), and level 3 adds stars - 9, so the total is
				// 9 or 10.
				for (int level = 0; level < 4; level++) { Settings.SetActiveLevel(level); UserSettings.SaveLevelResult(level < 3 ? 3 : stars - 9, 20f); }
				game.Run("press HUD_StartScreen", "frames 2", "press HUD_SteeringMenu 1", "frames 2", "press HUD_CarMenu 2", "wait 1");
				Assert.Equal(stars == 10, game.Drawn("HUD_CarMenu", "selectTexture"));
				Assert.Equal(stars == 9, Host.Find("CarMenu").GetComponent<HUD_CarMenu>().car2.GetComponent<Renderer>().materials[0].name == "block");
			}
		}

		[Fact]
		public void Health_SmallHitsAreIgnoredAndDamageSmokesBurnsThenExplodes()
		{
			Game game = new Game().ToLevel();
			game.Run("axis Vertical 1", "frames 2", "axis Vertical 0");
			// A 5-point hit is too small to count, so health stays full.
			LevelCore.ChangeHealt(5f);
			Assert.Equal(1f, LevelCore.HEALTH);
			LevelCore.ChangeHealt(60f);
			LevelCore.ChangeHealt(30f);
			// Two larger hits (60, then 30) leave health at 0.4 to three decimals.
			Assert.Equal(0.4f, LevelCore.HEALTH, 3);
			LevelCore.ChangeHealt(31f);
			Assert.True(Host.Find("Particles/Smoke").activeSelf);
			Assert.False(Host.Find("Particles/Fire").activeSelf);
			LevelCore.ChangeHealt(45f);
			Assert.True(Host.Find("Particles/Fire").activeSelf);
			float low = LevelCore.HEALTH;
			game.Run("frames 5");
			// Once burning, health keeps falling with no new hit.
			Assert.True(LevelCore.HEALTH < low);
			LevelCore.ChangeHealt(60f);
			Assert.True(Host.Find("Particles/Explosion").activeSelf);
			Assert.True(LevelCore.IsScreenDisplay());
			LevelCore.ShowEndLevel();
			game.Run("wait 2");
			// After the explosion, the end screen is the failed screen, not the normal end screen.
			Assert.False(game.Drawn("HUD_EndLevel"));
			Assert.True(game.Drawn("HUD_Failed"));
		}

		[Fact]
		public void Crashes_ListedPropsAreHarmlessAndOthersFail()
		{
			Game game = new Game().ToLevel();
			// Renaming the detector to Floor lets the next steps crash into an object with that
			// name.
			Host.Find("Detector").name = "Floor";
			game.Run("hold 1203 571 3", "collide Player/Car Floor 10");
			Assert.False(LevelCore.IsScreenDisplay());
			game.Run("trigger Player/Car Floor");
			Assert.False(LevelCore.IsScreenDisplay());
			// A deactivated cargo is harmless to hit.
			Host.Find("Cargo").GetComponent<Cargo>().Deactive();
			game.Run("collide Player/Car Cargo 10");
			Assert.False(LevelCore.IsScreenDisplay());
			game.Run("trigger Player/Car Tiger");
			Assert.True(LevelCore.IsScreenDisplay());
		}

		[Fact]
		public void MissionPoint_LeavingResetsTheCountAndPauseHoldsIt()
		{
			Game game = new Game().ToLevel();
			// The car leaves the point for one frame between two 15-frame stays, so the count
			// starts over and the rescue is still present.
			game.Run("hold 1203 571 3", "move Player/Car 60 0 20", "frames 15", "move Player/Car 0 0 0", "frames 1", "move Player/Car 60 0 20", "frames 15");
			Assert.NotNull(GameObject.Find("AnimalRescue"));
			// Ten frames in the settings menu do not advance the count.
			game.Run("press HUD_SettingsMenu", "frames 10", "press HUD_SettingsMenu");
			Assert.NotNull(GameObject.Find("AnimalRescue"));
			game.Run("frames 8");
			// Eight more frames, 23 in a row at the point, finish the mission.
			Assert.Null(GameObject.Find("AnimalRescue"));
		}

		[Fact]
		public void Dock_ShowsOnlyWithTheHooksTogether()
		{
			Game game = new Game().ToLevel();
			game.Run("hold 1203 571 3", "frames 5");
			Assert.False(game.Drawn("HUD_Dock"));
			game.Run("move Player/Car 0 0 40.5", "frames 5");
			Assert.False(game.Drawn("HUD_Dock"));
			game.Run("frames 20");
			// The dock shows only after the car has stayed in place long enough (25 frames here),
			// not 5 frames after the move.
			Assert.True(game.Drawn("HUD_Dock"));
		}
	}
}
