/*
 * Draws a sample picture with Drawer's helpers onto a 320 by 200 bitmap and saves it as PNG, then
 * builds a GpsCoordinate from the command line or from a fixed sample and prints its strings and
 * decimal values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using Velviza.Gps;
using Velviza.Gps.Strings;

namespace GpsDrawerExample
{
    /// <summary>
    /// Draws Drawer's shapes into a PNG and prints a coordinate parsed by GpsCoordinate.
    /// Usage: GpsDrawerExample.exe &lt;out.png&gt; [ddmm.mmmm N|S dddmm.mmmm E|W]
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            using (var bitmap = new Bitmap(320, 200))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // The whole canvas is cleared to white first, so the PNG gets a solid background
                // behind the shapes.
                Drawer.ClearClipRectangle(graphics, new Rectangle(0, 0, 320, 200), Color.White);
                Drawer.DrawFilledSquare(graphics, new Point(30, 30), Color.Blue, 20);
                // The outline uses the square's centre with a size of 28 against the square's 20.
                Drawer.DrawRectangleOutline(Color.Black, 2, Drawer.GetRectangleBounds(new Point(30, 30), 28), graphics);
                Drawer.DrawFilledCircle(graphics, new Point(90, 30), Color.Red, 20);
                Drawer.DrawCircleOutline(graphics, new Point(90, 30), Color.Black, 28, 2);
                Drawer.DrawFilledPolygon(graphics, Drawer.GetTriangleVertices(new Point(150, 30), 20), Color.Green);
                var field = new List<Point> { new Point(20, 80), new Point(120, 70), new Point(140, 150), new Point(40, 170) };
                Drawer.DrawFilledPolygon(graphics, Drawer.GetPolygonVertices(field), Color.Khaki);
                // The outline is drawn after the fill so its edge stays visible on top.
                Drawer.DrawPolygonOutline(graphics, Drawer.GetPolygonVertices(field), Color.Brown, 2);
                var track = new List<Point> { new Point(170, 80), new Point(220, 120), new Point(260, 90), new Point(300, 170) };
                Drawer.DrawPolyLine(graphics, Drawer.GetPolygonVertices(track), Color.Purple, 3);

                Rectangle symbol = Drawer.GetRectangleBounds(new Point(230, 30), 12);
                Drawer.DrawFilledRectangle(Color.Orange, symbol, graphics);
                Rectangle label = Drawer.GetLabelRectangle(symbol, graphics, "Plot 101");
                using (Font font = Drawer.GetLabelFont())
                    graphics.DrawString("Plot 101", font, Brushes.Black, label);

                // Without an argument the picture goes to drawer.png in the working folder.
                bitmap.Save(args.Length > 0 ? args[0] : "drawer.png", ImageFormat.Png);
            }

            // Five arguments are needed; a hemisphere other than exactly "S" or "W" (lower case
            // included) reads as North or East.
            var coordinate = args.Length >= 5
                ? new GpsCoordinate(args[1], args[3], args[2] == "S" ? Direction.South : Direction.North,
                    args[4] == "W" ? Direction.West : Direction.East, DateTime.UtcNow)
                : new GpsCoordinate("4807.038", "01131.000", Direction.North, Direction.East, DateTime.UtcNow);
            Console.WriteLine("{0} {1} = {2}, {3}", coordinate.LatitudeString, coordinate.LongitudeString,
                coordinate.LatitudeDecimal, coordinate.LongitudeDecimal);
        }
    }
}
