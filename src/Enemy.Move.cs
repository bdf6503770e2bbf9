/*
 * Moves up to 30 enemy slots by one step each call, choosing each enemy's velocity from its btAI
 * state and the nearest player robot. The states chain together: the chasers (0, 1, 3) switch to
 * path finding (200, then 201) when blIsWithObstacle is set, and they return through the one saved
 * value that fnChangeAI keeps in btAIOld. State 2 keeps its distance from the player and swaps
 * with 21 to pick a random escape point. States 100 and 101 wander between random points. When no
 * player exists, every live enemy is forced into that wander. After the velocity is chosen, the
 * shared step adds it to the position, advances the sprite counter and sets the light flag by
 * skin.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

//--------+---------+---------+---------+---------+---------+---------+---------+---------
//--------+---------+---------+---------+---------+---------+---------+---------+---------
//----------------------------------------------------------------------------------------

namespace Legioner
{
	public partial class Enemy
	{
		//--------+---------+---------+---------+---------+---------+-------
		//Упаковка информации

		/// <summary>
		/// Батальон передвижения роботов
		/// </summary>
		/// <param name="playerRobots"></param>
		/// <param name="objectsList"></param>
		/// <param name="blIsAnyPlayerExist"></param>
		public void fnMoveRobots(PlayerRobot[] playerRobots, ObjectsList[,] objectsList, bool blIsAnyPlayerExist)
		{
			// These four locals live across the whole loop, not one enemy. A branch that does not
			// call fnGetNearestPlayerRobot leaves the values from the enemy handled before it, and
			// the light checks at the end read whatever fltdX and fltdY hold by then.
			float fltdX = 0;						//Функции Расчитывающее
			float fltdY = 0;						//Расстояние
			float fltMoveArc = 0;					//Floating type Для Движения
			byte btNumber = 0;						//Ближайшего 
			//--------+
			for (byte btCount = 0; btCount < 30; btCount++)
			{
				// Only live enemies with at least one player present get AI movement; live enemies
				// with no player fall to the wander branch below, and dead slots are skipped.
				if (enemiesList[btCount].blIsExist == true && blIsAnyPlayerExist != false)
				{
					// The position saved here is compared after the move to tell whether the enemy
					// stood still this call.
					enemiesList[btCount].v2RobotPositionPrev = enemiesList[btCount].v2RobotPosition;

					//(ai = 1) Для жучка
					if (enemiesList[btCount].btAI == 1)
					{
						// A type with zero speed gets zero velocity and no nearest-player lookup,
						// so fltdX and fltdY keep their earlier values.
						if (enemiesInfo[enemiesList[btCount].btType].fltSpeed == 0)
						{
							enemiesList[btCount].v2RobotPositiondXdY.X = 0;
							enemiesList[btCount].v2RobotPositiondXdY.Y = 0;
						}
						else
						{
							if (enemiesList[btCount].blIsWithObstacle == true)
							{
								 // fnChangeAI stores 1 in btAIOld and switches to path finding.
								 // The velocity is not reset, so the previous velocity is still
								 // added during this call's move.
								 fnChangeAI(btCount, 200, false);
							}
							else
							{
								//recognizing the nearest robot
								Gun.fnGetNearestPlayerRobot(playerRobots, enemiesList[btCount].v2RobotPosition, ref fltdX, ref fltdY, ref btNumber);

								//changing hero position
								enemiesList[btCount].fltRotation = fltfnGetAngelRadian((float)Math.Atan2(fltdY, fltdX), enemiesList[btCount].fltRotation) / 8;
								// fltRotation holds one eighth of an angle, and the multiply by 8
								// here restores it. Adding ±2π in fltfnGetAngelRadian does not
								// change cos or sin. Example: old fltRotation 0.5 and atan2 1.0
								// give 0.5 + 2π = 6.783, stored as 0.848; 0.848 × 8 = 6.783, and
								// cos(6.783) = cos(0.5). With fltSpeed 5 the step length is 5 /
								// 1.25 = 4.
								enemiesList[btCount].v2RobotPositiondXdY.X = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 1.25f) * (float)Math.Cos((enemiesList[btCount].fltRotation) * 8);
								enemiesList[btCount].v2RobotPositiondXdY.Y = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 1.25f) * (float)Math.Sin((enemiesList[btCount].fltRotation) * 8);
								// The leg angle is the full angle (fltRotation × 8) plus a quarter
								// turn.
								enemiesList[btCount].fltLegsRotation = fltfnLegsPlay(enemiesList[btCount].fltRotation);
							}
						}
					}
					else if (enemiesList[btCount].btAI == 0)
					{
						if (enemiesList[btCount].blIsWithObstacle == true)
						{
							 // Same switch to path finding as state 1, saving 0 in btAIOld.
							 fnChangeAI(btCount, 200, false);
						}
						else
						{
							//recognizing the nearest robot
							Gun.fnGetNearestPlayerRobot(playerRobots, enemiesList[btCount].v2RobotPosition, ref fltdX, ref fltdY, ref btNumber);
							// The distance to the nearest player robot picks one of three bands
							// below.
							fltMoveArc = (float)Math.Sqrt(fltdX * fltdX + fltdY * fltdY);

							// The int cast truncates, so this band starts at a distance of 161.
							// Below 140 the enemy backs off. From 140 up to just under 161 it
							// stands still.
							if ((int)fltMoveArc > 160)
							{
								////движение к цели
								//stepknight ai=0
								enemiesList[btCount].fltRotation = fltfnGetAngelRadian((float)Math.Atan2(fltdY, fltdX), enemiesList[btCount].fltRotation) / 8;
								enemiesList[btCount].v2RobotPositiondXdY.X = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 1.25f) * (float)(Math.Cos((enemiesList[btCount].fltRotation) * 8));
								enemiesList[btCount].v2RobotPositiondXdY.Y = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 1.25f) * (float)(Math.Sin((enemiesList[btCount].fltRotation) * 8));
								enemiesList[btCount].fltLegsRotation = fltfnLegsPlay(enemiesList[btCount].fltRotation);
							}
							else if ((int)fltMoveArc < 140)
							{
								//движение от цели
								//stepknight ai=0
								enemiesList[btCount].fltRotation = (fltfnGetAngelRadian((float)Math.Atan2(fltdY, fltdX), enemiesList[btCount].fltLegsRotation) / 8) - ((float)Math.PI / 2);
								// The stored value is multiplied by 8 here, so the subtracted π/2
								// becomes 4π and leaves cos and sin unchanged. The velocity
								// follows atan2 minus the previous fltLegsRotation.
								enemiesList[btCount].v2RobotPositiondXdY.X = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 1.25f) * (float)(Math.Cos((enemiesList[btCount].fltRotation) * 8));
								enemiesList[btCount].v2RobotPositiondXdY.Y = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 1.25f) * (float)(Math.Sin((enemiesList[btCount].fltRotation) * 8));
								enemiesList[btCount].fltLegsRotation = fltfnLegsPlay(enemiesList[btCount].fltRotation);
							}
							else
							{
								// The sprite counter drops by 8 here. Because the position then
								// stays equal to the previous one, it drops again at the stop
								// check, and the +8 after that leaves it 8 lower than at the start
								// of the call.
								enemiesList[btCount].v2RobotPositiondXdY.X = enemiesList[btCount].v2RobotPositiondXdY.Y = 0;
								enemiesList[btCount].btSpriteNumber -= 8;//рендер стопа на месте 
							}
						}
					}
					else if (enemiesList[btCount].btAI == 2)
					{
						// State 2 aims to hold the distance between 145 and 155 (after
						// truncation). It moves straight along the line to the player, with no
						// rotation update.
						if (enemiesList[btCount].blIsWithObstacle == false)
						{
							//recognizing the nearest robot
							Gun.fnGetNearestPlayerRobot(playerRobots, enemiesList[btCount].v2RobotPosition, ref fltdX, ref fltdY, ref btNumber);
							fltMoveArc = (float)Math.Sqrt(fltdX * fltdX + fltdY * fltdY);

							// The velocity points along atan2(fltdY, fltdX), the direction given
							// by fnGetNearestPlayerRobot.
							if ((int)fltMoveArc > 155)
							{
								//движение к цели
								//H.Sonata ai=2
								enemiesList[btCount].v2RobotPositiondXdY.X = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 1.25f) * (float)(Math.Cos((float)Math.Atan2(fltdY, fltdX)));
								enemiesList[btCount].v2RobotPositiondXdY.Y = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 1.25f) * (float)(Math.Sin((float)Math.Atan2(fltdY, fltdX)));
							}
							else if ((int)fltMoveArc < 145)
							{
								//движение от цели
								//H.Sonata ai=2
								enemiesList[btCount].v2RobotPositiondXdY.X = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 1.25f) * (float)(Math.Cos((float)Math.Atan2(fltdY, fltdX) + (float)Math.PI));
								// Adding π reverses the direction, so the enemy moves the opposite
								// way.
								enemiesList[btCount].v2RobotPositiondXdY.Y = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 1.25f) * (float)(Math.Sin((float)Math.Atan2(fltdY, fltdX) + (float)Math.PI));
							}
							else
							{
								// Subtracting π/2 gives a sideways step. Example: atan2 = 0 gives
								// velocity (0, −speed/1.25), so in the band the enemy circles the
								// player.
								enemiesList[btCount].v2RobotPositiondXdY.X = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 1.25f) * (float)(Math.Cos((float)Math.Atan2(fltdY, fltdX) - (float)Math.PI / 2));
								enemiesList[btCount].v2RobotPositiondXdY.Y = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 1.25f) * (float)(Math.Sin((float)Math.Atan2(fltdY, fltdX) - (float)Math.PI / 2));
							}
						}
						else
						{
							// The state is set directly rather than through fnChangeAI, so btAIOld
							// is untouched. blIsWithObstacle stays true, so state 21 picks a point
							// on the next call.
							enemiesList[btCount].btAI = 21;
						}
					}
					else if (enemiesList[btCount].btAI == 21)
					{
						// While the obstacle flag is set, a fresh random escape point is chosen;
						// otherwise the enemy keeps its velocity until it arrives.
						if (enemiesList[btCount].blIsWithObstacle == true)
						{
							Random random = new Random();
							float fltAngle = 0;
							// The flag is cleared so the point is chosen once and not on every
							// call.
							enemiesList[btCount].blIsWithObstacle = false;
							// Each offset lies in (−150, 150].
							fltdX = 150 - 300 * (float)random.NextDouble();
							fltdY = 150 - 300 * (float)random.NextDouble();
							// An offset that would leave 115..1170 in X (65..655 in Y) is
							// mirrored. Example: X 1100 with dX 120 gives 1220 > 1170, so dX
							// becomes −120 and the target X is 980.
							if (((int)enemiesList[btCount].v2RobotPosition.X + fltdX < 115) || ((int)enemiesList[btCount].v2RobotPosition.X + fltdX > 1170))
							{
								fltdX *= -1;
							}
							if (((int)enemiesList[btCount].v2RobotPosition.Y + fltdY < 65) || ((int)enemiesList[btCount].v2RobotPosition.Y + fltdY > 655))
							{
								fltdY *= -1;
							}
							fltAngle = (float)Math.Atan2(fltdY, fltdX);
							enemiesList[btCount].v2RobotPositiondXdY.X = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 1.25f) * (float)(Math.Cos(fltAngle));
							enemiesList[btCount].v2RobotPositiondXdY.Y = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 1.25f) * (float)(Math.Sin(fltAngle));
							// The target point is what the arrival test below compares against.
							enemiesList[btCount].v2RobotPoint.X = enemiesList[btCount].v2RobotPosition.X + fltdX;
							enemiesList[btCount].v2RobotPoint.Y = enemiesList[btCount].v2RobotPosition.Y + fltdY;
						}
						else
						{
							// Both coordinates are truncated, and the test is strict on both
							// sides. Example: target X 200.7 becomes 200, so the position's X must
							// truncate to 196..204.
							if ((int)enemiesList[btCount].v2RobotPosition.X > (int)enemiesList[btCount].v2RobotPoint.X - 5 &&
								(int)enemiesList[btCount].v2RobotPosition.X < (int)enemiesList[btCount].v2RobotPoint.X + 5 &&
								(int)enemiesList[btCount].v2RobotPosition.Y > (int)enemiesList[btCount].v2RobotPoint.Y - 5 &&
								(int)enemiesList[btCount].v2RobotPosition.Y < (int)enemiesList[btCount].v2RobotPoint.Y + 5)
							{
								// On arrival the enemy goes back to the distance-keeping state 2.
								enemiesList[btCount].btAI = 2;
							}
						}
					}

					//ai=3 for Wooden Guard
					else if (enemiesList[btCount].btAI == 3)
					{
						//optimized moving without path,
						//but if obstacle is on the way,
						//Wooden Guard switches to path finding
						if (enemiesList[btCount].blIsWithObstacle == true)
						{
							 // Same switch to path finding, saving 3 in btAIOld.
							 fnChangeAI(btCount, 200, false);
						}
						else
						{
							//recognizing the nearest robot
							Gun.fnGetNearestPlayerRobot(playerRobots, enemiesList[btCount].v2RobotPosition, ref fltdX, ref fltdY, ref btNumber);

							//moving to the point
							enemiesList[btCount].fltRotation = fltfnGetAngelRadian((float)Math.Atan2(fltdY, fltdX), enemiesList[btCount].fltRotation) / 8;
							enemiesList[btCount].v2RobotPositiondXdY.X = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 1.25f) * (float)(Math.Cos((enemiesList[btCount].fltRotation) * 8));
							enemiesList[btCount].v2RobotPositiondXdY.Y = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 1.25f) * (float)(Math.Sin((enemiesList[btCount].fltRotation) * 8));
							enemiesList[btCount].fltLegsRotation = fltfnLegsPlay(enemiesList[btCount].fltRotation);
						}
					}

					//ai=100 for rover
					else if (enemiesList[btCount].btAI == 100)
					{
						// The wander picks an offset in (−50, 50] on each axis, with the same edge
						// mirroring, and moves at speed / 2.5.
						Random random = new Random();
						float fltAngle = 0;
						fltdX = 50 - 100 * (float)random.NextDouble();
						fltdY = 50 - 100 * (float)random.NextDouble();
						if (((int)enemiesList[btCount].v2RobotPosition.X + fltdX < 115) || ((int)enemiesList[btCount].v2RobotPosition.X + fltdX > 1170))
						{
							fltdX *= -1;
						}
						if (((int)enemiesList[btCount].v2RobotPosition.Y + fltdY < 65) || ((int)enemiesList[btCount].v2RobotPosition.Y + fltdY > 655))
						{
							fltdY *= -1;
						}
						fltAngle = (float)Math.Atan2(fltdY, fltdX);
						enemiesList[btCount].fltLegsRotation = fltAngle + (float)Math.PI / 2;
						enemiesList[btCount].v2RobotPositiondXdY.X = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 2.5f) * (float)(Math.Cos(fltAngle));
						enemiesList[btCount].v2RobotPositiondXdY.Y = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 2.5f) * (float)(Math.Sin(fltAngle));
						enemiesList[btCount].v2RobotPoint.X = enemiesList[btCount].v2RobotPosition.X + fltdX;
						enemiesList[btCount].v2RobotPoint.Y = enemiesList[btCount].v2RobotPosition.Y + fltdY;
						// State 101 then walks to the point on later calls.
						enemiesList[btCount].btAI = 101;

						// This call only refreshes fltdX and fltdY to the player's offset, for the
						// light check below.
						Gun.fnGetNearestPlayerRobot(playerRobots, enemiesList[btCount].v2RobotPosition, ref fltdX, ref fltdY, ref btNumber);
					}
					//ai=101 for rover
					else if (enemiesList[btCount].btAI == 101)
					{
						// The velocity is added here and again in the shared move below, so in
						// this branch the rover covers twice its velocity per call.
						enemiesList[btCount].v2RobotPosition += enemiesList[btCount].v2RobotPositiondXdY;
						if ((int)enemiesList[btCount].v2RobotPosition.X > (int)enemiesList[btCount].v2RobotPoint.X - 5 &&
							(int)enemiesList[btCount].v2RobotPosition.X < (int)enemiesList[btCount].v2RobotPoint.X + 5 &&
							(int)enemiesList[btCount].v2RobotPosition.Y > (int)enemiesList[btCount].v2RobotPoint.Y - 5 &&
							(int)enemiesList[btCount].v2RobotPosition.Y < (int)enemiesList[btCount].v2RobotPoint.Y + 5)
						{
							// On arrival the state saved in btAIOld is restored.
							fnChangeAI(btCount, 0, true);
						}
						Gun.fnGetNearestPlayerRobot(playerRobots, enemiesList[btCount].v2RobotPosition, ref fltdX, ref fltdY, ref btNumber);
					}

					//ai=200 for Knight
					else if (enemiesList[btCount].btAI == 200)
					{
						float fltAngle = 0;

						Gun.fnGetNearestPlayerRobot(playerRobots, enemiesList[btCount].v2RobotPosition, ref fltdX, ref fltdY, ref btNumber);
						// The path is searched from the nearest player's position to this enemy's
						// position over objectsList. On null the previous state comes back.
						enemiesList[btCount].path = PathFinder.FindPath(objectsList, playerRobots[btNumber].v2PlayerPosition, enemiesList[btCount].v2RobotPosition);
						if (enemiesList[btCount].path == null)
						{
							fnChangeAI(btCount, 0, true);
						}
						else
						{
							// Waypoints are consumed from the end of the list, so removing from
							// index 0 keeps only the last five. Example: 12 entries become the
							// entries that were at 7..11.
							while (enemiesList[btCount].path.Count > 5)
							{
								enemiesList[btCount].path.RemoveAt(0);
							}

							enemiesList[btCount].btAI = 201;
							// Body and legs face the player, while the velocity heads to the next
							// waypoint.
							Gun.fnGetNearestPlayerRobot(playerRobots, enemiesList[btCount].v2RobotPosition, ref fltdX, ref fltdY, ref btNumber);
							fltAngle = (float)Math.Atan2(fltdY, fltdX);
							enemiesList[btCount].fltLegsRotation = fltAngle + (float)Math.PI / 2;
							enemiesList[btCount].fltBodyRotation = enemiesList[btCount].fltLegsRotation;

							// fltdX and fltdY are reused for the offset to the last waypoint, and
							// this offset is what the light checks later read.
							fltdX = enemiesList[btCount].path[enemiesList[btCount].path.Count - 1].X - enemiesList[btCount].v2RobotPosition.X;					//фигачим от кнота
							fltdY = enemiesList[btCount].path[enemiesList[btCount].path.Count - 1].Y - enemiesList[btCount].v2RobotPosition.Y;
							fltAngle = (float)Math.Atan2(fltdY, fltdX);
							// Path walking uses speed / 2.5, half the chasing rate of 1.25.
							enemiesList[btCount].v2RobotPositiondXdY.X = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 2.5f) * (float)(Math.Cos(fltAngle));
							enemiesList[btCount].v2RobotPositiondXdY.Y = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 2.5f) * (float)(Math.Sin(fltAngle));
						}
					}
					//ai=201 for Knight
					else if (enemiesList[btCount].btAI == 201)
					{
						float fltAngle = 0;

						// The velocity changes only on reaching the last waypoint (the same ±5
						// truncated box); until then the velocity stays set.
						if ((int)enemiesList[btCount].v2RobotPosition.X > (int)enemiesList[btCount].path[enemiesList[btCount].path.Count - 1].X - 5 &&
							(int)enemiesList[btCount].v2RobotPosition.X < (int)enemiesList[btCount].path[enemiesList[btCount].path.Count - 1].X + 5 &&
							(int)enemiesList[btCount].v2RobotPosition.Y > (int)enemiesList[btCount].path[enemiesList[btCount].path.Count - 1].Y - 5 &&
							(int)enemiesList[btCount].v2RobotPosition.Y < (int)enemiesList[btCount].path[enemiesList[btCount].path.Count - 1].Y + 5)
						{
							// The reached waypoint is popped, so the next one is again at Count −
							// 1.
							enemiesList[btCount].path.RemoveAt(enemiesList[btCount].path.Count - 1);
							if (enemiesList[btCount].path.Count == 0)
							{
								enemiesList[btCount].path.Clear();
								enemiesList[btCount].path = null;

								// Clearing the flag stops the restored chaser from switching
								// straight back to path finding.
								enemiesList[btCount].blIsWithObstacle = false;
								fnChangeAI(btCount, 0, true);
								// continue skips the move, sprite and light steps for this enemy
								// in this call.
								continue;
							}

							// Facing and velocity are recomputed for the new last waypoint, the
							// same as in state 200.
							Gun.fnGetNearestPlayerRobot(playerRobots, enemiesList[btCount].v2RobotPosition, ref fltdX, ref fltdY, ref btNumber);
							fltAngle = (float)Math.Atan2(fltdY, fltdX);
							enemiesList[btCount].fltLegsRotation = fltAngle + (float)Math.PI / 2;
							enemiesList[btCount].fltBodyRotation = enemiesList[btCount].fltLegsRotation;

							fltdX = enemiesList[btCount].path[enemiesList[btCount].path.Count - 1].X - enemiesList[btCount].v2RobotPosition.X;						//фигачим от кнота
							fltdY = enemiesList[btCount].path[enemiesList[btCount].path.Count - 1].Y - enemiesList[btCount].v2RobotPosition.Y;
							fltAngle = (float)Math.Atan2(fltdY, fltdX);
							enemiesList[btCount].v2RobotPositiondXdY.X = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 2.5f) * (float)(Math.Cos(fltAngle));
							enemiesList[btCount].v2RobotPositiondXdY.Y = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 2.5f) * (float)(Math.Sin(fltAngle));
						}
					}
					//moving
					enemiesList[btCount].v2RobotPosition.X += enemiesList[btCount].v2RobotPositiondXdY.X;
					enemiesList[btCount].v2RobotPosition.Y += enemiesList[btCount].v2RobotPositiondXdY.Y;
					// Exact vector equality. It holds when the velocity is zero, and the sprite
					// counter is lowered so the +8 below leaves it unchanged.
					if (enemiesList[btCount].v2RobotPosition == enemiesList[btCount].v2RobotPositionPrev)
					{
						enemiesList[btCount].btSpriteNumber -= 8;//рендер стопа на месте
					}
					enemiesList[btCount].btSpriteNumber += 8;//воппиньки
					// The counter steps by 8 and wraps to 0 past btSpritesCount × 7 + 6. Example:
					// a count of 4 gives a limit of 34, so the values run 0, 8, 16, 24, 32 and
					// then wrap when 40 is reached.
					if (enemiesList[btCount].btSpriteNumber > (enemiesScins[enemiesInfo[enemiesList[btCount].btType].btScin].btSpritesCount * 7) + 6)
					{
						enemiesList[btCount].btSpriteNumber = 0;
					}

					//switching the lights
					if ((enemiesInfo[enemiesList[btCount].btType].btScin == 7) || (enemiesInfo[enemiesList[btCount].btType].btScin == 9))//LightsHunter
					{
						// Skins 7, 9, 1 and 8 are always dark, while 0, 3, 4 and 5 are always lit.
						// Skins 2 and 12 light up beyond 250, skins 6 and 10 beyond 200, and any
						// other skin keeps its flag.
						enemiesList[btCount].blIsLightOn = false;
					}
					else if ((enemiesInfo[enemiesList[btCount].btType].btScin == 1) || (enemiesInfo[enemiesList[btCount].btType].btScin == 8))//Stepkight
					{
						enemiesList[btCount].blIsLightOn = false;
					}
					else if (enemiesInfo[enemiesList[btCount].btType].btScin == 0)//wooden guard
					{
						enemiesList[btCount].blIsLightOn = true;
					}
					else if (enemiesInfo[enemiesList[btCount].btType].btScin == 2)//Hsonata
					{
						// The distance comes from fltdX and fltdY, which may be the player offset,
						// a waypoint offset, a random offset or values left by an earlier enemy.
						if ((short)Math.Sqrt(fltdX * fltdX + fltdY * fltdY) > 250)
						{
							enemiesList[btCount].blIsLightOn = true;
						}
						else
						{
							enemiesList[btCount].blIsLightOn = false;
						}
					}
					else if (enemiesInfo[enemiesList[btCount].btType].btScin == 3)//Marauder
					{
						enemiesList[btCount].blIsLightOn = true;
					}
					else if (enemiesInfo[enemiesList[btCount].btType].btScin == 4)//Catcher
					{
						enemiesList[btCount].blIsLightOn = true;
					}
					else if (enemiesInfo[enemiesList[btCount].btType].btScin == 5)//guard
					{
						enemiesList[btCount].blIsLightOn = true;
					}
					else if (enemiesInfo[enemiesList[btCount].btType].btScin == 6)//rage spider
					{
						if ((short)Math.Sqrt(fltdX * fltdX + fltdY * fltdY) > 200)
						{
							enemiesList[btCount].blIsLightOn = true;
						}
						else
						{
							enemiesList[btCount].blIsLightOn = false;
						}
					}
					else if (enemiesInfo[enemiesList[btCount].btType].btScin == 10)//mad mushroom
					{
						if ((short)Math.Sqrt(fltdX * fltdX + fltdY * fltdY) > 200)
						{
							enemiesList[btCount].blIsLightOn = true;
						}
						else
						{
							enemiesList[btCount].blIsLightOn = false;
						}
					}
					else if (enemiesInfo[enemiesList[btCount].btType].btScin == 12)//zink golem
					{
						if ((short)Math.Sqrt(fltdX * fltdX + fltdY * fltdY) > 250)
						{
							enemiesList[btCount].blIsLightOn = true;
						}
						else
						{
							enemiesList[btCount].blIsLightOn = false;
						}
					}
				}//move all robots and all dropped toys

				//Если blIsAnyPlayerExist == false
				else if (enemiesList[btCount].blIsExist == true && blIsAnyPlayerExist == false)
				{
					// With no player, each live enemy wanders, and none of the shared move, stop
					// check or skin lights runs.
					enemiesList[btCount].v2RobotPositionPrev = enemiesList[btCount].v2RobotPosition;
					// The state is overwritten without fnChangeAI, so btAIOld keeps its older
					// value.
					if (enemiesList[btCount].btAI != 100 && enemiesList[btCount].btAI != 101)
					{
						enemiesList[btCount].btAI = 100;
					}

					//ai=100 for rover
					if (enemiesList[btCount].btAI == 100)
					{
						Random random = new Random();
						float fltAngle = 0;
						// Offsets lie in (−150, 150] with the same edge mirroring. The speed is
						// cut to one sixth, and the body turns with the legs.
						fltdX = 150 - 300 * (float)random.NextDouble();
						fltdY = 150 - 300 * (float)random.NextDouble();
						if (((int)enemiesList[btCount].v2RobotPosition.X + fltdX < 115) || ((int)enemiesList[btCount].v2RobotPosition.X + fltdX > 1170))
						{
							fltdX *= -1;
						}
						if (((int)enemiesList[btCount].v2RobotPosition.Y + fltdY < 65) || ((int)enemiesList[btCount].v2RobotPosition.Y + fltdY > 655))
						{
							fltdY *= -1;
						}
						fltAngle = (float)Math.Atan2(fltdY, fltdX);
						enemiesList[btCount].fltLegsRotation = fltAngle + (float)Math.PI / 2;
						enemiesList[btCount].fltBodyRotation = enemiesList[btCount].fltLegsRotation;
						enemiesList[btCount].v2RobotPositiondXdY.X = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 6) * (float)(Math.Cos(fltAngle));
						enemiesList[btCount].v2RobotPositiondXdY.Y = ((enemiesInfo[enemiesList[btCount].btType].fltSpeed) / 6) * (float)(Math.Sin(fltAngle));
						enemiesList[btCount].v2RobotPoint.X = enemiesList[btCount].v2RobotPosition.X + fltdX;
						enemiesList[btCount].v2RobotPoint.Y = enemiesList[btCount].v2RobotPosition.Y + fltdY;
						enemiesList[btCount].btAI = 101;
					}
					//ai=101 for rover
					else if (enemiesList[btCount].btAI == 101)
					{
						// This is the only move in this branch, so the enemy covers its velocity
						// once per call.
						enemiesList[btCount].v2RobotPosition += enemiesList[btCount].v2RobotPositiondXdY;
						if ((int)enemiesList[btCount].v2RobotPosition.X > (int)enemiesList[btCount].v2RobotPoint.X - 5 &&
							(int)enemiesList[btCount].v2RobotPosition.X < (int)enemiesList[btCount].v2RobotPoint.X + 5 &&
							(int)enemiesList[btCount].v2RobotPosition.Y > (int)enemiesList[btCount].v2RobotPoint.Y - 5 &&
							(int)enemiesList[btCount].v2RobotPosition.Y < (int)enemiesList[btCount].v2RobotPoint.Y + 5)
						{
							enemiesList[btCount].btAI = 100;
						}
					}
					// Every wandering enemy is lit, whatever its skin.
					enemiesList[btCount].blIsLightOn = true;

					// The step of 3 uses the same wrap limit. Example: with a count of 4 the
					// values go 0, 3, …, 33 and wrap at 36.
					enemiesList[btCount].btSpriteNumber += 3;//воппиньки
					if (enemiesList[btCount].btSpriteNumber > (enemiesScins[enemiesInfo[enemiesList[btCount].btType].btScin].btSpritesCount * 7) + 6)
					{
						enemiesList[btCount].btSpriteNumber = 0;
					}
				}
				continue;//end loop
			}// all Cycle
		}
		//--------+---------+---------+---------+---------+---------+-------
		//Генератор углов поворота
		private float fltfnGetAngelRadian(float fltAtan, float fltAlpha)
		{
			float fltdA = 0;
			fltdA = fltAtan;
			fltdA -= fltAlpha;
			// The int cast runs before the multiply, so the product is a multiple of 100 and never
			// equals 314. One branch always runs: a difference whose truncation is 3 or less
			// (below 4) gains 2π, and one of 4 or more loses 2π. Example: 0.5 becomes 6.783, and
			// 5.0 becomes −1.283.
			if ((int)fltdA * 100 < 314)
			{
				fltdA += (float)(Math.PI * 2);
			}
			else if ((int)fltdA * 100 > 314)
			{
				fltdA += -1 * (float)(Math.PI * 2);
			}
			return fltdA;
		}
		//--------+---------+---------+---------+---------+---------+-------
		//Поворот ног
		private float fltfnLegsPlay(float fltAlpha)
		{
			float fltdA = 0;
			// The input is the one-eighth angle stored in fltRotation, so it is scaled back by 8
			// before the quarter turn is added.
			fltdA = fltAlpha * 8 + ((float)Math.PI / 2);
			return fltdA;
		}
		//--------+---------+---------+---------+---------+---------+-------
		//Замена AI робота
		public void fnChangeAI(byte btEnemyNumber, byte btAI, bool blIsReturnAI)
		{
			// Only one earlier state is kept. A second switch with false before a restore
			// overwrites btAIOld, and a restore without a prior switch returns whatever btAIOld
			// holds.
			if (!blIsReturnAI)
			{
				enemiesList[btEnemyNumber].btAIOld = enemiesList[btEnemyNumber].btAI;
				enemiesList[btEnemyNumber].btAI = btAI;
			}
			else
			{
				enemiesList[btEnemyNumber].btAI = enemiesList[btEnemyNumber].btAIOld;
			}
			return;
		}

		/// <summary>
		/// check если все враги умерли
		/// </summary>
		/// <returns></returns>
		public bool blfnCheckIsAllEnemiesDead()
		{
			// Only the first btEnemyCount slots are checked, while fnMoveRobots walks all 30. Any
			// live slot ends the check at once.
			for (byte btCount = 0; btCount < btEnemyCount; btCount++)
			{
				if (enemiesList[btCount].blIsExist == true)
				{
					return false;
				}
			}
			// The status is set to 1 unless it is already 2, so a 2 survives this call.
			fnClearEnemiesNumber();
			if (btEnemyExistingStatus != 2)
				btEnemyExistingStatus = 1;
			return true;
		}
	}
}

//--------+---------+---------+---------+---------+---------+---------+---------+---------
//--------+---------+---------+---------+---------+---------+---------+---------+---------
//----------------------------------------------------------------------------------------
