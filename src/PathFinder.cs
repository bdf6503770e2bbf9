/*
 * Finds a path between two pixel positions with A* over a grid of 50-pixel cells. fnNormalizePos
 * snaps positions to cell centers, and a cell is blocked when a 30-by-30 box around its center
 * touches an impassable object in row 0 of objectsList. FindPath rejects a blocked goal and moves
 * a blocked start to the first free neighbor. It then repeatedly takes the cheapest node from the
 * open list, expands up to eight neighbors and records open or closed status per cell. The open
 * list and both dictionaries are static and shared by every call; FindPath clears them at its
 * start, so calls must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace Legioner
{
    public class PathFinder
    {
        /// <summary>
        /// Cost of one straight step; the same value serves as the 50-pixel cell size in
        /// fnNormalizePos and fnFindBetterStartTile.
        /// </summary>
        private const float fltCostStraight = 50;
        /// <summary>
        /// Diagonal step cost, 50 times the square root of two, rounded.
        /// </summary>
        private const float fltCostDiagonal = 70.71f;
        /// <summary>
        /// Open or closed status per snapped cell position. A cell with no entry has not been
        /// reached yet.
        /// </summary>
        static Dictionary<Vector2, NodeStatusType>  dctNodeStatuses = new Dictionary<Vector2, NodeStatusType>();

        private enum NodeStatusType
        {
            Open,
            Closed
        }

        /// <summary>
        /// Total cost of each cell currently on the open list. An entry is removed when its node is
        /// taken off the open list.
        /// </summary>
        static Dictionary<Vector2, float> dctNodeCosts = new Dictionary<Vector2, float>();

        /// <summary>
        /// Kept sorted from highest to lowest total cost, so the cheapest node is always last and
        /// is read at Count - 1.
        /// </summary>
        static List<PathNode> lstOpenList = new List<PathNode>();

        /// <summary>
        /// The scan stops at the first entry whose cost is not higher, so a new node goes ahead of
        /// existing equal-cost nodes: inserting 150 into [300, 200, 100] gives [300, 200, 150,
        /// 100]. The status and cost entries are overwritten, so a cheaper node for a cell replaces
        /// its recorded cost while the older node stays in the list.
        /// </summary>
        private static void fnAddNodeToOpenList(PathNode node)
        {
            // Add node to the correct index in the open list based on the total cost. 
            // The open list is organized highest cost first.
            int index = 0;
            for (float cost = node.fltTotalCost; lstOpenList.Count() > index && cost < lstOpenList[index].fltTotalCost; index++) ;
            lstOpenList.Insert(index, node);

            // Add node to the collection of costs for all nodes on the open list
            dctNodeCosts[node.GridLocation] = node.fltTotalCost;

            // Add node to the collection of statuses for all nodes
            dctNodeStatuses[node.GridLocation] = NodeStatusType.Open;
        }

        /// <summary>
        /// Returns true when a 30-by-30 box centered on pos touches any existing object in
        /// objectsList[0, 0..179] whose btPass is 1. Objects with any other btPass never block, and
        /// objectsList must have at least 180 columns.
        /// </summary>
        private static bool blfnIsWallTile(ObjectsList[,] objectsList, Vector2 pos)
        {
            BoundingBox tiles, lpos;
            BoundingSphere sfpos;
            int intTilesMinX = 0,
                intTilesMaxX = 0,
                intTilesMinY = 0,
                intTilesMaxY = 0,
                intTileX = 0,
                intTileY = 0,
                intLPosOX = 0,
                intLPosFX = 0,
                intLPosOY = 0,
                intLPosFY = 0;

            intLPosOX = (int)pos.X - 15;
            intLPosFX = intLPosOX + 30;
            intLPosOY = (int)pos.Y - 15;
            intLPosFY = intLPosOY + 30;

            lpos.Min = new Vector3(intLPosOX, intLPosOY, 0);
            lpos.Max = new Vector3(intLPosFX, intLPosFY, 0);

           // Objects with btColT 1 are tested as boxes and those with btColT 0 as circles. Other
           // btColT values are skipped.
           for (int i = 0; i < 180;i++)
                {
                    if (objectsList[0,i].blIsExist == true)
                    {
                        if (objectsList[0, i].btPass == 1)
                        {
                            if (objectsList[0, i].btColT == 1)
                            {
                                intTileX = 0;
                                intTileY = 0;
                                intTilesMinX = 0;
                                intTilesMinY = 0;
                                // Box min is the object's x or y plus (50 - shColR)/2 - 8 in
                                // integer math, and max is min + 2*shColR - 1. For x 100 and
                                // shColR 20 the box runs from 107 to 146.
                                intTilesMinX = objectsList[0, i].x + (50 - objectsList[0, i].shColR) / 2-8;
                                intTilesMinY = objectsList[0, i].y + (50 - objectsList[0, i].shColR) / 2 - 8;
                                tiles.Min = new Vector3(intTilesMinX, intTilesMinY, 0);
                                intTileX = intTilesMinX + objectsList[0, i].shColR*2+4;
                                intTileY = intTilesMinY + objectsList[0, i].shColR*2+4;
                                tiles.Max = new Vector3(intTileX-5, intTileY-5, 0);                                

                                if (lpos.Intersects(tiles)) return true;

                            }
                            if (objectsList[0, i].btColT == 0)
                            {
                                intTilesMinX = 0;
                                intTilesMinY = 0;
                                intTilesMinX = objectsList[0, i].x + 25;
                                intTilesMinY = objectsList[0, i].y + 25;

                                // Circle centered in the middle of the object's 50-pixel cell,
                                // with radius shColR - 3.
                                sfpos = new BoundingSphere(new Vector3(intTilesMinX, intTilesMinY, 0), objectsList[0, i].shColR-3);

                                if (lpos.Intersects(sfpos)) return true;
                            }
                        }
                    }
                }
            return false;
        }
        
        /// <summary>
        /// Snaps a pixel position to a cell center with integer division: x becomes ((x - 40) / 50)
        /// * 50 + 65, and y becomes ((y - 20) / 50) * 50 + 45. So x 170 gives 165 and y 120 gives
        /// 145. Cell centers map to themselves, so re-snapping a node's grid coordinates does not
        /// move it. Division truncates toward zero, so every x from -9 to 89 lands on 65.
        /// </summary>
        private static Vector2 fnNormalizePos(Vector2 pos)
        {
            Vector2 v2Normailze = pos;
            v2Normailze.X = v2Normailze.X - 40;
            v2Normailze.X = (int)v2Normailze.X/50;
            v2Normailze.X = v2Normailze.X * fltCostStraight;
            v2Normailze.X = v2Normailze.X+65;

            v2Normailze.Y = v2Normailze.Y - 20;
            v2Normailze.Y = (int)v2Normailze.Y / 50;
            v2Normailze.Y = v2Normailze.Y * fltCostStraight;
            v2Normailze.Y = v2Normailze.Y + 45;

            return v2Normailze;
        }
        
        /// <summary>
        /// When the snapped start cell is blocked, tries the eight neighboring cells in a fixed
        /// order: left, upper left, lower left, up, down, upper right, right, lower right. The
        /// first free one replaces v2StartTile. The flag ends false only if all eight are blocked;
        /// when the start is free, nothing changes.
        /// </summary>
        private static void fnFindBetterStartTile(ObjectsList[,] objectsList, ref Vector2 v2StartTile, ref bool blIsStarNodeFound)
        {
            if (blfnIsWallTile(objectsList, fnNormalizePos(v2StartTile)) == true) {
                if (blfnIsWallTile(objectsList, fnNormalizePos(new Vector2(v2StartTile.X - fltCostStraight, v2StartTile.Y))) == false) {//Слева
                    //точка найдена слева
                    v2StartTile = new Vector2(v2StartTile.X - fltCostStraight, v2StartTile.Y);
                    blIsStarNodeFound = true;
                    return;
                }
                blIsStarNodeFound = false;
                if (blfnIsWallTile(objectsList, fnNormalizePos(new Vector2(v2StartTile.X - fltCostStraight, v2StartTile.Y - fltCostStraight))) == false) {
                    //точка найдена слева вверху от нас
                    v2StartTile = new Vector2(v2StartTile.X - fltCostStraight, v2StartTile.Y - fltCostStraight);
                    blIsStarNodeFound = true;
                    return;
                }
                if (blfnIsWallTile(objectsList, fnNormalizePos(new Vector2(v2StartTile.X - fltCostStraight, v2StartTile.Y + fltCostStraight))) == false) {
                    //точка найдена слева внизу от нас
                    v2StartTile = new Vector2(v2StartTile.X - fltCostStraight, v2StartTile.Y + fltCostStraight);
                    blIsStarNodeFound = true;
                    return;
                }
                if (blfnIsWallTile(objectsList, fnNormalizePos(new Vector2(v2StartTile.X, v2StartTile.Y - fltCostStraight))) == false) {
                    //точка найдена вверху от нас
                    v2StartTile = new Vector2(v2StartTile.X, v2StartTile.Y - fltCostStraight);
                    blIsStarNodeFound = true;
                    return;
                }
                if (blfnIsWallTile(objectsList, fnNormalizePos(new Vector2(v2StartTile.X, v2StartTile.Y + fltCostStraight))) == false) {
                    //точка найдена внизу от нас
                    v2StartTile = new Vector2(v2StartTile.X, v2StartTile.Y + fltCostStraight);
                    blIsStarNodeFound = true;
                    return;
                }
                if (blfnIsWallTile(objectsList, fnNormalizePos(new Vector2(v2StartTile.X + fltCostStraight, v2StartTile.Y - fltCostStraight))) == false) {
                    //точка найдена справа вверху от нас
                    v2StartTile = new Vector2(v2StartTile.X + fltCostStraight, v2StartTile.Y - fltCostStraight);
                    blIsStarNodeFound = true;
                    return;
                }
                if (blfnIsWallTile(objectsList, fnNormalizePos(new Vector2(v2StartTile.X + fltCostStraight, v2StartTile.Y))) == false) {
                    //точка найдена справа
                    v2StartTile = new Vector2(v2StartTile.X + fltCostStraight, v2StartTile.Y);
                    blIsStarNodeFound = true;
                    return;
                }
                if (blfnIsWallTile(objectsList, fnNormalizePos(new Vector2(v2StartTile.X + fltCostStraight, v2StartTile.Y + fltCostStraight))) == false) {
                    //точка найдена справа внизу от нас
                    v2StartTile = new Vector2(v2StartTile.X + fltCostStraight, v2StartTile.Y + fltCostStraight);
                    blIsStarNodeFound = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Returns the cell centers from the snapped start to the snapped goal inclusive, not the
        /// raw positions passed in. It returns null when the goal cell is blocked, when the start
        /// and all its neighbors are blocked, or when the open list empties.
        /// </summary>
        public static List<Vector2> FindPath(ObjectsList[,] objectsList, Vector2 v2StartTile, Vector2 v2EndTile)
        {            
            Vector2 v2NodeLocationScreen;
            bool blIsStarNodeFound = true;
            if (blfnIsWallTile(objectsList, fnNormalizePos(v2EndTile)) == true) {
                return null;
            }            
            else {
                v2NodeLocationScreen = v2StartTile;
            }
            // blIsStarNodeFound starts true, so a free start skips the search for a neighbor and
            // passes through.
            if (blfnIsWallTile(objectsList, fnNormalizePos(v2NodeLocationScreen)) == true) {
                fnFindBetterStartTile(objectsList, ref v2NodeLocationScreen, ref blIsStarNodeFound);
                if (blIsStarNodeFound == false) return null;
            }
            // Clearing comes after both early returns, so a rejected call leaves the previous
            // search's data in place until the next clear.
            lstOpenList.Clear();
            dctNodeCosts.Clear();
            dctNodeStatuses.Clear();
            // Create node for end tile
            PathNode EndNode = new PathNode(null, null, fnNormalizePos(v2EndTile), 0);

            // Create node for start tile
            PathNode StartNode = new PathNode(null, EndNode, fnNormalizePos(v2NodeLocationScreen), 0);
            fnAddNodeToOpenList(StartNode);
            // Loop until we reach the end node, or we can't find a path
            while (lstOpenList.Count > 0) {
                // Get the current node from the end of the open list (it has the lowest total cost)
                PathNode currentNode = lstOpenList[lstOpenList.Count - 1];
                // If the current node is the end node, build a list of grid locations
                // from the start to the end and return that list.
                if (currentNode.blfnIsEqualToNode(EndNode)) {
                    // List to store all the node locations
                    List<Vector2> path = new List<Vector2>();

                    // Get the first parent node that isn't null 
                    while (currentNode != null) {
                        path.Insert(0, currentNode.GridLocation);
                        currentNode = currentNode.ParentNode;
                    }

                    // The list already goes from start to end, return it
                    return path;

                }

                // Remove the current node from the open list and its costs from the dictionaries
                lstOpenList.Remove(currentNode);
                // Status stays Open for the rest of this pass and then becomes Closed, so later
                // neighbors that reach this cell are skipped.
                dctNodeCosts.Remove(currentNode.GridLocation);

                // Find all adjacent nodes to the current node
                foreach (PathNode adjacentNode in fnFindAdjacetNodes(objectsList, currentNode, EndNode)) {
                    // If the adjacent node is already closed or open, with a lower traversal cost, ignore it.
                    // Otherwise, add it to the open list.
                    if (dctNodeStatuses.ContainsKey(adjacentNode.GridLocation)
                        && (dctNodeStatuses[adjacentNode.GridLocation] == NodeStatusType.Closed
                        || (dctNodeStatuses[adjacentNode.GridLocation] == NodeStatusType.Open
                            && adjacentNode.fltTotalCost >= dctNodeCosts[adjacentNode.GridLocation])))
                        continue;
                    fnAddNodeToOpenList(adjacentNode);
                }

                // Mark the current node as closed
                dctNodeStatuses[currentNode.GridLocation] = NodeStatusType.Closed;
            }                               

            // No path was found, return null
            return null;
        }

        
        /// <summary>
        /// Builds the neighbor nodes of currentNode: four straight steps of 50 pixels costing 50
        /// and four diagonals costing 70.71, each added to the parent's direct cost. A diagonal is
        /// added only when both straight cells beside it are free. blIsUp gates upper left (left
        /// and up), blIsDown gates upper right (right and up), blIsLeft gates lower left (left and
        /// down), and blIsRight gates lower right (right and down), so paths never cut past a
        /// blocked corner.
        /// </summary>
        private static List<PathNode> fnFindAdjacetNodes(ObjectsList[,] objectsList, PathNode currentNode, PathNode endNode)
        {
            List<PathNode> newNodes = new List<PathNode>();

            //Приводим нашу позицию к квадратиком
            int intOStartX = 0, intOStartY = 0;
            intOStartX = currentNode.GridX;
            intOStartY = currentNode.GridY;
            // GridX and GridY pass through fnNormalizePos again. For a cell center this returns
            // the same point, so the neighbors are offset from the current cell's center.
            Vector2 v2NormalizeCoord = fnNormalizePos(new Vector2(intOStartX, intOStartY));
            intOStartX = (int)v2NormalizeCoord.X ;
            intOStartY = (int)v2NormalizeCoord.Y ;
            bool blIsUp = true, blIsDown = true, blIsLeft = true, blIsRight = true;

            // The range test applies to the current cell, not the neighbor. A current cell outside
            // x 115-1165 or y 95-635 yields no neighbors, while one on the edge can still add a
            // neighbor one cell beyond, such as x 65 from x 115.
            if ((intOStartX >= 115) && (intOStartX <= 1165) && (intOStartY >= 95) && (intOStartY <= 635) && (blfnIsWallTile(objectsList, new Vector2(intOStartX-50, intOStartY)) == false)) {

                newNodes.Add(new PathNode(currentNode, endNode, new Vector2(intOStartX-50, intOStartY), fltCostStraight + currentNode.fltDirectCost));
            }
            else { blIsUp = false; blIsLeft = false;}

            if ((intOStartX >= 115) && (intOStartX <= 1165) && (intOStartY >= 95) && (intOStartY <= 635) && (blfnIsWallTile(objectsList, new Vector2(intOStartX+50, intOStartY)) == false)) {

                newNodes.Add(new PathNode(currentNode, endNode, new Vector2(intOStartX+50, intOStartY), fltCostStraight + currentNode.fltDirectCost));
            }
            else { blIsDown = false; blIsRight = false;}

            if ((intOStartX >= 115) && (intOStartX <= 1165) && (intOStartY >= 95) && (intOStartY <= 635) && (blfnIsWallTile(objectsList, new Vector2(intOStartX, intOStartY-50)) == false)) {

                newNodes.Add(new PathNode(currentNode, endNode, new Vector2(intOStartX, intOStartY-50), fltCostStraight + currentNode.fltDirectCost));
            }
            else { blIsUp = false; blIsDown = false;}

            if ((intOStartX >= 115) && (intOStartX <= 1165) && (intOStartY >= 95) && (intOStartY <= 635) && (blfnIsWallTile(objectsList, new Vector2(intOStartX, intOStartY + 50)) == false))
            {

                newNodes.Add(new PathNode(currentNode, endNode, new Vector2(intOStartX, intOStartY + 50), fltCostStraight + currentNode.fltDirectCost));
            }
            else { blIsLeft = false; blIsRight = false;}

            if ((intOStartX >= 115) && (intOStartX <= 1165) && (intOStartY >= 95) && (intOStartY <= 635))
                if ((blIsUp == true) && (blfnIsWallTile(objectsList, new Vector2(intOStartX-50, intOStartY-50)) == false))
                {
                    newNodes.Add(new PathNode(currentNode, endNode, new Vector2(intOStartX - 50, intOStartY - 50), fltCostDiagonal + currentNode.fltDirectCost));
                }

            if ((intOStartX >= 115) && (intOStartX <= 1165) && (intOStartY >= 95) && (intOStartY <= 635))
                if ((blIsDown == true) && (blfnIsWallTile(objectsList, new Vector2(intOStartX + 50, intOStartY - 50)) == false))
                {
                    newNodes.Add(new PathNode(currentNode, endNode, new Vector2(intOStartX + 50, intOStartY - 50), fltCostDiagonal + currentNode.fltDirectCost));
                }

            if ((intOStartX >= 115) && (intOStartX <= 1165) && (intOStartY >= 95) && (intOStartY <= 635))
                if ((blIsLeft == true) && (blfnIsWallTile(objectsList, new Vector2(intOStartX - 50, intOStartY + 50)) == false))
                {
                    newNodes.Add(new PathNode(currentNode, endNode, new Vector2(intOStartX - 50, intOStartY + 50), fltCostDiagonal + currentNode.fltDirectCost));
                }

            if ((intOStartX >= 115) && (intOStartX <= 1165) && (intOStartY >= 95) && (intOStartY <= 635))
                if ((blIsRight == true) && (blfnIsWallTile(objectsList, new Vector2(intOStartX + 50, intOStartY + 50)) == false))
                {
                    newNodes.Add(new PathNode(currentNode, endNode, new Vector2(intOStartX + 50, intOStartY + 50), fltCostDiagonal + currentNode.fltDirectCost));
                }

            return newNodes;
        }
    }
}
