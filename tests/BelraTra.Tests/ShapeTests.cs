/*
 * Draws the LineShape and OvalShape controls into bitmaps with DrawToBitmap and checks single
 * pixels, so the colours tested are the ones actually painted. For the line, the middle row at
 * (20,10) must be the line colour and (20,2), which lies above a 3-pixel horizontal line, must
 * keep the back colour. For the oval, the centre stays the back colour until BackStyle is set to
 * Opaque. After that the centre takes the fill colour, while corner pixel (1,1), which lies
 * outside the ellipse, stays white.
 */
using System.Drawing;
using Xunit;

namespace BelraTra.Tests
{
    public class ShapeTests
    {
        [Fact]
        public void LineShapeDrawsItsLineInItsColour()
        {
            LineShape.LineShape Line = new LineShape.LineShape();
            Line.Size = new Size(40, 20);
            Line.BackColor = Color.White;
            Line.LineColor = Color.Red;
            Line.LineWidth = 3;
            Line.LineSlope = LineShape.LineShape.Slope.Horizontal;

            using (Bitmap Bmp = new Bitmap(40, 20))
            {
                Line.DrawToBitmap(Bmp, new Rectangle(0, 0, 40, 20));
                Assert.Equal(Color.Red.ToArgb(), Bmp.GetPixel(20, 10).ToArgb());
                Assert.Equal(Color.White.ToArgb(), Bmp.GetPixel(20, 2).ToArgb());
            }
        }

        [Fact]
        public void OvalShapeFillsOnlyWhenOpaque()
        {
            OvalShape.OvalShape Oval = new OvalShape.OvalShape();
            Oval.Size = new Size(40, 40);
            Oval.BackColor = Color.White;
            Oval.FillColor = Color.Blue;
            Oval.BorderColor = Color.Black;

            using (Bitmap Bmp = new Bitmap(40, 40))
            {
                Oval.DrawToBitmap(Bmp, new Rectangle(0, 0, 40, 40));
                Assert.Equal(Color.White.ToArgb(), Bmp.GetPixel(20, 20).ToArgb());

                // The second draw goes onto the same bitmap and repaints the whole 40x40
                // rectangle, so the first result does not carry over.
                Oval.BackStyle = OvalShape.OvalShape.BackStyles.Opaque;
                Oval.DrawToBitmap(Bmp, new Rectangle(0, 0, 40, 40));
                Assert.Equal(Color.Blue.ToArgb(), Bmp.GetPixel(20, 20).ToArgb());
                Assert.Equal(Color.White.ToArgb(), Bmp.GetPixel(1, 1).ToArgb());
            }
        }
    }
}
