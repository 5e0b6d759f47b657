using System;
using System.IO;
using System.Windows.Forms;

namespace Setup
{
    /// <summary>
    /// Setup window: its button copies the programs that ship beside Setup.exe into the install
    /// folder (the one 001_bat removes) and the label says where, or why not.
    /// </summary>
    public class Form1 : FormStyle
    {
        private Button button1;
        private Label label1;

        /// <summary>
        /// The programs that must be beside Setup.exe: the clean-up helper, the updater and the
        /// main program.
        /// </summary>
        private static readonly string[] Programs = { "bat.exe", "update.exe", "I-Link.exe" };

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same folder as 001_bat's GetFullPath.
        /// </summary>
        private static string GetFullPath
        {
            get
            {
                try
                {
                    string Channel = "\\Zallavan\\I-LINK";
                    return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + Channel;
                }
                catch (Exception)
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Copies every exe, dll, config and so of the source folder, except Setup's own files,
        /// and the main program's Database folder into the install folder.
        /// </summary>
        public void Install(string source)
        {
            try
            {
                foreach (string program in Programs)
                {
                    if (!File.Exists(Path.Combine(source, program)))
                    {
                        label1.Text = "Not installed: " + program + " is missing in " + source;
                        return;
                    }
                }

                string path = GetFullPath;
                Directory.CreateDirectory(path);
                foreach (string file in Directory.GetFiles(source))
                {
                    string name = Path.GetFileName(file);
                    string ext = Path.GetExtension(file).ToLower();
                    if (name.StartsWith("Setup.")) continue;
                    if (ext == ".exe" || ext == ".dll" || ext == ".config" || ext == ".so")
                    {
                        File.Copy(file, Path.Combine(path, name), true);
                    }
                }
                Directory.CreateDirectory(Path.Combine(path, "Database"));
                foreach (string file in Directory.GetFiles(Path.Combine(source, "Database")))
                {
                    File.Copy(file, Path.Combine(path, "Database", Path.GetFileName(file)), true);
                }
                label1.Text = "Installed in " + Path.GetFullPath(path);
            }
            catch (Exception ex) { label1.Text = "Not installed: " + ex.Message; }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Install(AppDomain.CurrentDomain.BaseDirectory);
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The splash is not the main form (Program.Main), so the process ends here.
            Application.Exit();
        }

        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(150, 140);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 30);
            this.button1.Text = "Install";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(360, 80);
            this.label1.Text = "Install the programs.";
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Name = "Form1";
            this.Text = "Setup";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
