/*
 * Holds the weapon and projectile art and the fixed geometry tables for four robot kinds (Tander,
 * Revenant, Furi, Punisher), plus per-player and per-enemy gun and bullet storage. fnLoadContent
 * fills the gun and bullet texture arrays from the content pipeline and builds the laser strip
 * texture in code, so it needs a live graphics device. fnBuildStartPlayerGunList writes one
 * player's four starting gun slots into playerGunsList, then reads gunsInfo to fill each used
 * slot's texture number. gunsInfo must therefore hold its entries before that call, and the value
 * 72 marks a slot as empty throughout.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Legioner
{
    public partial class Gun
    {
        /// <summary>
        /// Every one of the 21 entries is filled by fnLoadContent. The asset names come in threes
        /// with suffixes _L, _M and _H, except indices 9 to 11, which are single textures.
        /// </summary>
        private Texture2D[] GunsTextures = new Texture2D[21];
        /// <summary>
        /// The first index is a bullet kind (18 rows) and the second an animation frame (up to 4).
        /// Only rows 0–2, 5, 6 and 11–17 are loaded: row 5 has two frames, row 6 has four, row 11
        /// has three and the rest one each. Every other entry stays null, so anything drawing from
        /// here must stay within the loaded cells.
        /// </summary>
        private Texture2D[,] BulletsTextures = new Texture2D[18,4];
        /// <summary>
        /// Built pixel by pixel in fnLoadContent rather than loaded as an asset; it is 5 pixels
        /// wide and 1500 tall.
        /// </summary>
        private Texture2D lazerTexture;

        /// <summary>
        /// 54 values form 18 groups of three, and the third radius of every group is negative.
        /// Group 0, for example, is 14, 13, -6. It has the same 54-entry, three-per-group layout as
        /// fltTanderGunsAngeles.
        /// </summary>
        private float[] fltTanderGunsRadiuses = new float[54] { 14.0f, 13.0f, -6.0f, 14.0f, 13.0f, -6.0f, 13.0f, 13.0f, -6.0f, 14.0f, 13.0f, -6.0f,
            13.0f, 12.0f, -7.0f, 13.0f, 12.0f, -6.0f, 14.0f, 13.0f, -6.0f
        , 13.0f, 12.0f, -7.0f, 13.0f, 12.0f, -6.0f, 14.0f, 13.0f,
            -6.0f, 14.0f, 14.0f, -6.0f, 14.0f, 13.0f, -6.0f, 11.0f
        , 10.0f, -8.0f, 11.0f, 10.0f, -8.0f, 11.0f, 10.0f, -8.0f, 13.0f, 13.0f, -6.0f, 13.0f, 13.0f, -6.0f,
            15.0f, 15.0f, -6.0f };
        /// <summary>
        /// Each angle is written in degrees and turned into radians as degrees * π / 180 before the
        /// float cast; 144° becomes about 2.513. Each group follows the pattern of roughly
        /// 144–157°, then 25–38°, then 84.6° or 88.2°.
        /// </summary>
        private float[] fltTanderGunsAngeles = new float[54]{(float)(144 * Math.PI / 180),(float)(34.2f*Math.PI/180),(float)(88.2f* Math.PI/180 ),(float)(144* Math.PI/180 ),(float)(34.2f* Math.PI/180 ),(float)(88.2f* Math.PI/180 ),
(float)(144* Math.PI/180 ),(float)(34.2f* Math.PI/180 ),(float)(88.2f* Math.PI/180 ),(float)(144* Math.PI/180 ),(float)(34.2f* Math.PI/180 ),(float)(88.2f* Math.PI/180 ),
(float)(151.2f* Math.PI/180 ),(float)(32.4f* Math.PI/180 ),(float)(88.2f* Math.PI/180 ),(float)(151.2f* Math.PI/180),(float)(32.4f* Math.PI/180 ),(float)(88.2f* Math.PI/180 ),
(float)(144* Math.PI/180 ),(float)(34.2f* Math.PI/180 ),(float)(88.2f* Math.PI/180 ),(float)(151.2f* Math.PI/180 ),(float)(32.4f* Math.PI/180 ),(float)(88.2f* Math.PI/180 ),
(float)(151.2f* Math.PI/180 ),(float)(32.4f* Math.PI/180 ),(float)( 88.2f* Math.PI/180 ),(float)(144* Math.PI/180 ),(float)( 32.4f* Math.PI/180 ),(float)( 88.2f* Math.PI/180 ),
(float)( 145.8f* Math.PI/180 ),(float)( 32.4f* Math.PI/180 ),(float)( 88.2f* Math.PI/180 ),(float)( 144* Math.PI/180 ),(float)( 34.2f* Math.PI/180 ),(float)( 88.2f* Math.PI/180 ),
(float)( 156.6f* Math.PI/180 ),(float)( 25.2f* Math.PI/180 ),(float)( 84.6f* Math.PI/180 ),(float)( 156.6f* Math.PI/180 ),(float)( 25.2f* Math.PI/180 ),(float)( 84.6f* Math.PI/180 ),
(float)( 156.6f* Math.PI/180 ),(float)( 25.2f* Math.PI/180 ),(float)( 84.6f* Math.PI/180 ),(float)( 145.8f* Math.PI/180 ),(float)( 34.2f* Math.PI/180 ),(float)( 88.2f* Math.PI/180 ),
(float)( 145.8f* Math.PI/180 ),(float)( 34.2f* Math.PI/180 ),(float)( 88.2f* Math.PI/180 ),(float)( 142.2f* Math.PI/180 ),(float)( 37.8f* Math.PI/180 ),(float)( 88.2f* Math.PI/180 )};

        /// <summary>
        /// All 18 entries are 17, one per row of BulletsTextures by count.
        /// </summary>
        private float[] fltTanderBulletsRadiuses = new float[18] { 17.0f, 17.0f, 17.0f, 17.0f, 17.0f, 17.0f, 17.0f, 17.0f ,17.0f ,17.0f ,
            17.0f ,17.0f ,17.0f ,17.0f ,17.0f ,17.0f ,17.0f ,17.0f};

        /// <summary>
        /// -1.5707964 is -π/2 in radians. Only entries 12, 13 and 14 use -1.6650441 instead.
        /// </summary>
        private float[] fltTanderBulletsAngeles = new float[18]{(float)(-1.5707964f),(float)(-1.5707964f),(float)(-1.5707964f) ,(float)(-1.5707964f),
(float)(-1.5707964f),(float)(-1.5707964f),(float)(-1.5707964f),(float)(-1.5707964f),(float)(-1.5707964f),(float)(-1.5707964f),(float)(-1.5707964f),(float)(-1.5707964f)
, (float)(-1.6650441f),(float)(-1.6650441f),(float)(-1.6650441f),(float)(-1.5707964f),(float)(-1.5707964f),(float)(-1.5707964f)};

        /// <summary>
        /// 36 values form 18 pairs, and none is negative, unlike the Tander and Furi layouts that
        /// use three or four values per group.
        /// </summary>
        private float[] fltRevenantGunsRadiuses = new float[36] {16.0f,17.0f,16.0f,17.0f,16.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,16.0f,17.0f,17.0f,17.0f,16.0f,17.0f,16.0f,17.0f,17.0f
,17.0f,17.0f,17.0f,17.0f,15.0f,15.0f,15.0f,16.0f,15.0f,15.0f,17.0f,17.0f,16.0f,17.0f,18.0f,19.0f};

        /// <summary>
        /// Each pair is an obtuse angle followed by an acute one, such as 145.8° then 34.2°. A few
        /// terms (30.6, 156.6) are double literals without the f suffix, but the float cast gives
        /// every element the same type.
        /// </summary>
        private float[] fltRevenantGunsAngeles = new float[36]{(float)(145.8f* Math.PI/180 ) ,
(float)(34.2f* Math.PI/180 ) ,(float)(145.8f* Math.PI/180 ) ,(float)(32.4f* Math.PI/180 ) ,(float)(145.8f* Math.PI/180 ) ,(float)(30.6f* Math.PI/180),
(float)(144* Math.PI/180 ) ,(float)(30.6f* Math.PI/180 ) ,(float)(151.2f* Math.PI/180 ) ,(float)(30.6f* Math.PI/180 ) ,(float)(151.2f* Math.PI/180 ) ,(float)(30.6 * Math.PI/180),
(float)(144* Math.PI/180 ) ,(float)(30.6f* Math.PI/180 ) ,(float)(151.2f* Math.PI/180 ) ,(float)(30.6f* Math.PI/180 ) ,(float)(151.2f* Math.PI/180 ) ,(float)(30.6f* Math.PI/180 ) ,
(float)(145.8f* Math.PI/180 ) ,(float)(32.4f* Math.PI/180 ),(float)(145.8f* Math.PI/180 ) ,(float)(32.4f* Math.PI/180 ) ,(float)(145.8f* Math.PI/180 ) ,(float)(32.4f* Math.PI/180 ) ,
(float)(156.6 * Math.PI/180 ) ,(float)(23.4f* Math.PI/180 ) ,(float)(156.6f* Math.PI/180 ),(float)(23.4f* Math.PI/180 ),(float)(156.6f* Math.PI/180 ) ,(float)(25.2f* Math.PI/180 ) ,
(float)(145.8f* Math.PI/180 ) ,(float)(34.2f* Math.PI/180 ) ,(float)(145.8f* Math.PI/180 ) ,(float)(32.4f* Math.PI/180 ) ,(float)(142.2f* Math.PI/180 ) ,(float)(37.8f* Math.PI/180 )};


        /// <summary>
        /// All 18 entries are 17, the same as the other robots' bullet radii.
        /// </summary>
        private float[] fltRevenantBulletsRadiuses = new float[18] {17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f};

        /// <summary>
        /// Same values as fltTanderBulletsAngeles: -π/2 everywhere except entries 12–14.
        /// </summary>
        private float[] fltRevenantBulletsAngeles = new float[18]{(float)(-1.5707964f) ,(float)(-1.5707964f),(float)(-1.5707964f) ,(float)(-1.5707964f),(float)(-1.5707964f) ,(float)(-1.5707964f) ,
(float)(-1.5707964f) ,(float)(-1.5707964f) ,(float)(-1.5707964f) ,(float)(-1.5707964f) ,(float)(-1.5707964f) ,(float)(-1.5707964f) ,
(float)(-1.6650441f) ,(float)(-1.6650441f) ,(float)(-1.6650441f) ,(float)(-1.5707964f) ,(float)(-1.5707964f),(float)(-1.5707964f)};

        /// <summary>
        /// 72 values form 18 groups of four, usually two larger radii followed by two smaller ones,
        /// such as 16, 17, 12, 13 in group 0.
        /// </summary>
        private float[] fltFuriGunsRadiuses = new float[72] { 16.0f, 17.0f, 12.0f, 13.0f, 16.0f, 17.0f, 12.0f, 13.0f, 16.0f, 17.0f, 12.0f, 13.0f, 16.0f, 16.0f, 12.0f, 12.0f, 16.0f, 16.0f, 12.0f, 12.0f,
16.0f, 15.0f, 12.0f, 11.0f, 16.0f, 16.0f, 12.0f, 12.0f, 16.0f, 16.0f, 12.0f, 12.0f, 16.0f, 16.0f, 12.0f, 12.0f, 17.0f, 17.0f, 13.0f, 13.0f, 17.0f ,
17.0f, 13.0f, 13.0f, 17.0f, 17.0f, 13.0f, 13.0f, 15.0f, 15.0f, 11.0f, 11.0f, 15.0f, 16.0f, 11.0f, 12.0f, 15.0f, 15.0f, 11.0f, 11.0f, 17.0f, 17.0f,
13.0f, 13.0f, 16.0f, 17.0f, 12.0f, 13.0f, 18.0f, 19.0f, 14.0f, 15.0f};

        /// <summary>
        /// The 72 angles alternate obtuse and acute, for example 149.4° then 30.6°. Every pair of
        /// entries matches the two-larger, two-smaller grouping of fltFuriGunsRadiuses.
        /// </summary>
        private float[] fltFuriGunsAngeles = new float[72]{(float)(149.4 * Math.PI/180), (float)(30.6 * Math.PI/180),(float)(153* Math.PI/180), (float)(27 * Math.PI/180),(float)(145.8* Math.PI/180),
(float)(32.4 * Math.PI/180),(float)(149.4* Math.PI/180), (float)(28.8 * Math.PI/180),(float)(145.8* Math.PI/180), (float)(30.6 * Math.PI/180),
(float)(145.8* Math.PI/180), (float)(34.2 * Math.PI/180),(float)(144* Math.PI/180), (float)(30.6 * Math.PI/180),(float)(145.8* Math.PI/180),
(float)(34.2 * Math.PI/180),(float)(151.2* Math.PI/180), (float)(30.6 * Math.PI/180),(float)(145.8* Math.PI/180), (float)(34.2 * Math.PI/180),
(float)(151.2* Math.PI/180), (float)(30.6 * Math.PI/180),(float)(145.8* Math.PI/180), (float)(34.2 * Math.PI/180),(float)(144* Math.PI/180), (float)(30.6 * Math.PI/180),
(float)(145.8* Math.PI/180), (float)(34.2 * Math.PI/180),(float)(151.2* Math.PI/180), (float)(30.6 * Math.PI/180),(float)(145.8* Math.PI/180), (float)(34.2 * Math.PI/180),
(float)(151.2* Math.PI/180), (float)(30.6 * Math.PI/180),(float)(145.8* Math.PI/180), (float)(34.2 * Math.PI/180),(float)(145.8* Math.PI/180), (float)(32.4 * Math.PI/180),
(float)(145.8* Math.PI/180), (float)(34.2 * Math.PI/180),(float)(145.8* Math.PI/180), (float)(32.4 * Math.PI/180),(float)(145.8* Math.PI/180), (float)(34.2 * Math.PI/180),
(float)(145.8* Math.PI/180), (float)(32.4 * Math.PI/180),(float)(145.8* Math.PI/180), (float)(34.2 * Math.PI/180),
(float)(153.0* Math.PI/180), (float)(19.8 * Math.PI/180),(float)(156.6* Math.PI/180), (float)(16.2 * Math.PI/180),(float)(153* Math.PI/180), (float)(23.4 * Math.PI/180),
(float)(153* Math.PI/180), (float)(21.6 * Math.PI/180),(float)(153* Math.PI/180), (float)(28.8 * Math.PI/180),(float)(149.4* Math.PI/180), (float)(28.8 * Math.PI/180),
(float)(145.8* Math.PI/180), (float)(34.2 * Math.PI/180),(float)(145.8* Math.PI/180), (float)(34.2 * Math.PI/180),(float)(145.8* Math.PI/180), (float)(32.4 * Math.PI/180),
(float)(145.8* Math.PI/180), (float)(34.2 * Math.PI/180),(float)(142.2* Math.PI/180), (float)(37.8 * Math.PI/180),(float)(145.8* Math.PI/180), (float)(34.2 * Math.PI/180)};

        /// <summary>
        /// All 18 entries are 17.
        /// </summary>
        private float[] fltFuriBulletsRadiuses = new float[18] {17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,
17.0f,17.0f,17.0f,17.0f};

        /// <summary>
        /// Same values as the other robots' bullet angle tables, with -1.6650441 only at entries
        /// 12–14.
        /// </summary>
        private float[] fltFuriBulletsAngeles = new float[18]{(float)(-1.5707964f) ,(float)(-1.5707964f),(float)(-1.5707964f) ,(float)(-1.5707964f),(float)(-1.5707964f) ,(float)(-1.5707964f) ,
(float)(-1.5707964f) ,(float)(-1.5707964f) ,(float)(-1.5707964f) ,(float)(-1.5707964f) ,(float)(-1.5707964f) ,(float)(-1.5707964f) ,
(float)(-1.6650441f) ,(float)(-1.6650441f) ,(float)(-1.6650441f) ,(float)(-1.5707964f) , (float)(-1.5707964f), (float)(-1.5707964f) };

        /// <summary>
        /// Group by group these radii have the same magnitudes as fltTanderGunsRadiuses, but the
        /// third value of each triple is positive instead of negative. Group 4, for example, is 13,
        /// 12, 7 here against 13, 12, -7 there.
        /// </summary>
        private float[] fltPunisherGunsRadiuses = new float[54] { 14.0f, 13.0f, 6.0f, 14.0f, 13.0f, 6.0f, 13.0f, 13.0f, 6.0f,
            14.0f, 13.0f, 6.0f, 13.0f, 12.0f, 7.0f, 13.0f, 12.0f, 6.0f, 14.0f, 13.0f, 6.0f, 13.0f, 12.0f, 7.0f, 13.0f,
            12.0f, 6.0f, 14.0f, 13.0f, 6.0f, 14.0f, 14.0f, 6.0f, 14.0f, 13.0f, 6.0f, 11.0f, 10.0f, 8.0f, 11.0f,
            10.0f, 8.0f, 11.0f, 10.0f, 8.0f, 13.0f, 13.0f, 6.0f, 13.0f, 13.0f, 6.0f, 15.0f, 15.0f, 6.0f };

        /// <summary>
        /// The first angle of each triple lies beyond 180° (210.6° to 225°) and the second is
        /// negative. The third is 84.6° or 88.2°, as in the Tander table.
        /// </summary>
        private float[] fltPunisherGunsAngeles = new float[54]{(float)(212.4f * Math.PI/180), (float)(-34.2f* Math.PI/180),(float)(88.2f* Math.PI/180), (float)(212.4f * Math.PI/180),(float)(-34.2f* Math.PI/180),(float)(88.2f* Math.PI/180),
(float)(212.4f * Math.PI/180), (float)(-34.2f* Math.PI/180),(float)(88.2f* Math.PI/180), (float)(212.4f * Math.PI/180),(float)(-34.2f* Math.PI/180),(float)(88.2f* Math.PI/180),
(float)(212.4f * Math.PI/180), (float)(-32.4f* Math.PI/180),(float)(88.2f* Math.PI/180), (float)(212.4f * Math.PI/180),(float)(-32.4f* Math.PI/180),(float)(88.2f* Math.PI/180),
(float)(212.4f * Math.PI/180), (float)(-34.2f* Math.PI/180),(float)(88.2f* Math.PI/180), (float)(212.4f * Math.PI/180),(float)(-32.4f* Math.PI/180),(float)(88.2f* Math.PI/180),
(float)(212.4f * Math.PI/180), (float)(-32.4f* Math.PI/180),(float)(88.2f* Math.PI/180), (float)(212.4f * Math.PI/180),(float)(-32.4f* Math.PI/180),(float)(88.2f* Math.PI/180),
(float)(214.2f * Math.PI/180), (float)(-32.4f* Math.PI/180),(float)(88.2f* Math.PI/180), (float)(212.4f * Math.PI/180),(float)(-34.2f* Math.PI/180),(float)(88.2f* Math.PI/180),
(float)(225 * Math.PI/180), (float)(-25.2f* Math.PI/180),(float)(84.6f* Math.PI/180), (float)(210.6f * Math.PI/180),(float)(-25.2f* Math.PI/180),(float)(84.6f* Math.PI/180),
(float)(210.6f * Math.PI/180), (float)(-25.2f* Math.PI/180),(float)(84.6f* Math.PI/180), (float)(214.2f * Math.PI/180),(float)(-34.2f* Math.PI/180),(float)(88.2f* Math.PI/180),
(float)(214.2f * Math.PI/180), (float)(-34.2f* Math.PI/180),(float)(88.2f* Math.PI/180), (float)(214.2f * Math.PI/180),(float)(-34.2f* Math.PI/180),(float)(88.2f* Math.PI/180)};

        /// <summary>
        /// All 18 entries are 17.
        /// </summary>
        private float[] fltPunisherBulletsRadiuses = new float[18] {17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,17.0f,
            17.0f,17.0f,17.0f,17.0f};

        /// <summary>
        /// Identical values to the other bullet angle tables.
        /// </summary>
        private float[] fltPunisherBulletsAngeles = new float[18]{(float)(-1.5707964f) ,(float)(-1.5707964f),(float)(-1.5707964f) ,(float)(-1.5707964f),(float)(-1.5707964f) ,(float)(-1.5707964f) ,
(float)(-1.5707964f) ,(float)(-1.5707964f) ,(float)(-1.5707964f) ,(float)(-1.5707964f) ,(float)(-1.5707964f) ,(float)(-1.5707964f) ,
(float)(-1.6650441f) ,(float)(-1.6650441f) ,(float)(-1.6650441f) ,(float)(-1.5707964f) ,(float)(-1.5707964f) ,(float)(-1.5707964f) };

        /// <summary>
        /// Valid indices are 0–70, so the empty-slot marker 72 used in fnBuildStartPlayerGunList
        /// falls outside this array and must never be used to index it.
        /// </summary>
        public GunsInfo[] gunsInfo = new GunsInfo[71];
        /// <summary>
        /// The first index is the player (0–3) and the second the gun slot (0–3).
        /// fnBuildStartPlayerGunList writes all four slots of one player.
        /// </summary>
        public GunsList[,] playerGunsList = new GunsList[4, 4];
        /// <summary>
        /// Adds up to 20 bullet entries for each player's gun slot.
        /// </summary>
        public BulletsList[,,] playerBulletsList = new BulletsList[4, 4,20];
        /// <summary>
        /// Covers 30 enemies with two gun slots each.
        /// </summary>
        private GunsList[,] enemiesGunsList = new GunsList[30, 2];
        /// <summary>
        /// Adds up to 20 bullet entries for each enemy gun slot.
        /// </summary>
        public BulletsList[,,] enemiesBulletsList = new BulletsList[30, 2 , 20]; 

        /// <summary>
        /// Both the loaded textures and the generated laser strip need the graphics device, so this
        /// must run after the device exists and before anything draws with these arrays.
        /// </summary>
        public void fnLoadContent(ContentManager content, GraphicsDeviceManager graphics)
        {
            // A 5×1500 strip, narrow and tall, whose pixels are written once from CurrentData
            // below.
            lazerTexture = new Texture2D(graphics.GraphicsDevice, 5, 1500);
            // Row-major pixel buffer: pixel (x, y) sits at y * 5 + x, and 5 * 1500 = 7500 entries
            // covers the whole texture exactly.
            Color[] CurrentData = new Color[5 * 1500];


            GunsTextures[0] = content.Load<Texture2D>("Guns/Ac1_L");
            GunsTextures[1] = content.Load<Texture2D>("Guns/Ac1_M");
            GunsTextures[2] = content.Load<Texture2D>("Guns/Ac1_H");
            GunsTextures[3] = content.Load<Texture2D>("Guns/Art_L");
            GunsTextures[4] = content.Load<Texture2D>("Guns/Art_M");
            GunsTextures[5] = content.Load<Texture2D>("Guns/Art_H");
            GunsTextures[6] = content.Load<Texture2D>("Guns/Gr_Launcher_L");
            GunsTextures[7] = content.Load<Texture2D>("Guns/Gr_Launcher_M");
            GunsTextures[8] = content.Load<Texture2D>("Guns/Gr_Launcher_H");
            GunsTextures[9] = content.Load<Texture2D>("Guns/Gun_Bfg");
            GunsTextures[10] = content.Load<Texture2D>("Guns/Gun_Leech");
            GunsTextures[11] = content.Load<Texture2D>("Guns/Gun_Tesla");
            GunsTextures[12] = content.Load<Texture2D>("Guns/Laser1_L");
            GunsTextures[13] = content.Load<Texture2D>("Guns/Laser1_M");
            GunsTextures[14] = content.Load<Texture2D>("Guns/Laser1_H");
            GunsTextures[15] = content.Load<Texture2D>("Guns/Missile1_L");
            GunsTextures[16] = content.Load<Texture2D>("Guns/Missile1_M");
            GunsTextures[17] = content.Load<Texture2D>("Guns/Missile1_H");
            GunsTextures[18] = content.Load<Texture2D>("Guns/Mine_Launcher_L");
            GunsTextures[19] = content.Load<Texture2D>("Guns/Mine_Launcher_M");
            GunsTextures[20] = content.Load<Texture2D>("Guns/Mine_Launcher_H");

            
            // Only some bullet rows and frames are loaded, so the gaps left in BulletsTextures
            // stay null.
            BulletsTextures[0,0] = content.Load<Texture2D>("Bullets/bullet_01");
            BulletsTextures[1,0] = content.Load<Texture2D>("Bullets/bullet_02");
            BulletsTextures[2,0] = content.Load<Texture2D>("Bullets/bullet_03");
       
            BulletsTextures[5,0] = content.Load<Texture2D>("Bullets/bullet_06_01");
            BulletsTextures[5,1] = content.Load<Texture2D>("Bullets/bullet_06_02");
            BulletsTextures[6,0] = content.Load<Texture2D>("Bullets/bullet_07_01");
            BulletsTextures[6,1] = content.Load<Texture2D>("Bullets/bullet_07_02");
            BulletsTextures[6,2] = content.Load<Texture2D>("Bullets/bullet_07_03");
            BulletsTextures[6,3] = content.Load<Texture2D>("Bullets/bullet_07_04");          
         
            BulletsTextures[11,0] = content.Load<Texture2D>("Bullets/bullet_12_01");
            BulletsTextures[11,1] = content.Load<Texture2D>("Bullets/bullet_12_02");
            BulletsTextures[11,2] = content.Load<Texture2D>("Bullets/bullet_12_03");
            BulletsTextures[12,0] = content.Load<Texture2D>("Bullets/bullet_13");
            BulletsTextures[13,0] = content.Load<Texture2D>("Bullets/bullet_14");
            BulletsTextures[14,0] = content.Load<Texture2D>("Bullets/bullet_15");
            BulletsTextures[15,0] = content.Load<Texture2D>("Bullets/bullet_16");
            BulletsTextures[16,0] = content.Load<Texture2D>("Bullets/bullet_17");
            BulletsTextures[17,0] = content.Load<Texture2D>("Bullets/bullet_18");

            // Each of the 1500 rows gets the same five pixels, and 1500 fits easily in a short.
            // Row i starts at index i * 5; for row 2 that is 10 through 14.
            for (short i = 0; i < 1500; i++)
            {
                
                // Alpha runs 55, 140, 255, 140, 55 across the five columns, so each row is
                // brightest in the centre and fades symmetrically toward both edges. Every pixel
                // has a white colour channel.
                CurrentData[i * 5] = new Color(255, 255, 255, 55);
                CurrentData[i * 5 + 1] = new Color(255, 255, 255, 140);
                CurrentData[i * 5 + 2] = Color.White;
                CurrentData[i * 5 + 3] = new Color(255, 255, 255, 140);
                CurrentData[i * 5 + 4] = new Color(255, 255, 255, 55);
                
            }
            // Uploads all 7500 pixels in one call, which replaces the texture's whole contents.
            lazerTexture.SetData<Color>(CurrentData);
        }

        /// <summary>
        /// Sets one player's four starting slots from the robot type and the level type.
        /// btPlayersNumber must be 0–3 or the array access throws IndexOutOfRangeException. Level
        /// type 11 gets a different set of guns from every other level, and 72 marks an empty slot.
        /// </summary>
        public void fnBuildStartPlayerGunList(byte btPlayersNumber , byte btRobotType , byte btLevelType)
        {
            // Any level other than 11: slots 0 and 1 always get entry 0.
            if (btLevelType != 11)
            {
                playerGunsList[btPlayersNumber, 0].btGunRobotType = 0;
                playerGunsList[btPlayersNumber, 1].btGunRobotType = 0;
                // Robot type 1 gets no gun in slot 2 (72), and every other type gets entry 0.
                if (btRobotType != 1)
                {
                    playerGunsList[btPlayersNumber, 2].btGunRobotType = 0;
                }
                else
                {
                    playerGunsList[btPlayersNumber, 2].btGunRobotType = 72;
                }
                // Only robot type 2 gets a gun in slot 3; every other type leaves it empty (72).
                if (btRobotType == 2)
                {
                    playerGunsList[btPlayersNumber, 3].btGunRobotType = 0;
                }
                else
                {
                    playerGunsList[btPlayersNumber, 3].btGunRobotType = 72;
                }
            }

            // Level 11: slot 0 is always 8. The remaining slots depend on the robot type as
            // follows.
            if (btLevelType == 11)
            {
                playerGunsList[btPlayersNumber, 0].btGunRobotType = 8;
                // The two tests on robot type 1 are exact opposites, so slot 1 gets exactly one
                // value: 38 for type 1 and 20 for the rest.
                if (btRobotType != 1)
                {
                    playerGunsList[btPlayersNumber, 1].btGunRobotType = 20;
                }
                if (btRobotType == 1)
                {
                    playerGunsList[btPlayersNumber, 1].btGunRobotType = 38;
                }
                // Robot type 1 again leaves slot 2 empty (72); other types get 32.
                if (btRobotType != 1)
                {
                    playerGunsList[btPlayersNumber, 2].btGunRobotType = 32;
                }
                else
                {
                    playerGunsList[btPlayersNumber, 2].btGunRobotType = 72;
                }
                // Only robot type 2 gets a second copy of entry 8 in slot 3; the others leave it
                // empty. So type 0 gets 8, 20, 32, 72, type 1 gets 8, 38, 72, 72, and type 2 gets
                // 8, 20, 32, 8.
                if (btRobotType == 2)
                {
                    playerGunsList[btPlayersNumber, 3].btGunRobotType = 8;
                }
                else
                {
                    playerGunsList[btPlayersNumber, 3].btGunRobotType = 72;
                }
            }

            // btGunInfoNumber is set to the same number as btGunRobotType for every slot,
            // including the empty marker 72.
            playerGunsList[btPlayersNumber, 0].btGunInfoNumber = playerGunsList[btPlayersNumber, 0].btGunRobotType;
            playerGunsList[btPlayersNumber, 1].btGunInfoNumber = playerGunsList[btPlayersNumber, 1].btGunRobotType;
            playerGunsList[btPlayersNumber, 2].btGunInfoNumber = playerGunsList[btPlayersNumber, 2].btGunRobotType;
            playerGunsList[btPlayersNumber, 3].btGunInfoNumber = playerGunsList[btPlayersNumber, 3].btGunRobotType;

            // Empty slots are skipped because gunsInfo has only 71 entries and gunsInfo[72] would
            // throw. A skipped slot keeps whatever btGunTexturesNum it already held. For a used
            // slot the value comes straight from that slot's gunsInfo entry, so gunsInfo must be
            // filled first.
            if (playerGunsList[btPlayersNumber, 0].btGunRobotType != 72)
            {
                playerGunsList[btPlayersNumber, 0].btGunTexturesNum = gunsInfo[playerGunsList[btPlayersNumber, 0].btGunRobotType].btGunTextureNumber;
            }
            if (playerGunsList[btPlayersNumber, 1].btGunRobotType != 72)
            {
                playerGunsList[btPlayersNumber, 1].btGunTexturesNum = gunsInfo[playerGunsList[btPlayersNumber, 1].btGunRobotType].btGunTextureNumber;
            }
            if (playerGunsList[btPlayersNumber, 2].btGunRobotType != 72)
            {
                playerGunsList[btPlayersNumber, 2].btGunTexturesNum = gunsInfo[playerGunsList[btPlayersNumber, 2].btGunRobotType].btGunTextureNumber;
            }
            if (playerGunsList[btPlayersNumber, 3].btGunRobotType != 72)
            {
                playerGunsList[btPlayersNumber, 3].btGunTexturesNum = gunsInfo[playerGunsList[btPlayersNumber, 3].btGunRobotType].btGunTextureNumber;
            }

            // Maps each used slot's number to btGunTypeName: 36→4, 37→5, 38→6, 12–23→1, 24–35 and
            // 59–70→2, and anything else →0. Empty slots keep their previous btGunTypeName. With
            // level 11 and robot type 0, slots 8, 20, 32, 72 get 0, 1 and 2, and slot 3 is left
            // unchanged.
            for (byte i = 0; i < 4; i++)
            {
                if (playerGunsList[btPlayersNumber, i].btGunRobotType != 72)
                {
                    // The three single-value cases 36, 38 and 37 are tested first. Their order
                    // does not matter, since none overlaps the range checks below.
                    if (playerGunsList[btPlayersNumber, i].btGunRobotType == 36)
                    {
                        playerGunsList[btPlayersNumber, i].btGunTypeName = 4;
                    }
                    else if (playerGunsList[btPlayersNumber, i].btGunRobotType == 38)
                    {
                        playerGunsList[btPlayersNumber, i].btGunTypeName = 6;
                    }
                    else if (playerGunsList[btPlayersNumber, i].btGunRobotType == 37)
                    {
                        playerGunsList[btPlayersNumber, i].btGunTypeName = 5;
                    }
                    else if (playerGunsList[btPlayersNumber, i].btGunRobotType == 12 || playerGunsList[btPlayersNumber, i].btGunRobotType == 13 || playerGunsList[btPlayersNumber, i].btGunRobotType == 14 || playerGunsList[btPlayersNumber, i].btGunRobotType == 15)
                    {
                        // This branch and the next two cover 12–15, 16–19 and 20–23, and all of
                        // them give 1.
                        playerGunsList[btPlayersNumber, i].btGunTypeName = 1;
                    }
                    else if (playerGunsList[btPlayersNumber, i].btGunRobotType == 16 || playerGunsList[btPlayersNumber, i].btGunRobotType == 17 || playerGunsList[btPlayersNumber, i].btGunRobotType == 18 || playerGunsList[btPlayersNumber, i].btGunRobotType == 19)
                    {
                        playerGunsList[btPlayersNumber, i].btGunTypeName = 1;
                    }
                    else if (playerGunsList[btPlayersNumber, i].btGunRobotType == 20 || playerGunsList[btPlayersNumber, i].btGunRobotType == 21 || playerGunsList[btPlayersNumber, i].btGunRobotType == 22 || playerGunsList[btPlayersNumber, i].btGunRobotType == 23)
                    {
                        playerGunsList[btPlayersNumber, i].btGunTypeName = 1;
                    }
                    else if (playerGunsList[btPlayersNumber, i].btGunRobotType == 24 || playerGunsList[btPlayersNumber, i].btGunRobotType == 25 || playerGunsList[btPlayersNumber, i].btGunRobotType == 26 || playerGunsList[btPlayersNumber, i].btGunRobotType == 27)
                    {
                        // 24 through 35 in this and the next two branches give 2.
                        playerGunsList[btPlayersNumber, i].btGunTypeName = 2;
                    }
                    else if (playerGunsList[btPlayersNumber, i].btGunRobotType == 28 || playerGunsList[btPlayersNumber, i].btGunRobotType == 29 || playerGunsList[btPlayersNumber, i].btGunRobotType == 30 || playerGunsList[btPlayersNumber, i].btGunRobotType == 31)
                    {
                        playerGunsList[btPlayersNumber, i].btGunTypeName = 2;
                    }
                    else if (playerGunsList[btPlayersNumber, i].btGunRobotType == 32 || playerGunsList[btPlayersNumber, i].btGunRobotType == 33 || playerGunsList[btPlayersNumber, i].btGunRobotType == 34 || playerGunsList[btPlayersNumber, i].btGunRobotType == 35)
                    {
                        playerGunsList[btPlayersNumber, i].btGunTypeName = 2;
                    }
                    else if (playerGunsList[btPlayersNumber, i].btGunRobotType == 59 || playerGunsList[btPlayersNumber, i].btGunRobotType == 60 || playerGunsList[btPlayersNumber, i].btGunRobotType == 65 || playerGunsList[btPlayersNumber, i].btGunRobotType == 66)
                    {
                        // 59–70, split across this branch and the next two, also give 2. The
                        // numbers 36–58 not listed above fall through to 0.
                        playerGunsList[btPlayersNumber, i].btGunTypeName = 2;
                    }
                    else if (playerGunsList[btPlayersNumber, i].btGunRobotType == 61 || playerGunsList[btPlayersNumber, i].btGunRobotType == 62 || playerGunsList[btPlayersNumber, i].btGunRobotType == 67 || playerGunsList[btPlayersNumber, i].btGunRobotType == 68)
                    {
                        playerGunsList[btPlayersNumber, i].btGunTypeName = 2;
                    }
                    else if (playerGunsList[btPlayersNumber, i].btGunRobotType == 63 || playerGunsList[btPlayersNumber, i].btGunRobotType == 64 || playerGunsList[btPlayersNumber, i].btGunRobotType == 69 || playerGunsList[btPlayersNumber, i].btGunRobotType == 70)
                    {
                        playerGunsList[btPlayersNumber, i].btGunTypeName = 2;
                    }
                    else
                    {
                        // The fallback covers the entries 0 and 8 that both starting branches hand
                        // out, so those slots get type name 0.
                        playerGunsList[btPlayersNumber, i].btGunTypeName = 0;
                    }
                }
            }
        }
    }
}
