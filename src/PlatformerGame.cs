/*
 * Runs the game's main loop. A menu flow collects the player count and each player's robot choice.
 * After that, every frame simulates up to four gamepad-driven robots against enemy waves and
 * renders a lit 2D scene. Update works as a state machine over the boolean fields: the menu chain
 * runs first, then the gameplay block when no pause, shop, menu or end-mission dialog is active,
 * then the shop, exit, end-mission and pause handlers, each of which can flip flags the others
 * read next frame. Player, Level, Enemy and Gun share robot, enemy, bullet and object lists passed
 * into each call, so the order of the movement, collision and shooting calls decides what each one
 * sees. Draw reads the same flags, renders lights into one render target and the scene to the back
 * buffer, then multiplies the two.
 */
#region USING
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.GamerServices;
#endregion

namespace Legioner
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
	public class PlatformerGame : Microsoft.Xna.Framework.Game
	{
		/// <summary>
		/// Draw2DScene sizes its readback array from these two values, so they must match the back
		/// buffer size that LoadContent gives tilesMap.
		/// </summary>
		private const int BackBufferWidth = 1280;
		private const int BackBufferHeight = 720;
		// The target is to run the game at 30 frames per second
		private const int TargetFrameRate = 30;

		GraphicsDeviceManager graphics;
		SpriteBatch spriteBatch;
		SpriteFont fontArial;
		SpriteFont fontTerminator;
		/// <summary>
		/// lightMap collects additive light sprites each gameplay frame and is multiplied over the
		/// scene; tilesMap is drawn into once, to build the Map texture that caches the floor and
		/// decor.
		/// </summary>
		RenderTarget2D lightMap;
		RenderTarget2D tilesMap;
		Texture2D Map;
		/// <summary>
		/// Passed to every sprite batch, so all screen coordinates, which are laid out for
		/// 1280x720, go through the same TitleSafeArea adjustment built in Initialize.
		/// </summary>
		Matrix translationMatrix;

		private static readonly TimeSpan WarningTime = TimeSpan.FromSeconds(30);
		GamerServicesComponent gs;

		/// <summary>
		/// Top-level mode flags read by both Update and Draw; while blIsMainMenu is true only the
		/// menu chain and its dialogs take input, and the gameplay block is skipped.
		/// </summary>
		bool blIsMainMenu		= true;
		bool blIsPause			= false;

		/// <summary>
		/// One entry per gamepad, set while Start is held, so pause toggles once when the button is
		/// let go rather than on every frame it is down.
		/// </summary>
		bool[] blIsPausePressed = new bool[4];

		PMouse mouse;
		MainMenu mainMenu;
		Player player;
		Gun guns;
		Level level;
		Enemy enemies;
		ShopInv shop;
		ExitDialog exitDialog;
		CountPlayersDialog countPlayersDialog;
		ChooseRobotDialog chooseRobotDialog;
		SettingsDialog settingsDialog;
		AuthorsDialog authorsDialog;
		EndMissionDialog endMissionDialog;
		Panel panel;

		Button exitToMainMenu;
		Button inventory;
		Sound sound;

		/// <summary>
		/// Each flag marks one dialog or overlay as open; Update routes input to the ones that are
		/// set and Draw shows the same ones, so setting a flag in Update is enough to display its
		/// dialog on the next Draw.
		/// </summary>
		bool blIsShopRunning = false;
		bool blIsExitRunning = false;
		bool blIsExitRunning2 = false;
		bool blIsCountRobotsRunning = false;
		bool blIsChooseRobotRunning = false;
		bool blIsSettingsDialogRunning = false;
		bool blIsAuthorsDialogRunning = false;
		bool blIsEndMissionRunning = false;
		bool blIsNoEnemies = true;
		/// <summary>
		/// Set after leaving the shop while the robot still stands on the market, so the shop does
		/// not reopen at once; cleared when the robot that shopped no longer touches any object.
		/// </summary>
		bool blIsInShop = false;

		bool blIsLightEnabled = true;

		/// <summary>
		/// Cleared when the exit dialog is opened from the in-game button, so the pause text is not
		/// drawn under it, and set again when that dialog closes.
		/// </summary>
		bool IsPauseSignVisiple = true;
		/// <summary>
		/// Guards the one-time build of the cached floor texture in Draw2DScene; only that method
		/// sets it.
		/// </summary>
		bool IsTileMapBuilded = false;

		/// <summary>
		/// Set when no enemies remain and an existing robot has btLevel 2 or more; it only shows a
		/// message while Guide.IsTrialMode is true, and the exit dialog's Yes clears it.
		/// </summary>
		bool IsEndTrialGame = false;
		bool IsMarketPlaceTurnedOn = false;
		byte btRobotType;
		byte btShopingPlayerNumber = 255; //указывает с кем из роботов работа в магазине в данный момент
		bool blIsClosing;
		byte btChoosedLevelType;
		byte btMaxPlayer;
		/// <summary>
		/// btMaxPlayer is the count picked in the player-count dialog, and btHandledPlayer counts
		/// how many players have chosen a robot; the game starts on the frame the two become equal.
		/// </summary>
		byte btHandledPlayer;
		/// <summary>
		/// 255 means no robot has clicked the inventory button; the button writes the clicking
		/// robot's index here, and Update puts 255 back after opening the inventory.
		/// </summary>
		byte btPlayerClicked = 255;

		/// <summary>
		/// Sets up the graphics device request and builds every game object, reading each object's
		/// data before any content exists; LoadContent later gives these same objects their
		/// textures and sounds.
		/// </summary>
		public PlatformerGame()
		{
			graphics = new GraphicsDeviceManager(this);

			graphics.PreferredBackBufferWidth = BackBufferWidth;
			graphics.PreferredBackBufferHeight = BackBufferHeight;
			graphics.IsFullScreen = true;
			graphics.PreferMultiSampling = true;
			// XNA's multisampling is 4x; MonoGame asks for 32 samples, which OpenGL drivers refuse.
			graphics.PreparingDeviceSettings += (s, e) => e.GraphicsDeviceInformation.PresentationParameters.MultiSampleCount = 4;
			graphics.ApplyChanges();

			Content.RootDirectory = "Content";

			// 333333 ticks of 100 ns each make 33.3333 ms per update.
			TargetElapsedTime = TimeSpan.FromTicks(333333); //30 fps

			mouse			= new PMouse();
			mainMenu		= new MainMenu();
			player			= new Player();
			player.fnReadHeroesData();
			enemies			= new Enemy();
			enemies.fnReadEnemiesData();
			guns			= new Gun();
			guns.fnReadGunsData();
			level			= new Level();
			level.fnReadMineData();
			shop			= new ShopInv();
			shop.fnReadShopData();
			exitDialog		= new ExitDialog(490, 235,298, 250);
 			countPlayersDialog = new CountPlayersDialog(490, 235, 298, 250);
			chooseRobotDialog = new ChooseRobotDialog(180, 89, 920, 542);
			settingsDialog	= new SettingsDialog(329, 89, 636, 556);
			authorsDialog   = new AuthorsDialog(329, 89, 636, 556);
			endMissionDialog = new EndMissionDialog(330,235,621, 250);
			panel			= new Panel(60, 660, 453, 50, 1);
			exitToMainMenu	= new Button(26, false, 1220, 458, 44,48);
			inventory		= new Button(27, false, 1220, 558, 44, 48);
			sound			= new Sound();

			// Initialize and the end of Update drive this component by calling its Initialize and
			// Update directly.
			gs = new GamerServicesComponent(this);
		}

		/// <summary>
		/// Allows the game to perform any initialization it needs to before starting to run.
		/// This is where it can query for any required services and load any non-graphic
		/// related content.  Calling base.Initialize will enumerate through any components
		/// and initialize them as well.
		/// </summary>
		protected override void Initialize()
		{
			base.Initialize();

			gs.Initialize();

			// Gives the component one 16 ms update before the game loop starts, ahead of the first
			// frame that reads Guide.IsTrialMode.
			gs.Update(new GameTime(TimeSpan.FromSeconds(0.016), TimeSpan.FromSeconds(0.016)));

			var viewport = graphics.GraphicsDevice.Viewport;
			var bounds = viewport.Bounds;
			var titleSafeArea = graphics.GraphicsDevice.Viewport.TitleSafeArea;
			// scaleMatrix projects the full viewport to clip space. translationScreen projects a
			// rectangle built from TitleSafeArea: half its left and top offsets, with its right
			// and bottom extended by those offsets. Combining the inverse of one with the other
			// rescales coordinates between the two rectangles. Example: when TitleSafeArea is the
			// whole 1280x720 viewport at (0,0), both projections are equal, the product is
			// identity and the translation set below is zero.
			Matrix scaleMatrix = Matrix.CreateOrthographicOffCenter(bounds.Left, bounds.Right, bounds.Bottom, bounds.Top, -1, 1);
			Matrix translationScreen = Matrix.CreateOrthographicOffCenter(titleSafeArea.Left / 2, titleSafeArea.Right + titleSafeArea.Left, titleSafeArea.Bottom + titleSafeArea.Top, titleSafeArea.Top / 2, -1, 1);
			translationMatrix = Matrix.Invert(translationScreen) * scaleMatrix;
			// The translation row is replaced rather than added to, so sprites shift by a quarter
			// of the left and top margins; a 64-pixel left margin moves them 16 pixels right.
			translationMatrix.Translation = new Vector3(titleSafeArea.Left / 4, titleSafeArea.Top / 4, 0);
		}
		/// <summary>
		/// LoadContent will be called once per game and is the place to load
		/// all of your content.
		/// </summary>
		protected override void LoadContent()
		{
			// Create a new SpriteBatch, which can be used to draw textures.
			spriteBatch = new SpriteBatch(GraphicsDevice);

            fontArial = Content.Load<SpriteFont>("Fonts/arial_unicode_ms_2");
            fontTerminator = Content.Load<SpriteFont>("Fonts/terminator_cyr_4_2");

			PresentationParameters pp = graphics.GraphicsDevice.PresentationParameters;
			// Both render targets copy the back buffer's size, format and multisample count, so
			// the light map lines up pixel for pixel when it is blended over the scene.
			lightMap = new RenderTarget2D(graphics.GraphicsDevice, pp.BackBufferWidth, pp.BackBufferHeight, false, pp.BackBufferFormat, pp.DepthStencilFormat, pp.MultiSampleCount, RenderTargetUsage.DiscardContents);

			tilesMap = new RenderTarget2D(graphics.GraphicsDevice, pp.BackBufferWidth, pp.BackBufferHeight, false, pp.BackBufferFormat, pp.DepthStencilFormat, pp.MultiSampleCount, RenderTargetUsage.DiscardContents);

			// Every object built in the constructor loads its content here; the objects that also
			// draw with the device get the device manager.
			mouse.fnLoadContent(Content);
			mainMenu.fnLoadContent(Content,spriteBatch,graphics);
			player.fnLoadContent(Content);
			guns.fnLoadContent(Content, graphics);
			level.fnLoadContent(Content);
			enemies.fnLoadContent(Content);
			shop.fnLoadContent(Content);
			exitDialog.fnLoadContent(Content, graphics);
			countPlayersDialog.fnLoadContent(Content);
			chooseRobotDialog.fnLoadContent(Content);
			settingsDialog.fnLoadContent(Content, graphics);
			authorsDialog.fnLoadContent(Content);
			endMissionDialog.fnLoadContent(Content);
			panel.LoadContent(Content);
			exitToMainMenu.LoadContent(Content);
			inventory.LoadContent(Content);
			sound.fnLoadContent(Content);

			Sound.fnSendCommandToSoundsType2(0, 1);

		}
		/// <summary>
		/// UnloadContent will be called once per game and is the place to unload
		/// game-specific content.
		/// </summary>
		protected override void UnloadContent()
		{
			// The blur and grey effects are static on Button and shared by every button, so they
			// are disposed once here, and the fields are cleared so they no longer point at
			// disposed objects.
			Button.BlurEffect.Dispose();
			Button.BlurEffect = null;
			Button.GreyEffect.Dispose();
			Button.GreyEffect = null;

			base.UnloadContent();
		}

		/// <summary>
		/// Allows the game to run logic such as updating the world,
		/// checking for collisions, gathering input, and playing audio.
		/// </summary>
		/// <param name="gameTime">Provides a snapshot of timing values.</param>
		protected override void Update(GameTime gameTime)
		{
			// Reads all four cursor and gamepad states once per frame. Index n of both arrays
			// belongs to robot n, and the cursor position is the aim point used for turning and
			// shooting.
			MouseStruct[] MouseData={PMouse.fnGetState(0),PMouse.fnGetState(1),PMouse.fnGetState(2),PMouse.fnGetState(3)};
			GamePadState[] gamePadData = {GamePad.GetState(GamePads.GamePadsIndexes.One), GamePad.GetState(GamePads.GamePadsIndexes.Two), GamePad.GetState(GamePads.GamePadsIndexes.Three), GamePad.GetState(GamePads.GamePadsIndexes.Four) };
			// These locals receive results through ref arguments and start from their defaults
			// every frame, so a value such as btPlayersCount is non-zero only on the frame its
			// dialog reports it.
			int iObjectType = 0;
			bool blIsCollision = false;
			bool blIsBack = false;
			bool blResume = false;
			bool blIsExit = false;
			bool blIsYes = false;
			bool blIsNo = false;
			byte btMenuChoice = 0;
			byte btPlayersCount = 0;
			byte btMapNumberInWaveList = 0;
			byte btLootNumber = 0;
			byte btLootType = 0;
			// 255 until a collision call writes a colliding index into it.
			byte btCollidingBulletNumber = 255;
			float scalar = 0.9f;
			bool IsDead = false;
			Vector2 ImpactSize = new Vector2(5, 5);

			// The menu flow runs in stages: main menu, then the player-count dialog, then one
			// robot-choice dialog per player. Each stage hands over by setting the next stage's
			// flag, and the settings and authors dialogs hold the main menu while they are open.
			if (blIsMainMenu)
			{
				mouse.fnUpdate(player.playerRobots, enemies.enemiesList, enemies.btEnemyCount, true);//update position only from 1-ого player!!!!!

				// Back on any of the four pads opens the exit dialog; the flag stays set until the
				// dialog answers.
				GamePadState gamePadState = GamePad.GetState(PlayerIndex.One);
				if (gamePadState.Buttons.Back == ButtonState.Pressed)
				{
					blIsExitRunning = true;
				}
				GamePadState gamePadState2 = GamePad.GetState(PlayerIndex.Two);
				if (gamePadState2.Buttons.Back == ButtonState.Pressed)
				{
					blIsExitRunning = true;
				}

				GamePadState gamePadState3 = GamePad.GetState(PlayerIndex.Three);
				if (gamePadState3.Buttons.Back == ButtonState.Pressed)
				{
					blIsExitRunning = true;
				}
				GamePadState gamePadState4 = GamePad.GetState(PlayerIndex.Four);
				if (gamePadState4.Buttons.Back == ButtonState.Pressed)
				{
					blIsExitRunning = true;
				}

				// While the exit dialog is open, the method returns right after handling it. The
				// rest of the menu does not run that frame, and neither do the sound update, GC
				// call and base.Update at the end of Update.
				if (blIsExitRunning)
				{
					exitDialog.fnUpdate(ref blIsYes, ref blIsNo, player.playerRobots);
					if (blIsNo)
					{
						blIsNo = false;
						blIsExitRunning = false;
					}
					if (blIsYes)
					{
						Sound.fnSendCommandToSoundsType2(2, 4);
						Sound.fnSendCommandToSoundsType2(0, 4);
						Exit();
					}
					return;
				}
				else
				{
					if (blIsSettingsDialogRunning)
					{
						settingsDialog.fnUpdate(player.playerRobots, ref blIsSettingsDialogRunning);
					}
					if (blIsAuthorsDialogRunning)
					{
						authorsDialog.fnUpdate(ref blIsAuthorsDialogRunning);

					}
					// The main menu takes input only when no sub-dialog is open, so a press meant
					// for a dialog is not also read by the menu.
					if (!blIsCountRobotsRunning && !blIsChooseRobotRunning && !blIsSettingsDialogRunning && !blIsAuthorsDialogRunning)
					{
						mainMenu.fnUpdate(ref blResume, ref btMenuChoice, ref blIsSettingsDialogRunning, ref blIsAuthorsDialogRunning, player.playerRobots);
					}
					// blResume means a level was picked. btMenuChoice becomes the level type and
					// the player-count dialog opens. Type 10 calls fnSetButtonsDisability(4), and
					// type 11 sets a minimum of two players.
					if (blResume)
					{
						blResume = false;
						blIsCountRobotsRunning = true;
						blIsChooseRobotRunning = false;
						btChoosedLevelType = btMenuChoice;
						level.btLevelType = btChoosedLevelType;
						if (level.btLevelType == 10)//если выбран tutorial, то 5 и 6 джойстик не показывать
						{
							countPlayersDialog.fnSetButtonsDisability(4);
						}
						if (level.btLevelType == 11) countPlayersDialog.fnSetMinPlayers(2);//первый уровень игры
					}
					if (blIsCountRobotsRunning)
					{
						countPlayersDialog.fnUpdate(player.playerRobots, ref btPlayersCount, ref blIsExit);
						if (blIsExit)
						{
							blIsCountRobotsRunning = false;
						}
						// A non-zero count fixes how many robots take part. The panels are set up
						// for that many, and btHandledPlayer restarts at 0 for the robot choices.
						if (btPlayersCount != 0)
						{
							btMaxPlayer = btPlayersCount;
							player.btPlayerRobotsCount = btMaxPlayer;
							btHandledPlayer = 0;
							panel.fnSetPanelsNumber(btMaxPlayer);
							// Robots past the count, left from a game with more players, would
							// otherwise still exist unseen and draw the enemies' fire.
							for (byte i = btMaxPlayer; i < 4; i++) player.playerRobots[i].blIsExist = false;
						}
					}
					// Checked outside the dialog block, so the hand-over to the robot-choice
					// dialog happens on the same frame the count arrives.
					if (btPlayersCount != 0)//обработать кол-ва игроков !!!
					{
						blIsCountRobotsRunning = false;
						blIsChooseRobotRunning = true;
						chooseRobotDialog.fnSetDialogType(0);
					}

					if (blIsChooseRobotRunning)
					{
						chooseRobotDialog.fnUpdate(ref btRobotType, ref blIsClosing, ref blIsExit, player.playerRobots);
						// Leaving the choice dialog returns to the main menu with btMaxPlayer and
						// btHandledPlayer at zero, so choosing starts again from the first player.
						if (blIsExit)
						{
							chooseRobotDialog.fnRebuildDialogTypesArray();
							blIsExit = false;
							blIsChooseRobotRunning = false;
							btMaxPlayer = 0;
							btHandledPlayer = 0;
						}

						// blIsClosing means the current player confirmed btRobotType. The robot,
						// starting guns, item store and inventory are built for index
						// btHandledPlayer, then the index advances. Example with two players: the
						// first confirm builds robot 0 and sets btHandledPlayer to 1; the second
						// builds robot 1 and reaches 2, which equals btMaxPlayer and starts the
						// level.
						if (blIsClosing)
						{
							// Level types 10 and 11 run the same steps, and both load level 10
							// data.
							if (btChoosedLevelType == 10)
							{
								level.btLevelType = btChoosedLevelType;
								//добавляем в список роботов нужный рообт игроку
								player.fnBuildPlayersList(btHandledPlayer, btRobotType, btChoosedLevelType);
								guns.fnBuildStartPlayerGunList(btHandledPlayer, btRobotType, btChoosedLevelType);
								//добавляем в список оружия гаубицу игроку
								player.fnGenetateStartGunsStore(btHandledPlayer, guns.playerGunsList);
								player.fnGenetateEmptyRobotsItemsStore(btHandledPlayer);
								player.fnGenetateEmptyInventroy(btHandledPlayer);
								chooseRobotDialog.fnSetMinDialogType();

								btHandledPlayer++;
								if (btMaxPlayer == btHandledPlayer)
								{
									// Clearing the menu, pause, shop and dialog flags lets the
									// gameplay block further down run in this same frame.
									blIsMainMenu = false;
									blIsPause = false;
									blIsShopRunning = false;
									blIsExitRunning = false;
									blIsChooseRobotRunning = false;
									blIsInShop = false;

									level.fnReadObjectsData();
									level.fnLoadLevel(10, Content);
									level.fnReadLevelsData(10, 0);

									level.fnBuildFloor(level.btCurrentLevelPictueNumber, level.btLevelTypeNumber[0], level.btLevelTypeNumber[1] );
									level.fnBuildDecors(level.btCurrentLevelPictueNumber, level.btLevelTypeNumber[0], level.btLevelTypeNumber[1]);

									Sound.fnSendCommandToSoundsType2(0, 4); 
									Sound.fnSendCommandToSoundsType2(1, 4);
									Sound.fnSendCommandToSoundsType2(2, 1);

								}
							}
							if (btChoosedLevelType == 11)//первый уровень игры!!
							{
								level.btLevelType = btChoosedLevelType;
								//добавляем в список роботов нужный рообт игроку
								player.fnBuildPlayersList(btHandledPlayer, btRobotType, btChoosedLevelType);
								guns.fnBuildStartPlayerGunList(btHandledPlayer, btRobotType, btChoosedLevelType);
								//добавляем в список оружия гаубицу игроку
								player.fnGenetateStartGunsStore(btHandledPlayer, guns.playerGunsList);
								player.fnGenetateEmptyRobotsItemsStore(btHandledPlayer);
								player.fnGenetateEmptyInventroy(btHandledPlayer);
								chooseRobotDialog.fnSetMinDialogType();

								btHandledPlayer++;
								if (btMaxPlayer == btHandledPlayer)//если все роботы выбраны игроками, то начинаем игру!
								{
									blIsMainMenu = false;
									blIsPause = false;
									blIsShopRunning = false;
									blIsExitRunning = false;
									blIsChooseRobotRunning = false;
									blIsInShop = false;

									level.fnReadObjectsData();
									level.fnLoadLevel(10, Content);
									level.fnReadLevelsData(10, 0);

									level.fnBuildFloor(level.btCurrentLevelPictueNumber, level.btLevelTypeNumber[0], level.btLevelTypeNumber[1]);
									level.fnBuildDecors(level.btCurrentLevelPictueNumber, level.btLevelTypeNumber[0], level.btLevelTypeNumber[1]);

									Sound.fnSendCommandToSoundsType2(0, 4); 
									Sound.fnSendCommandToSoundsType2(1, 4); 
									Sound.fnSendCommandToSoundsType2(2, 1);

								}
							}
						}
					}
				}
			}
			if (!blIsPause && !blIsShopRunning && !blIsMainMenu && !blIsEndMissionRunning)//разрешаем двигаться только если игра без паузы, нет роботов и меню как таковог не активно
			{
			mouse.fnUpdate(player.playerRobots, enemies.enemiesList, enemies.btEnemyCount, false);
			panel.Update(player.playerRobots);

			//перемещение и изменение ориентации робота---------------------------------------------
			for (byte n = 0; n < player.btPlayerRobotsCount; n++)
			{
				if (gamePadData[n].ThumbSticks.Left != Vector2.Zero) player.fnMoveRobot(n);
				// The left stick moves a robot. The right stick turns it toward its cursor only
				// when |X|+|Y| is above 0.9. Example: (0.5, 0.5) sums to 1.0 and turns; (0.3, 0.4)
				// sums to 0.7 and does not.
				scalar = (float)(Math.Abs(gamePadData[n].ThumbSticks.Right.X) + Math.Abs(gamePadData[n].ThumbSticks.Right.Y));
				if (scalar > 0.9f) player.fnRotateRobotsBody(n, (int)MouseData[n].X, (int)MouseData[n].Y);
                if (gamePadData[n].Buttons.RightShoulder == ButtonState.Pressed)
                {
                    guns.fnPlayerRobotShoot(player.playerRobots[n].blIsExist, n, player.playerRobots[n].btPlayerRobotType, (int)MouseData[n].X, (int)MouseData[n].Y);

                }
			}


			// Player collision pass. iObjectType is overwritten by every collision call, so each
			// check reads the type set by the call just before it.
			for (byte n = 0; n < player.btPlayerRobotsCount; n++)
			{
				if (level.blfnCollisionRobotWithObjects(player.playerRobots[n].v2PlayerPosition, player.playerRobots[n].v2PlayerSize, ref iObjectType))
				{
					// Object type 4 is the market. Touching it opens the shop for this robot only
					// if every enemy is dead, blIsInShop is clear, the Guide is not in trial mode
					// and the level type is not 11.
					if (iObjectType == 4)
					{
						if (enemies.blfnCheckIsAllEnemiesDead() && !blIsInShop && !Guide.IsTrialMode && level.btLevelType != 11)//если убиты все враги, игрок зашел на маркет
							{
								blIsShopRunning = true;
								btShopingPlayerNumber = (byte)n;
								shop.fnSetNewWindow(false, player.playerRobots[n].btLevel, player.playerRobots[n].btPlayerRobotType, (byte)n);
								shop.fnSetDialogType(player.playerRobots[n].btPlayerRobotType);
								PMouse.fnEnableCursor((byte) n);
							}
					}
					else
					{
						// Types 5, 2 and 9 can be walked over; any other object blocks. If the
						// previous position also collides, the whole move is undone. Otherwise the
						// robot slides: keeping only the new Y is tried first, then keeping only
						// the new X. Example: moving from (100,100) to (104,104) into a wall on
						// the right, (100,104) is free, so only X is reverted and the robot ends
						// at (100,104).
						if ((iObjectType != 5) && (iObjectType != 2) && (iObjectType != 9))//если не артефакт, то бьемся в стену.
						{
							if (level.blfnCollisionRobotWithObjects(new Vector2(player.playerRobots[n].v2PlayerPositionPrev.X, player.playerRobots[n].v2PlayerPositionPrev.Y), player.playerRobots[n].v2PlayerSize, ref iObjectType))//коллизия со стеной
							{
								player.playerRobots[n].v2PlayerPosition = player.playerRobots[n].v2PlayerPositionPrev;
							}
							else if (!level.blfnCollisionRobotWithObjects(new Vector2(player.playerRobots[n].v2PlayerPositionPrev.X, player.playerRobots[n].v2PlayerPosition.Y), player.playerRobots[n].v2PlayerSize, ref iObjectType))
							{
								player.playerRobots[n].v2PlayerPosition.X = player.playerRobots[n].v2PlayerPositionPrev.X;
							}
							else if (!level.blfnCollisionRobotWithObjects(new Vector2(player.playerRobots[n].v2PlayerPosition.X, player.playerRobots[n].v2PlayerPositionPrev.Y), player.playerRobots[n].v2PlayerSize, ref iObjectType))
							{
								player.playerRobots[n].v2PlayerPosition.Y = player.playerRobots[n].v2PlayerPositionPrev.Y;
							}
						}
					}
				}
				else
				{
					// No contact: if this robot was the one that last shopped, its stay at the
					// market ends, so touching the market again can reopen the shop.
					if (btShopingPlayerNumber == n)
					{
						blIsInShop = false;
						btShopingPlayerNumber = 255;
					}
				}


				// Contact with another robot or an enemy undoes the move, except when the enemy
				// check reports IsDead through its ref argument.
				if (!blIsShopRunning)
				{
					if (player.btPlayerRobotsCount > 1)
					{
						if (level.blfnCollisionPlayerWithOthersPlayers(player.playerRobots, (byte)n, player.btPlayerRobotsCount))
						{
							player.playerRobots[n].v2PlayerPosition = player.playerRobots[n].v2PlayerPositionPrev;
						}
					}
					if (level.blfnCollisionPlayerWithEnemies(player.playerRobots, enemies.enemiesList, (byte)n, enemies.btEnemyCount, ref IsDead) && !IsDead)
					{
						player.playerRobots[n].v2PlayerPosition = player.playerRobots[n].v2PlayerPositionPrev;
					}

					level.fnCollisionPlayerWithWalls(player.playerRobots, (byte)n);
					level.fnCollisionPlayersWithMines(player.playerRobots, (byte)n);
				}

			}

			if (!blIsShopRunning)
			{
				//коллизия со стенами и объектами - если наследных преемников не осталось - все нормально, если нет - у них другой ИИ и надо избегать препятсвий.
				for (byte n = 0; n < enemies.btEnemyCount; n++)
				{
					// Only enemies whose info has btAir 0 are stopped by objects; other enemies
					// skip this check but still get the wall check below. Types 4, 5, 2, 9 and 3
					// never block enemies.
					if (enemies.enemiesInfo[enemies.enemiesList[n].btType].btAir==0)//если животное может ходить
					{
						if (level.blfnCollisionRobotWithObjects(enemies.enemiesList[n].v2RobotPosition, enemies.enemiesList[n].v2RobotSize, ref iObjectType) && (iObjectType != 4) && (iObjectType != 5) && (iObjectType != 2) && (iObjectType != 9) && (iObjectType != 3))
						{
							enemies.enemiesList[n].blIsWithObstacle = true;
							if (enemies.enemiesList[n].btAI == 101)
							{
								enemies.enemiesList[n].btAI = 100;
							}
							// Same sliding rule as for robots. A full undo also lowers
							// btSpriteNumber, by 8 while any robot exists and by 3 otherwise, and
							// moves enemies in AI modes 0, 1 or 3 to mode 100 through fnChangeAI.
							if (level.blfnCollisionRobotWithObjects(new Vector2(enemies.enemiesList[n].v2RobotPositionPrev.X, enemies.enemiesList[n].v2RobotPositionPrev.Y), enemies.enemiesList[n].v2RobotSize, ref iObjectType))
							{
								enemies.enemiesList[n].v2RobotPosition = enemies.enemiesList[n].v2RobotPositionPrev;
								if (player.blfnCheckPlayersExisting())
								{
									enemies.enemiesList[n].btSpriteNumber -= 8;
								}
								else
								{
									enemies.enemiesList[n].btSpriteNumber -= 3;
								}
								if (enemies.enemiesList[n].btAI == 0 || enemies.enemiesList[n].btAI == 1 || enemies.enemiesList[n].btAI == 3)
								{
									enemies.fnChangeAI(n, 100, false);
								}
								if (enemies.enemiesList[n].btAI == 101)
								{
									enemies.enemiesList[n].btAI = 100;
								}
							}
							else if (!level.blfnCollisionRobotWithObjects(new Vector2(enemies.enemiesList[n].v2RobotPositionPrev.X, enemies.enemiesList[n].v2RobotPosition.Y), enemies.enemiesList[n].v2RobotSize, ref iObjectType))
							{
								enemies.enemiesList[n].v2RobotPosition.X = enemies.enemiesList[n].v2RobotPositionPrev.X;//скользим
							}
							else if (!level.blfnCollisionRobotWithObjects(new Vector2(enemies.enemiesList[n].v2RobotPosition.X, enemies.enemiesList[n].v2RobotPositionPrev.Y), enemies.enemiesList[n].v2RobotSize, ref iObjectType))
							{
								enemies.enemiesList[n].v2RobotPosition.Y = enemies.enemiesList[n].v2RobotPositionPrev.Y;
							}
						}
					}
					level.fnCollisionEnemyWithWalls(enemies.enemiesList, n, player.blfnCheckPlayersExisting());
				}
			}


			if (!blIsShopRunning)
			{
				for (byte n = 0; n < enemies.btEnemyCount; n++)
				{
					//коллизия с динамическими объектами
					if (level.blfnCollisionEnemyWithOtherEnemies(enemies.enemiesList, n, enemies.btEnemyCount, ref IsDead, ref btCollidingBulletNumber))
					{
						if (!IsDead)
						{
							enemies.enemiesList[n].v2RobotPosition = enemies.enemiesList[n].v2RobotPositionPrev;
							if (player.blfnCheckPlayersExisting())
								{enemies.enemiesList[n].btSpriteNumber-=8;}
							else
								{enemies.enemiesList[n].btSpriteNumber-=3;}
						}
						else
						{
							if (IsDead)
							{
								if (n == btCollidingBulletNumber) 
								{
									enemies.enemiesList[n].v2RobotPosition = enemies.enemiesList[n].v2RobotPositionPrev;
								}

		  						if (player.blfnCheckPlayersExisting())
									{enemies.enemiesList[n].btSpriteNumber -= 8;}
								else
									{enemies.enemiesList[n].btSpriteNumber-=3;}
							}
						}

					}
				}
			}

			if (!blIsShopRunning)
			{
				// Loot, bullet and laser checks run for robot 0 here and for robots 1 and up in
				// the loop below, so every counted robot is covered. Laser checks are skipped on
				// level type 11.
				if (level.blfnCollisionLootWithPlayer(player.playerRobots, 0, ref btLootNumber, ref btLootType))
				{
					player.fnAddLoot(0, level.lootList, (byte)btLootNumber, (byte)btLootType);
				}
				level.blfnCollisionBulletsWithObjects(guns.playerBulletsList, ImpactSize, 0, player.playerRobots[0].btGunsCount, player.playerRobots, enemies.enemiesList, player.btPlayerRobotsCount, enemies.btEnemyCount, true, ref iObjectType);
				if (level.btLevelType != 11)
				{
					level.blfnCollisionLazerWithPlayersEnemiesObjects(guns.playerBulletsList, ImpactSize, 0, true, player.playerRobots[0].btGunsCount, player.playerRobots, player.btPlayerRobotsCount, enemies.enemiesList, enemies.btEnemyCount, true);
				}
			
				if (player.btPlayerRobotsCount >= 2)
				{
					for (byte n = 1; n < player.btPlayerRobotsCount; n++)
					{
						if (level.blfnCollisionLootWithPlayer(player.playerRobots, n, ref btLootNumber, ref btLootType))
						{
							player.fnAddLoot(n, level.lootList, (byte)btLootNumber, (byte)btLootType);
						}
						level.blfnCollisionBulletsWithObjects(guns.playerBulletsList, ImpactSize, n, player.playerRobots[n].btGunsCount, player.playerRobots, enemies.enemiesList, player.btPlayerRobotsCount, enemies.btEnemyCount, true, ref iObjectType);
						if (level.btLevelType != 11)
						{
							level.blfnCollisionLazerWithPlayersEnemiesObjects(guns.playerBulletsList, ImpactSize, n, true, player.playerRobots[n].btGunsCount, player.playerRobots, player.btPlayerRobotsCount, enemies.enemiesList, enemies.btEnemyCount, true);
						}
					}
				}
			}
			if (!blIsShopRunning)
			{
				// The status updates read shop item data. They can write back
				// shop.btNumberUpgradedPlayer and enemies.btEnemyExistingStatus through ref.
				player.fnUpdateStatus();
				player.fnUpdateHPStatus(shop.shopitemsinfo, shop.btNotGunsToItemsConvert, ref shop.btNumberUpgradedPlayer);
				player.fnUpdateHealingStatus(shop.shopitemsinfo, shop.btNotGunsToItemsConvert, ref enemies.btEnemyExistingStatus);
				// Enemy bullets are checked once per enemy index, and every enemy-bullet call in
				// this block uses a gun count of 2.
				for (byte n = 0; n < enemies.btEnemyCount; n++)
				{
					level.blfnCollisionBulletsWithObjects(guns.enemiesBulletsList, ImpactSize, n, 2, player.playerRobots, enemies.enemiesList, player.btPlayerRobotsCount, enemies.btEnemyCount, false, ref iObjectType);
					if (level.btLevelType != 11)
					{
						level.blfnCollisionLazerWithPlayersEnemiesObjects(guns.enemiesBulletsList, ImpactSize, n, false, 2, player.playerRobots, player.btPlayerRobotsCount, enemies.enemiesList, enemies.btEnemyCount, false);
					}
				}
				level.fnCollisionBulletsWithPlayers(guns.enemiesBulletsList, 2, ImpactSize, player.playerRobots, enemies.btEnemyCount, player.btPlayerRobotsCount, false);
				// Player bullets are checked against enemies with a gun count of 4. A second call,
				// using robot 1's gun count, runs only when exactly two robots play.
				level.fnCollisionBulletsWithEnemies(guns.playerBulletsList, 4, ImpactSize, enemies.enemiesList, player.btPlayerRobotsCount, enemies.btEnemyCount);
				if (player.btPlayerRobotsCount == 2)
				{
					level.fnCollisionBulletsWithEnemies(guns.playerBulletsList, player.playerRobots[1].btGunsCount, ImpactSize, enemies.enemiesList, player.btPlayerRobotsCount, enemies.btEnemyCount);
				}
				level.fnCollisionPlayersBulletsWithEnemiesRockets(player.playerRobots, enemies.enemiesList, guns.playerBulletsList, guns.enemiesBulletsList);
				//RW - уровень 2, игрок 2
				if (level.btLevelType == 11)
				{
					// On level type 11, player bullets, rockets and lasers are also tested against
					// player robots.
					level.fnCollisionBulletsWithPlayers(guns.playerBulletsList, 4, ImpactSize, player.playerRobots, player.btPlayerRobotsCount, player.btPlayerRobotsCount, true);
					level.fnCollisionPlayersBulletsWithPlayersRockets(player.playerRobots,guns.playerBulletsList);
					for (byte n = 0; n < player.btPlayerRobotsCount; n++)
					{
						level.blfnCollisionLazerWithPlayers(guns.playerBulletsList, ImpactSize, n, 4, player.playerRobots, enemies.enemiesList, 4);
					}
				}
				level.fnCollisionScrapWithObjects();
				level.fnCollisionScrapWalls();
			}

		
			if (!blIsShopRunning)
			{
				// Each robot's guns follow its body rotation before that robot's shots are
				// updated.
				guns.fnRotatePlayerRobotsGuns(player.playerRobots, 0, player.playerRobots[0].fltRotationBody, player.playerRobots[0].btPlayerRobotType);//анимация пушек учитывая ориентацию бади
				guns.fnPlayerRobotShootUpdate(0, player.playerRobots[0].btGunsCount, enemies.enemiesList, enemies.btEnemyCount);
				if (player.btPlayerRobotsCount >= 2)
				{
					for (byte n = 1; n < player.btPlayerRobotsCount; n++)
					{
						guns.fnRotatePlayerRobotsGuns(player.playerRobots, n, player.playerRobots[n].fltRotationBody, player.playerRobots[n].btPlayerRobotType);//анимация пушек учитывая ориентацию бади
						guns.fnPlayerRobotShootUpdate(n, player.playerRobots[n].btGunsCount,enemies.enemiesList, enemies.btEnemyCount);
					}
				}

				// Enemies always move. They turn, aim and shoot only while
				// blfnCheckPlayersExisting reports a robot, and in that case an enemy touching a
				// robot goes back to its previous position.
				enemies.fnMoveRobots(player.playerRobots, level.objectsList, player.blfnCheckPlayersExisting());

				if (player.blfnCheckPlayersExisting())
				{
					enemies.fnRotateRobotsBodies(player.playerRobots);
					guns.fnRotateEnemiesRobotsGuns(enemies.enemiesList, enemies.btEnemyCount);
					guns.fnEnemiesRobotShoot(enemies.enemiesList, enemies.btEnemyCount, player.playerRobots);
					for (byte n = 0; n < enemies.btEnemyCount; n++)
					{
						if (level.blfnCollisionEnemyWithPlayers(player.playerRobots, enemies.enemiesList, enemies.enemiesInfo, player.btPlayerRobotsCount, n, enemies.btEnemyCount))
						{
							enemies.enemiesList[n].v2RobotPosition = enemies.enemiesList[n].v2RobotPositionPrev;
						}
					}
				}
				guns.fnEnemiesRobotsShootUpdate(enemies.btEnemyCount, player.playerRobots, enemies.enemiesList);

					

				for (byte n = 0; n < player.btPlayerRobotsCount; n++)
				{
					level.fnCollisionBulletsWithWalls(guns.playerBulletsList, n, player.playerRobots[n].btGunsCount, player.playerRobots, enemies.enemiesList, player.btPlayerRobotsCount, enemies.btEnemyCount,true);
				}
				for (byte n = 0; n < TargetFrameRate; n++)
				{
					level.fnCollisionBulletsWithWalls(guns.enemiesBulletsList, n, 2, player.playerRobots, enemies.enemiesList, player.btPlayerRobotsCount, enemies.btEnemyCount,false);//улетающие снаряды уничтожаем
				}

				if (enemies.blfnCheckIsAllEnemiesDead())
				{
					blIsNoEnemies = true;

					if (level.btLevelType != 11)
					{
						level.fnLevelObjectAnimUpdate();
					}
				}
				//для каждого игрока вызывается конец миссии если уже дошли до конца
				if (enemies.blfnCheckIsAllEnemiesDead())
				{
					// With the wave cleared, the mission ends when a robot's btLevel equals 30,
					// the value of TargetFrameRate; robots 1 to 3 count only if blIsExist is set.
					if (player.playerRobots[0].btLevel == TargetFrameRate)
					{
						 blIsEndMissionRunning = true;
					}
					if (player.playerRobots[1].blIsExist && player.playerRobots[1].btLevel == TargetFrameRate)
					{
						blIsEndMissionRunning = true;
					}
					if (player.playerRobots[2].blIsExist && player.playerRobots[2].btLevel == TargetFrameRate)
					{
						blIsEndMissionRunning = true;
					}
					if (player.playerRobots[3].blIsExist && player.playerRobots[3].btLevel == TargetFrameRate)
					{
						blIsEndMissionRunning = true;
					}
				}

				//активация диалога победы для второго уровня если мертвы все наследники. 
				if (!blIsEndMissionRunning && level.btLevelType == 11 && player.shLastPlayerNumber() != -1)
				{
					blIsEndMissionRunning = true;
				}

				// The dialog is made visible here. From the next frame this whole block stops
				// running, because blIsEndMissionRunning is part of its guard.
				if (blIsEndMissionRunning)
				{
					endMissionDialog.IsVisible = true;
				}


				// fnLevelUpdate passes the current wave's map index back through
				// btMapNumberInWaveList. The enemy list and the enemy gun list are then built from
				// that index, so these three calls must keep this order.
				level.fnLevelUpdate(spriteBatch, enemies.blfnCheckIsAllEnemiesDead(), false, player.playerRobots, player.btPlayerRobotsCount, enemies.enemiesList, enemies.btEnemyCount, player.btfnGetMaxLevelOfAllPlayers(), ref btMapNumberInWaveList);
				enemies.fnBuildEnemyList(level.enemiesWave, level.objectsList, level.btCurrentLevelPictueNumber, btMapNumberInWaveList);
				guns.fnBuildEnemiesGunList(enemies.enemiesList, enemies.enemiesInfo, enemies.btEnemyCount,btMapNumberInWaveList);

				// Each button reports a press in blIsBack, and the flags are reset after each
				// button so one result does not carry into the next. An exit press opens the exit
				// dialog, hides the pause text and turns the cursors off.
				exitToMainMenu.Update(ref blIsCollision,ref blIsBack,player.playerRobots,ref btPlayerClicked);
				blIsCollision = false;
				if (blIsBack)
				{
					blIsExitRunning = true;
					blIsBack = false;
					IsPauseSignVisiple = false;
					PMouse.fnDisableCursor(guns.playerGunsList);
				}
				// The inventory button is read only while a robot exists. It opens the shop window
				// with true as the first argument, where the market passes false, for the robot
				// whose index arrives in btPlayerClicked.
				if (player.blfnCheckPlayersExisting())
				{
					blIsBack = false;
					inventory.Update(ref blIsCollision, ref blIsBack, player.playerRobots,ref btPlayerClicked);
					blIsCollision = false;
					if (blIsBack)
					{
						blIsShopRunning = true;
						blIsBack = false;
						PMouse.fnEnableCursor(btPlayerClicked);
						shop.fnSetNewWindow(true, player.playerRobots[btPlayerClicked].btLevel, player.playerRobots[btPlayerClicked].btPlayerRobotType, btPlayerClicked);
						btPlayerClicked = 255;
					}
				}

				// With no enemies left, any existing robot at btLevel 2 or more sets
				// IsEndTrialGame, which Draw shows only in trial mode.
				if (enemies.btEnemyCount == 0)
				{
					if (player.playerRobots[0].blIsExist)
					{
						if (player.playerRobots[0].btLevel >= 2)
						{
							IsEndTrialGame = true;
						}
					}
					if (player.playerRobots[1].blIsExist)
					{
						if (player.playerRobots[1].btLevel >= 2)
						{
							IsEndTrialGame = true;
						}
					}
					if (player.playerRobots[2].blIsExist)
					{
						if (player.playerRobots[2].btLevel >= 2)
						{
							IsEndTrialGame = true;
						}
					}
					if (player.playerRobots[3].blIsExist)
					{
						if (player.playerRobots[3].btLevel >= 2)
						{
							IsEndTrialGame = true;
						}
					}
				}

			}
			
		}

			// Shop mode updates only the cursor, shop and panel, so the world stays still. Leaving
			// from the market sets blIsInShop, so standing on the market does not reopen the shop.
			// Leaving the inventory sets blIsInShop only if that robot is standing on object type
			// 4 at that moment.
			if (blIsShopRunning)
			{
				mouse.fnUpdate(player.playerRobots, enemies.enemiesList, enemies.btEnemyCount, false);

				shop.fnUpdate(ref blIsBack,guns.gunsInfo, guns.playerGunsList, player.btRobotsGuns, player.btRobotsItems, player.playerRobots, player.btInventoryItems);
				panel.Update(player.playerRobots);
				if (blIsBack)
				{
					blIsShopRunning = false;
					if (!shop.blIsInventory)
					{
						blIsInShop = true;
					}
					else
					{
						if (level.blfnCollisionRobotWithObjects(player.playerRobots[shop.btPlayerNumber].v2PlayerPosition, player.playerRobots[shop.btPlayerNumber].v2PlayerSize, ref iObjectType))
						{
							if (iObjectType == 4)//если пересекается с маркетом, то заходим в него
							{
								blIsInShop = true;
							}
							else
							{
								blIsInShop = false;
							}
						}
						else
						{
							blIsInShop = false;
						}
					}
					PMouse.fnDisableCursor(guns.playerGunsList);
				}
			}

			// The exit dialog pauses the game while it is open, and No resumes play. Yes returns
			// to the main menu and clears loot, mines, explosions, enemies, the robot-choice state
			// and the gamepad settings. blIsPause stays set until the next game start clears it.
			if (blIsExitRunning)//если нажат escape - выводим диалоговое окно и проверяем в нем нажатие кнопок да или нет
			{
				blIsPause = true;
				mouse.fnUpdate(player.playerRobots, enemies.enemiesList, enemies.btEnemyCount, false);
				exitDialog.fnUpdate(ref blIsYes, ref blIsNo, player.playerRobots);
				if (blIsNo)
				{
					blIsExitRunning = false;
					blIsPause = false;
					IsPauseSignVisiple = true;
				}
				if (blIsYes)
				{
					blIsMainMenu = true;
					blIsExitRunning = false;
					IsEndTrialGame = false;
					IsPauseSignVisiple = true;
				level.fnClearLootList();
				level.fnClearMineList();
				level.fnClearAllExplosionsLists();
				enemies.fnClearEnemiesList();
				chooseRobotDialog.fnRebuildDialogTypesArray();
				GamePads.ReturnStartParams(); 
				Sound.fnSendCommandToSoundsType2(2, 4);
				Sound.fnSendCommandToSoundsType2(1, 1);
				}
			}
		
			// blIsYes is cleared first because the exit handler above may have set it this frame.
			// Confirming returns to the menu with the same cleanup as the exit dialog's Yes, but
			// the last sound command is (0, 1) instead of (1, 1).
			if (blIsEndMissionRunning)
			{
				mouse.fnUpdate(player.playerRobots, enemies.enemiesList, enemies.btEnemyCount, false);
				blIsYes = false;
				endMissionDialog.fnUpdate(ref blIsYes,player.playerRobots);

				if (blIsYes)
				{
					blIsMainMenu = true;
					blIsEndMissionRunning = false;
					level.fnClearLootList();
					level.fnClearMineList();
					level.fnClearAllExplosionsLists();
					enemies.fnClearEnemiesList();
					chooseRobotDialog.fnRebuildDialogTypesArray();
					GamePads.ReturnStartParams();
					Sound.fnSendCommandToSoundsType2(2, 4);
					Sound.fnSendCommandToSoundsType2(0, 1);
				}
			}

			// Start toggles pause on release: each pad's flag is set while Start is down, and the
			// toggle fires on the first frame it is up. Example: held on frames 10 and 11 and let
			// go on 12, it toggles once, on 12.
			if (!blIsMainMenu)
			{
				for (byte n = 0; n < 4; n++)
				{
					if (gamePadData[n].Buttons.Start == ButtonState.Pressed)
					{
						blIsPausePressed[n] = true;
					}
					else
					{
						if (blIsPausePressed[n] == true)
						{
							if (gamePadData[n].Buttons.Start == ButtonState.Released)
							{
								blIsPausePressed[n] = false;
								blIsPause = !blIsPause;
							}
						}
					}
				}
			}

			sound.fnUpdateAndPlay();

			GC.Collect();

			// base.Update runs the game's components, and the gamer services component is then
			// updated by hand.
			base.Update(gameTime);
			gs.Update(gameTime);
			
		}
		/// <summary>
		/// This is called when the game should draw itself.
		/// </summary>
		/// <param name="gameTime">Provides a snapshot of timing values.</param>
		protected override void Draw(GameTime gameTime)
		{
			// Used only by the light multiply below, which sets its blend factors.
			BlendState blendState = new BlendState();
			
			graphics.GraphicsDevice.Clear(Color.Black);
			// Menu mode draws the menu and then each open dialog on top of it, with the exit
			// dialog last so it covers the others.
			if(blIsMainMenu)
			{
				DrawMenu();
				DrawCountRobotsDialog();
				DrawChooseRobotDialog();
				DrawSettingsDialog();
				DrawAuthorsDialog();
				DrawExitDialog();//если активен диалоговое окно выхода - отриосвать меню и диалог, если вернулись в мененю то попадаем сюда.
				}
			else
			{
				// Light pass. The light map is cleared to 19% grey, so unlit areas keep that share
				// of their brightness. Level lights, the robots' lights and enemy lights are then
				// added on top with additive blending.
				if (blIsLightEnabled)
				{
					graphics.GraphicsDevice.SetRenderTarget(lightMap);
					graphics.GraphicsDevice.Clear(new Color(0.19f, 0.19f, 0.19f, 1));

				spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
				level.DrawLight(spriteBatch, translationMatrix);
				spriteBatch.End();
				spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
				for (byte j = 0; j < player.btPlayerRobotsCount; j++)
				{
					level.fnDrawPlayerLight(spriteBatch,player.playerRobots[j].blIsExist,player.playerRobots[j].v2PlayerPosition.X, player.playerRobots[j].v2PlayerPosition.Y, player.playerRobots[j].fltRotationBody,translationMatrix);
				}
				level.fnDrawEnemiesLight(spriteBatch, enemies.enemiesList, enemies.btEnemyCount, translationMatrix);
				spriteBatch.End();

				// Back to the back buffer; the Clear that follows makes the scene pass start from
				// black.
				graphics.GraphicsDevice.SetRenderTarget(null);
				}

				graphics.GraphicsDevice.Clear(Color.Black);

				spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
				// Draw2DScene ends this batch itself and leaves its own last batch open, which
				// this End closes.
				Draw2DScene();
				spriteBatch.End();

				if (blIsLightEnabled)
				{
					// With a zero source factor and SourceColor as the destination factor, each
					// scene pixel is multiplied by the light map. Example: a scene channel of 200
					// under an unlit 0.19 pixel becomes about 38; under a light that adds up to
					// 1.0 it stays 200.
					blendState.AlphaSourceBlend = Blend.Zero;
					blendState.AlphaDestinationBlend = Blend.SourceColor;
					blendState.ColorSourceBlend = Blend.Zero;
					blendState.ColorDestinationBlend = Blend.SourceColor;
					spriteBatch.Begin(SpriteSortMode.Immediate, blendState, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
					spriteBatch.Draw((Texture2D)lightMap, new Vector2(0f, 0f), Color.White);
					spriteBatch.End();
				}

				// Level type 10 draws its wave seconds after the multiply, so the light map does
				// not darken them.
				if (level.btLevelType == 10)
				{
					spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
					level.fnDrawWaveSeconds(spriteBatch, enemies.blfnCheckIsAllEnemiesDead());
					spriteBatch.End();
				}
				
				// The interface is drawn after the lighting and so is not darkened by it: panel,
				// shop, exit and end dialogs, then the pause text.
				DrawPanel();
				DrawButtons();
				DrawShop();
				DrawExitDialog();
				DrawEndMissioDialog();
				if (blIsPause)
				{
					DrawPauseSign();
				}
			}
			// Cursors are drawn in both modes, one per counted robot, over everything except the
			// trial notice.
			DrawMouse();


			if (Guide.IsTrialMode && IsEndTrialGame)
			{
				spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
				spriteBatch.DrawString(fontTerminator, "End of Trial Version", new Vector2(100, 150), Color.White, 0, Vector2.Zero, 1.5f, SpriteEffects.None, 0);
				spriteBatch.End();
			}

			base.Draw(gameTime);
		}
		/// <summary>
		/// Draws the world while Draw's alpha-blended batch is open, and leaves a batch open for
		/// Draw to end.
		/// </summary>
		private void Draw2DScene()
		{
			//генерация ожившего (для каждого кадра) тайлового массива
			if (!IsTileMapBuilded)
			{
			// First call only: floor and decor are rendered into tilesMap, read back into a
			// 1280x720 Color array of 921,600 entries and copied into the Map texture. Later
			// frames draw this single texture, which holds its own copy of the pixels apart from
			// the render target, whose usage is DiscardContents. The array length must equal the
			// target's pixel count, so the back buffer must be 1280x720.
			graphics.GraphicsDevice.SetRenderTarget(tilesMap);
			
				level.DrawFloor(spriteBatch, translationMatrix);
				level.DrawDecor(spriteBatch, translationMatrix);

			graphics.GraphicsDevice.SetRenderTarget(null);			
			IsTileMapBuilded = true;

			
			Color[] TilesBuffer = new Color[BackBufferWidth*BackBufferHeight];
			tilesMap.GetData(TilesBuffer);
			Map = new Texture2D(graphics.GraphicsDevice, BackBufferWidth, BackBufferHeight);
			Map.SetData(TilesBuffer);
			
			}
			if (IsTileMapBuilded)
			{
                // Ends the batch Draw opened and draws the cached map with NonPremultiplied
                // blending; this also runs on the first frame, right after the cache is built.
                spriteBatch.End();
                spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.NonPremultiplied, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
				spriteBatch.Draw(Map, new Vector2(0, 0), Color.White);
				spriteBatch.End();
			}

			// This additive batch is left open for the caller to end. Draw order sets the
			// layering: dirt, walls, loot, objects, animations, scrap and mines, then robots,
			// enemies, bullets, explosions, impacts, and health bars last.
			spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
			level.fnDrawDirt(spriteBatch,translationMatrix);
			level.DrawWalls(spriteBatch, translationMatrix);
			level.fnDrawLoot(spriteBatch,translationMatrix);
			level.DrawObjects(spriteBatch, graphics, translationMatrix);//рисуем порт
			level.fnDrawObjectAnim(spriteBatch, translationMatrix);
			level.fnDrawScrap(spriteBatch, translationMatrix);
			level.fnDrawMine(spriteBatch);
			//robot
			for (byte i = 0; i < player.btPlayerRobotsCount; i++)
			{
				// Type 1 robots draw their guns between legs and body, so the body covers them;
				// other types draw their guns over the body.
				if (player.playerRobots[i].btPlayerRobotType == 1)
				{
					player.fnDrawShadowAndLegs(spriteBatch,graphics, i, translationMatrix);
					guns.fnDrawPlayerGuns(spriteBatch, graphics, player.playerRobots[i].blIsExist,i, player.playerRobots[i].btGunsCount, player.playerRobots[i].blIsRobotStriked, translationMatrix);
					player.fnDrawBody(spriteBatch, graphics, i, translationMatrix);
				}
				else//лайт-робот
				{
					bool IsLightRobot = player.playerRobots[i].blIsRobotStriked;
					player.fnDrawShadowAndLegs(spriteBatch, graphics, i, translationMatrix);
					player.fnDrawBody(spriteBatch, graphics, i, translationMatrix);
					guns.fnDrawPlayerGuns(spriteBatch, graphics, player.playerRobots[i].blIsExist, i, player.playerRobots[i].btGunsCount, IsLightRobot, translationMatrix);
				}
				guns.fnDrawPlayerBullets(spriteBatch,i, player.playerRobots[i].btGunsCount, translationMatrix);
			}
			
			enemies.fnDrawEnemy(spriteBatch, graphics, translationMatrix);
			guns.fnDrawEnemiesBullets(spriteBatch, enemies.btEnemyCount, translationMatrix);
			level.fnDrawExplosion(spriteBatch, translationMatrix);// взрывы поверх роботов
			level.fnDrawImpact(spriteBatch, translationMatrix);
			level.fnDrawLazerImpact(spriteBatch, translationMatrix);//вспышки в местах попадания лазерных лучей
			level.fnDrawObjectsHPBar(spriteBatch, graphics, translationMatrix);
			enemies.fnDrawEnemiesHPBar(spriteBatch, graphics, translationMatrix);
		}
		/// <summary>
		/// Drawn only while paused and while IsPauseSignVisiple is set, which keeps the text from
		/// showing under the exit dialog opened by the in-game button.
		/// </summary>
		public void DrawPauseSign()
		{
			if (IsPauseSignVisiple)
			{
				spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
				spriteBatch.DrawString(fontTerminator, "pause", new Vector2(180, 120), Color.White, 0, Vector2.Zero, 1.25f, SpriteEffects.None, 0);
				spriteBatch.End();
			}
		}
		public void DrawMenu()
		{
			spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
				mainMenu.fnDraw(spriteBatch, fontArial,translationMatrix);
			spriteBatch.End();
		}

		/// <summary>
		/// Each Draw helper opens its own alpha-blended batch with translationMatrix. The dialog
		/// helpers draw only while their flag is set, so Draw can call them whatever the mode.
		/// </summary>
		public void DrawPanel()
		{
			spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
			panel.Draw(spriteBatch);
			spriteBatch.End();
		}

		public void DrawButtons()
		{
		}
		public void DrawShop()
		{
			if (blIsShopRunning)
			{
				spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
				shop.fnDrawShop(spriteBatch, guns.gunsInfo, player.btInventoryItems, player.btRobotsGuns, player.btRobotsItems, player.playerRobots);
				spriteBatch.End();
			}
		}
		/// <summary>
		/// Called from both branches of Draw, so the exit dialog appears over the menu or over
		/// gameplay.
		/// </summary>
		public void DrawExitDialog()
		{
			if (blIsExitRunning)
			{
				spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
				exitDialog.fnDraw(spriteBatch);
				spriteBatch.End();
			}
		}
		public void DrawEndMissioDialog()
		{
			if ((blIsEndMissionRunning))
			{
				spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
				// Receives the level type and shLastPlayerNumber, the same values Update uses to
				// decide that the mission has ended.
				endMissionDialog.fnDraw(spriteBatch,level.btLevelType,player.shLastPlayerNumber(),translationMatrix);
				spriteBatch.End();
			}
		}
		public void DrawCountRobotsDialog()
		{
			if (blIsCountRobotsRunning)
			{
				spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
				countPlayersDialog.fnDraw(spriteBatch,translationMatrix);
				spriteBatch.End();
			}
		}
		public void DrawSettingsDialog()
		{
			if (blIsSettingsDialogRunning)
			{
				spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
				settingsDialog.fnDraw(spriteBatch);
				spriteBatch.End();
			}
		}
		public void DrawAuthorsDialog()
		{
			if (blIsAuthorsDialogRunning)
			{
				spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
				authorsDialog.fnDraw(spriteBatch);
				spriteBatch.End();
			}
		}
		public void DrawChooseRobotDialog()
		{
			if (blIsChooseRobotRunning)
			{
				spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
				chooseRobotDialog.fnDraw(spriteBatch,player.robotsInfo,translationMatrix);
				spriteBatch.End();
			}
		}
		/// <summary>
		/// One cursor per counted robot, each drawn with that robot's type.
		/// </summary>
		public void DrawMouse()
		{

			spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);

			for (byte i = 0; i < player.btPlayerRobotsCount; i++)
			{
				mouse.fnDrawCursors(spriteBatch, i, player.playerRobots[i].btPlayerRobotType);
			}

			spriteBatch.End();
		}


	}
}
