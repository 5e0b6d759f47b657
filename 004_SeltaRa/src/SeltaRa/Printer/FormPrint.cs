namespace SeltaRa.Printer
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    /// <summary>
    /// The print preview window of the reports. CreatePrint lays ListLines out page by page (the
    /// report name on top, header bands, records kept whole on a page, the page number below) and
    /// shows the pages; Print sends the same pages to the printer chosen in the print dialog.
    /// </summary>
    public partial class FormPrint : Form
    {
        /// <summary>The report is made of ListLines (not of a text).</summary>
        public bool IsListLines { get; set; }
        public List<PrintClass.PrintInfo> ListLines = new List<PrintClass.PrintInfo>();
        /// <summary>history_report is used as the report name.</summary>
        public bool custom_name;
        public string history_report = "";

        private static string no_printer = "No printer is installed.";
        private static string page_text = "Page";

        private PrintDocument document = new PrintDocument();
        // Kept here too: under Mono the page settings of the document throw on reading without a printer.
        private Margins margins = new Margins(50, 50, 50, 50);
        private Font font = new Font(FontFamily.GenericMonospace, 8F);
        private Font font_header = new Font(FontFamily.GenericMonospace, 8F, FontStyle.Bold);
        // NoClip: libgdiplus clips text drawn in a rectangle wrongly on a printer page (nothing shows).
        private StringFormat format = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
        private List<Bitmap> pages = new List<Bitmap>();
        private int page_shown = 0;

        // Where the layout is: next line, page number, record number within the section and line
        // within the record.
        private int line_index = 0;
        private int page_number = 0;
        private int record = 0;
        private int record_line = 0;

        private ToolStrip toolStrip1;
        private ToolStripButton ButtonPrint;
        private ToolStripButton ButtonPrevious;
        private ToolStripLabel LabelPage;
        private ToolStripButton ButtonNext;
        private Panel PanelPreview;
        private PictureBox PicturePage;

        public FormPrint()
        {
            InitializeComponent();

            // Landscape, so that the longest record lines (relays, zones) fit in the width.
            document.DefaultPageSettings.Landscape = true;
            document.DefaultPageSettings.Margins = margins;
            document.BeginPrint += (s, e) => StartLayout();
            document.PrintPage += (s, e) =>
            {
                // Laid out in points: under Mono text on a printer page ignores the default unit
                // (1/100 inch) that lines and fills follow.
                Rectangle m = e.MarginBounds;
                e.Graphics.PageUnit = GraphicsUnit.Point;
                e.HasMorePages = DrawPage(e.Graphics, new Rectangle(m.X * 72 / 100, m.Y * 72 / 100, m.Width * 72 / 100, m.Height * 72 / 100), 72);
            };
        }

        /// <summary>Lays the report out from ListLines before the window is shown.</summary>
        public void CreatePrint()
        {
            document.DocumentName = custom_name ? history_report : Text;
            Text = document.DocumentName;

            // The preview is drawn here rather than by a PreviewPrintController: that one needs an
            // installed printer, and the preview must work without one. With a printer its paper is
            // used, turned to landscape; without one an A4 sheet (in hundredths of an inch).
            Rectangle bounds = new Rectangle(0, 0, 1169, 827);
            if (document.PrinterSettings.IsValid)
            {
                PaperSize paper = document.DefaultPageSettings.PaperSize;
                bounds = new Rectangle(0, 0, paper.Height, paper.Width);
            }
            Rectangle margin_bounds = new Rectangle(margins.Left, margins.Top, bounds.Width - margins.Left - margins.Right, bounds.Height - margins.Top - margins.Bottom);

            foreach (Bitmap page in pages)
            {
                page.Dispose();
            }
            pages.Clear();

            StartLayout();
            bool more = true;
            while (more)
            {
                Bitmap page = new Bitmap(bounds.Width, bounds.Height);
                page.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    more = DrawPage(g, margin_bounds, 100);
                }
                pages.Add(page);
            }

            ShowPage(0);
        }

        private void StartLayout()
        {
            line_index = 0;
            page_number = 0;
            record = 0;
            record_line = 0;
        }

        /// <summary>
        /// Draws the next page inside margin_bounds (in units of 1/units_per_inch inch, so that the
        /// preview and the printer lay the lines out alike) and tells whether lines are left. A header
        /// stays with the line after it and a record (PerLines lines) stays whole, unless it is
        /// the first thing on the page.
        /// </summary>
        private bool DrawPage(Graphics g, Rectangle margin_bounds, float units_per_inch)
        {
            page_number++;
            float h = font.GetHeight(units_per_inch) * 1.25F;
            float y = margin_bounds.Top;

            g.DrawString(document.DocumentName, font_header, Brushes.Black, new RectangleF(margin_bounds.Left, y, margin_bounds.Width, h), format);
            y += 2 * h;
            float top = y;
            float bottom = margin_bounds.Bottom - 2 * h;

            while (line_index < ListLines.Count)
            {
                PrintClass.PrintInfo info = ListLines[line_index];
                bool header = info.TextLikeHeader != null;
                int keep = header ? 2 : (record_line == 0 ? Math.Max(info.PerLines, 1) : 1);
                if (y + keep * h > bottom && y > top)
                {
                    break;
                }

                RectangleF band = new RectangleF(margin_bounds.Left, y, margin_bounds.Width, h);
                if (header)
                {
                    using (SolidBrush brush = new SolidBrush(info.BGInfo))
                    {
                        g.FillRectangle(brush, band);
                    }
                    g.DrawString(info.TextLikeHeader, font_header, Brushes.White, band, format);
                    record = 0;
                    record_line = 0;
                }
                else
                {
                    // Every other record lies on a light band of its colour.
                    if (record % 2 == 1)
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(40, info.BGInfo)))
                        {
                            g.FillRectangle(brush, band);
                        }
                    }
                    g.DrawString(info.TextLines, font, Brushes.Black, band, format);
                    record_line++;
                    if (record_line >= info.PerLines)
                    {
                        record_line = 0;
                        record++;
                    }
                }
                y += h;
                line_index++;
            }

            using (StringFormat right = new StringFormat(format) { Alignment = StringAlignment.Far })
            {
                g.DrawString(page_text + " " + page_number, font, Brushes.Black, new RectangleF(margin_bounds.Left, margin_bounds.Bottom - h, margin_bounds.Width, h), right);
            }
            return line_index < ListLines.Count;
        }

        private void ShowPage(int index)
        {
            if (index < 0 || index >= pages.Count)
            {
                return;
            }
            page_shown = index;
            PicturePage.Image = pages[index];
            LabelPage.Text = (index + 1) + " / " + pages.Count;
        }

        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            // Under Mono the printers are those of CUPS; with none the document cannot print.
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                MessageBox.Show(no_printer);
                return;
            }

            try
            {
                using (PrintDialog dialog = new PrintDialog() { Document = document, UseEXDialog = true })
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        document.Print();
                    }
                }
            }
            catch (Exception exc)
            {
                GlobalFunctions.OnDebug(exc, true);
                MessageBox.Show(exc.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Bitmap page in pages)
                {
                    page.Dispose();
                }
                document.Dispose();
                font.Dispose();
                font_header.Dispose();
                format.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.ButtonPrint = new ToolStripButton();
            this.ButtonPrevious = new ToolStripButton();
            this.LabelPage = new ToolStripLabel();
            this.ButtonNext = new ToolStripButton();
            this.PanelPreview = new Panel();
            this.PicturePage = new PictureBox();
            this.toolStrip1.SuspendLayout();
            this.PanelPreview.SuspendLayout();
            this.SuspendLayout();
            //
            // toolStrip1
            //
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.ButtonPrint, new ToolStripSeparator(), this.ButtonPrevious, this.LabelPage, this.ButtonNext });
            this.toolStrip1.Name = "toolStrip1";
            //
            // ButtonPrint
            //
            this.ButtonPrint.Image = SeltaRa.Properties.Resources.print_24x24;
            this.ButtonPrint.Name = "ButtonPrint";
            this.ButtonPrint.Text = "Print";
            this.ButtonPrint.Click += new EventHandler(this.ButtonPrint_Click);
            //
            // ButtonPrevious
            //
            this.ButtonPrevious.Name = "ButtonPrevious";
            this.ButtonPrevious.Text = "<";
            this.ButtonPrevious.Click += (s, e) => ShowPage(page_shown - 1);
            //
            // LabelPage
            //
            this.LabelPage.Name = "LabelPage";
            this.LabelPage.Text = "0 / 0";
            //
            // ButtonNext
            //
            this.ButtonNext.Name = "ButtonNext";
            this.ButtonNext.Text = ">";
            this.ButtonNext.Click += (s, e) => ShowPage(page_shown + 1);
            //
            // PanelPreview
            //
            this.PanelPreview.AutoScroll = true;
            this.PanelPreview.BackColor = Color.Gray;
            this.PanelPreview.Controls.Add(this.PicturePage);
            this.PanelPreview.Dock = DockStyle.Fill;
            this.PanelPreview.Name = "PanelPreview";
            //
            // PicturePage
            //
            this.PicturePage.Location = new Point(10, 10);
            this.PicturePage.Name = "PicturePage";
            this.PicturePage.SizeMode = PictureBoxSizeMode.AutoSize;
            //
            // FormPrint
            //
            this.ClientSize = new Size(1210, 860);
            this.Controls.Add(this.PanelPreview);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FormPrint";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FormPrint";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.PanelPreview.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
