using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The look of an AccentBar's edge: Lowered draws the top and left sides in the shadow colour and
/// the bottom and right sides in the highlight colour, so the bar looks pressed in.
/// </summary>
internal enum EdgeStyle
{
    Lowered
}

/// <summary>
/// Which sides of an AccentBar get an edge: Rectangle draws all four.
/// </summary>
internal enum EdgeKind
{
    Rectangle
}

/// <summary>
/// A bordered bar over its back colour, used as a separator line (two pixels high it is an etched
/// line) or as a frame. Its Text only names it and is not drawn.
/// </summary>
internal class AccentBar : Label
{
    private EdgeStyle edgeStyle = EdgeStyle.Lowered;

    private EdgeKind edgeKind = EdgeKind.Rectangle;

    private Color highlightColor = SystemColors.ButtonHighlight;

    private Color shadowColor = SystemColors.ButtonShadow;

    public void SetEdgeStyle(EdgeStyle value)
    {
        this.edgeStyle = value;
        Invalidate();
    }

    public void SetEdgeKind(EdgeKind value)
    {
        this.edgeKind = value;
        Invalidate();
    }

    public void SetHighlightColor(Color value)
    {
        this.highlightColor = value;
        Invalidate();
    }

    public void SetShadowColor(Color value)
    {
        this.shadowColor = value;
        Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        // The back colour is painted by OnPaintBackground; the label's text is left out on purpose.
        int right = this.Width - 1;
        int bottom = this.Height - 1;
        Color topLeft = this.edgeStyle == EdgeStyle.Lowered ? this.shadowColor : this.highlightColor;
        Color bottomRight = this.edgeStyle == EdgeStyle.Lowered ? this.highlightColor : this.shadowColor;
        if (this.edgeKind == EdgeKind.Rectangle)
        {
            using (Pen pen = new Pen(topLeft))
            {
                e.Graphics.DrawLine(pen, 0, 0, right, 0);
                e.Graphics.DrawLine(pen, 0, 0, 0, bottom);
            }
            using (Pen pen = new Pen(bottomRight))
            {
                e.Graphics.DrawLine(pen, 0, bottom, right, bottom);
                e.Graphics.DrawLine(pen, right, 0, right, bottom);
            }
        }
    }
}
