using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A caption label for a group of fields: it draws its text and, after it, a line in its line
/// colour across the rest of its width. A collapsible header also draws a small fold marker at the
/// line's right end; the forms set every header to not collapsible, and none folds its group.
/// </summary>
internal class SectionHeader : Label
{
    private Color lineColor = SystemColors.ControlDark;

    private bool collapsible;

    public void SetLineColor(Color value)
    {
        this.lineColor = value;
        Invalidate();
    }

    public void SetCollapsible(bool value)
    {
        this.collapsible = value;
        Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        int start = 0;
        if (!string.IsNullOrEmpty(this.Text))
        {
            start = TextRenderer.MeasureText(e.Graphics, this.Text, this.Font).Width + 2;
        }
        int y = this.Height / 2;
        if (start < this.Width)
        {
            using (Pen pen = new Pen(this.lineColor))
            {
                e.Graphics.DrawLine(pen, start, y, this.Width - 1, y);
            }
            if (this.collapsible)
            {
                using (Brush brush = new SolidBrush(this.lineColor))
                {
                    int x = this.Width - 10;
                    e.Graphics.FillPolygon(brush, new Point[] { new Point(x, y - 2), new Point(x + 8, y - 2), new Point(x + 4, y + 2) });
                }
            }
        }
    }
}
