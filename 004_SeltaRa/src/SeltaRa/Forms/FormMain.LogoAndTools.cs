/*
 * Manages the main window's header logo and its tool buttons. The logo is read from the
 * logo_main_header row with id 1 in the settings database, falling back to bundled resources.
 * Double-clicking the picture box lets the user pick an image file, checks its size, stores its
 * bytes in the settings database and shows it. GetImageBytes turns both stored bytes and file
 * bytes into an Image. The other handlers open the update dialog for administrators, the
 * smoke-detector graph, the print configuration window and a spreadsheet from the tools folder.
 */
using SeltaRa.Forms.Receive_Settings;
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SQLite;
using System.Data;
using SeltaRa.Properties;
namespace SeltaRa.Forms
{
    public partial class FormMain : SeltaRa.Themes.FormThemes
    {
		/// <summary>
		/// Returns null for null or empty input. Any other bytes that are not a valid image make
		/// Image.FromStream throw, and the callers' catch blocks log that.
		/// </summary>
		public Image GetImageBytes(byte[] bytes)
		{
			if (bytes == null || bytes.Length == 0)
			{
				return null;
			}

			// The stream is left open: GDI+ reads it for as long as the image lives.
			Image image = null;
			MemoryStream ms = new MemoryStream(bytes);
			image = Image.FromStream(ms);

			return image;
		}
		/// <summary>
		/// Only the row with id 1 is read. If the query gives null or no rows, the picture box
		/// keeps whatever image it already had.
		/// </summary>
		private void read_logo()
		{
			try
			{
				Image image=Resources.add_owend_logo;

				string query = "SELECT * FROM logo_main_header WHERE id=1";
				DataTable tbl = SQLiteDBC.SelectQuery(query, SQLiteDBC.SettingsName);

				if (tbl != null)
				{
					foreach (DataRow r in tbl.Rows)
					{
						byte[] b = r["image"] as byte[];

						// A DBNull image column casts to null, so the added-logo resource is shown
						// and the method stops.
						if (b == null) {
							PictureBoxLogo.Image = image;
							return;
						}

						image = GetImageBytes((byte[])r["image"]);
						// An empty blob gives null from GetImageBytes, so the master header logo
						// is shown instead.
						if (image == null)
						{
							image = Resources.logo_header_master;
						}
						PictureBoxLogo.Image = image;
					}
				}
			}
			catch (Exception ex) {

				GlobalFunctions.OnDebug("Exception: FM-RL-0x01 " + ex.Message, true);
			}
		}
		private static void SaveImage(byte[] bytes)
		{
			try
			{
				SQLiteDBC.ResetAutoIncrement(SQLiteDBC.Tables.Name.Header, SQLiteDBC.ConnectionStringSQLiteGetSettings);

				string TableName = SQLiteDBC.Tables.Name.Header;
				string fieldsnames = "user_id,image,date_of_creation";
				string fieldsvalues = "'1',@image,@date_of_creation";
				// The batch updates row 1, and changes() then reports how many rows that UPDATE
				// touched. The INSERT adds a row only when that count is 0. On the first save no
				// row 1 exists, changes() is 0, and one row is inserted.
				string query_insert = "UPDATE " + TableName + "  SET  " +
								 "id = " + SQLiteDBCUtilities.ToStringDB("1", "") + "," +
								 "user_id=" + SQLiteDBCUtilities.ToStringDB("1", "") + "," +
				                 "image=@image" + "," +
                                 "date_of_creation=@date_of_creation" + " where id=1; " +
								 "INSERT INTO " + TableName + " (" + fieldsnames + ") " + "SELECT " + fieldsvalues + " WHERE (Select Changes() = 0);";

				using (SQLiteConnection conn = new SQLiteConnection(SQLiteDBC.ConnectionStringSQLiteGetSettings))
				{
					conn.Open();
					using (SQLiteCommand cmd = new SQLiteCommand(conn))
					{
						cmd.CommandText = query_insert;
						cmd.Prepare();

						// The binary parameter is sized to the array length. A null array throws
						// here, and the catch only logs it.
						cmd.Parameters.Add("@image", DbType.Binary, bytes.Length).Value = bytes;
						cmd.Parameters.AddWithValue("@date_of_creation", kernel.GetDateTime);
						cmd.ExecuteNonQuery();
						cmd.Dispose();
					}
					conn.Close();
					conn.Dispose();
				}
			}
			catch (Exception ex)
			{
				GlobalFunctions.OnDebug("Exception: FM-SI-0x01 " + ex.Message, true);
			}
		}
		private void PictureBoxLogo_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				string fpath = GetFileName("Image Files(*.jpg; *.jpeg; *.gif; *.bmp; *.png;)|*.jpg; *.jpeg; *.gif; *.bmp; *.png;");
				if (string.IsNullOrEmpty(fpath)) { 
					return;
				}
				byte[] bytes_file = File.ReadAllBytes(fpath);

				GlobalFunctions.OnDebug("bytes:" + bytes_file.Length, true);

                Image image = GetImageBytes(bytes_file);			

				// Images wider than 300 or taller than 92 pixels are rejected before saving. For
				// example, a 301x50 image shows the size message and leaves both the database and
				// the logo unchanged.
				if (image.Size.Width > 300 || image.Size.Height > 92) {
					MessageBox.Show(size_image);
					return;
				}
		
				// SaveImage logs its own failures and does not rethrow, so the picture box is
				// updated even when the save failed.
				SaveImage(bytes_file);
				PictureBoxLogo.Image = image;
			}
			catch (Exception ex) {
				GlobalFunctions.OnDebug("Exception: GI-PBL-0x01 " + ex.Message, true);
			}
		}

		private void button_software_update_Click(object sender, EventArgs e)
		{
			if (GlobalVariables.UserLevel != GlobalVariables.AccountLevel.Administrator)
			{
				MessageBox.Show(message_permissions);
				return;
			}
			// The using disposes the dialog once it closes, but the global field still refers to
			// the disposed form.
			using (GlobalVariables.Form.FormApplicationUpdate = new FormApplicationUpdate())
			{
				GlobalVariables.Form.FormApplicationUpdate.IsManual = true;
				// OK: update.exe was started; the program closes so that its files can be replaced.
				if (GlobalVariables.Form.FormApplicationUpdate.ShowDialog() == DialogResult.OK)
				{
					Close();
				}
			}
		}


		private void button_graph_Click(object sender, EventArgs e)
		{
			using (GlobalVariables.Form.GraphSmokeDetector = new FormGraphSmokeDetector())
			{
				GlobalVariables.Form.GraphSmokeDetector.ShowDialog();
			}
		}

		private void PictureBoxLogo_Click(object sender, EventArgs e)
		{

		}

		private void button_print_Click(object sender, EventArgs e)
		{
			try
			{
				// Each click creates a new modeless window that is shown without waiting and is
				// not disposed here.
				GlobalVariables.Form.PrintConfiguration = new Printer.FormPrintConfiguration();
				GlobalVariables.Form.PrintConfiguration.Show();
			}
			catch (Exception ex) {
				GlobalFunctions.OnDebug("Exception: FM-P-A-0x01 " + ex.Message, true);
			}
		}

		private void buttonCalculator_Click(object sender, EventArgs e)
		{
			string excelpath = GlobalVariables.GetWorkSpaceTools + "\\loop_bucle_v4.1_english_español.xlsx";
			// A missing spreadsheet makes the click do nothing. An existing one is opened through
			// the shell with its associated program.
			if (File.Exists(excelpath))
			{
				try
				{
					System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo(excelpath);
					System.Diagnostics.Process.Start(start);
				}
				catch (Exception ex)
				{
					GlobalFunctions.OnDebug("-" + ex.Message, true);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
