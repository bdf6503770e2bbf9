/*
 * Places the two gun mount points of each living enemy robot around its body. For every enemy slot
 * below the given count whose existence flag is set, both gun rotations are copied from the body
 * rotation. The robot's type then picks a radius and an angle offset for each gun, and each gun
 * position is the robot position plus that radius along the offset angle. Single-gun types put the
 * second gun at the origin. Results go into the class's enemiesGunsList, which uses the same slot
 * index as enemiesList.
 */
using System;

namespace Legioner {
  public partial class Gun {
    /// <summary>
    /// enemiesList must hold at least btEnemiesCount entries, and enemiesGunsList must have at
    /// least as many rows with two columns, or indexing throws. A count of zero does nothing. Both
    /// the counter and the count are bytes, so at most 255 slots are visited.
    /// </summary>
    public void fnRotateEnemiesRobotsGuns(EnemiesList[] enemiesList, byte  btEnemiesCount) {
      for(byte i = 0; i < btEnemiesCount; i++) {
        // Slots whose enemy does not exist are skipped entirely, so their gun rotations and
        // positions keep whatever they held before.
        if(enemiesList[i].blIsExist) {
          // Both slots take the body rotation before the switch, and the position formulas below
          // read these freshly set values, so this copy must come first.
          enemiesGunsList[i, 0].fltRotationGuns = enemiesList[i].fltBodyRotation;
          enemiesGunsList[i, 1].fltRotationGuns = enemiesList[i].fltBodyRotation;
        
          // Each case computes robot position + r·(cos(rotation − offset), sin(rotation −
          // offset)); Math.Cos and Math.Sin work in double and the sum is cast back to float.
          // Types without a case, such as 18–20, 24–26 or anything above 35, get no position
          // update, but their rotations were already changed above.
          switch(enemiesList[i].btType) {
            case 0: {
              // Worked example: a robot at (100, 50) with body rotation 2.1991148 gives gun 0 an
              // angle of 0, so cos is 1 and sin is 0, and the gun lands at (129, 50).
              enemiesGunsList[i, 0].v2GunPosition.X = (float)(29.0f * Math.Cos(enemiesGunsList[i, 0].fltRotationGuns - 2.1991148f) + enemiesList[i].v2RobotPosition.X);
              enemiesGunsList[i, 0].v2GunPosition.Y = (float)(29.0f * Math.Sin(enemiesGunsList[i, 0].fltRotationGuns - 2.1991148f) + enemiesList[i].v2RobotPosition.Y);
              enemiesGunsList[i, 1].v2GunPosition.X = (float)(29.0f * Math.Cos(enemiesGunsList[i, 1].fltRotationGuns - 0.9927434f) + enemiesList[i].v2RobotPosition.X);
              enemiesGunsList[i, 1].v2GunPosition.Y = (float)(29.0f * Math.Sin(enemiesGunsList[i, 1].fltRotationGuns - 0.9927434f) + enemiesList[i].v2RobotPosition.Y);
              break;
            }
            
            case 1:
            case 2: {
              // Same radius and offsets as type 0.
              enemiesGunsList[i, 0].v2GunPosition.X = (float)(29.0f * Math.Cos(enemiesGunsList[i, 0].fltRotationGuns - 2.1991148f) + enemiesList[i].v2RobotPosition.X);
              enemiesGunsList[i, 0].v2GunPosition.Y = (float)(29.0f * Math.Sin(enemiesGunsList[i, 0].fltRotationGuns - 2.1991148f) + enemiesList[i].v2RobotPosition.Y);
              enemiesGunsList[i, 1].v2GunPosition.X = (float)(29.0f * Math.Cos(enemiesGunsList[i, 1].fltRotationGuns - 0.9927434f) + enemiesList[i].v2RobotPosition.X);
              enemiesGunsList[i, 1].v2GunPosition.Y = (float)(29.0f * Math.Sin(enemiesGunsList[i, 1].fltRotationGuns - 0.9927434f) + enemiesList[i].v2RobotPosition.Y);
              break;
            }
            
            case 3: 
            case 4:
            case 5: {
              enemiesGunsList[i, 0].v2GunPosition.X = (float)(31.0f * Math.Cos(enemiesGunsList[i, 0].fltRotationGuns - 1.6650441f) + enemiesList[i].v2RobotPosition.X);
              enemiesGunsList[i, 0].v2GunPosition.Y = (float)(31.0f * Math.Sin(enemiesGunsList[i, 0].fltRotationGuns - 1.6650441f) + enemiesList[i].v2RobotPosition.Y);
              // Types 3–5 use only the first gun. The second is set to (0, 0) rather than left
              // stale, although its rotation was still set above.
              enemiesGunsList[i, 1].v2GunPosition.X = 0.0f;
              enemiesGunsList[i, 1].v2GunPosition.Y = 0.0f;
              break;
            }
            
            case 6: 
            case 7: 
            case 8: {
              // Both guns share a radius of 24 and differ only in angle offset, so they sit at
              // equal distance from the robot centre.
              enemiesGunsList[i, 0].v2GunPosition.X = (float)(24.0f * Math.Cos(enemiesGunsList[i, 0].fltRotationGuns - 1.9477875f) + enemiesList[i].v2RobotPosition.X);
              enemiesGunsList[i, 0].v2GunPosition.Y = (float)(24.0f * Math.Sin(enemiesGunsList[i, 0].fltRotationGuns - 1.9477875f) + enemiesList[i].v2RobotPosition.Y);
              enemiesGunsList[i, 1].v2GunPosition.X = (float)(24.0f * Math.Cos(enemiesGunsList[i, 1].fltRotationGuns - 1.5393804f) + enemiesList[i].v2RobotPosition.X);
              enemiesGunsList[i, 1].v2GunPosition.Y = (float)(24.0f * Math.Sin(enemiesGunsList[i, 1].fltRotationGuns - 1.5393804f) + enemiesList[i].v2RobotPosition.Y);
              break;
            }

            case 9: 
            case 10:
            case 11: {
              enemiesGunsList[i, 0].v2GunPosition.X = (float)(21.0f * Math.Cos(enemiesGunsList[i, 0].fltRotationGuns - 2.1362832f) + enemiesList[i].v2RobotPosition.X);
              enemiesGunsList[i, 0].v2GunPosition.Y = (float)(21.0f * Math.Sin(enemiesGunsList[i, 0].fltRotationGuns - 2.1362832f) + enemiesList[i].v2RobotPosition.Y);
              // The second gun uses a smaller radius (19) than the first (21), so the two mounts
              // sit at unequal distances from the centre.
              enemiesGunsList[i, 1].v2GunPosition.X = (float)(19.0f * Math.Cos(enemiesGunsList[i, 1].fltRotationGuns - 1.1623893f) + enemiesList[i].v2RobotPosition.X);
              enemiesGunsList[i, 1].v2GunPosition.Y = (float)(19.0f * Math.Sin(enemiesGunsList[i, 1].fltRotationGuns - 1.1623893f) + enemiesList[i].v2RobotPosition.Y);
              break;
            }
            
            case 12: 
            case 13:
            case 14: {
              // Single-gun layout with radius 29 and offset 1.6650441; the second gun is zeroed.
              enemiesGunsList[i, 0].v2GunPosition.X = (float)(29.0f * Math.Cos(enemiesGunsList[i, 0].fltRotationGuns - 1.6650441f) + enemiesList[i].v2RobotPosition.X);
              enemiesGunsList[i, 0].v2GunPosition.Y = (float)(29.0f * Math.Sin(enemiesGunsList[i, 0].fltRotationGuns - 1.6650441f) + enemiesList[i].v2RobotPosition.Y);
              enemiesGunsList[i, 1].v2GunPosition.X = 0.0f;
              enemiesGunsList[i, 1].v2GunPosition.Y = 0.0f;
              break;
            }
            
            case 15: 
            case 16: 
            case 17: {
              // Radius 29 for both guns, with offsets 1.8849558 and 1.4137167.
              enemiesGunsList[i, 0].v2GunPosition.X = (float)(29.0f * Math.Cos(enemiesGunsList[i, 0].fltRotationGuns - 1.8849558f) + enemiesList[i].v2RobotPosition.X);
              enemiesGunsList[i, 0].v2GunPosition.Y = (float)(29.0f * Math.Sin(enemiesGunsList[i, 0].fltRotationGuns - 1.8849558f) + enemiesList[i].v2RobotPosition.Y);
              enemiesGunsList[i, 1].v2GunPosition.X = (float)(29.0f * Math.Cos(enemiesGunsList[i, 1].fltRotationGuns - 1.4137167f) + enemiesList[i].v2RobotPosition.X);
              enemiesGunsList[i, 1].v2GunPosition.Y = (float)(29.0f * Math.Sin(enemiesGunsList[i, 1].fltRotationGuns - 1.4137167f) + enemiesList[i].v2RobotPosition.Y);
              break;
            }
            
            case 21:
            case 22:
            case 23: {
              // Single gun at radius 28 with offset 1.6022123; the second gun is zeroed.
              enemiesGunsList[i, 0].v2GunPosition.X = (float)(28.0f * Math.Cos(enemiesGunsList[i, 0].fltRotationGuns - 1.6022123f) + enemiesList[i].v2RobotPosition.X);
              enemiesGunsList[i, 0].v2GunPosition.Y = (float)(28.0f * Math.Sin(enemiesGunsList[i, 0].fltRotationGuns - 1.6022123f) + enemiesList[i].v2RobotPosition.Y);
              enemiesGunsList[i, 1].v2GunPosition.X = 0.0f;
              enemiesGunsList[i, 1].v2GunPosition.Y = 0.0f;
              break;
            }
            
            case 27:
            case 28:
            case 29: {
              // Identical to types 12–14.
              enemiesGunsList[i, 0].v2GunPosition.X = (float)(29.0f * Math.Cos(enemiesGunsList[i, 0].fltRotationGuns - 1.6650441f) + enemiesList[i].v2RobotPosition.X);
              enemiesGunsList[i, 0].v2GunPosition.Y = (float)(29.0f * Math.Sin(enemiesGunsList[i, 0].fltRotationGuns - 1.6650441f) + enemiesList[i].v2RobotPosition.Y);
              enemiesGunsList[i, 1].v2GunPosition.X = 0.0f;
              enemiesGunsList[i, 1].v2GunPosition.Y = 0.0f;
              break;
            }

            case 30: 
            case 31:
            case 32: {
              // Identical to types 9–11.
              enemiesGunsList[i, 0].v2GunPosition.X = (float)(21.0f * Math.Cos(enemiesGunsList[i, 0].fltRotationGuns - 2.1362832f) + enemiesList[i].v2RobotPosition.X);
              enemiesGunsList[i, 0].v2GunPosition.Y = (float)(21.0f * Math.Sin(enemiesGunsList[i, 0].fltRotationGuns - 2.1362832f) + enemiesList[i].v2RobotPosition.Y);
              enemiesGunsList[i, 1].v2GunPosition.X = (float)(19.0f * Math.Cos(enemiesGunsList[i, 1].fltRotationGuns - 1.1623893f) + enemiesList[i].v2RobotPosition.X);
              enemiesGunsList[i, 1].v2GunPosition.Y = (float)(19.0f * Math.Sin(enemiesGunsList[i, 1].fltRotationGuns - 1.1623893f) + enemiesList[i].v2RobotPosition.Y);
              break;
            }

            case 33:                  
            case 34: 
            case 35: {  
              // Identical to types 15–17.
              enemiesGunsList[i, 0].v2GunPosition.X = (float)(29.0f * Math.Cos(enemiesGunsList[i, 0].fltRotationGuns - 1.8849558f) + enemiesList[i].v2RobotPosition.X);
              enemiesGunsList[i, 0].v2GunPosition.Y = (float)(29.0f * Math.Sin(enemiesGunsList[i, 0].fltRotationGuns - 1.8849558f) + enemiesList[i].v2RobotPosition.Y);
              enemiesGunsList[i, 1].v2GunPosition.X = (float)(29.0f * Math.Cos(enemiesGunsList[i, 1].fltRotationGuns - 1.4137167f) + enemiesList[i].v2RobotPosition.X);
              enemiesGunsList[i, 1].v2GunPosition.Y = (float)(29.0f * Math.Sin(enemiesGunsList[i, 1].fltRotationGuns - 1.4137167f) + enemiesList[i].v2RobotPosition.Y);
              break;
            }
          }
        }
      } 
    } 
  }
}
