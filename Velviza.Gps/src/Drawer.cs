using System;
using System.Collections.Generic;
using System.Drawing;

namespace Velviza.Gps
{
    /// <summary>
    /// Stateless helpers for symbols, outlines, labels and clip tests. Every method that creates a
    /// pen, brush or font disposes it before returning, except GetLabelFont, whose caller owns the
    /// font.
    /// </summary>
    public static class Drawer
    {
        #region Primary Drawing Methods

        /// <summary>
        ///     Draws a rectangle outline.
        /// </summary>
        /// <param name="lineColor">The color of the outline strokes.</param>
        /// <param name="lineWidth">The width of the outline strokes.</param>
        /// <param name="rectangle">The rectangle to draw.</param>
        /// <param name="graphics">The clip graphics object.</param>
        public static void DrawRectangleOutline(Color lineColor, int lineWidth, Rectangle rectangle,
            Graphics graphics)
        {
            using (var pen = new Pen(lineColor, lineWidth))
            {
                graphics.DrawRectangle(pen, rectangle);
            }
        }

        /// <summary>
        ///     Draws a solid filled rectangle.
        /// </summary>
        /// <param name="fillColor">The color of the rectangle.</param>
        /// <param name="rectangle">The rectangle to draw.</param>
        /// <param name="graphics">The clip graphics object.</param>
        public static void DrawFilledRectangle(Color fillColor, Rectangle rectangle, Graphics graphics)
        {
            using (Brush brush = new SolidBrush(fillColor))
            {
                graphics.FillRectangle(brush, rectangle);
            }
        }

        /// <summary>
        ///     Draws a solid filled square.
        /// </summary>
        /// <param name="graphics">The clip graphics object.</param>
        /// <param name="center">The coordinates at the center of the square.</param>
        /// <param name="fillColor">The color that fills the square.</param>
        /// <param name="size">The height and width of the square.</param>
        public static void DrawFilledSquare(Graphics graphics, Point center, Color fillColor, int size)
        {
            var bounds = GetRectangleBounds(center, size);
            using (Brush brush = new SolidBrush(fillColor))
            {
                graphics.FillRectangle(brush, bounds);
            }
        }

        /// <summary>
        ///     Draws a filled polygon.
        /// </summary>
        /// <param name="graphics">The clip graphics object.</param>
        /// <param name="vertices">An array of screen point coordinates that makeup the polygon.</param>
        /// <param name="fillColor">The color that fills the polygon.</param>
        public static void DrawFilledPolygon(Graphics graphics, Point[] vertices, Color fillColor)
        {
            if (vertices == null)
            {
                return;
            }

            using (Brush brush = new SolidBrush(fillColor))
            {
                graphics.FillPolygon(brush, vertices);
            }
        }

        /// <summary>
        ///     Draws a polygon.
        /// </summary>
        /// <param name="graphics">The clip graphics object.</param>
        /// <param name="vertices">An array of screen point coordinates that makeup the polygon.</param>
        /// <param name="lineColor">The outline color of the polygon.</param>
        /// <param name="lineWidth">The outline width of the polygon.</param>
        public static void DrawPolygonOutline(Graphics graphics, Point[] vertices, Color lineColor, int lineWidth)
        {
            if (vertices == null)
            {
                return;
            }

            using (var pen = new Pen(lineColor, lineWidth))
            {
                graphics.DrawPolygon(pen, vertices);
            }
        }

        /// <summary>
        ///     Draws unclosed polyline.
        /// </summary>
        /// <param name="graphics">The clip graphics object.</param>
        /// <param name="vertices">An array of screen point coordinates that makeup the polyline.</param>
        /// <param name="lineColor">The line color of the polyline.</param>
        /// <param name="lineWidth">The line width of the polyline.</param>
        public static void DrawPolyLine(Graphics graphics, Point[] vertices, Color lineColor, int lineWidth)
        {
            if (vertices == null)
            {
                return;
            }

            // Do the actual line drawing
            using (var pen = new Pen(lineColor, lineWidth))
            {
                graphics.DrawLines(pen, vertices);
            }
        }

        /// <summary>
        ///     Draws a solid filled circle.
        /// </summary>
        /// <param name="graphics">The clip graphics object.</param>
        /// <param name="center">The coordinate at the center of the filled circle.</param>
        /// <param name="fillColor">The color that fills the circle.</param>
        /// <param name="size">The height and width of the square that would enclose the drawn circle.</param>
        public static void DrawFilledCircle(Graphics graphics, Point center, Color fillColor, int size)
        {
            var bounds = GetRectangleBounds(center, size);
            using (Brush brush = new SolidBrush(fillColor))
            {
                graphics.FillEllipse(brush, bounds);
            }
        }

        /// <summary>
        ///     Draws an empty circle outline.
        /// </summary>
        /// <param name="graphics">The clip graphics object.</param>
        /// <param name="center">The coordinate at the center of the circle.</param>
        /// <param name="lineColor">The outline color of the circle.</param>
        /// <param name="size">The height and width of the square that would enclose the drawn circle.</param>
        public static void DrawCircleOutline(Graphics graphics, Point center, Color lineColor, int size)
        {
            var bounds = GetRectangleBounds(center, size);
            using (var pen = new Pen(lineColor))
            {
                graphics.DrawEllipse(pen, bounds);
            }
        }

        /// <summary>
        ///     Draws an empty circle outline.
        /// </summary>
        /// <param name="graphics">The clip graphics object.</param>
        /// <param name="center">The coordinate at the center of the circle.</param>
        /// <param name="lineColor">The outline color of the circle.</param>
        /// <param name="size">The height and width of the square that would enclose the drawn circle.</param>
        /// <param name="lineWidth">The width of the outline stroke.</param>
        public static void DrawCircleOutline(Graphics graphics, Point center, Color lineColor, int size, int lineWidth)
        {
            var bounds = GetRectangleBounds(center, size);
            using (var pen = new Pen(lineColor, lineWidth))
            {
                graphics.DrawEllipse(pen, bounds);
            }
        }

        #endregion

        #region Secondary Drawing Methods

        /// <summary>
        ///     Called to clear the any area covered by a given clipping rectangle.
        /// </summary>
        /// <param name="graphics">The Graphics object.</param>
        /// <param name="clipRectangle">The clipping rectangle.</param>
        /// <param name="fillColor">The color to use to fill the rectangle.</param>
        public static void ClearClipRectangle(Graphics graphics, Rectangle clipRectangle, Color fillColor)
        {
            using (Brush brush = new SolidBrush(fillColor))
            {
                graphics.FillRectangle(brush, clipRectangle);
            }
        }

        #endregion

        #region Drawing Support Methods

        /// <summary>
        ///     Gets a rectangle that's centered on the center point.
        /// </summary>
        /// <param name="centerPoint">The center point for the rectangle.</param>
        /// <param name="size">The width and height of the rectangle.</param>
        /// <returns>A centered rectangle.</returns>
        public static Rectangle GetRectangleBounds(Point centerPoint, int size)
        {
            // Integer halving means an odd size puts the extra pixel to the right and below. For
            // center (10,10) and size 5, the result is left 8, top 8, width 5, so it spans 8..13.
            var left = centerPoint.X - (size/2);
            var top = centerPoint.Y - (size/2);
            return new Rectangle(left, top, size, size);
        }

        /// <summary>
        ///     Expands the current rectangle boundary by a fixed number of pixels on all sides.
        /// </summary>
        /// <param name="rectangle">The rectangle to expand.</param>
        /// <param name="expandedWidth">The number of pixels to expand in all directions.</param>
        /// <returns>An expanded Rectangle.</returns>
        public static Rectangle GetExpandedRectangleBounds(Rectangle rectangle, int expandedWidth)
        {
            var left = rectangle.Left - expandedWidth;
            var right = rectangle.Right + expandedWidth;

            var bottom = rectangle.Bottom + expandedWidth;
            var top = rectangle.Top - expandedWidth;

            return new Rectangle(left, top, right - left, bottom - top);
        }

        /// <summary>
        ///     Gets an array of points that make up a triangle.
        /// </summary>
        /// <param name="centerPoint">The reference point for the triangle center.</param>
        /// <param name="size">The size of the triangle.</param>
        /// <returns>An array of triangle vertices.</returns>
        public static Point[] GetTriangleVertices(Point centerPoint, int size)
        {
            // This holds pi/6. Each half of the base is size*tan(30°) plus one pixel, so for size
            // 10 the half-width is (int)5.77+1 = 6.
            const double degrees30 = 0.5235987755982988; // 30 degrees in radians

            // The apex and base sit one pixel outside size/2 from the center, so the triangle is
            // size+2 tall when size is even. This keeps the symbol just outside a square of the
            // same size.
            var top = new Point(centerPoint.X, centerPoint.Y - (size/2) - 1);
            var halfWidth = (int) (size*Math.Tan(degrees30)) + 1;

            var left = new Point(centerPoint.X - halfWidth, centerPoint.Y + (size/2) + 1);
            var right = new Point(centerPoint.X + halfWidth, centerPoint.Y + (size/2) + 1);

            // The apex is repeated at the end so DrawPolyLine closes the outline. DrawPolygon and
            // FillPolygon close the figure themselves.
            return new[]
            {
                top, // Started at the top
                left, // Move to the lower left
                right, // Move to the lower right
                top // And back to the top
            };
        }

        /// <summary>
        /// Converts a list of points into a vertices array that can be used for
        /// drawing a polygon or polyline.
        /// </summary>
        /// <param name="screenPoints">A list of coordinates relative to screen coordinate space.</param>
        /// <returns>An array of screen coordinates.</returns>
        public static Point[] GetPolygonVertices(IList<Point> screenPoints)
        {
            // Convert the list of points into an array of points
            if (screenPoints.Count > 0)
            {
                // An empty list returns null, and the Draw* polygon methods treat null as nothing
                // to draw. A null list throws here, because Count is read before anything else.
                var vertices = new Point[screenPoints.Count];
                for (var index = 0; index < screenPoints.Count; index++)
                {
                    vertices[index] = screenPoints[index];
                }

                return vertices;
            }

            return null;
        }

        /// <summary>
        /// Determines if a vertex is within a clipping rectangle.
        /// </summary>
        /// <param name="point">The point to test.</param>
        /// <param name="clipRectangle">The clipping rectangle.</param>
        /// <returns>true if the point is contained in the clipping rectangle; otherwise false.</returns>
        public static bool VertexInClipRectangle(Point point, Rectangle clipRectangle)
        {
            // Both edges are inclusive, including Right and Bottom, which Rectangle.Contains
            // excludes. A point on the far border of the clip therefore counts as inside.
            return point.X >= clipRectangle.Left && point.X <= clipRectangle.Right &&
                   point.Y <= clipRectangle.Bottom && point.Y >= clipRectangle.Top;
        }

        /// <summary>
        /// Determines if an edge of a polygon will intersect a clipping rectangle.
        /// </summary>
        /// <param name="boundingRectangle">The rectangle to test for intersection contained in the clipping rectangle.</param>
        /// <param name="clipRectangle">The clipping rectangle.</param>
        /// <returns>true if any portion of the bounding rectangle is contained in the clipping rectangle; false otherwise.</returns>
        public static bool BoundingRectangleInClippingRectangle(Rectangle boundingRectangle, Rectangle clipRectangle)
        {
            // The corners use Right and Bottom, which are one past the last pixel. This matches
            // the inclusive test in VertexInClipRectangle.
            var upperLeft = new Point(boundingRectangle.Left, boundingRectangle.Top);
            var upperRight = new Point(boundingRectangle.Right, boundingRectangle.Top);
            var lowerLeft = new Point(boundingRectangle.Left, boundingRectangle.Bottom);
            var lowerRight = new Point(boundingRectangle.Right, boundingRectangle.Bottom);
            var points = new[] {upperLeft, upperRight, lowerLeft, lowerRight};

            foreach (var p in points)
            {
                if (VertexInClipRectangle(p, clipRectangle))
                {
                    return true;
                }
            }

            // The remaining checks cover overlaps where no corner of the bounding rectangle falls
            // inside the clip. An example is a tall, thin bounding rectangle crossing the clip
            // from above to below.
            if (upperLeft.X > clipRectangle.Left && upperLeft.X < clipRectangle.Right && upperLeft.Y < clipRectangle.Top &&
                lowerLeft.Y > clipRectangle.Bottom)
            {
                // Left edge of bounding rectangle intersects with top and bottom of clipping
                return true;
            }

            if (upperRight.X > clipRectangle.Left && upperRight.X < clipRectangle.Right && upperRight.Y < clipRectangle.Top &&
                lowerRight.Y > clipRectangle.Bottom)
            {
                // Right edge of bounding rectangle intersects with top and bottom of clipping
                return true;
            }

            if (lowerRight.Y > clipRectangle.Top && lowerRight.Y < clipRectangle.Bottom && lowerLeft.X < clipRectangle.Left &&
                lowerRight.X > clipRectangle.Right)
            {
                // Bottom edge of bounding rectangle intersects with left and right of clipping
                return true;
            }

            if (upperLeft.Y > clipRectangle.Top && upperLeft.Y < clipRectangle.Bottom && upperLeft.X < clipRectangle.Left &&
                upperRight.X > clipRectangle.Right)
            {
                // Top edge of bounding rectangle intersects with left and right of clipping
                return true;
            }

            // This last check looks at the clip's top edge and its horizontal containment, each
            // together with an overlap on the other axis.
            if ((clipRectangle.Top > boundingRectangle.Top && clipRectangle.Top < boundingRectangle.Bottom &&
                 clipRectangle.Left < boundingRectangle.Right && clipRectangle.Right > boundingRectangle.Left) ||
                (clipRectangle.Left > boundingRectangle.Left && clipRectangle.Right < boundingRectangle.Right &&
                 clipRectangle.Top < boundingRectangle.Bottom && clipRectangle.Bottom > boundingRectangle.Top))
            {
                // Top edge of the clipping rectangle intersects with bounding rectangle or the clipping rectangle is contained
                // in the bounding rectangle (including the top edge being coincident with the bounding rectangle top)
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the rectangle that contains every point in a set of vertices.
        /// </summary>
        /// <param name="vertices">The list of vertices that make up the polygon.</param>
        /// <param name="padding">Provides for expanding the size of the rectangle to the left, right, top
        /// and bottom by a fixed value.</param>
        /// <returns>The bounding rectangle of the polygon.</returns>
        public static Rectangle GetPolygonBoundingRectangle(IEnumerable<Point> vertices, int padding)
        {
            // A null or empty sequence leaves everything at zero and returns the empty rectangle
            // at the origin. Padding is applied only when the sequence is non-null, so an empty
            // sequence still gets padding.
            int minX = 0, maxX = 0, minY = 0, maxY = 0;
            var first = true;

            if (vertices != null)
            {
                foreach (var p in vertices)
                {
                    // The first point seeds all four extremes. Starting from zero would wrongly
                    // include the origin for polygons lying entirely at positive or negative
                    // coordinates.
                    if (first)
                    {
                        minX = p.X;
                        maxX = p.X;
                        maxY = p.Y;
                        minY = p.Y;
                        first = false;
                        continue;
                    }

                    if (p.X < minX)
                    {
                        minX = p.X;
                    }

                    if (p.X > maxX)
                    {
                        maxX = p.X;
                    }

                    if (p.Y > maxY)
                    {
                        maxY = p.Y;
                    }

                    if (p.Y < minY)
                    {
                        minY = p.Y;
                    }
                }

                minX -= padding;
                maxX += padding;
                maxY += padding;
                minY -= padding;
            }

            // Width and height are max minus min, so a single point with padding 2 gives a 4x4
            // rectangle centred on it.
            return new Rectangle(minX, minY, maxX - minX, maxY - minY);
        }

        /// <summary>
        /// Calculates the distance between two points.
        /// </summary>
        /// <param name="point1">The first point.</param>
        /// <param name="point2">The second point.</param>
        /// <returns>The distance between two points.</returns>
        public static double DistanceBetweenPoints(Point point1, Point point2)
        {
            // The result is Euclidean distance in pixels. For (0,0) and (3,4) it is 5.
            return Math.Sqrt(Math.Pow(point2.X - point1.X, 2) + Math.Pow(point2.Y - point1.Y, 2));
        }

        /// <summary>
        /// Gets the font to use for point labels.
        /// </summary>
        /// <returns>The system default font for labels.</returns>
        public static Font GetLabelFont()
        {
            // The caller must dispose the returned font. GetLabelRectangle does so with a using
            // block.
            return new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
        }

        /// <summary>
        /// Gets the rectangle for a label that would appear below a point symbol.
        /// </summary>
        /// <param name="pointBounds">The bounding rectangle of the point symbol for the label.</param>
        /// <param name="graphics">The Graphics context in which to measure the string.</param>
        /// <param name="label">The string to use for the label.</param>
        /// <returns>A rectangle for the label string.</returns>
        public static Rectangle GetLabelRectangle(Rectangle pointBounds, Graphics graphics, string label)
        {
            using (var font = GetLabelFont())
            {
                // MeasureString returns fractional sizes. Truncating and adding one pixel keeps
                // the rectangle from clipping the text; for example, 37.6 becomes 38.
                var stringBounds = graphics.MeasureString(label, font);
                if (!stringBounds.IsEmpty)
                {
                    // Position the label below and to the right of the symbol
                    return new Rectangle(pointBounds.Right, pointBounds.Bottom, (int) stringBounds.Width + 1,
                        (int) stringBounds.Height + 1);
                }
            }

            // An empty measurement gives a zero-size rectangle at the origin, not one anchored at
            // the symbol.
            return new Rectangle(0, 0, 0, 0);
        }
        #endregion
    }
}
