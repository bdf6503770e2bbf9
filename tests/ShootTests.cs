/*
 * Tests the player's shots from firing through flight to hits: Armed builds one armed player,
 * fnPlayerRobotShoot fires, fnPlayerRobotShootUpdate moves the bullets one frame, and Level's
 * collision methods apply hits to plain EnemiesList and PlayerRobot arrays. Each test then asserts
 * on bullet slots, indexed [player, gun slot, bullet], or on robot HP. Being in the xUnit
 * collection "Game", these tests never run in parallel with others in it, so static state such as
 * Player.firstPlayerUpgradeStatus is not shared mid-test.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace Legioner.Tests
{
    [Collection("Game")]
    public class ShootTests
    {
        // Player 0 in survival as the game builds it: Thunder (3 guns of gun 0) at (605, 320),
        // turned toward the cursor, guns placed on the hull.
        static Gun Armed(GunsInfo gun, out Player player, int x, int y)
        {
            new Sound();
            player = new Player();
            player.fnBuildPlayersList(0, 0, 10);
            player.fnRotateRobotsBody(0, x, y);
            Gun guns = new Gun();
            // Gun 0 is replaced before the list is built, so the three guns take the test's speed,
            // reload and loss rather than the game's.
            guns.gunsInfo[0] = gun;
            guns.fnBuildStartPlayerGunList(0, 0, 10);
            // The guns turn by the body rotation set just above, so they point at the same (x, y)
            // as the hull.
            guns.fnRotatePlayerRobotsGuns(player.playerRobots, 0, player.playerRobots[0].fltRotationBody, 0);
            return guns;
        }

        static GunsInfo Cannon()
        {
            // Bullet type, flags and blast radius stay 0; the theory below overrides them for a
            // laser or mortar.
            return new GunsInfo { fltBulletSpeed = 5, shReloadSpeed = 30, shLoss = 20 };
        }

        [Fact]
        public void AReadyGunFiresABulletThatFliesTowardTheCursor()
        {
            Player player;
            // A cursor 300 right and 70 up from (605, 320) gives a slanted direction, so a bullet
            // flying along one axis would fail.
            Gun guns = Armed(Cannon(), out player, 905, 250);
            guns.fnPlayerRobotShoot(true, 0, 0, 905, 250);

            Vector2[] start = new Vector2[3];
            // Positions are saved before one update so the step each bullet takes gives its
            // direction of flight.
            for (int slot = 0; slot < 3; slot++) start[slot] = guns.playerBulletsList[0, slot, 0].v2BulletPosition;
            guns.fnPlayerRobotShootUpdate(0, 3, new EnemiesList[30], 0);
            for (int slot = 0; slot < 3; slot++)
            {
                BulletsList bullet = guns.playerBulletsList[0, slot, 0];
                Assert.True(bullet.blIsBulletExist);
                Vector2 flown = Vector2.Normalize(bullet.v2BulletPosition - start[slot]);
                Vector2 wanted = Vector2.Normalize(new Vector2(905, 250) - player.playerRobots[0].v2PlayerPosition);
                // Both vectors are normalized, so only direction is compared, not speed.
                Assert.True(Vector2.Distance(flown, wanted) < 0.001f);
            }
        }

        [Fact]
        public void AReloadingGunOrAMissingRobotFiresNothing()
        {
            Player player;
            Gun guns = Armed(Cannon(), out player, 905, 320);
            guns.fnPlayerRobotShoot(true, 0, 0, 905, 320);
            guns.fnPlayerRobotShootUpdate(0, 3, new EnemiesList[30], 0);
            // Bullet 0 is still reloading one frame after firing, so this second shot must not use
            // bullet index 1.
            guns.fnPlayerRobotShoot(true, 0, 0, 905, 320);
            Assert.False(guns.playerBulletsList[0, 0, 1].blIsBulletExist);

            // Player 1 gets guns, but Armed built a robot only for player 0, so this shot has no
            // robot to fire from.
            guns.fnBuildStartPlayerGunList(1, 0, 10);
            guns.fnPlayerRobotShoot(false, 1, 0, 905, 320);
            Assert.False(guns.playerBulletsList[1, 0, 0].blIsBulletExist);
        }

        // A cannon shell hits an enemy at the cursor, and a laser beam hits it in the frame it is
        // fired. A mortar round passes no enemy on its way and bursts at the cursor, next to one.
        [Theory]
        [InlineData((byte)0, (byte)0, (byte)0, 0, 100)]
        [InlineData((byte)1, (byte)0, (byte)0, 0, 1)]
        [InlineData((byte)3, (byte)65, (byte)30, 40, 100)]
        public void APlayerShotThatReachesAnEnemyTakesHPOffIt(byte btTypeName, byte btFlags, byte btExplRadius, int intEnemyBelowCursor, int intFrames)
        {
            GunsInfo gun = Cannon();
            gun.btTypeName = btTypeName;
            gun.btFlags = btFlags;
            gun.btExplRadius = btExplRadius;
            Player player;
            Gun guns = Armed(gun, out player, 905, 320);
            Level level = new Level();
            EnemiesList[] enemies = new EnemiesList[30];
            // The data's last-but-one value moves the enemy down from the cursor: 0 puts it on the
            // cursor, 40 beside the mortar's burst point.
            enemies[0] = new EnemiesList { blIsExist = true, v2RobotPosition = new Vector2(905, 320 + intEnemyBelowCursor), v2RobotSize = new Vector2(40, 40), shHP = 100, shHPMax = 100 };
            Vector2 size = new Vector2(5, 5);
            int objectType = 0;

            guns.fnPlayerRobotShoot(true, 0, 0, 905, 320);
            // The loop stops once the enemy loses any HP; at speed 5, 100 frames let a shell cover
            // 500, more than the 300 to the cursor, while the laser case needs a single frame.
            for (int frame = 0; frame < intFrames && enemies[0].shHP == 100; frame++)
            {
                // Collisions run before the bullets move and walls after, so a bullet is checked
                // where it stands before each step.
                level.blfnCollisionBulletsWithObjects(guns.playerBulletsList, size, 0, 3, player.playerRobots, enemies, 1, 1, true, ref objectType);
                level.blfnCollisionLazerWithPlayersEnemiesObjects(guns.playerBulletsList, size, 0, true, 3, player.playerRobots, 1, enemies, 1, true);
                level.fnCollisionBulletsWithEnemies(guns.playerBulletsList, 4, size, enemies, 1, 1);
                guns.fnPlayerRobotShootUpdate(0, 3, enemies, 1);
                level.fnCollisionBulletsWithWalls(guns.playerBulletsList, 0, 3, player.playerRobots, enemies, 1, 1, true);
            }
            Assert.True(enemies[0].shHP < 100);
        }

        // A laser beam with a blast radius whose blast alone kills the enemy it hits: the kill is
        // counted and credited once.
        [Fact]
        public void ALaserBlastThatKillsTheEnemyItHitsCreditsOneKill()
        {
            GunsInfo gun = Cannon();
            gun.btTypeName = 1;
            gun.btExplRadius = 30;
            Player player;
            Gun guns = Armed(gun, out player, 905, 320);
            EnemiesList[] enemies = new EnemiesList[30];
            // With 10 HP the blast alone is enough to kill, testing that a kill by the blast is
            // still counted.
            enemies[0] = new EnemiesList { blIsExist = true, v2RobotPosition = new Vector2(905, 320), v2RobotSize = new Vector2(40, 40), shHP = 10, shHPMax = 100 };

            guns.fnPlayerRobotShoot(true, 0, 0, 905, 320);
            new Level().blfnCollisionLazerWithPlayersEnemiesObjects(guns.playerBulletsList, new Vector2(5, 5), 0, true, 3, player.playerRobots, 1, enemies, 1, true);
            Assert.False(enemies[0].blIsExist);
            // btEnemiesKilledAdd is static, so the one kill must be credited there exactly once.
            Assert.Equal(1, Player.firstPlayerUpgradeStatus.btEnemiesKilledAdd);
        }

        // A shot whose box covers two robots at once is spent on the first: a shell takes its
        // damage off that one alone, a rocket its hit off that one and its blast off both, once.
        [Theory]
        [InlineData((byte)0, 80, 100)]
        [InlineData((byte)2, 60, 80)]
        public void AShotOverTwoRobotsIsSpentOnTheFirst(byte btTypeName, int intFirstHP, int intSecondHP)
        {
            new Sound();
            // Bullets are built directly, without Gun, so one shell or rocket (type 0 or 2) sits
            // at (905, 320) with damage 20 and blast radius 30.
            BulletsList[,,] bullets = new BulletsList[4, 4, 20];
            bullets[0, 0, 0] = new BulletsList { blIsBulletExist = true, btBulletTypeName = btTypeName, v2BulletPosition = new Vector2(905, 320), shBulletDamage = 20, btExplRadius = 30 };
            EnemiesList[] enemies = new EnemiesList[30];
            PlayerRobot[] players = new PlayerRobot[4];
            // Enemies 0 and 1 and players 1 and 2 all stand on the bullet's point, so its box
            // covers two robots at once.
            for (int i = 1; i < 3; i++)
            {
                enemies[i - 1] = new EnemiesList { blIsExist = true, v2RobotPosition = new Vector2(905, 320), v2RobotSize = new Vector2(40, 40), shHP = 100, shHPMax = 100 };
                players[i] = new PlayerRobot { blIsExist = true, v2PlayerPosition = new Vector2(905, 320), v2PlayerSize = new Vector2(40, 40), intHp = 100 };
            }

            // After this call the first enemy must lose 20 and, for a rocket, the second too,
            // matching the data rows 80/100 and 60/80.
            new Level().fnCollisionBulletsWithEnemies(bullets, 4, new Vector2(5, 5), enemies, 1, 2);
            Assert.Equal(intFirstHP, enemies[0].shHP);
            Assert.Equal(intSecondHP, enemies[1].shHP);

            // Players take no blast from a rocket.
            bullets[0, 0, 0].blIsBulletExist = true;
            new Level().fnCollisionBulletsWithPlayers(bullets, 4, new Vector2(5, 5), players, 1, 3, true);
            // For both bullet types player 1 loses the 20 damage and player 2 nothing.
            Assert.Equal(80, players[1].intHp);
            Assert.Equal(100, players[2].intHp);
        }
    }
}
