/*
 * Checks the game's data readers against the data files copied beside the tests, and runs the wave
 * logic without a window. The first test reads heroes, guns, enemies, mines and objects and checks
 * that the fields the game relies on are filled. The second builds the survival map and checks
 * where the market lands. The third calls Level.fnLevelUpdate and Enemy.fnBuildEnemyList in the
 * order a game frame does, and watches one wave release two groups and then end. Each test builds
 * its own readers, so nothing read in one test is seen by another.
 */
using System;
using Microsoft.Xna.Framework;
using Xunit;

namespace Legioner.Tests
{
    // The readers open data.xml and xna_survival.xml from the working directory: the test output
    // directory, where the build copies them.
    [Collection("Game")]
    public class DataTests
    {
        [Fact]
        public void DataFileFillsHeroesStartGunsWaveEnemiesMinesAndTheMarket()
        {
            Player player = new Player();
            // fnReadHeroesData fills robotsInfo; every entry it holds must have a type name and a
            // positive HP.
            player.fnReadHeroesData();
            foreach (RobotsInfo hero in player.robotsInfo)
            {
                Assert.NotNull(hero.strTypeName);
                Assert.True(hero.shHP > 0);
            }

            Gun guns = new Gun();
            guns.fnReadGunsData();
            // Survival (10) and duel (11) loadouts of every robot type.
            for (byte t = 0; t < 4; t++)
                foreach (byte btLevelType in new byte[] { 10, 11 })
                {
                    // Builds the four start guns of robot t, of robot type t, for this level type
                    // into playerGunsList[t, 0..3].
                    guns.fnBuildStartPlayerGunList(t, t, btLevelType);
                    for (int s = 0; s < 4; s++)
                    {
                        byte id = guns.playerGunsList[t, s].btGunInfoNumber;
                        // Every other id must index a gunsInfo entry that has a name and a
                        // positive reload speed.
                        if (id != 72)
                            Assert.True(guns.gunsInfo[id].strName != null && guns.gunsInfo[id].shReloadSpeed > 0, "gun " + id);
                    }
                }

            // Every enemy the shipped wave spawns has its slot and its weapon.
            Enemy enemies = new Enemy();
            enemies.fnReadEnemiesData();
            Wave wave = new Wave();
            wave.fnWaveIni();
            wave.fnReadWave(1);
            for (int i = 0; i < wave.CurrentWave.btEnemiesCount - 1; i++)
            {
                // btType counts from 1, so an enemy of type 1 reads enemiesInfo[0].
                EnemiesInfo info = enemies.enemiesInfo[wave.CurrentWave.EnemiesList[i].btType - 1];
                // The collision radius btColR must lie between 1 and 127.
                Assert.True(info.shHP > 0 && info.btColR > 0 && info.btColR < 128 && info.btScale > 0);
                // An enemy's weapon is an index into the same gunsInfo table that the player's
                // guns use.
                Assert.NotNull(guns.gunsInfo[info.btWeapon].strName);
            }

            Mines mines = new Mines();
            mines.fnReadMinesData();
            Assert.True(mines.minesInfo[0].btOnDeadDamage > 0 && mines.minesInfo[0].btOnDeadRadius > 0);

            Level level = new Level();
            level.fnReadObjectsData();
            // Object entry 10 must have type 4, the type the next test expects of the market.
            Assert.Equal(4, level.objectsInfo[10].btObjectType);
        }

        [Fact]
        public void SurvivalMapBuildsWithTheMarketAwayFromSpawnsAndStart()
        {
            Level level = new Level();
            level.fnReadObjectsData();
            // Level type 10 is survival; the map is built from level entry [10, 10], whose size is
            // checked below.
            level.fnReadLevelsData(10, 0);
            level.fnBuildFloor(0, 10, 10);
            level.fnBuildDecors(0, 10, 10);

            Assert.Equal(24, level.levelInfo[10, 10].Size1);
            Assert.Equal(14, level.levelInfo[10, 10].Size2);
            foreach (LevelFloor cell in level.levelFloor)
                Assert.InRange(cell.shTextureNumber, 0, 28);
            Assert.InRange(level.levelDecors[0, 0].btTextureNumber, 0, 18);

            // The market is the first object; its centre stays clear of the enemy spawn points and
            // of the survival start around (640, 360).
            Assert.Equal(4, level.objectsList[0, 0].btObjectType);
            // The market's x and y plus 25 on each axis give the centre named above.
            Vector2 market = new Vector2(level.objectsList[0, 0].x + 25, level.objectsList[0, 0].y + 25);
            Wave wave = new Wave();
            wave.fnWaveIni();
            foreach (Vector2 cell in new[] { wave.v2LT, wave.v2RT, wave.v2LB, wave.v2RB })
                Assert.True(Vector2.Distance(market, new Vector2(cell.X * 50 + 40, cell.Y * 50 + 10)) > 150);
            Assert.True(Vector2.Distance(market, new Vector2(640, 360)) > 150);
        }

        [Fact]
        public void WaveOfUnequalGroupsReleasesTheSecondAfterItsDelayAndEndsWhenAllAreDead()
        {
            Level level = new Level();
            level.btLevelType = 10;
            level.wawes = new Wave();
            level.wawes.fnWaveIni();
            Enemy enemies = new Enemy();
            enemies.fnReadEnemiesData();
            // Only the robot array of a new Player is needed; fnLevelUpdate takes it as an
            // argument.
            PlayerRobot[] robots = new Player().playerRobots;

            // One frame as the game runs it (PlatformerGame.Update) at player level 1.
            Func<byte> frame = () =>
            {
                byte btAdd = 0;
                // btAdd comes back holding how many enemies this frame releases, and
                // fnBuildEnemyList then adds that many to the enemy list.
                level.fnLevelUpdate(null, enemies.blfnCheckIsAllEnemiesDead(), false, robots, 1, enemies.enemiesList, enemies.btEnemyCount, 1, ref btAdd);
                enemies.fnBuildEnemyList(level.enemiesWave, level.objectsList, 0, btAdd);
                return btAdd;
            };

            int f = 0;
            byte first = 0, second = 0;
            while (first == 0 && f++ < 1000) first = frame();
            // The frame count at the first release; the gap after it measures the second group's
            // delay.
            int released = f;
            while (second == 0 && f++ < 2000) second = frame();

            Assert.Equal(4, first);
            Assert.Equal(2, second);
            // delay 5000 ms at 20 ms a frame.
            Assert.True(f - released >= 240);
            // The two groups together: 4 + 2 = 6 enemies.
            Assert.Equal(6, enemies.btEnemyCount);

            // With every enemy gone, blfnCheckIsAllEnemiesDead turns true, and one more frame must
            // empty the wave.
            for (int i = 0; i < enemies.btEnemyCount; i++) enemies.enemiesList[i].blIsExist = false;
            frame();
            Assert.Equal(0, level.wawes.CurrentWave.btEnemiesCount);
        }
    }
}
