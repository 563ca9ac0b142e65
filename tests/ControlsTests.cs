using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OblaDex;
using Xunit;

// Mono's text drawing crashes the test host when two tests draw at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ControlsTests
{
    static Bitmap Paint(Control c, int w, int h)
    {
        // Size is set before drawing so the control paints at the bitmap's dimensions rather than
        // its default size.
        c.Size = new Size(w, h);
        var bmp = new Bitmap(w, h);
        c.DrawToBitmap(bmp, new Rectangle(0, 0, w, h));
        return bmp;
    }

    /// <summary>
    /// Scans row by row: in a 40-wide bitmap, index 85 reads pixel (5, 2).
    /// </summary>
    static Color[] Pixels(Bitmap b) =>
        Enumerable.Range(0, b.Width * b.Height).Select(i => b.GetPixel(i % b.Width, i / b.Width)).ToArray();

    [Fact]
    public void AvatarPaintsOpaqueCircleWithWhiteInitialsAndClearCorners()
    {
        using var bmp = Paint(new Avatar { Initials = "JD" }, 40, 40);
        // Corner pixels lie outside the circle and must stay fully transparent.
        Assert.Equal(0, bmp.GetPixel(1, 1).A);
        Assert.Equal(0, bmp.GetPixel(38, 38).A);
        Assert.Equal(255, bmp.GetPixel(20, 4).A);
        Assert.Contains(Pixels(bmp), p => p.ToArgb() == Color.White.ToArgb());
    }

    [Fact]
    public void AvatarWithNullInitialsPaintsQuestionMark()
    {
        using var bmp = Paint(new Avatar { Initials = null }, 40, 40);
        Assert.Contains(Pixels(bmp), p => p.ToArgb() == Color.White.ToArgb());
    }

    [Fact]
    public void StatusPillPaintsCardDotAndTextWithClearCorners()
    {
        var pill = new StatusPill();
        // Height comes from the pill itself, so only the width is chosen here.
        using var bmp = Paint(pill, 120, pill.Height);
        Assert.Equal(0, bmp.GetPixel(0, 0).A);
        Assert.Equal(0, bmp.GetPixel(119, 27).A);
        Assert.Equal(Theme.Card.ToArgb(), bmp.GetPixel(60, 2).ToArgb());
        Assert.Equal(Theme.Red.ToArgb(), bmp.GetPixel(15, 14).ToArgb());
        Assert.Contains(Pixels(bmp), p => p.ToArgb() == Theme.Text.ToArgb());
    }
}
