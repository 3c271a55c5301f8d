/*
 * Paints a toolbar background of three grey rounded group boxes placed side by side, each with a
 * darker tab along its bottom edge and a centred caption inside that tab. On every Paint, the
 * group row is re-centred in the panel's current width, with its left edge held at zero when the
 * panel is narrower than the row. Group outlines come from Form1.getRoundedRectangle and tabs from
 * getBottomRoundedRectangle, and each path is disposed before the variable is reused.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace vFactory
{
    public partial class MainToolbar : Panel
    {
        private Font fontLabel = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        public int iXOffset;
        public int iWidthInner;
        public MainToolbar()
        {
            InitializeComponent();
            
            // User painting with a double buffer lets the many fill and draw calls in one Paint
            // show as a single frame.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Traces the top edge straight across, runs down the right side, then draws quarter arcs
        /// of radius iRadius so only the two bottom corners are rounded; the caller owns and must
        /// dispose the returned path.
        /// </summary>
        public static GraphicsPath getBottomRoundedRectangle(int iX, int iY, int iRadius, int iWidth, int iHeight)
        {
            int xw = iX + iWidth;
            int yh = iY + iHeight;
            int xwr = xw - iRadius;
            int yhr = yh - iRadius;
            int xr = iX + iRadius;
            int yr = iY + iRadius;
            int r2 = iRadius * 2;
            int xwr2 = xw - r2;
            int yhr2 = yh - r2;

            GraphicsPath p = new GraphicsPath();
            p.StartFigure();
            p.AddLine(iX, iY, xw, iY);
            p.AddLine(xw, yr, xw, yhr);
            p.AddArc(xwr2, yhr2, r2, r2, 0, 90);
            p.AddLine(xwr, yh, xr, yh);
            p.AddArc(iX, yhr2, r2, r2, 90, 90);
            p.AddLine(iX, yhr, iX, yr);
            p.CloseFigure();
            return p;
        }
        public void setIXOffset()
        {
            iWidthInner = 482;
            // Worked example: a width of 600 gives (600 - 482) / 2 = 59, while a width below 482
            // gives a negative value that Paint then clamps to zero.
            iXOffset = (this.Width - iWidthInner) / 2;
        }
        private void MainToolbar_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            SolidBrush brush = new SolidBrush(Color.FromArgb(217, 217, 218));
            SolidBrush brush2 = new SolidBrush(Color.FromArgb(190, 190, 191));
            Pen pen = new Pen(Brushes.DarkGray, 1);

            setIXOffset();
            if (iXOffset < 0)
                iXOffset = 0;

            int iY = 6;
            int iX = iXOffset;
            int iW = 0;
            int iH = 88;
            // The tab starts at 79 and is 15 high, so it ends at 94, which is the same bottom edge
            // as the group box (6 + 88).
            int iHB = 73 + iY;
            int iHBS = 15;
            int iTextOffsetY = iHB + 1;
            GraphicsPath p = Form1.getRoundedRectangle(iX, 0, 8, iW, iH);
            GraphicsPath tab = getBottomRoundedRectangle(iX, iHB, 8, iW, iHBS);
            string lbl = "Basic";
            int ix;
            // Each group starts 2 pixels after the previous group's right edge, so the first drawn
            // group sits at the offset plus 2.
            iX += iW + 2;
            iW = 208;
            // Each GraphicsPath holds GDI+ resources, so the old one is freed before the variable
            // points to a new path.
            p.Dispose();
            tab.Dispose();
            p = Form1.getRoundedRectangle(iX, iY, 8, iW, iH);
            e.Graphics.FillPath(brush, p);
            tab = getBottomRoundedRectangle(iX, iHB, 8, iW, iHBS);
            e.Graphics.FillPath(brush2, tab);
            e.Graphics.DrawPath(pen, p);
            lbl = "Graph";
            // Centres the caption by subtracting half its measured width from the group's
            // midpoint; for example, with iW = 208 the midpoint is iX + 104.
            ix = (int)((iX) + (iW / 2) - (e.Graphics.MeasureString(lbl, fontLabel).Width / 2));
            e.Graphics.DrawString(lbl, fontLabel, Brushes.Black, ix, iTextOffsetY);

            iX += iW + 2;
            iW = 98;
            p.Dispose();
            tab.Dispose();
            p = Form1.getRoundedRectangle(iX, iY, 8, iW, iH);
            e.Graphics.FillPath(brush, p);
            tab = getBottomRoundedRectangle(iX, iHB, 8, iW, iHBS);
            e.Graphics.FillPath(brush2, tab);
            e.Graphics.DrawPath(pen, p);
            lbl = "View Data";
            ix = (int)((iX) + (iW / 2) - (e.Graphics.MeasureString(lbl, fontLabel).Width / 2));
            e.Graphics.DrawString(lbl, fontLabel, Brushes.Black, ix, iTextOffsetY);

            iX += iW + 2;
            iW = 166;
            p.Dispose();
            tab.Dispose();
            p = Form1.getRoundedRectangle(iX, iY, 8, iW, iH);
            e.Graphics.FillPath(brush, p);
            tab = getBottomRoundedRectangle(iX, iHB, 8, iW, iHBS);
            e.Graphics.FillPath(brush2, tab);
            e.Graphics.DrawPath(pen, p);
            lbl = "Adjust Data";
            ix = (int)((iX) + (iW / 2) - (e.Graphics.MeasureString(lbl, fontLabel).Width / 2));
            e.Graphics.DrawString(lbl, fontLabel, Brushes.Black, ix, iTextOffsetY);

            p.Dispose();
            tab.Dispose();
            brush.Dispose();
            brush2.Dispose();
            pen.Dispose();
        }
    }
}
