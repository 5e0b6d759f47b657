using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ModernFramework.Controls;
using SeltaRa;
using SeltaRa.Forms;
using SeltaRa.Printer;
using Xunit;
using static Tests.SeltaRa.TestSupport;

namespace Tests.SeltaRa
{
    /// <summary>
    /// The configuration report as FormMain's print button opens it, on a data file with one central of
    /// two loops (points 1..30 on loop 1, 1..10 on loop 2), one relay and one zone: the lines the print
    /// configuration window hands to the print window, and the pages the print window lays them on.
    /// </summary>
    [Collection("SeltaRa current directory")]
    public class PrintTests : IDisposable
    {
        const string D = "12/03/2024 10:15:00";

        readonly string before = Environment.CurrentDirectory;
        readonly string work = Runner.TempFolder();
        readonly FormMain main;
        readonly FormPrintConfiguration config;
        readonly List<string> boxes = new List<string>();
        // What the print window held when it was shown: its lines and its page count.
        readonly List<PrintClass.PrintInfo> printed = new List<PrintClass.PrintInfo>();
        int pages = -1;
        readonly System.Windows.Forms.Timer answer;

        public PrintTests()
        {
            // Message boxes are read and closed; the print window is read and closed as a user closes it.
            answer = AnswerBoxes(boxes, Close, form =>
            {
                if (form is FormPrint print && print == GlobalVariables.Form.FormPrint && print.Visible && pages < 0)
                {
                    printed.AddRange(print.ListLines);
                    pages = Pages(print);
                    print.Close();
                }
            });

            // The real main window, started in a folder that holds the SQL files the program ships
            // (it makes languages.config there, whose texts the report uses).
            string sql = WorkFolder(work);
            GlobalVariables.LanguageGUI = "esp";
            main = new FormMain();
            boxes.Clear();

            // The data file as the program makes one (SQLiteDBC.CreateDB and CreateTableList with
            // datafile.sql), then its tables cached as opening it does.
            string file = Path.Combine(work, "report.config");
            GlobalVariables.UserID = "1";
            GlobalVariables.DataBaseName = file;
            object database = Activator.CreateInstance(DB, "");
            DB.GetMethod("CreateDB").Invoke(database, new object[] { file });
            DB.GetMethod("CreateTableList").Invoke(database, new object[] { new List<string> { File.ReadAllText(Path.Combine(sql, "datafile.sql")) }, file });
            using (var c = new SQLiteConnection("data source=" + file))
            {
                c.Open();
                Exec(c, "INSERT INTO central_settings (user_id, central_number, central_name, loop_number, start_mode_day, start_night_mode, " +
                        "general_active_siren, avers_active_output, active_self_assessment, welcome_message, date_of_creation) " +
                        "VALUES ('1','1','EDIFICIO A','2','08:00','20:00','30','60','1','BIENVENIDO',@d)");
                for (int loop = 1; loop <= 2; loop++)
                    for (int p = 1; p <= (loop == 1 ? 30 : 10); p++)
                        Exec(c, "INSERT INTO point_settings (user_id, central_number, loop_number, point_number, programming_number, label_name, points_type, date_of_creation) " +
                                "VALUES ('1','1',@loop,@p,@serial,@label,'MDA1Y',@d)",
                             ("@loop", loop.ToString()), ("@p", p.ToString()), ("@serial", (loop * 1000 + p).ToString()), ("@label", "PLANTA " + loop + " SALA " + p));
                Exec(c, "INSERT INTO relay_settings (user_id, central_number, loop_number, relay_number, point_number, label_name, delay_operation, action_type, " +
                        "activation_type, activation_id, loop_number_1, start_point_number_1, end_point_number_1, loop_number_2, start_point_number_2, end_point_number_2, date_of_creation) " +
                        "VALUES ('1','1','1','1','31','SIRENA ESCALERA','30','Sounder','0','1','1','1','30','2','1','10',@d)");
                Exec(c, "INSERT INTO zone_settings (user_id, zone_number, central_number, label_name, loop_number_1, start_point_number_1, end_point_number_1, " +
                        "loop_number_2, start_point_number_2, end_point_number_2, date_of_creation) VALUES ('1','1','1','ZONA PLANTA 1','1','1','15','2','1','5',@d)");
            }
            Reload();

            // As FormMain.button_print_Click opens it.
            GlobalVariables.Form.PrintConfiguration = config = new FormPrintConfiguration();
            config.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            answer.Dispose();
            config.Dispose();
            main.Dispose();
            // Ends the CPU/RAM counter thread of the start.
            GlobalVariables.cancel_all_thread = true;
            Thread.Sleep(1200);
            GlobalVariables.cancel_all_thread = false;
            Environment.CurrentDirectory = before;
            CloseAll();
        }

        static void Exec(SQLiteConnection c, string sql, params (string, string)[] values)
        {
            var cmd = new SQLiteCommand(sql, c);
            cmd.Parameters.AddWithValue("@d", D);
            foreach (var (name, value) in values)
                cmd.Parameters.AddWithValue(name, value);
            cmd.ExecuteNonQuery();
        }

        static int Pages(FormPrint print) => ((List<Bitmap>)typeof(FormPrint).GetField("pages", Any).GetValue(print)).Count;

        T Get<T>(string name) => TestSupport.Get<T>(config, name);

        void Preview()
        {
            printed.Clear();
            pages = -1;
            Get<Button>("ButtonPrint_10091").PerformClick();
        }

        static string Text(PrintClass.PrintInfo line) => line.TextLikeHeader ?? line.TextLines;

        [Fact]
        public void PreviewsTheReportForAllLoopsThenForOneLoop()
        {
            GlobalFunctions.ChangeText_ComboBox(Get<ModernComboBox>("CentralNumber_Input"), "1");
            Get<CheckBox>("check_point_settings_040").Checked = true;
            Get<CheckBox>("check_relay_settings_042").Checked = true;
            Get<CheckBox>("check_zone_settings_044").Checked = true;
            Assert.Equal("40", Get<Label>("label_points_count").Text);

            Preview();
            // A header and three lines for the central, a header and a line per point, a header and
            // three lines for the relay, a header and two lines for the zone; records numbered across.
            Assert.Equal(4 + 41 + 4 + 3, printed.Count);
            Assert.Equal(new[] { 0, 4, 45, 49 }, Enumerable.Range(0, printed.Count).Where(i => printed[i].TextLikeHeader != null));
            Assert.Equal("-------CENTRAL-------(01)", Text(printed[0]));
            Assert.Equal("0001 C:01 B:02 | ACTIVACIÓN DÍA/NOCHE:(INICIO MODO DÍA08:00 | INICIO MODO NOCHE20:00)", Text(printed[1]));
            Assert.Equal("     AUTOEVALUACIÓN ACTIVA1)MENSAJE DE BIENVENIDA:BIENVENIDO | " + D, Text(printed[3]));
            Assert.Equal("-------PUNTOS-------(0040)", Text(printed[4]));
            Assert.Equal("0002 P:001 C:01 B:01 | E:PLANTA 1 SALA 1      | NS:01001 | " + D, Text(printed[5]));
            Assert.Equal("0041 P:010 C:01 B:02 | E:PLANTA 2 SALA 10     | NS:02010 | " + D, Text(printed[44]));
            Assert.Equal("-------RELÉS-------(001)", Text(printed[45]));
            Assert.Equal("0042 R:001 C:01 B:01 P:031 | E:SIRENA ESCALERA      | TIPO:SIRENA | ACTIVACIÓN DE RELÉ:POR ZONA | RETARDO DE OPERACIÓN:30", Text(printed[46]));
            Assert.Equal("     B:01 PI:001 PF:030 | B:02 PI:001 PF:010 | B:00 PI:000 PF:000 | B:00 PI:000 PF:000", Text(printed[47]));
            Assert.Equal("-------ZONAS-------(01)", Text(printed[49]));
            Assert.StartsWith("0043 Z:01 C:01 E:ZONA PLANTA 1        | B:01 PI:001 PF:015 | B:02 PI:001 PF:005 |", Text(printed[50]));
            Assert.Equal(new[] { 3, 1, 3, 2 }, new[] { 1, 5, 46, 50 }.Select(i => printed[i].PerLines));
            Assert.All(printed, l => Assert.Equal(Color.FromArgb(238, 66, 14).ToArgb(), l.BGInfo.ToArgb()));
            // 52 lines do not fit on one landscape sheet; each page also holds the report name and its number.
            Assert.Equal(2, pages);

            // Loop 2 only: its ten points, the numbering runs on to the relay and the zone.
            GlobalFunctions.ChangeText_ComboBox(Get<ModernComboBox>("NumberOfLoops_Input"), "2");
            Assert.Equal("10", Get<Label>("label_points_count").Text);
            Preview();
            Assert.Equal(4 + 11 + 4 + 3, printed.Count);
            Assert.Equal("-------PUNTOS-------(0010)", Text(printed[4]));
            Assert.Equal("0002 P:001 C:01 B:02 | E:PLANTA 2 SALA 1      | NS:02001 | " + D, Text(printed[5]));
            Assert.StartsWith("0012 R:001 ", Text(printed[16]));
            Assert.StartsWith("0013 Z:01 ", Text(printed[20]));
            Assert.Equal(1, pages);
            Assert.Empty(boxes);
        }

        [Fact]
        public void ReportsAnEmptyListAndPrintsOnlyTheTickedSections()
        {
            // No panel chosen: nothing to print, the print window is not opened.
            Preview();
            Assert.Equal(new[] { GlobalFunctions.GetByID(10222) }, boxes);
            Assert.Equal(-1, pages);

            // A panel alone prints its central section only; the points of the loop selector's "MAX"
            // are not printed while their box is unticked.
            GlobalFunctions.ChangeText_ComboBox(Get<ModernComboBox>("CentralNumber_Input"), "1");
            Preview();
            Assert.Equal(4, printed.Count);
            Assert.Equal("-------CENTRAL-------(01)", Text(printed[0]));
            Assert.Equal(1, pages);

            // Ticked then unticked again: the section is dropped.
            Get<CheckBox>("check_relay_settings_042").Checked = true;
            Get<CheckBox>("check_relay_settings_042").Checked = false;
            Get<CheckBox>("check_zone_settings_044").Checked = true;
            Preview();
            Assert.Equal(new[] { "-------CENTRAL-------(01)", "-------ZONAS-------(01)" }, printed.Where(l => l.TextLikeHeader != null).Select(Text));
        }

        [Fact]
        public void LaysRecordsWholeOnPagesAndReportsThatNoPrinterExists()
        {
            using (var print = new FormPrint())
            {
                // One header, then records of three lines: a page ends before a record that does
                // not fit, so every page after the first starts with a record's first line.
                print.ListLines.Add(new PrintClass.PrintInfo { TextLikeHeader = "HEADER", BGInfo = Color.Red });
                for (int r = 1; r <= 40; r++)
                    for (int l = 0; l < 3; l++)
                        print.ListLines.Add(new PrintClass.PrintInfo { TextLines = l == 0 ? r.ToString("0000") : "", PerLines = 3, BGInfo = Color.Red });
                print.custom_name = true;
                print.history_report = "REPORT";
                print.CreatePrint();
                Assert.Equal("REPORT", print.Text);

                // The lines on each page, as the layout leaves them: laid out again page by page.
                typeof(FormPrint).GetMethod("StartLayout", Any).Invoke(print, null);
                var starts = new List<int>();
                using (var page = new Bitmap(1169, 827))
                {
                    page.SetResolution(100, 100);
                    using (Graphics g = Graphics.FromImage(page))
                    {
                        bool more = true;
                        while (more)
                        {
                            starts.Add((int)typeof(FormPrint).GetField("line_index", Any).GetValue(print));
                            more = (bool)typeof(FormPrint).GetMethod("DrawPage", Any).Invoke(print, new object[] { g, new Rectangle(50, 50, 1069, 727), 100F });
                        }
                    }
                }
                Assert.Equal(Pages(print), starts.Count);
                Assert.True(starts.Count >= 2);
                Assert.All(starts.Skip(1), s => Assert.Equal(0, (s - 1) % 3));

                if (PrinterSettings.InstalledPrinters.Count > 0)
                    return;
                print.Show();
                ((ToolStrip)print.Controls["toolStrip1"]).Items["ButtonPrint"].PerformClick();
                Application.DoEvents();
                Assert.Equal(new[] { "No printer is installed." }, boxes);
            }
        }
    }
}
