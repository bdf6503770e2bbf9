/*
 * Runs the title screen and the mode-select map as two screens toggled by blIsMainMenu and
 * blIsGlobalMap, driving both from up to four gamepads. Each frame fnUpdate turns the left stick
 * into a focus index (btTabIndex) and turns A-button releases into per-pad selections. Each
 * selection is given to whichever button has focus, and a button's own Update result can also
 * trigger it. The results go back to the caller through ref flags, or switch screens internally.
 * fnDraw then renders the active screen and outlines the focused button. fnLoadContent must run
 * before fnDraw, because it loads every texture and builds the white outline texture.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Legioner
{
	public class MainMenu
	{
		private Texture2D MainMenuTexture;

		private Texture2D GlobalMapTexture;

		private Texture2D GlobalmapBar;

		/// <summary>
		/// Only one of the two screen flags is true at a time: every transition in fnUpdate clears
		/// one and sets the other.
		/// </summary>
		public bool blIsMainMenu;

		public bool blIsGlobalMap;

		private bool blIsCampaign1Clicked;

		private Texture2D CompleteMission;

		private Texture2D Line;

		/// <summary>
		/// Set once a purchase is requested and kept across frames until the marketplace opens, a
		/// warning is shown, or an exception is caught.
		/// </summary>
		private bool IsBuying;

		/// <summary>
		/// Pad that chose Buy Game; 255 means none, which matches no PlayerIndex value (0 to 3).
		/// </summary>
		private byte btBuyerGamepadNumber;

		/// <summary>
		/// Per-pad flag set when A is released, then consumed by the focused button in the same
		/// frame.
		/// </summary>
		private bool[] blIsSelected;

		/// <summary>
		/// Focus index; main menu: 0 Options, 1 Play, 2 Authors, 3 Buy Game; global map: 0 Duel, 1
		/// Survival.
		/// </summary>
		private byte btTabIndex;

		/// <summary>
		/// Per-pad latches that make one stick push move focus exactly once: blIsPressedUp is armed
		/// by pushing right, blIsPressedDown by pushing left.
		/// </summary>
		private bool[] blIsPressedUp;

		private bool[] blIsPressedDown;

		/// <summary>
		/// Per-pad latch set while A is held, so a selection fires on release rather than on every
		/// pressed frame.
		/// </summary>
		private bool[] blIsGamepadCliced;

		private EndMissionDialog dialog;

		private Button PlayButton;

		private Button OptionsButton;

		private Button AuthorsButton;

		private Button BuyGameButton;

		private Button SurvivalButton;

		private Button DuelButton;

		private Button BackButton;

		/// <summary>
		/// Buttons grouped per screen for the idle alpha flicker in fnUpdate.
		/// </summary>
		private List<Button> buttonsList1;

		private List<Button> buttonsList2;

		private List<Button> buttonsList3;

		/// <summary>
		/// Starts on the main menu with Play focused (index 1) and the end-mission dialog hidden.
		/// </summary>
		public MainMenu()
		{
			blIsMainMenu = true;
			blIsGlobalMap = false;
			blIsCampaign1Clicked = false;
			IsBuying = false;
			btBuyerGamepadNumber = 255;
			btTabIndex = 1;
			this.blIsSelected = new bool[4];
			this.blIsPressedUp = new bool[4];
			this.blIsPressedDown = new bool[4];
			this.blIsGamepadCliced = new bool[4];
			this.dialog = new EndMissionDialog(330f, 235f, 621, 250);
			this.PlayButton = new Button(4, false, 550f, 250f, 180, 150);
			this.OptionsButton = new Button(5, false, 39f, 23f, 200, 150);
			this.AuthorsButton = new Button(34, false, 1070f, 23f, 180, 150);
			this.BuyGameButton = new Button(35, false, 39f, 550f, 180, 150);
			this.SurvivalButton = new Button(12, false, 1050f, 388f, 174, 190);
			this.DuelButton = new Button(13, false, 865f, 220f, 174, 190);
			this.BackButton = new Button(23, "Back", false, 1110f, 650f, 80, 50);
			this.buttonsList1 = new List<Button>();
			this.buttonsList1.Add(this.PlayButton);
			this.buttonsList1.Add(this.OptionsButton);
			this.buttonsList1.Add(this.AuthorsButton);
			this.buttonsList1.Add(this.BuyGameButton);
			this.buttonsList2 = new List<Button>();
			this.buttonsList2.Add(this.SurvivalButton);
			this.buttonsList2.Add(this.DuelButton);
			this.buttonsList2.Add(this.BackButton);
			this.buttonsList3 = new List<Button>();
			this.dialog.IsVisible = false;
		}
		/// <summary>
		/// The 3x3 all-white Line texture is stretched into the 3-pixel-thick focus outlines drawn
		/// in fnDraw.
		/// </summary>
		public void fnLoadContent(ContentManager content, SpriteBatch spriteBatch, GraphicsDeviceManager graphics)
		{
			Color[] color = new Color[9];
			this.MainMenuTexture = content.Load<Texture2D>("GUI/main_menu/gui_main_back");
			this.GlobalMapTexture = content.Load<Texture2D>("GUI/global_map/Globalmap_background");
			this.GlobalmapBar = content.Load<Texture2D>("GUI/global_map/globalmap_bar");
			this.CompleteMission = content.Load<Texture2D>("GUI/global_map/ico_complete");
			this.dialog.fnLoadContent(content);
			this.PlayButton.LoadContent(content);
			this.OptionsButton.LoadContent(content);
			this.AuthorsButton.LoadContent(content);
			this.BuyGameButton.LoadContent(content);
			this.SurvivalButton.LoadContent(content);
			this.DuelButton.LoadContent(content);
			this.BackButton.LoadContent(content);
			for (byte i = 0; i < 9; i += 1)
			{
				color[i] = Color.White;
			}
			this.Line = new Texture2D(graphics.GraphicsDevice, 3, 3);
			this.Line.SetData<Color>(color);
		}
		/// <summary>
		/// Completes an asynchronous message box and reads the index of the chosen button, or null
		/// if it was dismissed; neither index 0 nor 1 leads to any action.
		/// </summary>
		public static void OnMessageBoxClosed(IAsyncResult ar)
		{
			int? num = Guide.EndShowMessageBox(ar);
			if (num.HasValue)
			{
				switch (num.GetValueOrDefault())
				{
				case 0:
					break;
				case 1:
					break;
				}
			}
		}
		/// <summary>
		/// The level outputs are cleared on entry, so blIsLevelChoosed and btLevelType report a
		/// choice only in the frame it is made; blIsSettingsOn and blIsAuthorsOn are only ever set
		/// to true here, never cleared.
		/// </summary>
		public void fnUpdate(ref bool blIsLevelChoosed, ref byte btLevelType, ref bool blIsSettingsOn, ref bool blIsAuthorsOn, PlayerRobot[] playerRobots)
		{
			GamePadState[] gamePad = new GamePadState[]
			{
				GamePad.GetState(GamePads.GamePadsIndexes.One),
				GamePad.GetState(GamePads.GamePadsIndexes.Two),
				GamePad.GetState(GamePads.GamePadsIndexes.Three),
				GamePad.GetState(GamePads.GamePadsIndexes.Four)
			};
			// flag receives focus selections and flag2 receives whatever each Button.Update
			// reports; both are reset after each button so one press cannot trigger the next
			// button.
			bool flag = false;
			bool flag2 = false;
			byte b = 255;
			Random random = new Random();
			blIsLevelChoosed = false;
			btLevelType = 0;
			// A-button selections are not recorded while the dialog is open.
			if (!this.dialog.IsVisible)
			{
				for (byte i = 0; i < 4; i += 1)
				{
					if (gamePad[i].Buttons.A == ButtonState.Pressed)
					{
						this.blIsGamepadCliced[i] = true;
					}
					if (this.blIsGamepadCliced[i] && gamePad[i].Buttons.A == ButtonState.Released)
					{
						this.blIsGamepadCliced[i] = false;
						this.blIsSelected[i] = true;
						Sound.fnSendCommandToSoundsType1(0, 1);
					}
				}
			}
			if (this.blIsMainMenu)
			{
				// The stick must pass beyond 0.7 and come back inside 0.3 before focus moves by
				// one step. Trial mode allows indices 0 to 3, because Buy Game is reachable; the
				// full game caps focus at 2.
				for (byte i = 0; i < 4; i += 1)
				{
					if (gamePad[i].ThumbSticks.Left.X > 0.7f)
					{
						this.blIsPressedUp[i] = true;
					}
					if (this.blIsPressedUp[i] && gamePad[i].ThumbSticks.Left.X < 0.3f)
					{
						if (Guide.IsTrialMode && this.btTabIndex < 3)
						{
							this.btTabIndex += 1;
						}
						if (!Guide.IsTrialMode && this.btTabIndex < 2)
						{
							this.btTabIndex += 1;
						}
						this.blIsPressedUp[i] = false;
					}
					if (gamePad[i].ThumbSticks.Left.X < -0.7f)
					{
						this.blIsPressedDown[i] = true;
					}
					if (this.blIsPressedDown[i] && gamePad[i].ThumbSticks.Left.X > -0.3f)
					{
						if (this.btTabIndex > 0)
						{
							this.btTabIndex -= 1;
						}
						this.blIsPressedDown[i] = false;
					}
				}
				// Play is checked before Options, and its loop clears the selections. So when Play
				// resets btTabIndex to 0, the same press cannot also reach Options on the
				// following check.
				this.PlayButton.Update(ref flag2, ref flag, playerRobots, ref b);
				if (this.btTabIndex == 1)
				{
					for (byte i = 0; i < 4; i += 1)
					{
						if (this.blIsSelected[i])
						{
							flag = true;
							this.blIsSelected[i] = false;
						}
					}
				}
				if (flag || flag2)
				{
					flag = false;
					flag2 = false;
					// Switches to the global map with Duel focused (index 0).
					this.blIsMainMenu = false;
					this.blIsGlobalMap = true;
					this.btTabIndex = 0;
					Sound.fnSendCommandToSoundsType2(0, 4);
					Sound.fnSendCommandToSoundsType2(1, 1);
				}
				this.OptionsButton.Update(ref flag2, ref flag, playerRobots, ref b);
				if (this.btTabIndex == 0)
				{
					for (byte i = 0; i < 4; i += 1)
					{
						if (this.blIsSelected[i])
						{
							flag = true;
							this.blIsSelected[i] = false;
						}
					}
				}
				if (flag || flag2)
				{
					flag = false;
					flag2 = false;
					blIsSettingsOn = true;
				}
				this.AuthorsButton.Update(ref flag2, ref flag, playerRobots, ref b);
				if (this.btTabIndex == 2)
				{
					for (byte i = 0; i < 4; i += 1)
					{
						if (this.blIsSelected[i])
						{
							flag = true;
							this.blIsSelected[i] = false;
						}
					}
				}
				if (flag || flag2)
				{
					flag = false;
					flag2 = false;
					blIsAuthorsOn = true;
				}
				if (Guide.IsTrialMode)
				{
					this.BuyGameButton.Update(ref flag2, ref flag, playerRobots, ref b);
					if (this.btTabIndex == 3)
					{
						// Only the first pad found with a selection is recorded as the buyer, and
						// the others keep their flags. If Buy Game fires only through flag2,
						// btBuyerGamepadNumber keeps its previous value, which is 255 at start.
						for (byte b7 = 0; b7 < 4; b7 += 1)
						{
							if (this.blIsSelected[(int)b7])
							{
								flag = true;
								this.blIsSelected[(int)b7] = false;
								this.btBuyerGamepadNumber = b7;
								break;
							}
						}
					}
					if (flag || flag2)
					{
						flag = false;
						flag2 = false;
						try
						{
							// With nobody signed in, the sign-in UI is shown for one pane, limited
							// to online profiles. IsBuying is still set, so the purchase resumes
							// on a later frame once a gamer is signed in.
							if (Gamer.SignedInGamers.Count <= 0)
							{
								Guide.ShowSignIn(1, true);
								this.IsBuying = true;
							}
							else
							{
								if (Gamer.SignedInGamers.Count > 0)
								{
									this.IsBuying = true;
								}
							}
						}
						catch (Exception ex)
						{
							// The exception message is cut to at most 255 characters before it is
							// shown.
							Guide.BeginShowMessageBox("error signing in", ex.Message.Length > 255 ? ex.Message.Substring(0, 255) : ex.Message, new string[]
							{
								"Ok"
							}, 0, MessageBoxIcon.Error, null, null);
						}
					}
				}
				else
				{
					// In the full game no button consumes index 3, so any leftover selections are
					// dropped here rather than carried into a later frame.
					for (byte i = 0; i < 4; i += 1)
					{
						this.blIsSelected[i] = false;
					}
				}
				if (!Guide.IsTrialMode)
				{
					this.BuyGameButton.IsVisible = false;
				}
				// Runs every frame while a purchase is pending. The loop stops at the first gamer
				// who is signed in to Live and may buy content. If that gamer's PlayerIndex
				// matches the buyer pad, the marketplace opens; otherwise a warning is shown. In
				// both cases the purchase ends. If no such gamer exists, IsBuying stays true and
				// the check repeats next frame.
				if (this.IsBuying && Gamer.SignedInGamers.Count > 0 && Guide.IsTrialMode)
				{
					try
					{
						for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
						{
							if (Gamer.SignedInGamers[i].IsSignedInToLive && Gamer.SignedInGamers[i].Privileges.AllowPurchaseContent)
							{
								if ((byte)Gamer.SignedInGamers[i].PlayerIndex == this.btBuyerGamepadNumber)
								{
									Guide.ShowMarketplace(Gamer.SignedInGamers[i].PlayerIndex);
									this.IsBuying = false;
									this.btTabIndex = 1;
									break;
								}
								Guide.BeginShowMessageBox("D'oh!", "You need a LIVE profile with purchase permissions to unlock this game", new string[]
								{
									"Ok"
								}, 0, MessageBoxIcon.Warning, null, null);
								this.IsBuying = false;
								break;
							}
						}
					}
					catch (Exception ex2)
					{
						Guide.BeginShowMessageBox("error opening marketplace", ex2.Message.Length > 255 ? ex2.Message.Substring(0, 255) : ex2.Message, new string[]
						{
							"Ok"
						}, 0, MessageBoxIcon.Error, null, null);
						this.IsBuying = false;
					}
				}
				// Idle flicker. A fully opaque, unblurred button drops to alpha 254 when
				// random.Next(200) is above 150, which is 49 of 200 values. Alpha in 0..65 jumps
				// to -67, and alpha in -65..0 (after the first test) jumps to 67. For example, 0
				// becomes -67 and stays there this frame, while -30 becomes 67.
				using (List<Button>.Enumerator enumerator = this.buttonsList1.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						Button current = enumerator.Current;
						if (current.Alpha == 255 && current.Blur == 0 && random.Next(200) > 150)
						{
							current.Alpha = 254;
						}
						if (current.Alpha <= 65 && current.Alpha >= 0)
						{
							current.Alpha = -67;
						}
						if (current.Alpha >= -65 && current.Alpha <= 0)
						{
							current.Alpha = 67;
						}
					}
				}
			}
			if (this.blIsGlobalMap)
			{
				// The dialog's own result is discarded. While the dialog is visible, the method
				// returns here, so the map's stick, button and Back handling are all frozen.
				this.dialog.fnUpdate(ref flag, playerRobots);
				flag = false;
				if (this.dialog.IsVisible)
				{
					return;
				}
				for (byte i = 0; i < 4; i += 1)
				{
					if (gamePad[i].ThumbSticks.Left.X > 0.7f)
					{
						this.blIsPressedUp[i] = true;
					}
					// Map focus is limited to indices 0 and 1.
					if (this.blIsPressedUp[i] && gamePad[i].ThumbSticks.Left.X < 0.3f)
					{
						if (this.btTabIndex < 1)
						{
							this.btTabIndex += 1;
						}
						this.blIsPressedUp[i] = false;
					}
					if (gamePad[i].ThumbSticks.Left.X < -0.7f)
					{
						this.blIsPressedDown[i] = true;
					}
					if (this.blIsPressedDown[i] && gamePad[i].ThumbSticks.Left.X > -0.3f)
					{
						if (this.btTabIndex > 0)
						{
							this.btTabIndex -= 1;
						}
						this.blIsPressedDown[i] = false;
					}
				}
				this.SurvivalButton.Update(ref flag2, ref flag, playerRobots, ref b);
				if (this.btTabIndex == 1)
				{
					for (byte i = 0; i < 4; i += 1)
					{
						if (this.blIsSelected[i])
						{
							flag = true;
							this.blIsSelected[i] = false;
						}
					}
				}
				if (flag || flag2)
				{
					flag = false;
					flag2 = false;
					blIsLevelChoosed = true;
					// Level type 10 is reported for Survival and 11 for Duel.
					btLevelType = 10;
				}
				this.DuelButton.Update(ref flag2, ref flag, playerRobots, ref b);
				if (this.btTabIndex == 0)
				{
					for (byte i = 0; i < 4; i += 1)
					{
						if (this.blIsSelected[i])
						{
							flag = true;
							this.blIsSelected[i] = false;
						}
					}
				}
				if (flag || flag2)
				{
					// In trial mode Duel opens the dialog instead of starting a level, and any
					// selections are cleared.
					if (Guide.IsTrialMode)
					{
						this.dialog.IsVisible = true;
						for (byte i = 0; i < 4; i += 1)
						{
							if (this.blIsSelected[i])
							{
								this.blIsSelected[i] = false;
							}
						}
					}
					else
					{
						flag = false;
						flag2 = false;
						blIsLevelChoosed = true;
						btLevelType = 11;
					}
				}
				this.BackButton.Update(ref flag2, ref flag, playerRobots, ref b);
				// B counts while it is held, not on release. It works for any pad and plays the
				// click sound each frame until the screen switches.
				for (byte i = 0; i < 4; i += 1)
				{
					if (gamePad[i].Buttons.B == ButtonState.Pressed)
					{
						flag = true;
						Sound.fnSendCommandToSoundsType1(0, 1);
					}
				}
				// Only flag is tested, so a value BackButton reports in flag2 is discarded by the
				// reset below.
				if (flag)
				{
					flag = false;
					flag2 = false;
					// Returns to the main menu with Play focused and plays the sound commands in
					// reverse of the ones used on entry.
					this.blIsMainMenu = true;
					this.blIsGlobalMap = false;
					this.blIsCampaign1Clicked = false;
					this.btTabIndex = 1;
					Sound.fnSendCommandToSoundsType2(1, 4);
					Sound.fnSendCommandToSoundsType2(0, 1);
				}
				flag = false;
				flag2 = false;
				using (List<Button>.Enumerator enumerator2 = this.buttonsList2.GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						Button current2 = enumerator2.Current;
						if (current2.Alpha == 255 && current2.Blur == 0 && random.Next(200) > 150)
						{
							current2.Alpha = 254;
						}
					}
				}
			}
		}
		/// <summary>
		/// The caller must already have begun spriteBatch, because each active screen ends it and
		/// restarts it with translationMatrix. The method leaves a batch open for the caller to
		/// end.
		/// </summary>
		public void fnDraw(SpriteBatch spriteBatch, SpriteFont font, Matrix translationMatrix)
		{
			if (this.blIsMainMenu)
			{
				spriteBatch.End();
				spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                spriteBatch.Draw(this.MainMenuTexture, new Rectangle(0, 0, 1280, 720), Color.White);
				this.PlayButton.Draw(spriteBatch, translationMatrix);
				this.OptionsButton.Draw(spriteBatch, translationMatrix);
				this.AuthorsButton.Draw(spriteBatch, translationMatrix);
				this.BuyGameButton.Draw(spriteBatch, translationMatrix);
				// The batch is restarted so the outlines are queued after the buttons and, under
				// deferred sorting, drawn on top of them.
				spriteBatch.End();
				spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
				if (this.btTabIndex == 1)
				{
					// The top and left edges of the focused button are outlined, offset 5 pixels
					// up and left. The width of Size.X + 5 makes the top line end at the button's
					// right edge.
					spriteBatch.Draw(this.Line, new Rectangle((int)this.PlayButton.Position.X - 5, (int)this.PlayButton.Position.Y - 5, (int)this.PlayButton.Size.X + 5, 3), Color.White);
					spriteBatch.Draw(this.Line, new Rectangle((int)this.PlayButton.Position.X - 5, (int)this.PlayButton.Position.Y - 5, 3, (int)this.PlayButton.Size.Y + 5), Color.White);
				}
				if (this.btTabIndex == 0)
				{
					spriteBatch.Draw(this.Line, new Rectangle((int)this.OptionsButton.Position.X - 5, (int)this.OptionsButton.Position.Y - 5, (int)this.OptionsButton.Size.X + 5, 3), Color.White);
					spriteBatch.Draw(this.Line, new Rectangle((int)this.OptionsButton.Position.X - 5, (int)this.OptionsButton.Position.Y - 5, 3, (int)this.OptionsButton.Size.Y + 5), Color.White);
				}
				if (this.btTabIndex == 2)
				{
					spriteBatch.Draw(this.Line, new Rectangle((int)this.AuthorsButton.Position.X - 5, (int)this.AuthorsButton.Position.Y - 5, (int)this.AuthorsButton.Size.X + 5, 3), Color.White);
					spriteBatch.Draw(this.Line, new Rectangle((int)this.AuthorsButton.Position.X - 5, (int)this.AuthorsButton.Position.Y - 5, 3, (int)this.AuthorsButton.Size.Y + 5), Color.White);
				}
				if (this.btTabIndex == 3)
				{
					spriteBatch.Draw(this.Line, new Rectangle((int)this.BuyGameButton.Position.X - 5, (int)this.BuyGameButton.Position.Y - 5, (int)this.BuyGameButton.Size.X + 5, 3), Color.White);
					spriteBatch.Draw(this.Line, new Rectangle((int)this.BuyGameButton.Position.X - 5, (int)this.BuyGameButton.Position.Y - 5, 3, (int)this.BuyGameButton.Size.Y + 5), Color.White);
				}
			}
			if (this.blIsGlobalMap)
			{
				spriteBatch.End();
				spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
				spriteBatch.Draw(this.GlobalMapTexture, new Rectangle(0, 0, 1280, 720), Color.White);
				// The map's bar sprite is tinted gray.
				spriteBatch.Draw(this.GlobalmapBar, new Rectangle(1034, 612, 183, 97), Color.Gray);
				this.SurvivalButton.Draw(spriteBatch, translationMatrix);
				this.DuelButton.Draw(spriteBatch, translationMatrix);
				this.BackButton.Draw(spriteBatch, Color.Red);
				spriteBatch.End();
				spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
				if (this.btTabIndex == 1)
				{
					// The map outlines use a 9-pixel offset instead of 5, and still end at the
					// button's right and bottom edges.
					spriteBatch.Draw(this.Line, new Rectangle((int)this.SurvivalButton.Position.X - 9, (int)this.SurvivalButton.Position.Y - 9, (int)this.SurvivalButton.Size.X + 9, 3), Color.White);
					spriteBatch.Draw(this.Line, new Rectangle((int)this.SurvivalButton.Position.X - 9, (int)this.SurvivalButton.Position.Y - 9, 3, (int)this.SurvivalButton.Size.Y + 9), Color.White);
				}
				if (this.btTabIndex == 0)
				{
					spriteBatch.Draw(this.Line, new Rectangle((int)this.DuelButton.Position.X - 9, (int)this.DuelButton.Position.Y - 9, (int)this.DuelButton.Size.X + 9, 3), Color.White);
					spriteBatch.Draw(this.Line, new Rectangle((int)this.DuelButton.Position.X - 9, (int)this.DuelButton.Position.Y - 9, 3, (int)this.DuelButton.Size.Y + 9), Color.White);
				}
				// The dialog is drawn last so it sits above the map and its outlines.
				this.dialog.fnDraw(spriteBatch, 5, 0, translationMatrix);
			}
		}
	}
}
