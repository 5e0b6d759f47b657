using System.Drawing;

namespace SeltaRa.Forms.Map
{
    /// <summary>
    /// Draws a grid whose horizontal line count follows HorizontalCells and whose vertical line
    /// count follows VerticalCells.
    /// </summary>
    class Panel_Grid
    {
        public Panel_Grid()
        {
            this.Origin = new Point(0, 0);
            this.GridCellSize = new Size(10, 10);
            this.HorizontalCells = 1;
            this.VerticalCells = 1;
        }

        public int HorizontalCells { get; set; }
        public int VerticalCells { get; set; }
        public Point Origin { get; set; }
        public Size GridCellSize { get; set; }

        /// <summary>
        /// Draws cells + 1 lines each way so the grid is closed on both edges; with the defaults
        /// (one 10x10 cell at 0,0) that is two lines each way, from 0 to 10.
        /// </summary>
        public virtual void Draw(Graphics Graf, Pen pencil)
        {
            Point HorizontalLineStart;
            HorizontalLineStart = new Point();
            Point HorizontalLineEnd;
            HorizontalLineEnd = new Point();
            HorizontalLineStart.X = this.Origin.X;
            // Horizontal lines span the width of all columns, so the line length comes from
            // VerticalCells, not HorizontalCells.
            HorizontalLineEnd.X = this.Origin.X + this.VerticalCells * this.GridCellSize.Width;
            for (int i = 0; i <= this.HorizontalCells; i++)
            {
                HorizontalLineStart.Y = this.Origin.Y + i * GridCellSize.Height;
                HorizontalLineEnd.Y = HorizontalLineStart.Y;
                Graf.DrawLine(pencil, HorizontalLineStart, HorizontalLineEnd);
            }
            Point VerticalLineStart;
            VerticalLineStart = new Point();
            Point VerticalLineEnd;
            VerticalLineEnd = new Point();
            VerticalLineStart.Y = this.Origin.Y;
            // Vertical lines span the height of all rows, so their length comes from
            // HorizontalCells.
            VerticalLineEnd.Y = this.Origin.Y + this.HorizontalCells * this.GridCellSize.Height;
            for (int i = 0; i <= this.VerticalCells; i++)
            {
                VerticalLineStart.X = this.Origin.X + i * GridCellSize.Width;
                VerticalLineEnd.X = VerticalLineStart.X;

                Graf.DrawLine(pencil, VerticalLineStart, VerticalLineEnd);
            }
        }
    }
}
