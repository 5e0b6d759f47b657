/*
 * Runs a caller-supplied action on a background thread while this form is shown, then has
 * ThreadingHandle.Invokes close the form from that thread once the action returns or throws.
 * DoAction must be set before the form loads, because OnLoad reads it only once and closes the
 * form straight away when it is null. The debug trace marks the start, the end of the action and
 * the close request, then logs the elapsed milliseconds.
 */
using SeltaRa.Themes;
using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

namespace SeltaRa.Forms
{
    public partial class FormToAction : FormStyle
    {
        /// <summary>
        /// Read only once in OnLoad, so assigning it after the form has loaded has no effect.
        /// </summary>
        public Action DoAction { get; set; }
        Thread thread = null;

        public FormToAction()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                if (DoAction == null)
                {
                    this.Close();
                    return;
                }

                thread = new Thread(() =>
                    {
                        try
                        {
                            Stopwatch stopwatch = new Stopwatch(); stopwatch.Start();
                            GlobalFunctions.OnDebug("----------1-------------", true);
                            DoAction();
                            GlobalFunctions.OnDebug("----------2-------------", true);
                            // The close is routed through ThreadingHandle.Invokes because this
                            // code runs on the worker thread, not the form's thread.
                            ThreadingHandle.Invokes(this, () => 
                            {
                                this.Close(); 
                            }, "");
                            GlobalFunctions.OnDebug("----------3-------------", true);
                            stopwatch.Stop();
                            GlobalFunctions.OnDebug(stopwatch.ElapsedMilliseconds.ToString()+ " milliseconds", true);
                        }

                        catch (Exception ex)
                        {
                            MessageBox.Show("Exception: FTA-OL 0x00000002 " + ex.Message);
                            ThreadingHandle.Invokes(this, () =>
                            {
                                this.Close();
                            }, "");
                        }
                    });
                // As a background thread, it does not keep the process alive once all foreground
                // threads have ended.
                thread.IsBackground = true;
                thread.Start();
            }
            catch (Exception ex)
            {
                // This catch only covers creating and starting the thread; if that fails, the form
                // stays open.
                MessageBox.Show("Exception: FTA-OL 0x00000001 " + ex.Message);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }
    }
}
