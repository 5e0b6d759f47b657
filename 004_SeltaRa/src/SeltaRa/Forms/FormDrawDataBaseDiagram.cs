/*
 * Clicking the button paints a red band across the top of the form and writes the form's caption
 * over it in black, drawing straight onto the window, so a later repaint clears it.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace SeltaRa.Forms
{
  public partial class FormDrawDataBaseDiagram : Form
  {
    public FormDrawDataBaseDiagram()
    {
      InitializeComponent();
    }

    private void ButtonDrawDiagram_Click(object sender, EventArgs e)
    {
      using (Graphics graph = CreateGraphics())
      {
        graph.SmoothingMode = SmoothingMode.HighQuality;
        // The band starts at the client origin, is one pixel narrower than the form's outer Width,
        // and is 30 pixels tall.
        Rectangle rectangle = new Rectangle(0, 0, Width - 1, 30);
        graph.FillRectangle(new SolidBrush(Color.Red), rectangle);
        using (Font font = new Font("Calibri", 16, FontStyle.Regular, GraphicsUnit.Pixel))
        {
          using (SolidBrush brush = new SolidBrush(Color.Black))
          {
            StringFormat strFormat = new StringFormat();
            strFormat.LineAlignment = StringAlignment.Far;
            strFormat.Alignment = StringAlignment.Center;
            // With the default format, the text starts at the top left of a 300 by 100 box placed
            // at (10, 5), so one 16-pixel line falls within the 30-pixel band.
            graph.DrawString(Text, font, brush, new RectangleF(10, 5, 300, 100), StringFormat.GenericDefault);
          }
        }
        graph.Flush();
        graph.Dispose();
      }
    }

  }
}
