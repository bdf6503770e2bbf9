/*
 * Loads the level's textures and the content of its explosion, mine and wave parts, and turns each
 * level's layout records into floor and decor arrays placed on a 50-pixel grid offset by (40, 10).
 * It also runs the collision tests for player robots and enemies against the current picture's
 * objects, each other and the fixed arena bounds. Every collision shape is a BoundingBox or
 * BoundingSphere in the XY plane with Z fixed at 0, so the 3D intersection tests behave as 2D
 * ones. Collision responses restore the Prev positions held on each robot, so those must hold the
 * last accepted position before these tests run.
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
  public partial class Level
    {
      #region Method
       /// <summary>
       /// Must run before any collision test, because the object tests size boxes from
       /// Object[btType].Width and Height. Array slots are zero-based while file names are
       /// one-based, so Object[30] holds Object_31. Object slots 9 and 14 are set to null, and
       /// slots 20–29 and 31–39 are not assigned here.
       /// </summary>
       public void fnLoadContent(ContentManager content)
       {
           // Three loot textures, indexed 0–2.
           ObjLoot[0] = content.Load<Texture2D>("Tiles/obj_loot_hp");
           ObjLoot[1] = content.Load<Texture2D>("Tiles/obj_loot_item");
           ObjLoot[2] = content.Load<Texture2D>("Tiles/obj_loot_money");

           Object[0] = content.Load<Texture2D>("Tiles/Object_01");
           Object[1] = content.Load<Texture2D>("Tiles/Object_02");
           Object[2] = content.Load<Texture2D>("Tiles/Object_03");
           Object[3] = content.Load<Texture2D>("Tiles/Object_04");
           Object[4] = content.Load<Texture2D>("Tiles/Object_05");
           Object[5] = content.Load<Texture2D>("Tiles/Object_06");
           Object[6] = content.Load<Texture2D>("Tiles/Object_07");
           Object[7] = content.Load<Texture2D>("Tiles/Object_08");
           Object[8] = content.Load<Texture2D>("Tiles/Object_09");
           Object[9] = null;
           Object[10] = content.Load<Texture2D>("Tiles/Object_11");
           Object[11] = content.Load<Texture2D>("Tiles/Object_12");
           Object[12] = content.Load<Texture2D>("Tiles/Object_13");
           Object[13] = content.Load<Texture2D>("Tiles/Object_14");
           Object[14] = null;
           Object[15] = content.Load<Texture2D>("Tiles/Object_16");
           Object[16] = content.Load<Texture2D>("Tiles/Object_17");
           Object[17] = content.Load<Texture2D>("Tiles/Object_18");
           Object[18] = content.Load<Texture2D>("Tiles/Object_19");
           Object[19] = content.Load<Texture2D>("Tiles/Object_20");
           Object[30] = content.Load<Texture2D>("Tiles/Object_31");
           Object[40] = content.Load<Texture2D>("Tiles/Object_41");
           Object[41] = content.Load<Texture2D>("Tiles/Object_42");
           Object[42] = content.Load<Texture2D>("Tiles/Object_43");
           Object[43] = content.Load<Texture2D>("Tiles/Object_44");
           Object[44] = content.Load<Texture2D>("Tiles/Object_45");
           Object[45] = content.Load<Texture2D>("Tiles/Object_46");
           Object[46] = content.Load<Texture2D>("Tiles/Object_47");
           Object[47] = content.Load<Texture2D>("Tiles/Object_48");

           // Station textures fill indexes 0–28 from files 01–29 with no gaps.
           Station[0] = content.Load<Texture2D>("Tiles/Station_01");
           Station[1] = content.Load<Texture2D>("Tiles/Station_02");
           Station[2] = content.Load<Texture2D>("Tiles/Station_03");
           Station[3] = content.Load<Texture2D>("Tiles/Station_04");
           Station[4] = content.Load<Texture2D>("Tiles/Station_05");
           Station[5] = content.Load<Texture2D>("Tiles/Station_06");
           Station[6] = content.Load<Texture2D>("Tiles/Station_07");
           Station[7] = content.Load<Texture2D>("Tiles/Station_08");
           Station[8] = content.Load<Texture2D>("Tiles/Station_09");
           Station[9] = content.Load<Texture2D>("Tiles/Station_10");
           Station[10] = content.Load<Texture2D>("Tiles/Station_11");
           Station[11] = content.Load<Texture2D>("Tiles/Station_12");
           Station[12] = content.Load<Texture2D>("Tiles/Station_13");
           Station[13] = content.Load<Texture2D>("Tiles/Station_14");
           Station[14] = content.Load<Texture2D>("Tiles/Station_15");
           Station[15] = content.Load<Texture2D>("Tiles/Station_16");
           Station[16] = content.Load<Texture2D>("Tiles/Station_17");
           Station[17] = content.Load<Texture2D>("Tiles/Station_18");
           Station[18] = content.Load<Texture2D>("Tiles/Station_19");
           Station[19] = content.Load<Texture2D>("Tiles/Station_20");
           Station[20] = content.Load<Texture2D>("Tiles/Station_21");
           Station[21] = content.Load<Texture2D>("Tiles/Station_22");
           Station[22] = content.Load<Texture2D>("Tiles/Station_23");
           Station[23] = content.Load<Texture2D>("Tiles/Station_24");
           Station[24] = content.Load<Texture2D>("Tiles/Station_25");
           Station[25] = content.Load<Texture2D>("Tiles/Station_26");
           Station[26] = content.Load<Texture2D>("Tiles/Station_27");
           Station[27] = content.Load<Texture2D>("Tiles/Station_28");
           Station[28] = content.Load<Texture2D>("Tiles/Station_29");

           // Decor textures 0–16 match files 01–17; fnBuildDecors stores a record's one-based
           // texture number minus one as an index into a table like this.
           StationDecor[0] = content.Load<Texture2D>("Tiles/Station_decor_01");
           StationDecor[1] = content.Load<Texture2D>("Tiles/Station_decor_02");
           StationDecor[2] = content.Load<Texture2D>("Tiles/Station_decor_03");
           StationDecor[3] = content.Load<Texture2D>("Tiles/Station_decor_04");
           StationDecor[4] = content.Load<Texture2D>("Tiles/Station_decor_05");
           StationDecor[5] = content.Load<Texture2D>("Tiles/Station_decor_06");
           StationDecor[6] = content.Load<Texture2D>("Tiles/Station_decor_07");
           StationDecor[7] = content.Load<Texture2D>("Tiles/Station_decor_08");
           StationDecor[8] = content.Load<Texture2D>("Tiles/Station_decor_09");
           StationDecor[9] = content.Load<Texture2D>("Tiles/Station_decor_10");
           StationDecor[10] = content.Load<Texture2D>("Tiles/Station_decor_11");
           StationDecor[11] = content.Load<Texture2D>("Tiles/Station_decor_12");
           StationDecor[12] = content.Load<Texture2D>("Tiles/Station_decor_13");
           StationDecor[13] = content.Load<Texture2D>("Tiles/Station_decor_14");
           StationDecor[14] = content.Load<Texture2D>("Tiles/Station_decor_15");
           StationDecor[15] = content.Load<Texture2D>("Tiles/Station_decor_16");
           StationDecor[16] = content.Load<Texture2D>("Tiles/Station_decor_17");
           // From here the index no longer equals the file number minus one: index 17 holds
           // Station_decor_20 and index 18 holds Station_decor_21.
           StationDecor[17] = content.Load<Texture2D>("Tiles/Station_decor_20");
           StationDecor[18] = content.Load<Texture2D>("Tiles/Station_decor_21");

           // Index 0 is a light texture and indexes 1–2 are wall textures, sharing one array.
           StationLightAndWalls[0] = content.Load<Texture2D>("Tiles/Station_light_01");
           StationLightAndWalls[1] = content.Load<Texture2D>("Tiles/Station_walls_01");
           StationLightAndWalls[2] = content.Load<Texture2D>("Tiles/Station_walls_02");

           this.PlayerLight = content.Load<Texture2D>("Tiles/Light_Opacity50");
           this.RobotLight = content.Load<Texture2D>("Tiles/light");
           // Five light textures for Object_11, indexed 0–4.
           this.shopLight[0] = content.Load<Texture2D>("Tiles/Object_11_light01");
           this.shopLight[1] = content.Load<Texture2D>("Tiles/Object_11_light02");
           this.shopLight[2] = content.Load<Texture2D>("Tiles/Object_11_light03");
           this.shopLight[3] = content.Load<Texture2D>("Tiles/Object_11_light04");
           this.shopLight[4] = content.Load<Texture2D>("Tiles/Object_11_light05");
           
           // The explosion and mines objects load their own textures, so both must already be
           // constructed when this runs.
           explosion.fnLoadContent(content);
           mines.fnLoadContent(content);
       }
       /// <summary>
       /// fnLoadLevel calls this right after it replaces wawes, so the new Wave gets its content.
       /// </summary>
       public void fnLoadWavesContent(ContentManager content)
       {
           this.wawes.fnLoadContent(content);
       }
       /// <summary>
       /// Fills one floor layer from the level record's Tiles string. Tiles are read two characters
       /// at a time, and only the first character of each pair is used. Cells fill column by
       /// column: i (row) runs to Size2, then j (column) advances, and filling stops once j reaches
       /// Size1. Characters past the grid are ignored, and cells the string doesn't reach keep
       /// their old values.
       /// </summary>
       public void fnBuildFloor(int intFloorNumber, int LevelInfoNumber1,int LevelInfoNumber2)
       {
           int j = 0;
           int i = 0;
           int x, y;
           // With an odd length, the loop bound k < w-1 drops the last character, since it has no
           // partner.
           int w = this.levelInfo[LevelInfoNumber1, LevelInfoNumber2].Tiles.Length;
           char[] stTiles = new char[w];

          x = this.levelInfo[LevelInfoNumber1,LevelInfoNumber2].Size1;
          y = this.levelInfo[LevelInfoNumber1,LevelInfoNumber2].Size2;
          stTiles = this.levelInfo[LevelInfoNumber1, LevelInfoNumber2].Tiles.ToCharArray();
          for (int k = 0; k < w-1; k+=2)
          {
              // Cell pixel origin: column j maps to j*50+40 and row i maps to i*50+10, so cell
              // (1,0) sits at (90,10).
              this.levelFloor[intFloorNumber, j, i].x = (short)(j * 50 + 40);
              this.levelFloor[intFloorNumber, j, i].y = (short)(i * 50 + 10);
              // Subtracting 66 maps 'B' to texture 0 and 'C' to 1, while 'A' gives -1. For
              // example, "B.C." with Size2 = 1 puts texture 0 at (40,10) and texture 1 at (90,10).
              this.levelFloor[intFloorNumber, j, i].shTextureNumber = (short)(stTiles[k] - 65-1);
              i++;
              // The wrap happens before the j check, so the last cell of the last column is
              // written and then the loop ends on the next test.
              if (i >= y)
              {
                  i = 0;
                  j++;
              }
              if (j >= x)
              {
                  break;
              }
          }
       }
       /// <summary>
       /// Parses the level record's Decors string into levelDecors for one floor. Records are
       /// separated by ';' and each one is "column,row,angleDegrees,scale,textureNumber". The
       /// record count is stored under btCurrentLevelPictueNumber, not under intFloorNumber, so the
       /// caller has to keep the two in step.
       /// </summary>
       public void fnBuildDecors(int intFloorNumber, int LevelInfoNumber1, int LevelInfoNumber2)
       {
           string stDecors = this.levelInfo[LevelInfoNumber1, LevelInfoNumber2].Decors;
           // Count is one more than the number of semicolons, which is also the number of parts
           // Split(';') returns.
           this.btDecorsNumber[this.btCurrentLevelPictueNumber] = 1;
           for (int l = 0; l < stDecors.Length; l++)
           {
               if (stDecors[l] == ';')
               {
                   this.btDecorsNumber[this.btCurrentLevelPictueNumber]++;
               }
           }
           string[] stDecor = new string[this.btDecorsNumber[this.btCurrentLevelPictueNumber]];
           stDecor = this.levelInfo[LevelInfoNumber1, LevelInfoNumber2].Decors.Split(';');
           // Each record, including an empty one after a trailing ';', must hold five
           // comma-separated integers, or Parse throws and stops the build partway.
           for (int i = 0;i< this.btDecorsNumber[this.btCurrentLevelPictueNumber];i++)
            {
                string[] stInfo = new string[5];
                stInfo = stDecor[i].Split(',');
                
                // Grid to pixels uses the same mapping as the floor: the record "2,3,90,1,4" gives
                // x = 140 and y = 160.
                this.levelDecors[intFloorNumber, i].x = (short)(short.Parse(stInfo[0]) * 50 + 40);
                this.levelDecors[intFloorNumber, i].y = (short)(short.Parse(stInfo[1]) * 50 + 10);
                // Degrees are converted to radians, so 90 becomes π/2 and 180 becomes π.
                if (int.Parse(stInfo[2]) == 0)
                {
                    this.levelDecors[intFloorNumber, i].fltAngle = 0;
                }
                else 
                this.levelDecors[intFloorNumber, i].fltAngle = int.Parse(stInfo[2]) / 180f * (float)Math.PI;
                // Scale is kept as given, with no conversion.
                this.levelDecors[intFloorNumber, i].btScale = byte.Parse(stInfo[3]);
                // The texture number is one-based in the data, so 4 is stored as index 3.
                this.levelDecors[intFloorNumber, i].btTextureNumber = (byte)(byte.Parse(stInfo[4]) - 1);
            } 
       }
       /// <summary>
       /// Only level type 10 does anything: it builds a fresh Wave, initializes it, then loads its
       /// content, in that order. Any other type leaves wawes as it is.
       /// </summary>
       public void fnLoadLevel(byte btLevelType, ContentManager content)
       {
           if (btLevelType == 10)
           {
               this.wawes = new Wave();
               this.wawes.fnWaveIni();
               this.fnLoadWavesContent(content);
           }
        }
       /// <summary>
       /// Passes straight through to the mines object.
       /// </summary>
       public void fnReadMineData()
       {
           this.mines.fnReadMinesData();
       }
       /// <summary>
       /// Tests a robot, centered at v2RobotPos, against every existing object of the current
       /// picture, and returns true at the first hit. On a hit it writes that object's btObjectType
       /// into objectType. On a miss objectType is left unchanged. How an object's shape is built
       /// depends on btColT and shColR.
       /// </summary>
       public bool blfnCollisionRobotWithObjects(Vector2 v2RobotPos, Vector2 v2RobotSize, ref int objectType)
       {

           int iRobotWidthLeft = 0;
           int iRobotWidthRight = 0;
           int iRobotHeightTop = 0;
           int iRobotHeightDown = 0;
           int iObjectWidthLeft = 0;
           int iObjectWidthRigth = 0;
           int iObjectHeightTop = 0;
           int iObjectHeightDown = 0;
           // Integer halving truncates: a size of 31 gives a half-width of 15, so the box spans
           // pos-15 to pos+16.
           iRobotWidthLeft = (int)v2RobotPos.X - (int)v2RobotSize.X / 2;
           iRobotWidthRight = iRobotWidthLeft + (int)v2RobotSize.X;
           iRobotHeightTop = (int)v2RobotPos.Y - (int)v2RobotSize.Y / 2;
           iRobotHeightDown = iRobotHeightTop + (int)v2RobotSize.Y;
           BoundingBox boxRobot;
           boxRobot.Min = new Vector3(iRobotWidthLeft, iRobotHeightTop, 0f);
           boxRobot.Max = new Vector3(iRobotWidthRight, iRobotHeightDown, 0f);
           BoundingBox boxObject;
           for (int i = 0; i < this.btObjectsCount[this.btCurrentLevelPictueNumber]; i++)
           {
               if (this.objectsList[this.btCurrentLevelPictueNumber, i].blIsExist)
               {
                   // Mode 1: a box inset from the 50-pixel cell by shColR, shifted 8 pixels
                   // up-left. Its size comes from shColR, or from the texture when shColR is 0.
                   if (this.objectsList[this.btCurrentLevelPictueNumber, i].btColT == 1)
                   {
                       
                       iObjectWidthLeft = 0;
                       iObjectWidthRigth = 0;
                       iObjectHeightTop = 0;
                       iObjectHeightDown = 0;
                       // With x = 100 and shColR = 10: left = 100 + 20 - 8 = 112, right = 112 + 24
                       // = 136, and the stored Max.X is 131.
                       iObjectWidthLeft = this.objectsList[this.btCurrentLevelPictueNumber, i].x + (50 - this.objectsList[this.btCurrentLevelPictueNumber, i].shColR) / 2 - 8;
                       iObjectHeightTop = this.objectsList[this.btCurrentLevelPictueNumber, i].y + (50 - this.objectsList[this.btCurrentLevelPictueNumber, i].shColR) / 2 - 8;
                       boxObject.Min = new Vector3(iObjectWidthLeft, iObjectHeightTop, 0f);
                       if (this.objectsList[this.btCurrentLevelPictueNumber, i].shColR == 0)
                       {
                           // With shColR 0 the left edge is x+17, the box takes the full texture
                           // width and height, and then it loses 5 pixels at the far edges.
                           iObjectWidthRigth = iObjectWidthLeft + Object[this.objectsList[this.btCurrentLevelPictueNumber, i].btType].Width;
                           iObjectHeightDown = iObjectHeightTop + Object[this.objectsList[this.btCurrentLevelPictueNumber, i].btType].Height;
                       }
                       else if (this.objectsList[this.btCurrentLevelPictueNumber, i].shColR > 0)
                       {
                           iObjectWidthRigth = iObjectWidthLeft + this.objectsList[this.btCurrentLevelPictueNumber, i].shColR * 2 + 4;
                           iObjectHeightDown = iObjectHeightTop + this.objectsList[this.btCurrentLevelPictueNumber, i].shColR * 2 + 4;
                       }
                       // The 5-pixel trim shrinks only the right and bottom edges.
                       boxObject.Max = new Vector3(iObjectWidthRigth - 5, iObjectHeightDown - 5, 0f);
                       if (boxRobot.Intersects(boxObject))
                       {
                           objectType = this.objectsList[this.btCurrentLevelPictueNumber, i].btObjectType;
                           return true;
                       }
                   }
                   else if (this.objectsList[this.btCurrentLevelPictueNumber, i].shColR != 0)
                   {
                       
                       iObjectWidthLeft = 0;
                       iObjectHeightTop = 0;
                       iObjectWidthLeft = this.objectsList[this.btCurrentLevelPictueNumber, i].x + 25;
                       iObjectHeightTop = this.objectsList[this.btCurrentLevelPictueNumber, i].y + 25;
                       // The radius is shrunk by 3, so shColR = 20 gives a 17-pixel circle. Since
                       // Z is 0 on both shapes, the sphere test acts as a circle-versus-rectangle
                       // test.
                       BoundingSphere cir = new BoundingSphere(new Vector3(iObjectWidthLeft, iObjectHeightTop, 0), this.objectsList[this.btCurrentLevelPictueNumber, i].shColR - 3);
                       if (boxRobot.Intersects(cir))
                       {
                           objectType = this.objectsList[this.btCurrentLevelPictueNumber, i].btObjectType;
                           return true;
                       }
                       
                   }
                   else
                   {
                       iObjectWidthLeft = 0;
                       iObjectWidthRigth = 0;
                       iObjectHeightTop = 0;
                       iObjectHeightDown = 0;
                       // A 70-pixel-wide texture at x = 100 gives left 100 - 10 = 90 and right
                       // 160, overhanging the cell by 10 on each side.
                       iObjectWidthLeft = this.objectsList[this.btCurrentLevelPictueNumber, i].x - (this.Object[this.objectsList[this.btCurrentLevelPictueNumber, i].btType].Width - 50) / 2;
                       iObjectHeightTop = this.objectsList[this.btCurrentLevelPictueNumber, i].y - (this.Object[this.objectsList[this.btCurrentLevelPictueNumber, i].btType].Height - 50) / 2;
                       iObjectWidthRigth = iObjectWidthLeft + this.Object[this.objectsList[this.btCurrentLevelPictueNumber, i].btType].Width;
                       iObjectHeightDown = iObjectHeightTop + this.Object[this.objectsList[this.btCurrentLevelPictueNumber, i].btType].Height;
                       boxObject.Min = new Vector3(iObjectWidthLeft, iObjectHeightTop, 0f);
                       boxObject.Max = new Vector3(iObjectWidthRigth, iObjectHeightDown, 0f);
                       if (boxRobot.Intersects(boxObject))
                       {
                           objectType = this.objectsList[this.btCurrentLevelPictueNumber, i].btObjectType;
                           return true;
                       }
                   }
               }
           }
           return false;
       }
       /// <summary>
       /// Reports whether player btRobotNumber's box overlaps the box of any other existing player
       /// with an index below btPlayersCount. It returns at the first overlap. The player being
       /// tested is not itself checked for blIsExist.
       /// </summary>
       public bool blfnCollisionPlayerWithOthersPlayers(PlayerRobot[] playerRobots, byte btRobotNumber, byte btPlayersCount)
       {
           int iRobotWidthLeft = 0;
           int iRobotWidthRight = 0;
           int iRobotHeightTop = 0;
           int iRobotHeightDown = 0;
           
           iRobotWidthLeft = (int)playerRobots[btRobotNumber].v2PlayerPosition.X - (int)playerRobots[btRobotNumber].v2PlayerSize.X / 2;
           iRobotWidthRight = iRobotWidthLeft + (int)playerRobots[btRobotNumber].v2PlayerSize.X;
           iRobotHeightTop = (int)playerRobots[btRobotNumber].v2PlayerPosition.Y - (int)playerRobots[btRobotNumber].v2PlayerSize.Y / 2;
           iRobotHeightDown = iRobotHeightTop + (int)playerRobots[btRobotNumber].v2PlayerSize.Y;
           BoundingBox boxRobot1;
           boxRobot1.Min = new Vector3(iRobotWidthLeft, iRobotHeightTop, 0f);
           boxRobot1.Max = new Vector3(iRobotWidthRight, iRobotHeightDown, 0f);
           for (byte b = 0; b < btPlayersCount; b++)
           {
               // Skipping its own index keeps a robot from colliding with itself.
               if (b != btRobotNumber && playerRobots[b].blIsExist)
               {
                   iRobotWidthLeft = (int)playerRobots[b].v2PlayerPosition.X - (int)playerRobots[b].v2PlayerSize.X / 2;
                   iRobotWidthRight = iRobotWidthLeft + (int)playerRobots[b].v2PlayerSize.X;
                   iRobotHeightTop = (int)playerRobots[b].v2PlayerPosition.Y - (int)playerRobots[b].v2PlayerSize.Y / 2;
                   iRobotHeightDown = iRobotHeightTop + (int)playerRobots[b].v2PlayerSize.Y;
                   BoundingBox boxRobot2;
                   boxRobot2.Min = new Vector3(iRobotWidthLeft, iRobotHeightTop, 0f);
                   boxRobot2.Max = new Vector3(iRobotWidthRight, iRobotHeightDown, 0f);

                   if (boxRobot1.Intersects(boxRobot2)) return true;
               }
           }
           return false;
       }
       /// <summary>
       /// Returns true at the first existing enemy whose box overlaps player btRobotNumber's box.
       /// It then sets blIsDeadCollision to show whether the two boxes overlapped at their Prev
       /// positions too. When it returns false, blIsDeadCollision is untouched.
       /// </summary>
       public bool blfnCollisionPlayerWithEnemies(PlayerRobot[] playerRobots, EnemiesList[] enemiesList, byte btRobotNumber, byte btEnemyCount, ref bool blIsDeadCollision)
       {
           int iRobotWidthLeft = 0;
           int iRobotWidthRight = 0;
           int iRobotHeightTop = 0;
           int iRobotHeightDown = 0;
           int iEnemyWidthLeft = 0;
           int iEnemyWidthRight = 0;
           int iEnemyHeightTop = 0;
           int iEnemyHeightDown = 0;
           iRobotWidthLeft = (int)playerRobots[btRobotNumber].v2PlayerPosition.X - (int)playerRobots[btRobotNumber].v2PlayerSize.X / 2;
           iRobotWidthRight = iRobotWidthLeft + (int)playerRobots[btRobotNumber].v2PlayerSize.X;
           iRobotHeightTop = (int)playerRobots[btRobotNumber].v2PlayerPosition.Y - (int)playerRobots[btRobotNumber].v2PlayerSize.Y / 2;
           iRobotHeightDown = iRobotHeightTop + (int)playerRobots[btRobotNumber].v2PlayerSize.Y;
           BoundingBox boxRobot;
           boxRobot.Min = new Vector3(iRobotWidthLeft, iRobotHeightTop, 0f);
           boxRobot.Max = new Vector3(iRobotWidthRight, iRobotHeightDown, 0f);
           BoundingBox boxEnemy;
           // проверяется с врагами
           for (byte i = 0; i < btEnemyCount; i++)
           {
               if (enemiesList[i].blIsExist)
               {
                   iEnemyWidthLeft = (int)enemiesList[i].v2RobotPosition.X - (int)enemiesList[i].v2RobotSize.X / 2;
                   iEnemyWidthRight = iEnemyWidthLeft + (int)enemiesList[i].v2RobotSize.X;
                   iEnemyHeightTop = (int)enemiesList[i].v2RobotPosition.Y - (int)enemiesList[i].v2RobotSize.Y / 2;
                   iEnemyHeightDown = iEnemyHeightTop + (int)enemiesList[i].v2RobotSize.Y;
                   boxEnemy.Min = new Vector3(iEnemyWidthLeft, iEnemyHeightTop, 0f);
                   boxEnemy.Max = new Vector3(iEnemyWidthRight, iEnemyHeightDown, 0f);

                   if (boxEnemy.Intersects(boxRobot))
                   {
                       // The boxes are rebuilt at both Prev positions. If they overlapped there as
                       // well, the overlap came from before this move, not from it. Overwriting
                       // boxRobot is harmless, because the method returns right after.
                       iRobotWidthLeft = (int)playerRobots[btRobotNumber].v2PlayerPositionPrev.X - (int)playerRobots[btRobotNumber].v2PlayerSize.X / 2;
                       iRobotWidthRight = iRobotWidthLeft + (int)playerRobots[btRobotNumber].v2PlayerSize.X;
                       iRobotHeightTop = (int)playerRobots[btRobotNumber].v2PlayerPositionPrev.Y - (int)playerRobots[btRobotNumber].v2PlayerSize.Y / 2;
                       iRobotHeightDown = iRobotHeightTop + (int)playerRobots[btRobotNumber].v2PlayerSize.Y;
                       boxRobot.Min = new Vector3(iRobotWidthLeft, iRobotHeightTop, 0f);
                       boxRobot.Max = new Vector3(iRobotWidthRight, iRobotHeightDown, 0f);

                       iEnemyWidthLeft = (int)enemiesList[i].v2RobotPositionPrev.X - (int)enemiesList[i].v2RobotSize.X / 2;
                       iEnemyWidthRight = iEnemyWidthLeft + (int)enemiesList[i].v2RobotSize.X;
                       iEnemyHeightTop = (int)enemiesList[i].v2RobotPositionPrev.Y - (int)enemiesList[i].v2RobotSize.Y / 2;
                       iEnemyHeightDown = iEnemyHeightTop + (int)enemiesList[i].v2RobotSize.Y;
                       boxEnemy.Min = new Vector3(iEnemyWidthLeft, iEnemyHeightTop, 0f);
                       boxEnemy.Max = new Vector3(iEnemyWidthRight, iEnemyHeightDown, 0f);
                       if (boxEnemy.Intersects(boxRobot))
                       {
                           // True means they overlapped at their previous positions too. False
                           // means this frame's movement caused the overlap, so the caller can
                           // undo it.
                           blIsDeadCollision = true;
                       }
                       else blIsDeadCollision = false;
                       return true;
                   }
               }
           }
           return false;
       }
       /// <summary>
       /// Keeps a player inside the arena: truncated X must stay within 75–1205 and Y within
       /// 75–650. Each axis is checked and restored on its own, so a robot pushed into a wall can
       /// still slide along it. A Prev value that is itself out of range is restored as it is.
       /// </summary>
       public void fnCollisionPlayerWithWalls(PlayerRobot[] playerRobots, byte btPlayerNumber)
       {
           if ((int)playerRobots[btPlayerNumber].v2PlayerPosition.X < 75 || (int)playerRobots[btPlayerNumber].v2PlayerPosition.X > 1205)
           {
               playerRobots[btPlayerNumber].v2PlayerPosition.X = playerRobots[btPlayerNumber].v2PlayerPositionPrev.X;
           }
           if ((int)playerRobots[btPlayerNumber].v2PlayerPosition.Y < 75 || (int)playerRobots[btPlayerNumber].v2PlayerPosition.Y > 650)
           {
               playerRobots[btPlayerNumber].v2PlayerPosition.Y = playerRobots[btPlayerNumber].v2PlayerPositionPrev.Y;
           }
       }
       /// <summary>
       /// Applies the same bounds and per-axis restore as the player test, and on any impact also
       /// updates the enemy's obstacle flag, sprite and AI state. is_any_player_exist chooses how
       /// far the sprite number steps back.
       /// </summary>
       public void fnCollisionEnemyWithWalls(EnemiesList[] enemiesList,byte btNumber,bool is_any_player_exist)
       {
           bool blImpact = false;
           if ((int)enemiesList[btNumber].v2RobotPosition.X < 75 || (int)enemiesList[btNumber].v2RobotPosition.X > 1205)
           {
               enemiesList[btNumber].v2RobotPosition.X = enemiesList[btNumber].v2RobotPositionPrev.X;
               blImpact = true;
           }
           if ((int)enemiesList[btNumber].v2RobotPosition.Y < 75 || (int)enemiesList[btNumber].v2RobotPosition.Y > 650)
           {
               enemiesList[btNumber].v2RobotPosition.Y = enemiesList[btNumber].v2RobotPositionPrev.Y;
               blImpact = true;
           }
           if (blImpact)
           {
               enemiesList[btNumber].blIsWithObstacle = true;
               // Equal positions mean nothing changed this frame after the restore. This happens
               // when both axes were blocked, or when one was blocked and the other had not moved.
               if (enemiesList[btNumber].v2RobotPosition == enemiesList[btNumber].v2RobotPositionPrev)
               {
                   // The step back is 8 when a player exists and 3 otherwise.
                   if (is_any_player_exist) enemiesList[btNumber].btSpriteNumber -= 8;
                   else enemiesList[btNumber].btSpriteNumber -= 3;
               }
               // The state changes are chained ifs, but they can't cascade. States 0, 1 and 3
               // become 100, state 2 becomes 21, and neither 100 nor 21 matches a later test, so
               // at most one change happens per call.
               if (enemiesList[btNumber].btAI == 0 || enemiesList[btNumber].btAI == 1 || enemiesList[btNumber].btAI == 3)
               {
                   enemiesList[btNumber].btAIOld = enemiesList[btNumber].btAI;
                   enemiesList[btNumber].btAI = 100;
               }
                if (enemiesList[btNumber].btAI == 2)
               {
                   enemiesList[btNumber].btAIOld = enemiesList[btNumber].btAI;
                   enemiesList[btNumber].btAI = 21;
               }
                // Unlike the other changes, 101 → 100 leaves btAIOld as it was, so the state saved
                // before entering 101 is kept.
                if (enemiesList[btNumber].btAI == 101)
                {
                    enemiesList[btNumber].btAI = 100;
                }
           }
       }
     #endregion
    }
}
