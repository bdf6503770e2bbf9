/*
 * Represents one grid point in a path search. Each node links to its parent and to a goal node,
 * and scores itself as its direct cost plus its straight-line distance to the goal. Every
 * assignment clamps the location, and equality compares these clamped positions.
 */
using Microsoft.Xna.Framework;

namespace Legioner
{
    public class PathNode
    {
        public PathNode ParentNode;
        public PathNode EndNode;

        Vector2 v2GridLocation;

        public float fltTotalCost;
        public float fltDirectCost;

        public PathNode(PathNode parentNode, PathNode endNode, Vector2 gridLocation, float cost)
        {
            ParentNode = parentNode;
            GridLocation = gridLocation;
            EndNode = endNode;
            fltDirectCost = cost;

            // With no end node, fltTotalCost keeps its default of 0.
            if (endNode != null)
            {
                // This runs after GridLocation is set because the distance needs the clamped
                // position. For example, (100,100) to a goal at (400,500) is 500, so a cost of 10
                // gives 510.
                fltTotalCost = fltDirectCost + fnLinearCost();
            }
        }

        public float fnLinearCost()
        {
            return Vector2.Distance(EndNode.GridLocation, GridLocation);
        }

        public Vector2 GridLocation
        {
            get
            {
                return v2GridLocation;
            }
            set
            {
                // Clamps X to 40..1240 and Y to 20..720, so (0, 800) is stored as (40, 720).
                v2GridLocation = new Vector2(
                    MathHelper.Clamp(value.X, 40, 1240),
                    MathHelper.Clamp(value.Y, 20, 720)
                    );
            }
        }

        public int GridX
        {
            // The cast truncates; clamped values are positive, so 40.7 becomes 40.
            get { return (int)v2GridLocation.X; }
        }

        public int GridY
        {
            get { return (int)v2GridLocation.Y; }
        }

        public bool blfnIsEqualToNode(PathNode node)
        {
            // Exact float comparison on clamped positions: (0,0) and (10,5) both become (40,20)
            // and count as equal.
            return GridLocation == node.GridLocation;
        }
    }
}
