using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModernFramework.Controls
{
    /// <summary>
    /// Combo box with a flat 1-pixel border whose colour follows the mouse (normal, hover,
    /// pressed) while VisualStyle is on, and whose list rows are drawn with SelectBackColor
    /// behind the selected row.
    /// </summary>
    public class ModernComboBox : ComboBox
    {
        #region -- Variables --
        const int WM_PAINT = 0x000F;

        private Color normal_border_color = Color.SteelBlue;
        private Color hover_border_color = Color.LightBlue;
        private Color press_border_color = Color.LightBlue;
        private Color select_back_color = Color.WhiteSmoke;
        private bool visual_style = true;

        private bool is_hover = false;
        private bool is_press = false;

        #endregion -- Variables --

        #region -- Constructor --

        public ModernComboBox()
        {
            // OwnerDrawFixed makes OnDrawItem run for each row, which is where SelectBackColor
            // is used; ItemHeight then applies to every row.
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        #endregion -- Constructor --

        #region -- Properties --

        [Category(ModernDefaults.PropertyCategory.Appearance)]
        public Color NormalBorderColor
        {
            get { return normal_border_color; }
            set
            {
                normal_border_color = value;
                this.Invalidate();
            }
        }

        [Category(ModernDefaults.PropertyCategory.Appearance)]
        public Color HoverBorderColor
        {
            get { return hover_border_color; }
            set
            {
                hover_border_color = value;
                this.Invalidate();
            }
        }

        [Category(ModernDefaults.PropertyCategory.Appearance)]
        public Color PressBorderColor
        {
            get { return press_border_color; }
            set
            {
                press_border_color = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Background of the selected row in the list.
        /// </summary>
        [Category(ModernDefaults.PropertyCategory.Appearance)]
        public Color SelectBackColor
        {
            get { return select_back_color; }
            set { select_back_color = value; }
        }

        /// <summary>
        /// When false the flat border is not drawn and the control keeps the standard border.
        /// </summary>
        [Category(ModernDefaults.PropertyCategory.Appearance)]
        public bool VisualStyle
        {
            get { return visual_style; }
            set
            {
                visual_style = value;
                this.Invalidate();
            }
        }

        #endregion -- Properties --

        #region -- Methods --

        /// <summary>
        /// Removes every entry and empties the shown text; the selection goes with them.
        /// </summary>
        public void CleanUP()
        {
            this.Items.Clear();
            this.Text = "";
        }

        /// <summary>
        /// Leaves the entries in the list and selects none of them.
        /// </summary>
        public void ClearSelection()
        {
            this.SelectedIndex = -1;
        }

        #endregion -- Methods --

        #region -- Events --

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            e.DrawBackground();
            if (e.Index < 0)
            {
                return;
            }
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            using (SolidBrush sb = new SolidBrush(selected ? select_back_color : this.BackColor))
            {
                e.Graphics.FillRectangle(sb, e.Bounds);
            }
            TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[e.Index]), this.Font, e.Bounds, this.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            is_hover = true;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            is_hover = false;
            this.Invalidate();
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            is_press = true;
            this.Invalidate();
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            is_press = false;
            this.Invalidate();
        }

        /// <summary>
        /// The base handler paints the combo first and the flat border is drawn over its edge
        /// afterwards, as FlatCombo does.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == WM_PAINT && visual_style)
            {
                Color color = is_press ? press_border_color : (is_hover ? hover_border_color : normal_border_color);
                using (Graphics g = this.CreateGraphics())
                using (Pen pen = new Pen(color))
                {
                    g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
        }

        #endregion -- Events --
    }
}
