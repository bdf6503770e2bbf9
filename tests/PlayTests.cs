/*
 * Plays the real game through the virtual pads and checks menus, dialogs, levels and the market by
 * reading PlatformerGame's private fields with reflection. Play hands every script to one
 * background thread. The first script it runs also creates the game and the pads. Before each
 * script it releases every pad and plays back to the main menu. Press, Flick, Frames and Until
 * advance the game with RunOneFrame, so waits are counted in frames, not in wall time. Tests that
 * need the duel or the market turn Guide.SimulateTrialMode off and turn it back on in finally,
 * because the trial tests rely on it being on.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

// The game runs a frame only while no other test touches the statics it shares (PMouse, Sound, GamePads).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Legioner.Tests
{
	/// <summary>
	/// The real game under Xvfb, played frame by frame through the virtual pads. One PlatformerGame per
	/// process (a second one crashes Mesa), made on first use on a thread that keeps its GL context;
	/// each test runs its script there and starts from the main menu.
	/// </summary>
	[Collection("Game")]
	public class PlayTests
	{
		/// <summary>
		/// Scripts wait here in order; the thread started below is the only one that takes them.
		/// </summary>
		static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
		static PlatformerGame game;
		static VirtualGamePads pads;

		static PlayTests()
		{
			// A background thread, so it doesn't keep the test process alive once the tests end.
			new Thread(() => { foreach (Action a in queue.GetConsumingEnumerable()) a(); }) { IsBackground = true }.Start();
		}

		static void Play(Action script)
		{
			// error and done carry the script's outcome back to the test thread that is waiting.
			Exception error = null;
			ManualResetEventSlim done = new ManualResetEventSlim();
			queue.Add(() =>
			{
				try
				{
					// Created once and kept for the whole run; later scripts reuse the same game.
					if (game == null)
					{
						game = new PlatformerGame();
						pads = new VirtualGamePads(game);
						game.Components.Add(pads);
						// With no fixed time step and no inactive sleep, each RunOneFrame runs at
						// once, even though the window under Xvfb may not have focus.
						game.IsFixedTimeStep = false;
						game.InactiveSleepTime = TimeSpan.Zero;
					}
					// A script may end with a button held, as ClearTheWave can leave the fire
					// shoulder down, so all four pads are let go before the next script.
					for (int p = 0; p < 4; p++)
					{
						foreach (Buttons b in new[] { Buttons.A, Buttons.B, Buttons.X, Buttons.Back, Buttons.Start, Buttons.RightShoulder })
							pads.SetButton((PlayerIndex)p, b, false);
						pads.SetStick((PlayerIndex)p, false, Vector2.Zero);
						pads.SetStick((PlayerIndex)p, true, Vector2.Zero);
					}
					ToMenu();
					script();
				}
				catch (Exception e) { error = e; }
				finally { done.Set(); }
			});
			// The test thread blocks until the script ends, so only one script runs at a time.
			done.Wait();
			// Rethrows the script's failure on the test thread and keeps its original stack trace.
			if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
		}

		/// <summary>
		/// Reads a private instance field of the game by name; a wrong name makes GetField return
		/// null, and the call then throws.
		/// </summary>
		static T F<T>(string name) { return (T)typeof(PlatformerGame).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game); }
		static Player player { get { return F<Player>("player"); } }
		static Enemy enemies { get { return F<Enemy>("enemies"); } }
		static bool Is(string name) { return F<bool>(name); }

		static void Frames(int n) { for (int i = 0; i < n; i++) game.RunOneFrame(); }

		static void Until(Func<bool> cond, int maxFrames, string what)
		{
			// Stops as soon as cond holds; cond is evaluated once more for the assert, so a cond
			// that moves sticks acts one extra time.
			for (int i = 0; i < maxFrames && !cond(); i++) game.RunOneFrame();
			Assert.True(cond(), what + " within " + maxFrames + " frames");
		}

		// Presses and lets go, as the dialogs act on the release.
		static void Press(Buttons b, PlayerIndex pad = PlayerIndex.One)
		{
			// Two frames each way let the game see the button down and then up, in separate
			// frames.
			pads.SetButton(pad, b, true); Frames(2);
			pads.SetButton(pad, b, false); Frames(2);
		}

		// One push of the left stick sideways, which steps a menu's focus once.
		static void Flick(float x, int times = 1)
		{
			for (int i = 0; i < times; i++)
			{
				pads.SetStick(PlayerIndex.One, false, new Vector2(x, 0)); Frames(2);
				pads.SetStick(PlayerIndex.One, false, Vector2.Zero); Frames(2);
			}
		}

		// Plays back to the main menu from wherever the last test left the game.
		static void ToMenu()
		{
			Frames(1);
			// Leaves the shop with B and the pause with Start, opens the exit dialog with Back if
			// it isn't already open, then moves left and presses A, the choice that returns a
			// running level to the menu.
			if (!Is("blIsMainMenu"))
			{
				if (Is("blIsShopRunning")) Press(Buttons.B);
				if (Is("blIsPause")) Press(Buttons.Start);
				if (!Is("blIsExitRunning")) Press(Buttons.Back);
				Flick(-1);
				Press(Buttons.A);
			}
			// Up to six B presses close any dialog or the map that is still open.
			for (int i = 0; i < 6 && (Is("blIsExitRunning") || Is("blIsSettingsDialogRunning") || Is("blIsAuthorsDialogRunning")
				|| Is("blIsCountRobotsRunning") || Is("blIsChooseRobotRunning") || F<MainMenu>("mainMenu").blIsGlobalMap); i++)
				Press(Buttons.B);
			Assert.True(Is("blIsMainMenu") && F<MainMenu>("mainMenu").blIsMainMenu && !Is("blIsExitRunning"), "back in the main menu");
		}

		// Play, then on the map Survival for one player or Duel for two, each player taking a robot with A on his pad.
		static void Start(bool blIsDuel)
		{
			// Three left flicks reach the first menu item and one right flick lands on Play;
			// Options is the first item and Authors sits two steps right of it.
			Flick(-1, 3); Flick(1);
			Press(Buttons.A);
			// On the map, left picks the duel and right picks survival.
			Flick(blIsDuel ? -1 : 1);
			Press(Buttons.A);
			Assert.True(Is("blIsCountRobotsRunning"), "the player count dialog opens");
			Press(Buttons.A);
			Assert.True(Is("blIsChooseRobotRunning"), "the robot choice opens");
			// Each player confirms on his own pad: pad One for the first robot, pad Two for the
			// second.
			for (int p = 0; p < (blIsDuel ? 2 : 1); p++) Press(Buttons.A, (PlayerIndex)p);
			Assert.False(Is("blIsMainMenu"), "the level starts");
		}

		// Turns robot 0 toward where the nearest living enemy will be when a shot gets there, and holds
		// fire; false when no enemy lives.
		static bool Fight()
		{
			Vector2 v2Robot = player.playerRobots[0].v2PlayerPosition, v2Aim = Vector2.Zero;
			float fltBest = float.MaxValue;
			for (int i = 0; i < enemies.btEnemyCount; i++)
			{
				EnemiesList e = enemies.enemiesList[i];
				if (e.blIsExist && Vector2.Distance(e.v2RobotPosition, v2Robot) < fltBest)
				{
					fltBest = Vector2.Distance(e.v2RobotPosition, v2Robot);
					// Leads the target by its last-frame step scaled by distance over 4.8; at a
					// distance of 96 and a step of (1, 0), the aim point sits 20 pixels ahead.
					v2Aim = Vector2.Normalize(e.v2RobotPosition + (e.v2RobotPosition - e.v2RobotPositionPrev) * fltBest / 4.8f - v2Robot);
				}
			}
			// The stick's Y points up while screen Y grows downward, so Y is negated.
			pads.SetStick(PlayerIndex.One, true, new Vector2(v2Aim.X, -v2Aim.Y));
			// Fire stays released when no enemy lives, because v2Aim then stays zero.
			pads.SetButton(PlayerIndex.One, Buttons.RightShoulder, v2Aim != Vector2.Zero);
			return v2Aim != Vector2.Zero;
		}

		// Left stick toward a point, still once there.
		static void WalkTo(Vector2 v2Target)
		{
			Vector2 v2Way = v2Target - player.playerRobots[0].v2PlayerPosition;
			// Within 5 pixels the stick is centred; otherwise it is pushed to full length toward
			// the target.
			pads.SetStick(PlayerIndex.One, false, v2Way.Length() < 5 ? Vector2.Zero : new Vector2(v2Way.X, -v2Way.Y) / v2Way.Length());
		}

		// The robot kills the whole wave with its own shots next to the market.
		static void ClearTheWave()
		{
			Wave wave = F<Level>("level").wawes;
			bool blIsFought = false;
			Until(() =>
			{
				WalkTo(new Vector2(590, 150));
				bool blIsEnemy = Fight();
				// blIsFought makes sure an enemy was seen before an empty wave counts as cleared,
				// so the wave has to have spawned first.
				blIsFought |= blIsEnemy;
				return blIsFought && !blIsEnemy && wave.CurrentWave.btEnemiesCount == 0;
			}, 3000, "the robot kills the wave");
		}

		[Fact]
		public void TheGameLoadsItsContentAndStartsInTheMainMenu()
		{
			Play(() =>
			{
				Color[] acl = new Color[1280 * 720];
				game.GraphicsDevice.GetBackBufferData(acl);
				// Any pixel that isn't black shows that content loaded and drew.
				Assert.Contains(acl, c => c != Color.Black);
			});
		}

		// The notice's window, drawn first, must stay under its text: MainMenu's dialog sits at 330,235 and
		// writes "only in full version" in white at X+55,Y+55, scale 0.75, on a window of another colour.
		[Fact]
		public void InTheTrialDuelShowsTheFullVersionNoticeAndAClosesIt()
		{
			Play(() =>
			{
				MainMenu menu = F<MainMenu>("mainMenu");
				EndMissionDialog dialog = (EndMissionDialog)typeof(MainMenu).GetField("dialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menu);
				// Play, then left on the map asks for the duel, which the trial refuses with the
				// notice.
				Flick(-1, 3); Flick(1);
				Press(Buttons.A);
				Flick(-1);
				Press(Buttons.A);
				Assert.True(dialog.IsVisible, "the notice opens");
				Frames(2);
				Color[] acl = new Color[1280 * 720];
				game.GraphicsDevice.GetBackBufferData(acl);
				int intWhite = 0;
				// The scanned box starts at the text position: 330 + 55 = 385 across, 235 + 55 =
				// 290 down.
				for (int y = 290; y < 320; y++) for (int x = 385; x < 600; x++) if (acl[y * 1280 + x] == Color.White) intWhite++;
				Assert.True(intWhite > 50, "the notice's text is on screen, " + intWhite + " white pixels");
				Press(Buttons.A);
				Assert.False(dialog.IsVisible, "A closes the notice");
				Assert.True(menu.blIsGlobalMap && Is("blIsMainMenu"), "the map stays");
			});
		}

		[Fact]
		public void OptionsOpensTheSettingsAndBClosesThem()
		{
			Play(() =>
			{
				Flick(-1, 3);
				Press(Buttons.A);
				Assert.True(Is("blIsSettingsDialogRunning"));
				SettingsDialog settings = F<SettingsDialog>("settingsDialog");
				FieldInfo fiInputInfo = typeof(SettingsDialog).GetField("blIsInputInfoMode", BindingFlags.NonPublic | BindingFlags.Instance);
				// Instance 0 of Sound's private array is the one that the music switch below stops
				// and starts.
				SoundEffectInstance music = ((SoundEffectInstance[])typeof(Sound).GetField("soundEffectInstance", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(F<Sound>("sound")))[0];
				// One push down moves the settings focus to the next item.
				Action down = () => { pads.SetStick(PlayerIndex.One, false, new Vector2(0, -1)); Frames(2); pads.SetStick(PlayerIndex.One, false, Vector2.Zero); Frames(2); };
				Press(Buttons.A);
				// A on the first item opens the input picture; B closes only that and keeps the
				// settings open.
				Assert.True((bool)fiInputInfo.GetValue(settings), "input info shows the pad picture");
				Press(Buttons.B);
				Assert.False((bool)fiInputInfo.GetValue(settings), "B leaves the pad picture");
				Assert.True(Is("blIsSettingsDialogRunning"));
				down();
				Press(Buttons.A);
				Assert.False(Sound.blIsSoundsOn, "sound off");
				Press(Buttons.A);
				Assert.True(Sound.blIsSoundsOn, "sound on");
				down();
				Assert.Equal(SoundState.Playing, music.State);
				Press(Buttons.A);
				Assert.False(Sound.blIsMusicOn, "music off");
				Assert.Equal(SoundState.Stopped, music.State);
				Press(Buttons.A);
				Assert.True(Sound.blIsMusicOn, "music on");
				Assert.Equal(SoundState.Playing, music.State);
				Press(Buttons.B);
				Assert.False(Is("blIsSettingsDialogRunning"));
			});
		}

		[Fact]
		public void AuthorsOpensTheCreditsAndBClosesThem()
		{
			Play(() =>
			{
				// From the first item, two steps right reach Authors.
				Flick(-1, 3); Flick(1, 2);
				Press(Buttons.A);
				Assert.True(Is("blIsAuthorsDialogRunning"));
				Press(Buttons.B);
				Assert.False(Is("blIsAuthorsDialogRunning"));
			});
		}

		[Fact]
		public void BackInTheMenuAsksToQuitAndNoStays()
		{
			Play(() =>
			{
				Press(Buttons.Back);
				Assert.True(Is("blIsExitRunning"));
				// In the exit dialog right picks No, which keeps the menu open.
				Flick(1);
				Press(Buttons.A);
				Frames(5);
				Assert.False(Is("blIsExitRunning"));
				Assert.True(Is("blIsMainMenu"));
			});
		}

		[Fact]
		public void SurvivalForOnePlayerLoadsTheLevelAndAWaveSpawnsEnemies()
		{
			Play(() =>
			{
				Start(false);
				// Level type 10 is survival and 11 is the duel.
				Assert.Equal(10, F<Level>("level").btLevelType);
				Assert.Equal(1, player.btPlayerRobotsCount);
				Assert.True(player.playerRobots[0].blIsExist);
				Until(() => enemies.btEnemyCount > 0 && enemies.enemiesList[0].blIsExist, 600, "a wave spawns enemies");
			});
		}

		[Fact]
		public void TheRobotWalksAndShootsAnEnemy()
		{
			Play(() =>
			{
				Start(false);
				Vector2 v2Start = player.playerRobots[0].v2PlayerPosition;
				pads.SetStick(PlayerIndex.One, false, new Vector2(1, 0));
				Frames(10);
				pads.SetStick(PlayerIndex.One, false, Vector2.Zero);
				// Ten frames with the stick full right must move the robot more than 30 pixels.
				Assert.True(player.playerRobots[0].v2PlayerPosition.X > v2Start.X + 30, "the robot walks right");
				Until(() => { Fight(); for (int i = 0; i < enemies.btEnemyCount; i++) if (enemies.enemiesList[i].shHP < enemies.enemiesList[i].shHPMax) return true; return false; },
					1500, "an enemy is hit");
			});
		}

		// The pinned cursor sits 20 pixels out, nearer than the muzzles: aimed from the muzzles at it,
		// two of Thunder's three guns would fire sideways.
		[Fact]
		public void EveryGunFiresWhereTheRobotFaces()
		{
			Play(() =>
			{
				Start(false);
				Gun guns = F<Gun>("guns");
				bool[,] ablOld = new bool[3, 20];
				// Records which of the 20 bullet slots of each of the three guns are in use, so
				// the shots fired below can be told apart from older ones.
				for (int k = 0; k < 3; k++) for (int i = 0; i < 20; i++) ablOld[k, i] = guns.playerBulletsList[0, k, i].blIsBulletExist;
				pads.SetStick(PlayerIndex.One, true, new Vector2(0, 1)); Frames(3);
				pads.SetButton(PlayerIndex.One, Buttons.RightShoulder, true); Frames(1);
				for (int k = 0; k < 3; k++)
				{
					int i = 0;
					while (i < 20 && !(guns.playerBulletsList[0, k, i].blIsBulletExist && !ablOld[k, i])) i++;
					Assert.True(i < 20, "gun " + k + " fires");
					Vector2 v2Way = guns.playerBulletsList[0, k, i].v2BulletdXdY;
					// The shot must go up, with a sideways speed under a twentieth of its upward
					// speed; an upward speed of 10 allows less than 0.5 across.
					Assert.True(v2Way.Y < 0 && Math.Abs(v2Way.X) < -v2Way.Y / 20, "gun " + k + " fires up, not " + v2Way);
				}
			});
		}

		[Fact]
		public void StartPausesAndResumes()
		{
			Play(() =>
			{
				Start(false);
				Press(Buttons.Start);
				Assert.True(Is("blIsPause"));
				Vector2 v2Start = player.playerRobots[0].v2PlayerPosition;
				pads.SetStick(PlayerIndex.One, false, new Vector2(1, 0));
				Frames(10);
				pads.SetStick(PlayerIndex.One, false, Vector2.Zero);
				// While paused, ten frames of stick input must leave the robot exactly where it
				// was.
				Assert.Equal(v2Start, player.playerRobots[0].v2PlayerPosition);
				Press(Buttons.Start);
				Assert.False(Is("blIsPause"));
			});
		}

		[Fact]
		public void TheExitDialogInTheLevelYesReturnsToTheMenu()
		{
			Play(() =>
			{
				Start(false);
				Press(Buttons.Back);
				Assert.True(Is("blIsExitRunning"));
				Flick(-1);
				Press(Buttons.A);
				Assert.True(Is("blIsMainMenu"));
				Assert.False(Is("blIsExitRunning"));
			});
		}

		[Fact]
		public void ADuelForTwoPlayersStarts()
		{
			Play(() =>
			{
				// The duel is closed in the trial, so the trial is switched off for this test
				// only.
				Guide.SimulateTrialMode = false;
				try
				{
					Start(true);
					Assert.Equal(11, F<Level>("level").btLevelType);
					Assert.Equal(2, player.btPlayerRobotsCount);
					Assert.True(player.playerRobots[0].blIsExist && player.playerRobots[1].blIsExist);
					Frames(30);
				}
				finally { Guide.SimulateTrialMode = true; }
			});
		}

		[Fact]
		public void TheDuelEndsWhenOneRobotStandsAndAReturnsToTheMenu()
		{
			Play(() =>
			{
				Guide.SimulateTrialMode = false;
				try
				{
					Start(true);
					Until(() =>
					{
						// Points robot 0's fire stick straight at robot 1 every frame until robot
						// 1 is gone.
						Vector2 v2Aim = Vector2.Normalize(player.playerRobots[1].v2PlayerPosition - player.playerRobots[0].v2PlayerPosition);
						pads.SetStick(PlayerIndex.One, true, new Vector2(v2Aim.X, -v2Aim.Y));
						pads.SetButton(PlayerIndex.One, Buttons.RightShoulder, true);
						return !player.playerRobots[1].blIsExist;
					}, 3000, "robot 2 dies");
					pads.SetButton(PlayerIndex.One, Buttons.RightShoulder, false);
					Frames(2);
					// shLastPlayerNumber must name robot 0 as the one still standing.
					Assert.Equal(0, player.shLastPlayerNumber());
					Assert.True(Is("blIsEndMissionRunning") && F<EndMissionDialog>("endMissionDialog").IsVisible, "the end-of-mission dialog opens");
					Press(Buttons.A);
					Assert.True(Is("blIsMainMenu") && !Is("blIsEndMissionRunning"), "A returns to the menu");
				}
				finally { Guide.SimulateTrialMode = true; }
			});
		}

		// The duel's second robot stayed, unseen, in a later game for one, and the wave hunted it.
		[Fact]
		public void AGameForOneAfterADuelHasNoSecondRobot()
		{
			Play(() =>
			{
				Guide.SimulateTrialMode = false;
				// Starts a duel only to leave it, so that the game for one that follows runs after
				// it.
				try { Start(true); }
				finally { Guide.SimulateTrialMode = true; }
				ToMenu();
				Start(false);
				Assert.False(player.playerRobots[1].blIsExist);
			});
		}

		[Fact]
		public void XOpensTheInventoryAndBClosesIt()
		{
			Play(() =>
			{
				Start(false);
				Press(Buttons.X);
				Assert.True(Is("blIsShopRunning"));
				// X opens the shop in inventory mode, not as the market.
				Assert.True(F<ShopInv>("shop").blIsInventory);
				Frames(5);
				Press(Buttons.B);
				Assert.False(Is("blIsShopRunning"));
			});
		}

		[Fact]
		public void InTheTrialLevelTwoAfterAClearedWaveEndsTheGame()
		{
			Play(() =>
			{
				Start(false);
				ClearTheWave();
				Frames(1);
				// Clearing the first wave raises the robot to level 2, which ends the trial.
				Assert.Equal(2, player.playerRobots[0].btLevel);
				Assert.True(Is("IsEndTrialGame"), "the trial ends");
				// The next wave would come 3 s (150 frames) after the last; the market is full version only.
				for (int i = 0; i < 300; i++) { WalkTo(new Vector2(590, 60)); Frames(1); }
				int intObjectType = 0;
				// Object type 4 under the robot shows that it stands on the market.
				Assert.True(F<Level>("level").blfnCollisionRobotWithObjects(player.playerRobots[0].v2PlayerPosition, player.playerRobots[0].v2PlayerSize, ref intObjectType) && intObjectType == 4, "the robot stands on the market");
				Assert.False(Is("blIsShopRunning"), "the market stays shut");
				Assert.Equal(0, enemies.btEnemyCount);
			});
		}

		[Fact]
		public void OutsideTheTrialTheMarketOpensOnceTheWaveIsDead()
		{
			Play(() =>
			{
				Guide.SimulateTrialMode = false;
				try
				{
					Start(false);
					ClearTheWave();
					Assert.False(Is("blIsShopRunning"));
					// Outside the trial, walking onto the market opens it within 100 frames, and
					// it opens as the market, not the inventory.
					Until(() => { WalkTo(new Vector2(590, 60)); return Is("blIsShopRunning"); }, 100, "the market opens");
					Assert.False(F<ShopInv>("shop").blIsInventory);
					Frames(5);
				}
				finally { Guide.SimulateTrialMode = true; }
			});
		}
	}
}
