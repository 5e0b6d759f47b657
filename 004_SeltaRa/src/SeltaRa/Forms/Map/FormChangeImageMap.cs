/*
 * Shows the current map image beside a replacement image and records whether the user confirmed
 * the swap. The replacement comes from the open FormMaps window when Map is clicked. ReLoad fits
 * each image into its box, both when the form loads and after each pick. Yes stays disabled until
 * a replacement exists. Caption texts are applied by a static helper that writes to the form held
 * in GlobalVariables.Form.ChangeImageMap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SeltaRa.Forms.Map
{
    public partial class FormChangeImageMap : SeltaRa.Themes.FormStyle
    {
        public FormChangeImageMap()
        {
            InitializeComponent();

            picture_after.Click += (s, e) =>
            {
                
            };
        }

        public void SetLanguage()
        {
            FormChangeImageMap.LanguageSet.SetLanguage();
        }

        /// <summary>
        /// Boxes whose image is null keep their current content. An image larger than the 350x300
        /// box in either dimension is zoomed to fit, and anything smaller is centered at its own
        /// size. For example, a 400x200 image is wider than 350, so it gets Zoom.
        /// </summary>
        private void ReLoad()
        {
            if (ImageBefore != null)
            {
                if (ImageBefore.Size.Width > picture_before.Size.Width || ImageBefore.Size.Height > picture_before.Size.Height)
                {

                    picture_before.SizeMode = PictureBoxSizeMode.Zoom;
                }
                else
                {
                    picture_before.SizeMode = PictureBoxSizeMode.CenterImage;
                }

                picture_before.Image = ImageBefore;
            }

            if (AfterBefore != null)
            {
                if (AfterBefore.Size.Width > picture_after.Size.Width || AfterBefore.Size.Height > picture_after.Size.Height)
                {

                    picture_after.SizeMode = PictureBoxSizeMode.Zoom;
                }
                else
                {
                    picture_after.SizeMode = PictureBoxSizeMode.CenterImage;
                }

                picture_after.Image = AfterBefore;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ReLoad();

            // Set Language
            SetLanguage();
        }

        public class LanguageSet
        {
            public LanguageSet()
            { }

            /// <summary>
            /// Every text goes to the global form instance rather than to this, so these texts
            /// appear here only when that global refers to this same form.
            /// </summary>
            public static void SetLanguage()
            {
                GlobalVariables.Form.ChangeImageMap.Text = GlobalFunctions.GetByID(10155, "");
                GlobalVariables.Form.ChangeImageMap.label3_10156.Text = GlobalFunctions.GetByID(10156, "");
                GlobalVariables.Form.ChangeImageMap.ButtonOpen_10157.Text = GlobalFunctions.GetByID(10157, "");
                GlobalVariables.Form.ChangeImageMap.ButtonYes_10158.Text = GlobalFunctions.GetByID(10158, "");
                GlobalVariables.Form.ChangeImageMap.ButtonNo_066.Text = GlobalFunctions.GetByID(66, "");
                GlobalVariables.Form.ChangeImageMap.label1_10159.Text = GlobalFunctions.GetByID(10159, "");
                GlobalVariables.Form.ChangeImageMap.label2_10160.Text = GlobalFunctions.GetByID(10160, "");

            }
        }

        /// <summary>
        /// The form closes either way, and IsSure is true only if a replacement image is set.
        /// </summary>
        private void ButtonYes_Click(object sender, EventArgs e)
        {
            if (AfterBefore != null)
            {
                IsSure = true;
            }
            else
            {
                IsSure = false;
            }
            this.Close(); 
        }

        private void ButtonNo_Click(object sender, EventArgs e)
        {
            IsSure = false;
            this.Close();
        }


        /// <summary>
        /// Only the first open form named "FormMaps" is used. If none is open, clicking does
        /// nothing.
        /// </summary>
        private void ButtonOpen_Click(object sender, EventArgs e)
        {
            FormCollection formed = Application.OpenForms;

            foreach (var frm in formed)
            {
                if ((frm as Form).Name == "FormMaps")
                {
                    FormMaps form = frm as FormMaps;

                    // A null result from the picker keeps the previous replacement, so cancelling
                    // a later pick does not undo an earlier one.
                    AfterBefore = form.ReplaceImageIntoPC() ?? AfterBefore;

                    if (AfterBefore !=null)
                    {
                        ButtonYes_10158.Enabled = true;
                    }

                    ReLoad();

                    break;
                }
            }
        }

        /// <summary>
        /// Stays false, the bool default, unless Yes is clicked while a replacement is set.
        /// </summary>
        public bool IsSure
        { get; set; }

        public Image ImageBefore
        { get; set; }
        public Image AfterBefore
        { get; set; }

        public int IndexOfList
        { get; set; }

        private void FormChangeImageMap_Load(object sender, EventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }
    }
}
