/*
 * Computes the next automatic drop position on a two-column grid from the current point and a step
 * direction.
 */
using System.Drawing;

namespace SimpleVisio.Util
{
    public static class CoOrdinates
    {
        public enum Direction
        {
            MOVERIGHT,
            MOVEDOWN
        }

        /// <summary>
        /// The caller alternates directions, so positions run (1,1) then (3,1) then (1,5) then
        /// (3,5): two shapes per row, rows four units apart.
        /// </summary>
        public static Point getNextPoint(Point p, Direction direction)
        {
            Point nextPoint = new Point(); 
            switch (direction)
            {
                case Direction.MOVERIGHT:
                    {
                        // p is a copy of the caller's struct, so the += changes only this copy;
                        // the caller gets the new position only through the return value.
                        nextPoint.X = p.X += 2;
                        nextPoint.Y = p.Y;
                        break;
                    }

                case Direction.MOVEDOWN:
                    {
                        nextPoint.X = 1;
                        nextPoint.Y = p.Y += 4;
                        break;
                    }
                // Reached only by values outside the two named directions; Program's toggle
                // produces just 0 or 1.
                default:
                    {
                        nextPoint.X = p.X +=3;
                        nextPoint.Y = p.Y +=3;
                        break;
                    }
            }
            return nextPoint;
        }
    }
}
