/*
 * Draws and runs one menu or in-game button whose textures, input key and drawing style all depend
 * on the numeric ButtonType. LoadContent loads only the textures, and for some types a font, that
 * the chosen type needs, plus two effects shared by every button. Update is meant to run each
 * frame: it reads the four gamepads, turns a press followed by a release of the type's key into a
 * click reported through ref arguments, and steps the Alpha fade. Draw then picks a texture from
 * ButtonType, IsActive, IsDisable, Alpha and Blur, so it shows the state left by the most recent
 * Update. Many Draw branches end and restart the caller's SpriteBatch, so the batch must already
 * be begun when Draw is called, and it is left begun, though not always with the caller's
 * settings.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Legioner
{
    /// <summary>
    /// Position and Size are inherited rather than declared here, and every Draw branch turns them
    /// into the destination rectangle. This class adds the button's textures, its gamepad key
    /// handling and its fade and blur looks, all selected by ButtonType.
    /// </summary>
    public class Button : Window
    {
        #region #  Параметры кнопки  #

        // Класс шрифта
        SpriteFont fontArial;

        // Различные кнопки текстуры //
        Texture2D ButtonA;
        /// <summary>
        /// LoadContent fills only the texture fields that the current ButtonType needs, and the
        /// rest stay null. Changing ButtonType after loading to a type that uses other fields would
        /// leave Draw with null textures, unless LoadContent runs again.
        /// </summary>
        Texture2D ButtonASmall;
        /// <summary>
        /// Type 0 draws this texture in place of ButtonA while IsDisable is true. No other state
        /// changes the look of type 0.
        /// </summary>
        Texture2D ButtonAUnactive;
        /// <summary>
        /// The Y textures back types 2 and 3. As with the A pair, each of these types has a single
        /// image, and Draw never varies it by state.
        /// </summary>
        Texture2D ButtonY;
        Texture2D ButtonYSmall;
        /// <summary>
        /// The Game pair belongs to type 4. The Active texture is drawn while IsActive is true, and
        /// the plain one is used for the normal, faded and blurred looks.
        /// </summary>
        Texture2D ButtonGame;
        Texture2D ButtonGameActive;
        /// <summary>
        /// The Options pair works the same way for type 5. It is the normal and active look of the
        /// options button in the main menu.
        /// </summary>
        Texture2D ButtonOptions;
        Texture2D ButtonOptionsActive;
        /// <summary>
        /// Types 6 and 7 both load all four of these sound textures. Type 6 draws the On pair and
        /// type 7 draws the Off pair, so switching between 6 and 7 needs no reload.
        /// </summary>
        Texture2D ButtonSoundOn;
        Texture2D ButtonSoundOnActive;
        Texture2D ButtonSoundOff;
        Texture2D ButtonSoundOffActive;
        /// <summary>
        /// Types 8 through 21 (campaign, lab, survival, duel, mission, intro and outro) use these
        /// icon textures, one each. None of them has a separate active image; the same texture is
        /// reused for every look.
        /// </summary>
        Texture2D Campaign1;
        Texture2D Campaign2;
        Texture2D Campaign3;
        Texture2D MechBay;
        Texture2D Survival;
        Texture2D Duel;
        Texture2D Mission1;
        Texture2D Mission2;
        Texture2D Mission3;
        Texture2D Mission4;
        Texture2D Mission5;
        Texture2D Mission6;
        Texture2D Intro;
        Texture2D Outro;
        /// <summary>
        /// Type 22 uses these OK textures. The Blur texture is a prepared image drawn for the Blur
        /// look, in place of running BlurEffect.
        /// </summary>
        Texture2D ButtonOK;
        Texture2D ButtonOKActive;
        Texture2D ButtonOKBlur;
        /// <summary>
        /// The Cancel triple mirrors the OK triple for type 23, in both Draw overloads.
        /// </summary>
        Texture2D ButtonCancel;
        Texture2D ButtonCancelActive;
        Texture2D ButtonCancelBlur;
        /// <summary>
        /// Types 24 and 25 use these pairs. They have only a normal and an active image, and
        /// GreyEffect is applied to the normal image when the button is disabled.
        /// </summary>
        Texture2D ButtonPrevios;
        Texture2D ButtonPreviosActive;
        Texture2D ButtonNext;
        Texture2D ButtonNextActive;
        /// <summary>
        /// Types 26, 27 and 28 each have three textures: idle, on mouse and pressed. In Draw, the
        /// choice depends on IsActive.
        /// </summary>
        Texture2D ButtonExitIdle;
        Texture2D ButtonExitOnMouse;
        Texture2D ButtonExitPressed;
        Texture2D ButtonInventoryIdle;
        Texture2D ButtonInventoryOnMouse;
        Texture2D ButtonInventoryPressed;
        Texture2D ButtonMissionInfoIdle;
        Texture2D ButtonMissionInfoOnMouse;
        Texture2D ButtonMissionInfoPressed;
        /// <summary>
        /// Type 29 uses a single image with no state-dependent variants.
        /// </summary>
        Texture2D ButtonInput;

        /// <summary>
        /// The large sound images belong to types 30 and 31. Both are loaded for either type, and
        /// ButtonType alone picks which one is drawn.
        /// </summary>
        Texture2D ButtonSoundOnBig;
        Texture2D ButtonSoundOffBig;
        /// <summary>
        /// The large music images belong to types 32 and 33 and are chosen by ButtonType in the
        /// same way.
        /// </summary>
        Texture2D ButtonMusicOnBig;
        Texture2D ButtonMusicOffBig;

        /// <summary>
        /// The authors pair backs type 34, which is drawn like the Game and Options buttons.
        /// </summary>
        Texture2D ButtonAuthors;
        Texture2D ButtonAuthorsActive;

        /// <summary>
        /// The buy pair backs type 35. Its drawing also depends on IsVisible.
        /// </summary>
        Texture2D ButtonBuyGame;
        Texture2D ButtonBuyGameActive;

        // видимость и доступность кнопки  //
        public bool IsVisible;
        /// <summary>
        /// When IsDisable is true, Update reports neither activation nor click and Alpha stops
        /// stepping. Draw greys out types 22, 24 and 25 and shows ButtonAUnactive for type 0; every
        /// other type is drawn as if enabled. IsVisible, just above, is read only by the type 22
        /// and type 35 branches of Draw.
        /// </summary>
        public bool IsDisable;

        // наведена ли мышь на кнопку //
        bool IsActive;

        // нажата ли кнопка //
        bool[] IsPressed;
        /// <summary>
        /// IsPressed, just above, holds one flag per gamepad slot 0 to 3. A slot's flag is set
        /// while that pad holds the type's key and is cleared on the frame the key is let go, which
        /// is the frame that reports the click. IsActive is written only at the end of Update, and
        /// Draw reads it to choose the active look.
        /// </summary>
        bool IsPressed2;

        // Прозрачность кнопки //
        public short Alpha;

        // Степень блюра окна //
        public byte Blur;

        // Тип кнопки //
        public byte ButtonType;

        // Текст кнопки //
        public string Text;

        // Эффекты
        public static Effect BlurEffect; // Для блюра
        /// <summary>
        /// Both effects are static, so every Button shares one instance of each. GreyEffect is
        /// applied to the disabled look of types 22, 24 and 25. BlurEffect is applied to the Blur
        /// look of types 4 to 21 and 34; types 22 and 23 use prepared blur textures instead, and
        /// type 35 has no Blur look.
        /// </summary>
        public static Effect GreyEffect; // Для неактивных кнопок 

        #endregion

        #region # Конструторы #

        /// <summary>
        /// Both constructors start the button visible, not active, with no pad held, at Alpha 255
        /// so the fade is idle, and with Blur 0. This constructor leaves Text null, so it fits
        /// types whose Draw branch does not print Text; the OK and Cancel branches (22 and 23) do
        /// print it.
        /// </summary>
        public Button(byte _type, bool _disable, float x, float y, int _width, int _height)
            : base(x, y, _width, _height)
        {
            // ButtonType decides which textures LoadContent fetches, which pad key Update watches,
            // and which Draw branch runs. Values from 0 to 35 have branches in both LoadContent
            // and the first Draw overload.
            ButtonType = _type;
            IsVisible = true;
            IsActive = false;
            // The array holds one flag per pad slot read in Update. It must keep length 4, because
            // Update indexes it with a loop counter from 0 to 3.
            IsPressed = new bool[4] { false, false, false, false };
            IsPressed2 = false;
            IsDisable = _disable;
            // 255 is the resting value. Update animates Alpha only while it differs from 255, and
            // Draw treats 255 as fully opaque and uses its plain or blurred looks.
            Alpha = 255;
            Blur = 0;
        }

        /// <summary>
        /// This constructor is the same as the first one, but it also stores the caption that the
        /// OK (22) and Cancel (23) branches draw with fontArial.
        /// </summary>
        public Button(byte _type, string _text, bool _disable, float x, float y, int _width, int _height)
            : base(x, y, _width, _height)
        {
            ButtonType = _type;
            IsVisible = true;
            IsActive = false;
            IsPressed = new bool[4] { false, false, false, false };
            IsPressed2 = false;
            IsDisable = _disable;
            Text = _text;
            Alpha = 255;
            Blur = 0;
        }
        #endregion

        #region # Методы #

        /// <summary>
        /// Loads the content.
        /// </summary>
        /// <param name="content">The content.</param>
        public override void LoadContent(ContentManager content)
        {
            // Exactly one branch runs per ButtonType, and every value from 0 to 35 has one. A
            // value outside that range loads only the two effects below. Draw must come after this
            // call, with ButtonType still pointing at the textures loaded here.
            if (ButtonType == 0)
            {
                ButtonA = content.Load<Texture2D>("GUI/button_a");
                ButtonAUnactive = content.Load<Texture2D>("GUI/button_a_unactive");
            }
            else if (ButtonType == 1)
            {
                ButtonASmall = content.Load<Texture2D>("GUI/button_a_small");
            }
            else if (ButtonType == 2)
            {
                ButtonY = content.Load<Texture2D>("GUI/button_y");
            }
            else if (ButtonType == 3)
            {
                ButtonYSmall = content.Load<Texture2D>("GUI/button_y_small");
            }
            else if (ButtonType == 4)
            {
                ButtonGame = content.Load<Texture2D>("GUI/main_menu/Button_play");
                ButtonGameActive = content.Load<Texture2D>("GUI/main_menu/Button_play_over");
            }
            else if (ButtonType == 5)
            {
                ButtonOptions = content.Load<Texture2D>("GUI/main_menu/Button_options");
                ButtonOptionsActive = content.Load<Texture2D>("GUI/main_menu/Button_options_over");
            }
            else if (ButtonType == 6 || ButtonType == 7)
            {
                // Types 6 and 7 share this branch and load both the on and off images. The caller
                // can therefore flip the button's meaning by changing ButtonType between 6 and 7
                // without loading content again.
                ButtonSoundOn = content.Load<Texture2D>("GUI/main_menu/Button_music_on");
                ButtonSoundOnActive = content.Load<Texture2D>("GUI/main_menu/Button_music_on_over");
                ButtonSoundOff = content.Load<Texture2D>("GUI/main_menu/Button_music_off");
                ButtonSoundOffActive = content.Load<Texture2D>("GUI/main_menu/Button_music_off_over");
            }
            else if (ButtonType == 8)
            {
                // Each icon type from 8 to 21 loads a single texture. Draw reuses it for the
                // plain, faded and blurred looks.
                Campaign1 = content.Load<Texture2D>("GUI/global_map/ico_gmap_campaign_1");
            }
            else if (ButtonType == 9)
            {
                Campaign2 = content.Load<Texture2D>("GUI/global_map/ico_gmap_campaign_2");
            }
            else if (ButtonType == 10)
            {
                Campaign3 = content.Load<Texture2D>("GUI/global_map/ico_gmap_campaign_3");
            }
            else if (ButtonType == 11)
            {
                MechBay = content.Load<Texture2D>("GUI/global_map/ico_gmap_mechlab");
            }
            else if (ButtonType == 14)
            {
                Mission1 = content.Load<Texture2D>("GUI/global_map/ico_gmap_mission1");
            }
            else if (ButtonType == 15)
            {
                Mission2 = content.Load<Texture2D>("GUI/global_map/ico_gmap_mission2");
            }
            else if (ButtonType == 16)
            {
                Mission3 = content.Load<Texture2D>("GUI/global_map/ico_gmap_mission3");
            }
            else if (ButtonType == 17)
            {
                Mission4 = content.Load<Texture2D>("GUI/global_map/ico_gmap_mission4");
            }
            else if (ButtonType == 18)
            {
                Mission5 = content.Load<Texture2D>("GUI/global_map/ico_gmap_mission5");
            }
            else if (ButtonType == 19)
            {
                Mission6 = content.Load<Texture2D>("GUI/global_map/ico_gmap_mission6");
            }
            else if (ButtonType == 20)
            {
                Intro = content.Load<Texture2D>("GUI/global_map/ico_gmap_intro");
            }
            else if (ButtonType == 21)
            {
                Outro = content.Load<Texture2D>("GUI/global_map/ico_gmap_outro");
            }
            else if (ButtonType == 12)
            {
                Survival = content.Load<Texture2D>("GUI/global_map/ico_gmap_survival");
                // Survival and Duel need the font because Draw writes a fixed caption under each
                // icon.
                fontArial = content.Load<SpriteFont>("Fonts/arial_unicode_ms_2");
            }
            else if (ButtonType == 13)
            {
                Duel = content.Load<Texture2D>("GUI/global_map/ico_gmap_duel");
                fontArial = content.Load<SpriteFont>("Fonts/arial_unicode_ms_2");
            }
            else if (ButtonType == 22)
            {
                ButtonOK = content.Load<Texture2D>("GUI/gui_confirm_button");
                ButtonOKActive = content.Load<Texture2D>("GUI/gui_confirm_button_over");
                // The prepared blurred texture is drawn for the Blur look of the OK button, so
                // that look never depends on BlurEffect. The font is used for Text.
                ButtonOKBlur = content.Load<Texture2D>("GUI/gui_confirm_button_blur");
                fontArial = content.Load<SpriteFont>("Fonts/arial_unicode_ms_2");
            }
            else if (ButtonType == 23)
            {
                ButtonCancel = content.Load<Texture2D>("GUI/gui_cancel_button");
                ButtonCancelActive = content.Load<Texture2D>("GUI/gui_cancel_button_over");
                ButtonCancelBlur = content.Load<Texture2D>("GUI/gui_cancel_button_blur");
                // Cancel loads its own font reference, because both Draw overloads write Text on
                // this button.
                fontArial = content.Load<SpriteFont>("Fonts/arial_unicode_ms_2");
            }
            else if (ButtonType == 24)
            {
                ButtonPrevios = content.Load<Texture2D>("GUI/gui_button_left");
                ButtonPreviosActive = content.Load<Texture2D>("GUI/gui_button_left_over");
            }
            else if (ButtonType == 25)
            {
                ButtonNext = content.Load<Texture2D>("GUI/gui_button_right");
                ButtonNextActive = content.Load<Texture2D>("GUI/gui_button_right_over");
            }
            else if (ButtonType == 26)
            {
                ButtonExitIdle = content.Load<Texture2D>("GUI/game_face/exit_idle");
                ButtonExitOnMouse = content.Load<Texture2D>("GUI/game_face/exit_on_mouse");
                ButtonExitPressed = content.Load<Texture2D>("GUI/game_face/exit_pressed");
            }
            else if (ButtonType == 27)
            {
                ButtonInventoryIdle = content.Load<Texture2D>("GUI/game_face/inventory_idle");
                ButtonInventoryOnMouse = content.Load<Texture2D>("GUI/game_face/inventory_on_mouse");
                ButtonInventoryPressed = content.Load<Texture2D>("GUI/game_face/inventory_pressed");
            }
            else if (ButtonType == 28)
            {
                ButtonMissionInfoIdle = content.Load<Texture2D>("GUI/game_face/mission_idle");
                ButtonMissionInfoOnMouse = content.Load<Texture2D>("GUI/game_face/mission_ on_mouse");
                ButtonMissionInfoPressed = content.Load<Texture2D>("GUI/game_face/mission_ pressed");
            }
            else if (ButtonType == 29)
            {
                // The input image is the only texture for type 29, and Draw always shows it
                // unchanged.
                ButtonInput = content.Load<Texture2D>("GUI/game_face/button_input");
            }
            else if (ButtonType == 30 || ButtonType == 31)
            {
                // Both pictures load for either value of the pair, so switching between 30 and 31
                // (or 32 and 33 below) only changes which one Draw picks.
                ButtonSoundOnBig = content.Load<Texture2D>("GUI/game_face/sound_on");
                ButtonSoundOffBig = content.Load<Texture2D>("GUI/game_face/sound_off");
            }
            else if (ButtonType == 32 || ButtonType == 33)
            {
                ButtonMusicOnBig = content.Load<Texture2D>("GUI/game_face/music_on");
                ButtonMusicOffBig = content.Load<Texture2D>("GUI/game_face/music_off");
            }
            else if (ButtonType == 34)
            {
                ButtonAuthors = content.Load<Texture2D>("GUI/main_menu/credits_button");
                ButtonAuthorsActive = content.Load<Texture2D>("GUI/main_menu/credits_button_over");
            }

            else if (ButtonType == 35)
            {
                ButtonBuyGame = content.Load<Texture2D>("GUI/main_menu/Button_buy");
                ButtonBuyGameActive = content.Load<Texture2D>("GUI/main_menu/Button_buy_over");
            }

            // Эффекты

            if (BlurEffect == null)
            {
                // The effect is loaded only while the static field is still null. However many
                // buttons call LoadContent, the ContentManager from the first call supplies the
                // single shared instance.
                BlurEffect = content.Load<Effect>("Effects/Blur");
            }

            if (GreyEffect == null)
            {
                // GreyEffect follows the same load-once rule as BlurEffect. It is shared by every
                // button that draws a disabled look.
                GreyEffect = content.Load<Effect>("Effects/Grey");
            }
        }

        /// <summary>
        /// Обновление состояния кнопки(при событии)
        /// </summary>
        /// <param name="blIsActivated">true - если объект активирован, сама менёт состояние(при mouseover)</param>
        /// <param name="blIsClicked">true -  если нажать на объект мышкой</param>
        /// <param name="playerRobots">профиль робота</param>
        /// <param name="btPlayerNumber">номер игрока, нажавшего кнопку</param>
        public void Update(ref bool blIsActivated, ref bool blIsClicked, PlayerRobot[] playerRobots, ref byte btPlayerNumber)
        {
            // Slot i of this array holds the pad state for GamePads.GamePadsIndexes One to Four in
            // order. The same i indexes IsPressed and is cast to PlayerIndex when the player
            // number is looked up.
            GamePadState[] gamePad = new GamePadState[4] { GamePad.GetState(GamePads.GamePadsIndexes.One), GamePad.GetState(GamePads.GamePadsIndexes.Two), GamePad.GetState(GamePads.GamePadsIndexes.Three), GamePad.GetState(GamePads.GamePadsIndexes.Four) };

            // These calls run for all four player slots on every Update, before the disabled
            // check. They happen whether or not the button is enabled.
            PMouse.fnGetState(playerRobots, 0);
            PMouse.fnGetState(playerRobots, 1);
            PMouse.fnGetState(playerRobots, 2);
            PMouse.fnGetState(playerRobots, 3);

            // A disabled button clears both outputs but leaves IsPressed untouched, and it does
            // not advance Alpha. A press that was held before the button became disabled therefore
            // still counts as a click on the first release after the button is enabled again.
            if (this.IsDisable == true)
            {
                blIsActivated = false;
                blIsClicked = false;
            }
            else
            {
                // Both outputs are cleared first, so a frame with no pad activity reports false
                // for both, whatever values the caller passed in.
                blIsActivated = false;
                blIsClicked = false;
                ////////////////////////////
                /// Кнопки ГЛОБАЛ МЕНЮ /////

                // Кнопка A //
                if (ButtonType == 0 || ButtonType == 1)
                    for (byte i = 0; i < 4; i++)
                    {
                        // Disconnected pads are skipped, so their IsPressed flag keeps its last
                        // value until the pad reports as connected again.
                        if (gamePad[i].IsConnected == true)
                        {
                            // While A is held, the button counts as activated and this pad's press
                            // is remembered. This repeats on every frame the key stays down.
                            if (gamePad[i].Buttons.A == ButtonState.Pressed)
                            {
                                blIsActivated = true;
                                IsPressed[i] = true;
                            }
                            // A click needs a release after a remembered press, so it fires once
                            // per press, on the first frame A is up. Example: pad slot 2 holds A
                            // for frames 1 to 3 and lets go in frame 4. Frames 1 to 3 report
                            // activated only, and frame 4 reports clicked, with the player number
                            // looked up from slot 2.
                            if (gamePad[i].Buttons.A == ButtonState.Released && IsPressed[i])
                            {
                                IsPressed[i] = false;
                                blIsClicked = true;
                                // btPlayerNumber is written only when a click happens; otherwise
                                // it keeps the caller's value. If several pads release in the same
                                // frame, each later slot overwrites it, so the highest slot index
                                // wins.
                                btPlayerNumber = (byte)GamePads.GetPlayerFromGamepadIndex((PlayerIndex)i);
                                // Sound //
                                Sound.fnSendCommandToSoundsType1(0, 1);
                            }
                            else continue;
                        }
                    }

                // Кнопка Y //
                if (ButtonType == 2 || ButtonType == 3)
                    for (byte i = 0; i < 4; i++)
                    {
                        if (gamePad[i].IsConnected == true)
                        {
                            // Types 2 and 3 use the same press-then-release scheme as the A
                            // handler, but on the Y key. A click plays the same sound command.
                            if (gamePad[i].Buttons.Y == ButtonState.Pressed)
                            {
                                blIsActivated = true;
                                IsPressed[i] = true;
                            }
                            if (gamePad[i].Buttons.Y == ButtonState.Released && IsPressed[i])
                            {
                                IsPressed[i] = false;
                                blIsClicked = true;
                                btPlayerNumber = (byte)GamePads.GetPlayerFromGamepadIndex((PlayerIndex)i);
                                // Sound //
                                Sound.fnSendCommandToSoundsType1(0, 1);
                            }
                            else continue;
                        }
                    }

                // Кнопка X //
                if (ButtonType == 27)
                    for (byte i = 0; i < 4; i++)
                    {
                        if (gamePad[i].IsConnected == true)
                        {
                            // Type 27 uses the same scheme on the X key. Its IsActive then drives
                            // the choice between the idle and on-mouse inventory textures in Draw.
                            if (gamePad[i].Buttons.X == ButtonState.Pressed)
                            {
                                blIsActivated = true;
                                IsPressed[i] = true;
                            }
                            if (gamePad[i].Buttons.X == ButtonState.Released && IsPressed[i])
                            {
                                IsPressed[i] = false;
                                blIsClicked = true;
                                btPlayerNumber = (byte)GamePads.GetPlayerFromGamepadIndex((PlayerIndex)i);
                                // Sound //
                                Sound.fnSendCommandToSoundsType1(0, 1);
                            }
                            else continue;
                        }
                    }

                // Кнопка Back //
                if (ButtonType == 26)
                    for (byte i = 0; i < 4; i++)
                    {
                        if (gamePad[i].IsConnected == true)
                        {
                            // Type 26 uses the same scheme on the Back key. Types not listed in
                            // these four checks have no key, so Update always leaves both outputs
                            // false for them and their IsActive stays false.
                            if (gamePad[i].Buttons.Back == ButtonState.Pressed)
                            {
                                blIsActivated = true;
                                IsPressed[i] = true;
                            }
                            if (gamePad[i].Buttons.Back == ButtonState.Released && IsPressed[i])
                            {
                                IsPressed[i] = false;
                                blIsClicked = true;
                                // The pad slot is mapped to a player number through GamePads,
                                // the same way the A, Y and X handlers do.
                                btPlayerNumber = (byte)GamePads.GetPlayerFromGamepadIndex((PlayerIndex)i);
                                // Sound //
                                Sound.fnSendCommandToSoundsType1(0, 1);
                            }
                            else continue;
                        }
                    }

                ////////////////////////////////////////////////////////////
                if (this.Alpha != (short)255)
                {
                    // Any Alpha other than 255 starts a fade. Each Update lowers Alpha by one, and
                    // Draw uses |Alpha| as the opacity, so the button fades out to 0 and then back
                    // in as Alpha goes negative. Example: Alpha set to 200 steps 199, 198, down
                    // through 0 to -255, then to -256. The next line resets -256 to 255, which
                    // ends the fade after 456 calls.
                    this.Alpha--;

                    // The reset happens inside the same Update, before Draw can see -256. For a
                    // caller who sets Alpha between -255 and 255, the byte cast of Math.Abs(Alpha)
                    // in Draw therefore always gets a value from 0 to 255.
                    if (this.Alpha < -255)
                        this.Alpha = (short)255;
                }
            }

            // The button shows its activated look while one of its pad keys is held, and never
            // while it is disabled.
            this.IsActive = blIsActivated;
        }

        /// <summary>
        /// Draws the specified sprite batch.
        /// </summary>
        /// <param name="spriteBatch">The sprite batch.</param>
        /// <param name="translationMatrix">The translation matrix.</param>
        public void Draw(SpriteBatch spriteBatch, Matrix translationMatrix)
        {
            // Кнопка A //
            if (ButtonType == 0)
            {
                // The batch is restarted so that this button is drawn with translationMatrix
                // applied and in draw order, whatever settings the caller began with.
                spriteBatch.End();
                // Every branch that calls End needs the caller to have begun spriteBatch first,
                // because End on a batch that has not begun throws. After this Begin the batch
                // stays open with translationMatrix for whatever is drawn next, including later
                // buttons.
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);

                // A disabled type 0 shows the unactive texture. Types 0 to 3 read neither
                // IsActive, Alpha nor Blur.
                if (IsDisable == false)
                    spriteBatch.Draw(ButtonA, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                else
                    spriteBatch.Draw(ButtonAUnactive, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
            }

            // Кнопка ASmall //
            if (ButtonType == 1)
            {
                spriteBatch.End();
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                spriteBatch.Draw(ButtonASmall, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
            }

            // Кнопка Y // 
            if (ButtonType == 2)
            {
                spriteBatch.End();
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                spriteBatch.Draw(ButtonY, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
            }

            // Кнопка YSmall //
            if (ButtonType == 3)
            {
                spriteBatch.End();
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                spriteBatch.Draw(ButtonYSmall, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
            }

            // Кнопка Игры в главном меню //
            if (ButtonType == 4)
            {
                // Types 4, 5 and 34 choose among four looks: the Active texture while IsActive,
                // otherwise the plain, faded or blurred one. The tests run in order, so a nonzero
                // fade wins over Blur. Example: Blur 3 with Alpha 100 draws the faded image, and
                // the blur only shows once Alpha is back at 255.
                if (IsActive == false)
                {
                    if (this.Blur == 0 && this.Alpha == 255)
                    {
                        spriteBatch.End();
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);

                        spriteBatch.Draw(ButtonGame, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    }
                    else if (this.Alpha != 255)
                    {
                        spriteBatch.End();
                        // The faded look restarts the batch with Additive blending and puts
                        // |Alpha| into the colour's alpha. Example: Alpha -128 draws with alpha
                        // 128, the same as Alpha 128.
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                        spriteBatch.Draw(ButtonGame, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));
                    }
                    else if (this.Blur != 0)
                    {
                        // The strength passed to the shader is fixed at 0.01. Blur acts only as an
                        // on/off switch, so Blur 1 and Blur 200 give the same result.
                        BlurEffect.Parameters["xBlur"].SetValue(0.01f);

                        spriteBatch.End();
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                        // The pass is applied after the new Begin and before the Draw. The batch
                        // is then ended, so the sprite is flushed under this pass before the next
                        // Begin.
                        BlurEffect.CurrentTechnique.Passes[0].Apply();

                        spriteBatch.Draw(ButtonGame, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                        spriteBatch.End();
                        // The batch is reopened with default settings, not translationMatrix.
                        // Anything drawn after a blurred button, in this call or by the caller, is
                        // drawn without the translation unless the batch is restarted again.
                        spriteBatch.Begin();
                    }
                }
                else
                {
                    spriteBatch.End();
                    // While IsActive is set, Alpha and Blur are ignored, and the over texture is
                    // drawn at full opacity with translationMatrix.
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    spriteBatch.Draw(ButtonGameActive, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                }
            }

            // Кнопка Настройки в главном меню //
            else if (ButtonType == 5)
            {
                // Type 5 follows the same order of tests as type 4, using the options textures.
                if (IsActive == false)
                {
                    if (this.Blur == 0 && this.Alpha == 255)
                    {
                        spriteBatch.End();
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);

                        spriteBatch.Draw(ButtonOptions, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    }
                    else if (this.Alpha != 255)
                    {
                        spriteBatch.End();
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                        spriteBatch.Draw(ButtonOptions, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));
                    }
                    else if (this.Blur != 0)
                    {
                        BlurEffect.Parameters["xBlur"].SetValue(0.01f);

                        spriteBatch.End();
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                        BlurEffect.CurrentTechnique.Passes[0].Apply();

                        spriteBatch.Draw(ButtonOptions, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                        spriteBatch.End();
                        spriteBatch.Begin();
                    }
                }
                else
                {
                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    spriteBatch.Draw(ButtonOptionsActive, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                }
            }

            // Кнопка Авторы в главном меню //
            else if (ButtonType == 34)
            {
                // Type 34 follows the same order of tests as type 4, using the authors textures.
                if (IsActive == false)
                {
                    if (this.Blur == 0 && this.Alpha == 255)
                    {
                        spriteBatch.End();
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);

                        spriteBatch.Draw(ButtonAuthors, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    }
                    else if (this.Alpha != 255)
                    {
                        spriteBatch.End();
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                        spriteBatch.Draw(ButtonAuthors, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));
                    }
                    else if (this.Blur != 0)
                    {
                        BlurEffect.Parameters["xBlur"].SetValue(0.01f);

                        spriteBatch.End();
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                        BlurEffect.CurrentTechnique.Passes[0].Apply();

                        spriteBatch.Draw(ButtonAuthors, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                        spriteBatch.End();
                        spriteBatch.Begin();
                    }
                }
                else
                {
                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    spriteBatch.Draw(ButtonAuthorsActive, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                }
            }

            // Кнопка Покупки игры в главном меню //

            else if (ButtonType == 35)
            {
                // Type 35 is drawn only while IsVisible is true. Its faded look uses AlphaBlend
                // instead of Additive, and it has no Blur look, so with Alpha at 255, Blur nonzero
                // and IsActive false, no image is drawn.
                if (IsVisible == true)
                {
                    if (IsActive == false)
                    {
                        if (this.Blur == 0 && this.Alpha == 255)
                        {
                            spriteBatch.End();
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);

                            spriteBatch.Draw(ButtonBuyGame, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                        }
                        else if (this.Alpha != 255)
                        {
                            spriteBatch.End();
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                            spriteBatch.Draw(ButtonBuyGame, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));

                        }
                    }
                    else
                    {
                        spriteBatch.End();
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                        spriteBatch.Draw(ButtonBuyGameActive, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    }
                }
            }

            // Кнопка sound on and music on главного меню //
            else if (ButtonType == 6 || ButtonType == 7)
            {
                // Types 6 and 7 draw into the batch as it currently stands and restart it only for
                // their Blur look. translationMatrix therefore reaches their plain, faded and
                // active looks only if the open batch already uses it.
                if (ButtonType == 6)
                {
                    if (IsActive == false)
                    {
                        // The plain, faded and blurred looks are tested in the same order as for
                        // type 4, so a nonzero fade hides any Blur setting until Alpha returns to
                        // 255.
                        if (this.Blur == 0 && this.Alpha == 255)
                            spriteBatch.Draw(ButtonSoundOn, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                        else if (this.Alpha != 255)
                            spriteBatch.Draw(ButtonSoundOn, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));
                        else if (this.Blur != 0)
                        {
                            BlurEffect.Parameters["xBlur"].SetValue(0.01f);

                            spriteBatch.End();
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                            BlurEffect.CurrentTechnique.Passes[0].Apply();

                            spriteBatch.Draw(ButtonSoundOn, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                            spriteBatch.End();
                            // As with the other blurred looks, the batch is left open with default
                            // settings rather than translationMatrix.
                            spriteBatch.Begin();
                        }
                    }
                    else
                        spriteBatch.Draw(ButtonSoundOnActive, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                }

                else if (ButtonType == 7)
                {
                    // Type 7 repeats the type 6 logic with the Off textures. The two types differ
                    // only in which images they show.
                    if (IsActive == false)
                    {
                        if (this.Blur == 0 && this.Alpha == 255)
                            spriteBatch.Draw(ButtonSoundOff, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                        else if (this.Alpha != 255)
                            spriteBatch.Draw(ButtonSoundOff, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));
                        else if (this.Blur != 0)
                        {
                            BlurEffect.Parameters["xBlur"].SetValue(0.01f);

                            spriteBatch.End();
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                            BlurEffect.CurrentTechnique.Passes[0].Apply();

                            spriteBatch.Draw(ButtonSoundOff, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                            spriteBatch.End();
                            spriteBatch.Begin();
                        }
                    }
                    else
                        spriteBatch.Draw(ButtonSoundOffActive, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                }
            }

            // Кнопка campaign 1 главного меню //
            else if (ButtonType == 8)
            {
                // For the map icons (8 to 21), IsActive forces the plain full-opacity image, so an
                // active icon is never faded or blurred. These icons draw into the current batch
                // except in their Blur look.
                if ((this.Blur == 0 && this.Alpha == 255) || IsActive == true)
                    spriteBatch.Draw(Campaign1, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                else if (this.Alpha != 255)
                    spriteBatch.Draw(Campaign1, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));

                else if (this.Blur != 0)
                {
                    // The blur path matches the one for type 4: a fixed strength, a batch
                    // restarted with translationMatrix, then a default batch left open afterwards.
                    BlurEffect.Parameters["xBlur"].SetValue(0.01f);

                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    BlurEffect.CurrentTechnique.Passes[0].Apply();

                    spriteBatch.Draw(Campaign1, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    spriteBatch.End();
                    spriteBatch.Begin();
                }
            }

            // Кнопка campaign 2 главного меню //
            else if (ButtonType == 9)
            {
                // Type 9 repeats the type 8 logic with the second campaign icon.
                if ((this.Blur == 0 && this.Alpha == 255) || IsActive == true)
                    spriteBatch.Draw(Campaign2, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                else if (this.Alpha != 255)
                    spriteBatch.Draw(Campaign2, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));

                else if (this.Blur != 0)
                {
                    BlurEffect.Parameters["xBlur"].SetValue(0.01f);

                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    BlurEffect.CurrentTechnique.Passes[0].Apply();

                    spriteBatch.Draw(Campaign2, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    spriteBatch.End();
                    spriteBatch.Begin();
                }
            }

            // Кнопка campaign 3 главного меню //
            else if (ButtonType == 10)
            {
                // Type 10 repeats the type 8 logic with the third campaign icon.
                if ((this.Blur == 0 && this.Alpha == 255) || IsActive == true)
                    spriteBatch.Draw(Campaign3, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                else if (this.Alpha != 255)
                    spriteBatch.Draw(Campaign3, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));

                else if (this.Blur != 0)
                {
                    BlurEffect.Parameters["xBlur"].SetValue(0.01f);

                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    BlurEffect.CurrentTechnique.Passes[0].Apply();

                    spriteBatch.Draw(Campaign3, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    spriteBatch.End();
                    spriteBatch.Begin();
                }
            }

            // Кнопка lab главного меню //
            else if (ButtonType == 11)
            {
                // Type 11 repeats the type 8 logic with the lab icon.
                if ((this.Blur == 0 && this.Alpha == 255) || IsActive == true)
                    spriteBatch.Draw(MechBay, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                else if (this.Alpha != 255)
                    spriteBatch.Draw(MechBay, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));

                else if (this.Blur != 0)
                {
                    BlurEffect.Parameters["xBlur"].SetValue(0.01f);

                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    BlurEffect.CurrentTechnique.Passes[0].Apply();

                    spriteBatch.Draw(MechBay, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    spriteBatch.End();
                    spriteBatch.Begin();
                }
            }

            // Кнопка survival главного меню //
            else if (ButtonType == 12)
            {
                // Survival restarts the batch with translationMatrix in every look, so the icon
                // and its caption share the transform. The caption sits 7 units right of and 170
                // units below the icon's top-left corner, at scale 0.95.
                if ((this.Blur == 0 && this.Alpha == 255) || IsActive == true)
                {
                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    spriteBatch.Draw(Survival, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                    // The caption is a literal rather than Text, and it is always drawn in opaque
                    // white, so it does not fade with the icon.
                    spriteBatch.DrawString(fontArial, "Survival", new Vector2(Position.X + 7, Position.Y + 170), Color.White, 0, Vector2.Zero, 0.95f, SpriteEffects.None, 0f);
                }

                else if (this.Alpha != 255)
                {
                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    // The faded look here blends with AlphaBlend, unlike types 4, 5 and 34, which
                    // use Additive for their fade.
                    spriteBatch.Draw(Survival, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));

                    spriteBatch.DrawString(fontArial, "Survival", new Vector2(Position.X + 7, Position.Y + 170), Color.White, 0, Vector2.Zero, 0.95f, SpriteEffects.None, 0f);
                }

                else if (this.Blur != 0)
                {
                    BlurEffect.Parameters["xBlur"].SetValue(0.01f);

                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    BlurEffect.CurrentTechnique.Passes[0].Apply();

                    spriteBatch.Draw(Survival, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    // The caption is drawn inside the blurred batch, after the pass is applied and
                    // before End, so it is flushed together with the icon.
                    spriteBatch.DrawString(fontArial, "Survival", new Vector2(Position.X + 7, Position.Y + 170), Color.White, 0, Vector2.Zero, 0.95f, SpriteEffects.None, 0f);

                    spriteBatch.End();
                    spriteBatch.Begin();
                }
            }

            // Кнопка duel главного меню //
            else if (ButtonType == 13)
            {
                // Duel follows the Survival logic exactly, except that its caption is offset 17
                // units to the right instead of 7.
                if ((this.Blur == 0 && this.Alpha == 255) || IsActive == true)
                {
                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    spriteBatch.Draw(Duel, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                    spriteBatch.DrawString(fontArial, "Duel", new Vector2(Position.X + 17, Position.Y + 170), Color.White, 0, Vector2.Zero, 0.95f, SpriteEffects.None, 0f);
                }

                else if (this.Alpha != 255)
                {
                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    spriteBatch.Draw(Duel, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));

                    spriteBatch.DrawString(fontArial, "Duel", new Vector2(Position.X + 17, Position.Y + 170), Color.White, 0, Vector2.Zero, 0.95f, SpriteEffects.None, 0f);
                }

                else if (this.Blur != 0)
                {
                    BlurEffect.Parameters["xBlur"].SetValue(0.01f);

                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    BlurEffect.CurrentTechnique.Passes[0].Apply();
                    spriteBatch.Draw(Duel, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                    spriteBatch.DrawString(fontArial, "Duel", new Vector2(Position.X + 17, Position.Y + 170), Color.White, 0, Vector2.Zero, 0.95f, SpriteEffects.None, 0f);

                    spriteBatch.End();
                    spriteBatch.Begin();
                }
            }

            // Кнопка mission 1 главного меню //
            else if (ButtonType == 14)
            {
                // Types 14 to 19 repeat the type 8 logic, each with its own mission icon.
                if ((this.Blur == 0 && this.Alpha == 255) || IsActive == true)
                    spriteBatch.Draw(Mission1, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                else if (this.Alpha != 255)
                    spriteBatch.Draw(Mission1, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));

                else if (this.Blur != 0)
                {
                    BlurEffect.Parameters["xBlur"].SetValue(0.01f);

                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    BlurEffect.CurrentTechnique.Passes[0].Apply();

                    spriteBatch.Draw(Mission1, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    spriteBatch.End();
                    spriteBatch.Begin();
                }
            }

            // Кнопка mission 2 главного меню //
            else if (ButtonType == 15)
            {
                // Type 15 repeats the type 8 logic with the second mission icon.
                if ((this.Blur == 0 && this.Alpha == 255) || IsActive == true)
                    spriteBatch.Draw(Mission2, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                else if (this.Alpha != 255)
                    spriteBatch.Draw(Mission2, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));

                else if (this.Blur != 0)
                {
                    BlurEffect.Parameters["xBlur"].SetValue(0.01f);

                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    BlurEffect.CurrentTechnique.Passes[0].Apply();

                    spriteBatch.Draw(Mission2, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    spriteBatch.End();
                    spriteBatch.Begin();
                }
            }

            // Кнопка mission 3 главного меню //
            else if (ButtonType == 16)
            {
                // Type 16 repeats the type 8 logic with the third mission icon.
                if ((this.Blur == 0 && this.Alpha == 255) || IsActive == true)
                    spriteBatch.Draw(Mission3, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                else if (this.Alpha != 255)
                    spriteBatch.Draw(Mission3, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));

                else if (this.Blur != 0)
                {
                    BlurEffect.Parameters["xBlur"].SetValue(0.01f);

                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    BlurEffect.CurrentTechnique.Passes[0].Apply();

                    spriteBatch.Draw(Mission3, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    spriteBatch.End();
                    spriteBatch.Begin();
                }
            }

            // Кнопка mission 4 главного меню //
            else if (ButtonType == 17)
            {
                // Type 17 repeats the type 8 logic with the fourth mission icon.
                if ((this.Blur == 0 && this.Alpha == 255) || IsActive == true)
                    spriteBatch.Draw(Mission4, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                else if (this.Alpha != 255)
                    spriteBatch.Draw(Mission4, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));

                else if (this.Blur != 0)
                {
                    BlurEffect.Parameters["xBlur"].SetValue(0.01f);

                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    BlurEffect.CurrentTechnique.Passes[0].Apply();

                    spriteBatch.Draw(Mission4, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    spriteBatch.End();
                    spriteBatch.Begin();
                }
            }

            // Кнопка mission 5 главного меню //
            else if (ButtonType == 18)
            {
                // Type 18 repeats the type 8 logic with the fifth mission icon.
                if ((this.Blur == 0 && this.Alpha == 255) || IsActive == true)
                    spriteBatch.Draw(Mission5, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                else if (this.Alpha != 255)
                    spriteBatch.Draw(Mission5, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));

                else if (this.Blur != 0)
                {
                    BlurEffect.Parameters["xBlur"].SetValue(0.01f);

                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    BlurEffect.CurrentTechnique.Passes[0].Apply();

                    spriteBatch.Draw(Mission5, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    spriteBatch.End();
                    spriteBatch.Begin();
                }
            }

            // Кнопка mission 6 главного меню //
            else if (ButtonType == 19)
            {
                // Type 19 repeats the type 8 logic with the sixth mission icon.
                if ((this.Blur == 0 && this.Alpha == 255) || IsActive == true)
                    spriteBatch.Draw(Mission6, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                else if (this.Alpha != 255)
                    spriteBatch.Draw(Mission6, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));

                else if (this.Blur != 0)
                {
                    BlurEffect.Parameters["xBlur"].SetValue(0.01f);

                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    BlurEffect.CurrentTechnique.Passes[0].Apply();

                    spriteBatch.Draw(Mission6, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    spriteBatch.End();
                    spriteBatch.Begin();
                }
            }

            // Кнопка intro главного меню //
            else if (ButtonType == 20)
            {
                // Type 20 repeats the type 8 logic with the intro icon.
                if ((this.Blur == 0 && this.Alpha == 255) || IsActive == true)
                    spriteBatch.Draw(Intro, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                else if (this.Alpha != 255)
                    spriteBatch.Draw(Intro, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));

                else if (this.Blur != 0)
                {
                    BlurEffect.Parameters["xBlur"].SetValue(0.01f);

                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    BlurEffect.CurrentTechnique.Passes[0].Apply();

                    spriteBatch.Draw(Intro, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    spriteBatch.End();
                    spriteBatch.Begin();
                }
            }

            // Кнопка Outro главного меню //
            else if (ButtonType == 21)
            {
                // Type 21 repeats the type 8 logic with the outro icon.
                if ((this.Blur == 0 && this.Alpha == 255) || IsActive == true)
                    spriteBatch.Draw(Outro, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                else if (this.Alpha != 255)
                    spriteBatch.Draw(Outro, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));

                else if (this.Blur != 0)
                {
                    BlurEffect.Parameters["xBlur"].SetValue(0.01f);

                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    BlurEffect.CurrentTechnique.Passes[0].Apply();

                    spriteBatch.Draw(Outro, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    spriteBatch.End();
                    spriteBatch.Begin();
                }
            }

            // Enter menu // - ок
            else if (ButtonType == 22)
            {
                // The OK button draws nothing while IsVisible is false. When it is enabled it
                // draws into the current batch without restarting it, and its Blur look is the
                // prepared ButtonOKBlur texture rather than the shader.
                if (IsVisible == true)
                {
                    if (IsDisable == false)
                    {
                        if (IsActive == false)
                        {
                            if (this.Blur == 0 && this.Alpha == 255)
                            {
                                spriteBatch.Draw(ButtonOK, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                                // In every enabled state, Text is placed 38 units right and 17
                                // units down from the button's corner, at half scale.
                                spriteBatch.DrawString(fontArial, Text, new Vector2(Position.X + 38, Position.Y + 17), Color.White, 0.0f, Vector2.Zero, 0.5F, SpriteEffects.None, 0f);
                            }
                            else if (this.Alpha != 255)
                            {
                                spriteBatch.Draw(ButtonOK, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));
                                spriteBatch.DrawString(fontArial, Text, new Vector2(Position.X + 38, Position.Y + 17), Color.White, 0.0f, Vector2.Zero, 0.5F, SpriteEffects.None, 0f);
                            }
                            else if (this.Blur != 0)
                            {
                                spriteBatch.Draw(ButtonOKBlur, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                                spriteBatch.DrawString(fontArial, Text, new Vector2(Position.X + 38, Position.Y + 17), Color.White, 0.0f, Vector2.Zero, 0.5F, SpriteEffects.None, 0f);
                            }
                        }
                        else
                        {
                            spriteBatch.Draw(ButtonOKActive, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                            spriteBatch.DrawString(fontArial, Text, new Vector2(Position.X + 38, Position.Y + 17), Color.White, 0.0f, Vector2.Zero, 0.5F, SpriteEffects.None, 0f);
                        }
                    }
                    else
                    {
                        // A disabled OK button restarts the batch with translationMatrix, applies
                        // GreyEffect, and draws its caption at offset 35 instead of 38. It then
                        // reopens a default batch, so the translation is gone for whatever is
                        // drawn next.
                        spriteBatch.End();
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                        GreyEffect.CurrentTechnique.Passes[0].Apply();

                        spriteBatch.Draw(ButtonOK, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                        spriteBatch.DrawString(fontArial, Text, new Vector2(Position.X + 35, Position.Y + 17), Color.White, 0.0f, Vector2.Zero, 0.5F, SpriteEffects.None, 0f);

                        spriteBatch.End();
                        spriteBatch.Begin();
                    }
                }
            }

            // Cancel menu // - ок
            else if (ButtonType == 23)
            {
                // Cancel is drawn whatever IsVisible and IsDisable hold. It uses the current batch
                // and places Text at offset 35, 17 in every look.
                if (IsActive == false)
                {
                    if (this.Blur == 0 && this.Alpha == 255)
                    {
                        spriteBatch.Draw(ButtonCancel, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                        spriteBatch.DrawString(fontArial, Text, new Vector2(Position.X + 35, Position.Y + 17), Color.White, 0.0f, Vector2.Zero, 0.5F, SpriteEffects.None, 0f);
                    }
                    else if (this.Alpha != 255)
                    {
                        spriteBatch.Draw(ButtonCancel, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color(255, 255, 255, (int)(byte)Math.Abs(Alpha)));
                        spriteBatch.DrawString(fontArial, Text, new Vector2(Position.X + 35, Position.Y + 17), Color.White, 0.0f, Vector2.Zero, 0.5F, SpriteEffects.None, 0f);
                    }
                    else if (this.Blur != 0)
                    {
                        // The Blur look uses the prepared ButtonCancelBlur texture, so this branch
                        // never touches BlurEffect or the batch state.
                        spriteBatch.Draw(ButtonCancelBlur, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                        spriteBatch.DrawString(fontArial, Text, new Vector2(Position.X + 35, Position.Y + 17), Color.White, 0.0f, Vector2.Zero, 0.5F, SpriteEffects.None, 0f);
                    }
                }
                else
                {
                    spriteBatch.Draw(ButtonCancelActive, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    spriteBatch.DrawString(fontArial, Text, new Vector2(Position.X + 35, Position.Y + 17), Color.White, 0.0f, Vector2.Zero, 0.5F, SpriteEffects.None, 0f);
                }
            }

            // Previos menu // - ок

            else if (ButtonType == 24)
            {
                // Previous and Next have two enabled looks, chosen by IsActive, and never read
                // Alpha or Blur. Both enabled looks restart the batch with translationMatrix.
                if (IsDisable == false)
                {

                    if (IsActive == false)
                    {
                        spriteBatch.End();
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                        spriteBatch.Draw(ButtonPrevios, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    }

                    else if (IsActive == true)
                    {
                        spriteBatch.End();
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                        spriteBatch.Draw(ButtonPreviosActive, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    }
                }
                else
                {
                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    // The disabled look greys the normal texture through GreyEffect inside a
                    // translated batch, then leaves a default batch open.
                    GreyEffect.CurrentTechnique.Passes[0].Apply();

                    spriteBatch.Draw(ButtonPrevios, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                    spriteBatch.End();
                    spriteBatch.Begin();
                }

            }

            // Next menu //- ок
            else if (ButtonType == 25)
            {
                // Type 25 follows exactly the same logic as type 24, using the Next textures.
                if (IsDisable == false)
                {
                    if (IsActive == false)
                    {
                        spriteBatch.End();
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                        spriteBatch.Draw(ButtonNext, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    }
                    else if (IsActive == true)
                    {
                        spriteBatch.End();
                        spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                        spriteBatch.Draw(ButtonNextActive, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                    }
                }
                else
                {
                    spriteBatch.End();
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, DepthStencilState.None, RasterizerState.CullNone, null, translationMatrix);
                    GreyEffect.CurrentTechnique.Passes[0].Apply();

                    spriteBatch.Draw(ButtonNext, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                    spriteBatch.End();
                    spriteBatch.Begin();
                }
            }

            // Button exit // - ок
            else if (ButtonType == 26)
            {
                // Type 26 shows the idle texture while IsActive is false and the on-mouse texture
                // while it is true. For this type, IsActive comes from the Back key in Update.
                // These branches draw into the current batch.
                if (this.IsActive == false)
                    spriteBatch.Draw(ButtonExitIdle, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                else if (this.IsActive == true)
                    spriteBatch.Draw(ButtonExitOnMouse, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                else if (this.IsPressed[0] == true || this.IsPressed[1] == true || this.IsPressed[2] == true || this.IsPressed[3] == true)
                    spriteBatch.Draw(ButtonExitPressed, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
            }

            // Button inventory // - ок
            else if (ButtonType == 27)
            {
                // The inventory button uses the same selection as type 26. Its IsActive comes from
                // the X key in Update.
                if (this.IsActive == false)
                    spriteBatch.Draw(ButtonInventoryIdle, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                else if (this.IsActive == true)
                    spriteBatch.Draw(ButtonInventoryOnMouse, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                else if (this.IsPressed[0] == true || this.IsPressed[1] == true || this.IsPressed[2] == true || this.IsPressed[3] == true)
                    spriteBatch.Draw(ButtonInventoryPressed, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
            }

            // Button info // - ок
            else if (ButtonType == 28)
            {
                // The mission info button uses the same selection. Update watches no key for type
                // 28, so its IsActive stays false and the idle texture is shown.
                if (this.IsActive == false)
                    spriteBatch.Draw(ButtonMissionInfoIdle, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                else if (this.IsActive == true)
                    spriteBatch.Draw(ButtonMissionInfoOnMouse, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);

                else if (this.IsPressed[0] == true || this.IsPressed[1] == true || this.IsPressed[2] == true || this.IsPressed[3] == true)
                    spriteBatch.Draw(ButtonMissionInfoPressed, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
            }

            // Button input //

            else if (ButtonType == 29)
            {
                // The input button is a single image, drawn without reading any state.
                spriteBatch.Draw(ButtonInput, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
            }

            // Надпись sound in settings menu on and off // - ок
            else if (ButtonType == 30 || ButtonType == 31)
            {
                // ButtonType itself encodes on or off: 30 draws sound on and 31 draws sound off.
                // The caller switches the picture by moving between the two values, which share
                // the textures already loaded.
                if (ButtonType == 30)
                    spriteBatch.Draw(ButtonSoundOnBig, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                if (ButtonType == 31)
                    spriteBatch.Draw(ButtonSoundOffBig, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
            }

            // Надпись music in settings menu on and off // - ок
            else if (ButtonType == 32 || ButtonType == 33)
            {
                // Music works the same way: 32 draws music on and 33 draws music off, with both
                // images loaded for either value.
                if (ButtonType == 32)
                    spriteBatch.Draw(ButtonMusicOnBig, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                if (ButtonType == 33)
                    spriteBatch.Draw(ButtonMusicOffBig, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
            }
        }

        /// <summary>
        /// Draws the specified sprite batch.
        /// </summary>
        /// <param name="spriteBatch">The sprite batch.</param>
        /// <param name="color">The color.</param>
        public void Draw(SpriteBatch spriteBatch, Color color)
        {
            // Cancel menu for quit // - ок
            if (ButtonType == 23)
            {
                // This overload handles only type 23 and draws nothing for any other type. It
                // never restarts the batch. The colour tints the texture in every look, while the
                // caption stays white.
                if (IsActive == false)
                {
                    if (this.Blur == 0 && this.Alpha == 255)
                    {
                        spriteBatch.Draw(ButtonCancel, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), color);
                        spriteBatch.DrawString(fontArial, Text, new Vector2(Position.X + 35, Position.Y + 17), Color.White, 0.0f, Vector2.Zero, 0.5F, SpriteEffects.None, 0f);
                    }
                    else if (this.Alpha != 255)
                    {
                        // The fade keeps the tint's red, green and blue and replaces its alpha
                        // with |Alpha|. Example: a tint of (255, 0, 0) with Alpha -64 draws red at
                        // alpha 64.
                        spriteBatch.Draw(ButtonCancel, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), new Color((int)color.R, (int)color.G, (int)color.B, (byte)Math.Abs(Alpha)));
                        spriteBatch.DrawString(fontArial, Text, new Vector2(Position.X + 35, Position.Y + 17), Color.White, 0.0f, Vector2.Zero, 0.5F, SpriteEffects.None, 0f);
                    }
                    else if (this.Blur != 0)
                    {
                        spriteBatch.Draw(ButtonCancelBlur, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), color);
                        spriteBatch.DrawString(fontArial, Text, new Vector2(Position.X + 35, Position.Y + 17), Color.White, 0.0f, Vector2.Zero, 0.5F, SpriteEffects.None, 0f);
                    }
                }
                else
                {
                    // With IsActive set, the over texture takes the tint at the tint's own alpha,
                    // and Alpha and Blur are ignored, just as in the first overload.
                    spriteBatch.Draw(ButtonCancelActive, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), color);
                    spriteBatch.DrawString(fontArial, Text, new Vector2(Position.X + 35, Position.Y + 17), Color.White, 0.0f, Vector2.Zero, 0.5F, SpriteEffects.None, 0f);
                }
            }
        }
        #endregion
    }
}
