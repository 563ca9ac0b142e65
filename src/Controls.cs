/*
 * Defines two owner-drawn WinForms controls and a table of icon-font code points. Avatar and
 * StatusPill both switch on double-buffered user painting with a transparent background and redraw
 * entirely in OnPaint from their current properties. Theme supplies fonts and colors, and Draw
 * builds the rounded pill path. Their properties are plain auto-properties, so changing one does
 * not repaint the control until it is invalidated.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OblaDex;

/// <summary>Colored circle with 2-letter initials (standard WinForms: DrawString centered).</summary>
public class Avatar : Control
{
    /// <summary>
    /// Each entry holds the start and end colors of one gradient, and an avatar's entry is picked
    /// by folding its Initials.
    /// </summary>
    static readonly (Color A, Color B)[] Palette =
    {
        (Color.FromArgb(14, 165, 233), Color.FromArgb(6, 182, 212)),
        (Color.FromArgb(139, 92, 246), Color.FromArgb(99, 102, 241)),
        (Color.FromArgb(16, 185, 129), Color.FromArgb(5, 150, 105)),
        (Color.FromArgb(245, 158, 11), Color.FromArgb(217, 119, 6)),
        (Color.FromArgb(236, 72, 153), Color.FromArgb(219, 39, 119)),
        (Color.FromArgb(59, 130, 246), Color.FromArgb(37, 99, 235)),
    };
    public string Initials { get; set; } = "?";
    public Avatar() { SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true); BackColor = Color.Transparent; }
    protected override void OnPaint(PaintEventArgs e)
    {
        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
        // Shrinking the rectangle by one pixel keeps the antialiased edge inside the client area
        // so it isn't clipped.
        var r = new Rectangle(0, 0, Width - 1, Height - 1);
        // The index is folded from the characters rather than string.GetHashCode, which is randomized
        // per process in .NET, so the same initials keep the same gradient after a restart; it is
        // never negative.
        var idx = 0;
        // Taking the remainder at every step keeps idx below 6, so it can't overflow; for "AB", 65
        // % 6 = 5, then (5*31+66) % 6 = 221 % 6 = 5.
        foreach (var ch in Initials ?? "?") idx = (idx * 31 + ch) % Palette.Length;
        var (c0, c1) = Palette[idx];
        using var br = new LinearGradientBrush(r, c0, c1, 45f);
        e.Graphics.FillEllipse(br, r);
        using var fmt = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        // The font size follows the control's width, so a 40-pixel avatar gets 13.6.
        using var f = Theme.F(Width * 0.34f, FontStyle.Bold);
        using var w = new SolidBrush(Color.White);
        // The full, unshrunk bounds are used so the centered text sits in the middle of the
        // control.
        e.Graphics.DrawString(Initials ?? "?", f, w, new RectangleF(0, 0, Width, Height), fmt);
    }
}

/// <summary>Pill with dot + text (online/offline status in the header).</summary>
public class StatusPill : Control
{
    public string PillText { get; set; } = "Offline";
    public Color DotColor { get; set; } = Theme.Red;
    public StatusPill() { SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true); BackColor = Color.Transparent; Height = 28; }
    protected override void OnPaint(PaintEventArgs e)
    {
        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
        using var p = Draw.RoundRect(new Rectangle(0, 0, Width - 1, Height - 1), Height / 2);
        using var fill = new SolidBrush(Theme.Card);
        e.Graphics.FillPath(fill, p);
        using var dot = new SolidBrush(DotColor);
        // The 10-pixel dot is centered vertically, so at the default height of 28 its top is at y
        // = 9.
        e.Graphics.FillEllipse(dot, 10, Height / 2 - 5, 10, 10);
        using var f = Theme.F(8.5f, FontStyle.Bold);
        // Text starts at x = 26, after the dot, and stops 4 pixels short of the right edge;
        // EndEllipsis trims text that is too long.
        TextRenderer.DrawText(e.Graphics, PillText, f, new Rectangle(26, 0, Width - 30, Height), Theme.Text,
            TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
    }
}

/// <summary>Segoe MDL2 Assets glyphs (icon font bundled with Windows 10/11) — avoids emoji.</summary>
public static class Glyph
{
    /// <summary>
    /// These are private-use code points, so they show as icons only when drawn with the Segoe MDL2
    /// Assets font.
    /// </summary>
    public const string Phone = "\uE717", People = "\uE716", History = "\uE81C", Settings = "\uE713";
    public const string Minimize = "\uE921", Close = "\uE8BB", Maximize = "\uE922", Restore = "\uE923";
    public const string Cancel = "\uE711", Mic = "\uE720", Mute = "\uE74F", Refresh = "\uE72C", Search = "\uE721", Dialpad = "\uE75F";
}
