/*
 * Shows an in-game status bar for up to four player robots. Update copies each robot's experience,
 * health, level and upgrade points into per-slot arrays, turning experience and health into whole
 * percentages. Draw renders those cached values as textured bars and text. LoadContent must run
 * before Draw, because the textures and font stay unset until then, and Update should run before
 * Draw in a frame so the figures are current. Slots 1 and 2 share the row at Position, and slots 3
 * and 4 sit 655 pixels above it; slots 2 and 4 are shifted 766 pixels right.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;

namespace Legioner
{
    /// <summary>
    /// Window supplies Position and Size, and every element Draw places is offset from Position.
    /// </summary>
    public class Panel : Window
    {
        SpriteFont fontArial;
        Texture2D EmptyPanel;
        Texture2D ExperiencePanel;
        Texture2D HealthPanel;
        /// <summary>
        /// Number of slots Update fills. Draw shows slot 1 whatever this holds, slot 2 when it is
        /// at least 2, slot 3 when at least 3, and slot 4 only when it equals 4.
        /// </summary>
        public byte PanelsCount;
        /// <summary>
        /// Per-slot percentages stored as bytes, so any fraction is dropped by the cast in Update.
        /// </summary>
        public byte[] ExperienceStatus;
        public byte[] HealthStatus;
        public byte[] Level;
        public int[] HealthPoints;
        public int[] HealthPointsMax;
        public UInt32[] UpgradePoints;

        /// <summary>
        /// Every array is created with four slots whatever _panelscount is, so the slot count can
        /// change later without reallocating.
        /// </summary>
        public Panel(float x, float y, int _width, int _height, byte _panelscount) : base(x, y, _width, _height)
        {
            PanelsCount = _panelscount;
            ExperienceStatus = new byte[4];
            HealthStatus = new byte[4];
            Level = new byte[4];
            HealthPoints = new int[4];
            HealthPointsMax = new int[4];
            UpgradePoints = new UInt32[4];
        }

        public override void LoadContent(ContentManager content)
        {
            EmptyPanel = content.Load<Texture2D>("GUI/gui_ingame_panel");
            ExperiencePanel = content.Load<Texture2D>("GUI/gui_ingame_panel_xp_line");
            HealthPanel = content.Load<Texture2D>("GUI/gui_ingame_panel_hp_line");

            fontArial = content.Load<SpriteFont>("Fonts/arial_unicode_ms_2");
        }

        /// <summary>
        /// Only the count changes. Slots past the previous count keep whatever values they last
        /// held until the next Update fills them.
        /// </summary>
        public void fnSetPanelsNumber(byte btPanelsNumber)
        {
            PanelsCount = btPanelsNumber;
        }

        public void Update(PlayerRobot[] playerRobots)
        {
            // Slot i reads playerRobots[i], so the array's order decides which robot appears in
            // which on-screen slot.
            for (byte i = 0; i < PanelsCount; i++)
            {
                // With zero experience the division is skipped and the slot is set to 0 directly,
                // so a zero uintExpForNextLevel in that case never reaches the float division.
                if (playerRobots[i].uintExperience != 0)
                {
                    // The cast to float comes before the division so the ratio is not lost to
                    // integer division. For example, 30 of 120 gives 0.25, times 100 is 25.
                    ExperienceStatus[i] = (byte)((float)playerRobots[i].uintExperience / playerRobots[i].uintExpForNextLevel * 100);
                }
                else
                {
                    ExperienceStatus[i] = 0;
                }

                // Same zero shortcut as experience: a robot with no hp shows 0% without dividing.
                if (playerRobots[i].intHp != 0)
                {
                    // For example, 45 of 60 hp gives 0.75, times 100 stored as 75.
                    HealthStatus[i] = (byte)((float)playerRobots[i].intHp / playerRobots[i].intHpUpggradedMax * 100);
                }
                else
                {
                    HealthStatus[i] = 0;
                }

                // These raw values feed the text labels, while the status bytes above drive the
                // bar widths.
                Level[i] = playerRobots[i].btLevel;
                HealthPoints[i] = playerRobots[i].intHp;
                HealthPointsMax[i] = playerRobots[i].intHpUpggradedMax;
                UpgradePoints[i] = playerRobots[i].uintUpgratePoints;
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            // Number tab: the left eighth of the panel texture, drawn 54 pixels left of the panel
            // with a matching source rectangle, so it is cropped rather than squeezed. The slot
            // number is written on it.
            spriteBatch.Draw(EmptyPanel, new Rectangle((int)Position.X - 54, (int)Position.Y, (int)(Size.X / 8), (int)Size.Y), new Rectangle(0, 0, (int)(Size.X / 8), (int)Size.Y), Color.White);
            spriteBatch.DrawString(fontArial, "1", new Vector2((float)Position.X - 35, (float)Position.Y + 2), Color.White);
            // Full panel background, stretched to Size.
            spriteBatch.Draw(EmptyPanel, new Rectangle((int)Position.X, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
            // Destination and source widths are both texture width times percent over 100, so the
            // bar is cropped, not scaled. Integer division truncates: a 100-pixel texture at 25%
            // shows 25 pixels, and at 0% nothing is drawn.
            spriteBatch.Draw(ExperiencePanel, new Rectangle((int)Position.X + 57, (int)Position.Y, (int)(ExperiencePanel.Width * ExperienceStatus[0] / 100), ExperiencePanel.Height), new Rectangle(0, 0, (int)(ExperiencePanel.Width * ExperienceStatus[0] / 100), ExperiencePanel.Height), Color.White);
            // Health bar begins 160 pixels into the panel and is cropped the same way by
            // HealthStatus.
            spriteBatch.Draw(HealthPanel, new Rectangle((int)Position.X + 160, (int)Position.Y, HealthPanel.Width * HealthStatus[0] / 100, HealthPanel.Height), new Rectangle(0, 0, HealthPanel.Width * HealthStatus[0] / 100, HealthPanel.Height), Color.White);
            // Single-digit levels are drawn at +19 and longer ones at +14, moving wider numbers
            // left to keep them roughly centred in the level box.
            if (Level[0] < 10)
            {
                spriteBatch.DrawString(fontArial, Level[0].ToString(), new Vector2((float)Position.X + 19, (float)Position.Y + 2), Color.White);
            }
            else
            {
                spriteBatch.DrawString(fontArial, Level[0].ToString(), new Vector2((float)Position.X + 14, (float)Position.Y + 2), Color.White);
            }
            // Labels are drawn at 0.7 scale and 5 pixels lower than the level digits, so they fit
            // inside the bar areas.
            spriteBatch.DrawString(fontArial, "xp " + ExperienceStatus[0].ToString() + " %", new Vector2((float)Position.X + 69, (float)Position.Y + 7), Color.White, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);
            spriteBatch.DrawString(fontArial, "hp " + HealthPoints[0].ToString() + "/" + HealthPointsMax[0].ToString(), new Vector2((float)Position.X + 164, (float)Position.Y + 7), Color.White, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);
            // Upgrade points are printed as a plain count with no bar.
            spriteBatch.DrawString(fontArial, "up " + UpgradePoints[0].ToString(), new Vector2((float)Position.X + 334, (float)Position.Y + 7), Color.White, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);

            // Slot 2 repeats slot 1's layout shifted 766 pixels right. Its tab at +712 keeps the
            // same 54-pixel gap before the panel.
            if (PanelsCount >= 2)
            {
                // Tab source width is again Size.X / 8, so it scales with the panel width passed
                // to the constructor.
                spriteBatch.Draw(EmptyPanel, new Rectangle((int)Position.X + 712, (int)Position.Y, (int)(Size.X / 8), (int)Size.Y), new Rectangle(0, 0, (int)(Size.X / 8), (int)Size.Y), Color.White);
                spriteBatch.DrawString(fontArial, "2", new Vector2((float)Position.X + 731, (float)Position.Y + 2), Color.White);
                spriteBatch.Draw(EmptyPanel, new Rectangle((int)Position.X + 766, (int)Position.Y, (int)Size.X, (int)Size.Y), Color.White);
                spriteBatch.Draw(ExperiencePanel, new Rectangle((int)Position.X + 823, (int)Position.Y, (int)(ExperiencePanel.Width * ExperienceStatus[1] / 100), ExperiencePanel.Height), new Rectangle(0, 0, (int)(ExperiencePanel.Width * ExperienceStatus[1] / 100), ExperiencePanel.Height), Color.White);
                spriteBatch.Draw(HealthPanel, new Rectangle((int)Position.X + 926, (int)Position.Y, HealthPanel.Width * HealthStatus[1] / 100, HealthPanel.Height), new Rectangle(0, 0, HealthPanel.Width * HealthStatus[1] / 100, HealthPanel.Height), Color.White);
                if (Level[1] < 10)
                {
                    spriteBatch.DrawString(fontArial, Level[1].ToString(), new Vector2((float)Position.X + 785, (float)Position.Y + 2), Color.White);
                }
                else
                {
                    spriteBatch.DrawString(fontArial, Level[1].ToString(), new Vector2((float)Position.X + 780, (float)Position.Y + 2), Color.White);
                }
                spriteBatch.DrawString(fontArial, "xp " + ExperienceStatus[1].ToString() + " %", new Vector2((float)Position.X + 835, (float)Position.Y + 7), Color.White, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);
                spriteBatch.DrawString(fontArial, "hp " + HealthPoints[1].ToString() + "/" + HealthPointsMax[1].ToString(), new Vector2((float)Position.X + 930, (float)Position.Y + 7), Color.White, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);
                spriteBatch.DrawString(fontArial, "up " + UpgradePoints[1].ToString(), new Vector2((float)Position.X + 1100, (float)Position.Y + 7), Color.White, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);
            }

            // Slot 3 mirrors slot 1 moved 655 pixels up. Its labels use a +8 vertical offset
            // instead of +7.
            if (PanelsCount >= 3)
            {
                // The 655-pixel offset is fixed, not derived from Size, so the upper row does not
                // follow a change in panel height.
                spriteBatch.Draw(EmptyPanel, new Rectangle((int)Position.X - 54, (int)Position.Y - 655, (int)(Size.X / 8), (int)Size.Y), new Rectangle(0, 0, (int)(Size.X / 8), (int)Size.Y), Color.White);
                spriteBatch.DrawString(fontArial, "3", new Vector2((float)Position.X - 35, (float)Position.Y - 653), Color.White);
                spriteBatch.Draw(EmptyPanel, new Rectangle((int)Position.X, (int)Position.Y - 655, (int)Size.X, (int)Size.Y), Color.White);
                spriteBatch.Draw(ExperiencePanel, new Rectangle((int)Position.X + 57, (int)Position.Y - 655, (int)(ExperiencePanel.Width * ExperienceStatus[2] / 100), ExperiencePanel.Height), new Rectangle(0, 0, (int)(ExperiencePanel.Width * ExperienceStatus[2] / 100), ExperiencePanel.Height), Color.White);
                spriteBatch.Draw(HealthPanel, new Rectangle((int)Position.X + 160, (int)Position.Y - 655, HealthPanel.Width * HealthStatus[2] / 100, HealthPanel.Height), new Rectangle(0, 0, HealthPanel.Width * HealthStatus[2] / 100, HealthPanel.Height), Color.White);
                // Same single- versus multi-digit shift as slot 1, applied 655 pixels higher.
                if (Level[2] < 10)
                {
                    spriteBatch.DrawString(fontArial, Level[2].ToString(), new Vector2((float)Position.X + 19, (float)Position.Y + 2 - 655), Color.White);
                }
                else
                {
                    spriteBatch.DrawString(fontArial, Level[2].ToString(), new Vector2((float)Position.X + 14, (float)Position.Y + 2 - 655), Color.White);
                }
                spriteBatch.DrawString(fontArial, "xp " + ExperienceStatus[2].ToString() + " %", new Vector2((float)Position.X + 69, (float)Position.Y + 8 - 655), Color.White, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);
                spriteBatch.DrawString(fontArial, "hp " + HealthPoints[2].ToString() + "/" + HealthPointsMax[2].ToString(), new Vector2((float)Position.X + 164, (float)Position.Y + 8 - 655), Color.White, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);
                spriteBatch.DrawString(fontArial, "up " + UpgradePoints[2].ToString(), new Vector2((float)Position.X + 334, (float)Position.Y + 8 - 655), Color.White, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);
            }

            // Slot 4 needs the count to equal exactly 4, unlike the at-least checks used for slots
            // 2 and 3.
            if (PanelsCount == 4)
            {
                // Slot 4 combines slot 2's horizontal offsets with slot 3's 655-pixel upward
                // shift.
                spriteBatch.Draw(EmptyPanel, new Rectangle((int)Position.X + 712, (int)Position.Y - 655, (int)(Size.X / 8), (int)Size.Y), new Rectangle(0, 0, (int)(Size.X / 8), (int)Size.Y), Color.White);
                spriteBatch.DrawString(fontArial, "4", new Vector2((float)Position.X + 731, (float)Position.Y - 653), Color.White);
                spriteBatch.Draw(EmptyPanel, new Rectangle((int)Position.X + 766, (int)Position.Y - 655, (int)Size.X, (int)Size.Y), Color.White);
                spriteBatch.Draw(ExperiencePanel, new Rectangle((int)Position.X + 823, (int)Position.Y - 655, (int)(ExperiencePanel.Width * ExperienceStatus[3] / 100), ExperiencePanel.Height), new Rectangle(0, 0, (int)(ExperiencePanel.Width * ExperienceStatus[3] / 100), ExperiencePanel.Height), Color.White);
                spriteBatch.Draw(HealthPanel, new Rectangle((int)Position.X + 926, (int)Position.Y - 655, HealthPanel.Width * HealthStatus[3] / 100, HealthPanel.Height), new Rectangle(0, 0, HealthPanel.Width * HealthStatus[3] / 100, HealthPanel.Height), Color.White);
                if (Level[3] < 10)
                {
                    // Level digits here sit at +3 rather than +2 relative to the raised row.
                    spriteBatch.DrawString(fontArial, Level[3].ToString(), new Vector2((float)Position.X + 785, (float)Position.Y + 3 - 655), Color.White);
                }
                else
                {
                    spriteBatch.DrawString(fontArial, Level[3].ToString(), new Vector2((float)Position.X + 780, (float)Position.Y + 3 - 655), Color.White);
                }
                spriteBatch.DrawString(fontArial, "xp " + ExperienceStatus[3].ToString() + " %", new Vector2((float)Position.X + 835, (float)Position.Y + 7 - 655), Color.White, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);
                spriteBatch.DrawString(fontArial, "hp " + HealthPoints[3].ToString() + "/" + HealthPointsMax[3].ToString(), new Vector2((float)Position.X + 930, (float)Position.Y + 7 - 655), Color.White, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);
                // Upgrade text is at +1100, matching slot 2's column.
                spriteBatch.DrawString(fontArial, "up " + UpgradePoints[3].ToString(), new Vector2((float)Position.X + 1100, (float)Position.Y + 7 - 655), Color.White, 0, Vector2.Zero, 0.7f, SpriteEffects.None, 0);
            }
        }
    }
}
