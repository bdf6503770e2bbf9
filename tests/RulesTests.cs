/*
 * Unit checks on two helpers that need no window: GamePads' mapping from physical pads to player
 * slots, and PathFinder's route search over a level's object list. The GamePads test resets the
 * static slots before and after it runs, so later code starts with no pads. The PathFinder tests
 * place objects in row 0 of an empty object array and compare the tile centres that FindPath
 * returns.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Xunit;

namespace Legioner.Tests
{
    [Collection("Game")]
    public class GamePadsTests
    {
        [Fact]
        public void PadsTakePlayerSlotsInTheOrderTheyAreAdded()
        {
            // The slots are static; they are cleared first so pads added earlier don't shift the
            // order.
            GamePads.ReturnStartParams();
            Assert.True(GamePads.AddGamepad(PlayerIndex.Three));
            Assert.True(GamePads.AddGamepad(PlayerIndex.One));
            // Adding a pad that already has a slot returns false and takes no new slot, so the
            // count stays at 2.
            Assert.False(GamePads.AddGamepad(PlayerIndex.Three));
            Assert.Equal(2, GamePads.Count);
            // The first pad added becomes player One and the second becomes player Two.
            Assert.Equal(PlayerIndex.One, GamePads.GetPlayerFromGamepadIndex(PlayerIndex.Three));
            Assert.Equal(PlayerIndex.Two, GamePads.GetPlayerFromGamepadIndex(PlayerIndex.One));
            // A pad with no slot falls back to player One.
            Assert.Equal(PlayerIndex.One, GamePads.GetPlayerFromGamepadIndex(PlayerIndex.Four));
            GamePads.ReturnStartParams();
        }
    }

    public class PathFinderTests
    {
        static ObjectsList[,] Objects(params ObjectsList[] placed)
        {
            // Only row 0 gets objects; every other entry stays at its default, which has blIsExist
            // false.
            ObjectsList[,] objects = new ObjectsList[2, 180];
            for (int i = 0; i < placed.Length; i++) objects[0, i] = placed[i];
            return objects;
        }

        static ObjectsList Block(short x, short y)
        {
            // An existing object with btPass 1 and collision size 25 at (x, y); the route test
            // treats it as impassable.
            return new ObjectsList { blIsExist = true, btPass = 1, btColT = 0, shColR = 25, x = x, y = y };
        }

        [Fact]
        public void OpenFloorGivesAStraightRouteOfTileCentres()
        {
            List<Vector2> path = PathFinder.FindPath(Objects(), new Vector2(190, 160), new Vector2(390, 160));
            // The route lists one tile centre per step, 50 pixels apart, and ends at 415 for a
            // target at 390.
            Assert.Equal(new[] { new Vector2(215, 145), new Vector2(265, 145), new Vector2(315, 145), new Vector2(365, 145), new Vector2(415, 145) }, path);
        }

        [Fact]
        public void RouteGoesAroundAnImpassableObjectAndABlockedTargetHasNone()
        {
            // The block at (240, 120) covers the tile centred on (265, 145), which sits on the
            // straight route.
            ObjectsList[,] objects = Objects(Block(240, 120));
            List<Vector2> path = PathFinder.FindPath(objects, new Vector2(190, 160), new Vector2(340, 160));
            Assert.NotNull(path);
            Assert.DoesNotContain(new Vector2(265, 145), path);
            Assert.Equal(new Vector2(365, 145), path[path.Count - 1]);
            // A target on the blocked tile gives null, not an empty list.
            Assert.Null(PathFinder.FindPath(objects, new Vector2(190, 160), new Vector2(265, 145)));
            // A start inside the object moves to a free tile next to it.
            Assert.DoesNotContain(new Vector2(265, 145), PathFinder.FindPath(objects, new Vector2(265, 145), new Vector2(365, 145)));
        }
    }
}
