// One short test a job (../shared/JOBS.md), through the scenes that the host example builds.
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The engine classes and the game settings are static and outlive each test, so the tests are
	/// grouped in one collection, and Game.cs turns off parallel runs for the assembly.
	/// </summary>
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
			Assert.True(game.Logged("[sound] Audio/click"));
			Assert.Equal(1, Application.loadedLevel);
		}

		[Fact]
		public void SteeringMenu_ChoosesTheTypeAndHomeGoesBack()
		{
			Game game = new Game();
			game.Run("press HUD_StartScreen", "frames 2", "press HUD_SteeringMenu 0", "frames 2");
			Assert.Equal(0, Application.loadedLevel);
			game.Run("press HUD_StartScreen", "frames 2", "press HUD_SteeringMenu 3", "frames 2");
			Assert.Equal(2, GameSettings.STEERING_TYPE);
			Assert.Equal(2, Application.loadedLevel);
		}

		[Fact]
		public void CarMenu_LockedCarHasNoSelectAndTheFirstLoadsTheLevelAfterAnAd()
		{
			Game game = new Game();
			game.Run("press HUD_StartScreen", "frames 2", "press HUD_SteeringMenu 1", "frames 2", "press HUD_CarMenu 2", "wait 1");
			Assert.True(game.Drawn("HUD_CarMenu", "10"));
			Assert.False(game.Drawn("HUD_CarMenu", "selectTexture"));
			game.Run("drag 640 300 740 300 10");
			Assert.NotEqual(0f, Host.Find("Platform/Car1").transform.eulerAngles.y);
			game.Run("press HUD_CarMenu 1", "wait 1", "press HUD_CarMenu 1", "frames 8");
			Assert.True(game.Logged("[ads] showAd"));
			Assert.Equal(4, Application.loadedLevel);
		}

		[Fact]
		public void LevelSelect_LevelsButtonShowsTheGridWithStarsAndAnOpenCellLoadsItsLevel()
		{
			Game game = new Game().ToLevel();
			game.Run("collide Player/Car Detector 10", "wait 2", "press HUD_Failed 0", "frames 2");
			Assert.Equal(3, Application.loadedLevel);
			Assert.True(game.Drawn("HUD_LEVEL_SCREEN", "levelTexture"));
			game = new Game().ToLevel();
			game.Run("hold 1203 571 3", "trigger Player/Car/Mesh_001 Checkpoint(Clone)", "trigger Player/Car/Mesh_001 Finish(Clone)", "wait 3", "press HUD_EndLevel 0", "frames 2");
			Assert.True(game.Drawn("HUD_LEVEL_SCREEN", "star3Texture"));
			// GUI clicks use GUI coordinates with y down. The scene stays at 3 after this click,
			// and only the grid's button 1 loads level scene 4 with active level 1.
			game.Run("click 415 260", "frames 2");
			Assert.Equal(3, Application.loadedLevel);
			game.Run("press HUD_LEVEL_SCREEN 1", "frames 8");
			Assert.Equal(4, Application.loadedLevel);
			Assert.Equal(1, Settings.GetActiveLevel());
			Assert.NotNull(GameObject.Find("Player"));
		}

		[Fact]
		public void Driving_AcceleratorStartsTheClockAndReverseBacksUp()
		{
			Game game = new Game(RuntimePlatform.Android).ToLevel();
			game.Run("hold 1203 571 40");
			Assert.True(Game.At("Player/Car").z > 0.5f);
			Assert.True(LevelClock.GetTime() > 0f);
			float forward = Game.At("Player/Car").z;
			// After gearbox button 1, a longer 80-frame hold has to leave the car behind the z it
			// reached going forward.
			game.Run("press HUD_Gearbox 1", "hold 1203 571 80");
			Assert.True(Game.At("Player/Car").z < forward);
		}

		[Fact]
		public void Driving_EachSteeringTypeTurnsTheCar()
		{
			const string wheel = "drag 83 575 145 637 20";
			// Each tuple is a platform, a ToLevel steering button and the input that steers: the
			// wheel drag on desktop and Android, a hold on the left for halves, and a tilt of 0.3.
			foreach (var (platform, button, input) in new[] { (RuntimePlatform.WindowsPlayer, 1, wheel), (RuntimePlatform.Android, 1, wheel),
				(RuntimePlatform.WindowsPlayer, 2, "hold 100 650 40"), (RuntimePlatform.WindowsPlayer, 3, "tilt 0.3") })
			{
				Game game = new Game(platform).ToLevel(button);
				game.Run("axis Vertical 1", "hold 1203 571 40", input, "frames 40");
				Assert.NotEqual(0f, Host.Find("Player/Car").transform.eulerAngles.y);
			}
			// With halves steering, a hold at x 100 and then one at x 500 must leave
			// HUD_AxisTouch's responseSpeed at 3.
			new Game().ToLevel(2).Run("hold 100 650 1", "hold 500 650 1");
			Assert.Equal(3f, Host.Find("HUD").GetComponent<HUD_AxisTouch>().responseSpeed);
		}

		[Fact]
		public void Cameras_SwitchIsSavedForTheNextLevel()
		{
			Game game = new Game().ToLevel();
			game.Run("press HUD_CamSwitch 0");
			Assert.Equal(2, PlayerPrefs.GetInt("CAM"));
			Assert.True(game.Logged("[analytics] Camera 2"));
			Assert.True(Host.Find("Cameras/Camera2").GetComponent<Camera>().enabled);
			// Pause button 1 is pressed after the switch, and Camera2 is still the enabled camera
			// three frames later, so the saved CAM value is what picks it.
			game.Run("press HUD_SettingsMenu", "frames 2", "press HUD_Pause 1", "frames 3");
			Assert.True(Host.Find("Cameras/Camera2").GetComponent<Camera>().enabled);
			Assert.False(Host.Find("Cameras/Camera1").GetComponent<Camera>().enabled);
		}

		[Fact]
		public void Checkpoints_RouteAndMissionPointAdvanceTheCompass()
		{
			Game game = new Game().ToLevel();
			game.Run("hold 1203 571 3", "trigger Player/Car/Mesh_001 Checkpoint(Clone)");
			// After the first checkpoint, Finish(Clone) is found at z 50.
			Assert.Equal(50f, Game.At("Finish(Clone)").z);
			game.Run("move Player/Car 60 0 20", "frames 10");
			Assert.True(game.Drawn("HUD_CheckPointBar"));
			// Ten frames after the move the checkpoint bar is drawn; fifteen more remove
			// AnimalRescue and set the level's screen display.
			game.Run("frames 15");
			Assert.Null(GameObject.Find("AnimalRescue"));
			Assert.True(LevelCore.IsScreenDisplay());
		}

		[Fact]
		public void Cargo_ConveyorLoadsThenTheDockHandsOverTheTruck()
		{
			Game game = new Game().ToLevel();
			// Moving the car to x 30 turns on the conveyor camera within 30 frames, and three
			// Cargo triggers on the car's CheckPoint bring up the dump HUD.
			game.Run("hold 1203 571 3", "move Player/Car 30 0 0", "frames 30");
			Assert.True(Host.Find("Conveyor/ConveyorCamera").GetComponent<Camera>().enabled);
			game.Run("trigger Player/Car/CheckPoint Cargo", "trigger Player/Car/CheckPoint Cargo", "trigger Player/Car/CheckPoint Cargo", "frames 2");
			Assert.True(game.Drawn("HUD_Dump"));
			game = new Game().ToLevel();
			// In a fresh game the car is moved to z 40 instead. After the dock press, the follow
			// camera's target is PlayerCar, and a FarmCargo trigger makes FarmCargo1
			// non-kinematic.
			game.Run("hold 1203 571 3", "move Player/Car 0 0 40", "frames 25", "press HUD_Dock", "frames 2");
			Assert.True(game.Logged("[sound] Audio/connect"));
			Assert.Equal("PlayerCar", Host.Find("Camera1").GetComponent<SmoothFollow>().target.name);
			game.Run("trigger FarmCargo Player/Car/CarBottom");
			Assert.False(Host.Find("FarmCargo/FarmCargo1").GetComponent<Rigidbody>().isKinematic);
		}

		[Fact]
		public void Damage_TigerFailsTheLevelAndRestartReloadsIt()
		{
			Game game = new Game().ToLevel();
			Assert.True(game.Drawn("HUD_Live", "heart@2x"));
			// The collision is sent with 10, yet "lion1" has to be logged exactly once, and health
			// drops from 1 to 0.
			game.Run("hold 1203 571 3", "trigger Player/Car/CarMask Tiger", "collide Tiger Player/Car/CarBottom 10", "wait 3");
			Assert.Single(game.Log, l => l.Contains("lion1"));
			Assert.Equal(0f, LevelCore.HEALTH);
			Assert.True(game.Drawn("HUD_Failed", "captionFailedTexture"));
			game.Run("press HUD_Failed 1", "frames 2");
			Assert.Equal(1f, LevelCore.HEALTH);
			Assert.Equal(4, Application.loadedLevel);
		}

		[Fact]
		public void TimeTrial_ClockWaitsForTheStartThenCountsUpOrDownInATrial()
		{
			Game game = new Game().ToLevel();
			// Without throttle, one second leaves the clock drawn at 0:00.00; with Vertical at 1,
			// one second reads about 1.
			game.Run("wait 1");
			Assert.True(game.Drawn("HUD_Clock", "0:00.00"));
			game.Run("axis Vertical 1", "wait 1");
			Assert.InRange(LevelClock.GetTime(), 0.9f, 1.1f);
			// TIME_TRIAL is static and would leak into later tests, so the finally block restores
			// it. About 29 after one second fits a count down from about 30.
			GameSettings.TIME_TRIAL = true;
			try
			{
				game = new Game().ToLevel();
				game.Run("axis Vertical 1", "wait 1");
				Assert.InRange(LevelClock.GetTime(), 28.9f, 29.1f);
				Assert.NotNull(GameObject.Find("SuperCheckpoint(Clone)"));
			}
			finally { GameSettings.TIME_TRIAL = false; }
		}

		[Fact]
		public void LevelEnd_SavesStarsAndBestTimeAndReportsTheScore()
		{
			// Android is used so that the score is sent to the leaderboard. Finishing level 0
			// stores three stars and a time for it, while level 1 keeps 0 stars.
			Game game = new Game(RuntimePlatform.Android).ToLevel();
			game.Run("hold 1203 571 3", "trigger Player/Car/Mesh_001 Checkpoint(Clone)", "trigger Player/Car/Mesh_001 Finish(Clone)", "wait 3");
			Assert.Equal(3, UserSettings.GetLevelStar(0));
			Assert.Equal(0, UserSettings.GetLevelStar(1));
			Assert.True(UserSettings.GetLevelTime(0) > 0f);
			Assert.True(game.Logged("[gplay] submitScoreById LEADERBOARD_ID_LEVEL_1"));
			Assert.True(game.Drawn("HUD_EndLevel", "badgeBestTexture"));
			// End-level button 2 moves the active level to 1, and the sign-in HUD is not drawn
			// then.
			game.Run("press HUD_EndLevel 2", "frames 3");
			Assert.Equal(1, Settings.GetActiveLevel());
			Assert.False(game.Drawn("HUD_GooglePlayGames"));
		}

		[Fact]
		public void Pause_StopsTheCarAndResumes()
		{
			Game game = new Game().ToLevel();
			game.Run("axis Vertical 1", "frames 10", "axis Vertical 0");
			Rigidbody body = Host.Find("Player/Car").GetComponent<Rigidbody>();
			body.mass = 1500f;
			// The speed is read before pausing; after ten paused frames z is unchanged, and after
			// resuming the speed has to be within 20% of it.
			float speed = body.velocity.magnitude;
			game.Run("press HUD_SettingsMenu");
			Assert.True(LevelCore.PAUSE);
			Assert.True(game.Drawn("HUD_Pause"));
			float z = Game.At("Player/Car").z;
			game.Run("frames 10");
			Assert.Equal(z, Game.At("Player/Car").z);
			game.Run("press HUD_SettingsMenu");
			Assert.False(LevelCore.PAUSE);
			Assert.InRange(body.velocity.magnitude, speed * 0.8f, speed * 1.2f);
		}

		[Fact]
		public void GooglePlay_SignInPromptConnectsAndIsSaved()
		{
			// The singleton outlives each Game, so the step count is read first and the new game
			// must add exactly one.
			GooglePlayManager gplay = Singletone<GooglePlayManager>.instance;
			gplay.achievementSteps.TryGetValue(GooglePlay.ACH_PROFESSIONAL_FARMER, out int runs);
			Game game = new Game(RuntimePlatform.Android);
			Assert.Equal(runs + 1, gplay.achievementSteps[GooglePlay.ACH_PROFESSIONAL_FARMER]);
			Assert.True(game.Drawn("HUD_GooglePlayGames", "Sign in"));
			game.Run("press HUD_GooglePlayGames", "frames 2");
			Assert.Contains("STATE_CONNECTED", game.Host.GooglePlayState());
			Assert.Equal(1, PlayerPrefs.GetInt("GOOGLE_PLAY"));
			int unlocked = gplay.unlockedAchievements.Count;
			// Finishing level 1 while signed in must not unlock any achievement.
			game.ToLevel().Run("hold 1203 571 3", "trigger Player/Car/Mesh_001 Checkpoint(Clone)", "trigger Player/Car/Mesh_001 Finish(Clone)", "wait 3");
			Assert.Equal(unlocked, gplay.unlockedAchievements.Count);
			// A star on level 3 opens level 4: the grid's fourth open cell (0, 1, 3, 4) plays it, past its super checkpoint (z 250) to the finish.
			Settings.SetActiveLevel(3);
			UserSettings.SaveLevelResult(1, 20f);
			game.Run("press HUD_EndLevel 0", "frames 2", "press HUD_LEVEL_SCREEN 3", "frames 8", "hold 1203 571 3", "trigger Player/Car/Mesh_001 Checkpoint(Clone)", "move Player/Car 0 0 250", "frames 25");
			// Three more checkpoint triggers, after the one before the move, take the car through
			// level 4 before the finish.
			for (int i = 0; i < 3; i++) game.Run("trigger Player/Car/Mesh_001 Checkpoint(Clone)");
			game.Run("trigger Player/Car/Mesh_001 Finish(Clone)", "wait 3", "press HUD_GooglePlayGames", "frames 2");
			Assert.Contains(GooglePlay.ACH_5_DAYTIME_LEVELS_COMPLETED, gplay.unlockedAchievements);
			Assert.True(game.Logged("[gplay] showLeaderBoardUIById LEADERBOARD_ID_LEVEL_5"));
		}

		[Fact]
		public void GalleryAndPromo_NextSlidesTheCarBackAndPromoOpensItsLink()
		{
			Game game = new Game();
			game.Run("press PromoIcon");
			Assert.True(game.Logged("[url] open market://"));
			game.Run("press HUD_StartScreen", "frames 2", "press HUD_SteeringMenu 1", "frames 2", "press Galery 1", "frames 10");
			Assert.True(Game.At("GaleryCar").x > 1f);
			game.Run("wait 1");
			Assert.Equal(0f, Game.At("GaleryCar").x);
		}

		[Fact]
		public void Ragdoll_HitScoresAndShowsAPopup()
		{
			Game game = new Game().ToLevel();
			// Space is pressed before the head hits Detector at 6.4, and the 600 score appears
			// both in the GUI label and in the spawned ScoreText.
			game.Run("key Space", "collide Ragdoll/Head Detector 6.4", "frames 2");
			Assert.True(game.Drawn("StairDismount", "Score: 600"));
			Assert.Equal("600", Host.Find("ScoreText(Clone)").GetComponent<TextMesh>().text);
		}

		[Fact]
		public void LevelProps_StartPointPlacesTheCarAndRotorsTurn()
		{
			Game game = new Game().ToLevel();
			// Player starts exactly at StartPoint. Of the parked car's models, only Model1 is
			// active.
			Assert.Equal(Game.At("StartPoint"), Game.At("Player"));
			Assert.True(Host.Find("ParkedCar/Model1").activeSelf);
			Assert.False(Host.Find("ParkedCar/Model2").activeSelf);
			float rotor = Host.Find("Rotor").transform.eulerAngles.y, turn = Host.Find("AutoRotate").transform.eulerAngles.y;
			game.Run("wait 1");
			// Both objects must turn about 90 degrees during the one-second wait.
			Assert.InRange(Host.Find("Rotor").transform.eulerAngles.y - rotor, 89f, 91f);
			Assert.InRange(Host.Find("AutoRotate").transform.eulerAngles.y - turn, 89f, 91f);
		}
	}
}
