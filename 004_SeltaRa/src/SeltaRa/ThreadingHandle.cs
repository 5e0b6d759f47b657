namespace SeltaRa
{
    using System;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Static helpers that run control updates on the control's UI thread and swallow errors into
    /// the debug log or a message box, so callers never see an exception.
    /// </summary>
    public static class ThreadingHandle
    {
        /// <summary>  
        /// Extension method to give your controls InvokeRequired and also to handle  
        /// cross-thread calls by using InvokeIfRequired
        /// </summary>  
        public static void InvokeControl<TControlType>(this TControlType control, System.Action<TControlType> action)
         where TControlType : Control
        {
            // The catch logs control.Name, so a null control throws a second time inside the
            // handler.
            try
            {
                if (control.InvokeRequired)
                {
                    // Invoke blocks the calling thread until the UI thread has run the action.
                    control.Invoke(new Action(() => { action(control); }));
                }
                else
                {
                    action(control);
                }
            }
            catch (Exception any)
            {
                GlobalFunctions.OnDebug("Exception TH-IC 0x00000001: control: " + control.Name + " " + any.Message, true);
            }
        }

        [Obsolete("Thread.Suspend has been deprecated.  Please use other classes in System.Threading, such as Monitor, Mutex, Event, and Semaphore, to synchronize Threads or protect resources.  " + "\r\n            http://go.microsoft.com/fwlink/?linkid=14202", false)]
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, ControlThread = true)]
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, ControlThread = true)]
        public static void ThreadSuspend(Thread thread)
        {
            try
            {
                thread.Suspend();
            }
            catch (ThreadStateException error)
            {
                MessageBox.Show("Exception FM-TS 0x00000001: " + error.Message);
            }
        }

        [Obsolete("Thread.Resume has been deprecated.  Please use other classes in System.Threading, such as Monitor, Mutex, Event, and Semaphore, to synchronize Threads or protect resources.  " + "\r\n            http://go.microsoft.com/fwlink/?linkid=14202", false)]
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, ControlThread = true)]
        public static void ThreadResume(Thread thread)
        {
            try
            {
                thread.Resume();
            }
            catch (ThreadStateException error)
            {
                MessageBox.Show("Exception FM-TR 0x00000001: " + error.Message);
            }
        }

        public static void InvokeThis(this Control control, Action action, string caller = "")
        {
            try
            {
                // A null or disposed control is skipped silently, so an update after the form
                // closes does nothing.
                if ((((control == null)) || control.IsDisposed))
                {
                    return;
                }

                if (control.InvokeRequired)
                {
                    // Invoke is synchronous, so the worker waits and sees the change applied
                    // before it goes on.
                    control.Invoke(new MethodInvoker(() =>
                    {
                        action();
                    }));
                }
                else
                {
                    action();
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.OnDebug("Exception T-IT 0x00000001: control: " + control.Name + " Caller " + caller + " | " + e.Message, true);
            }
        }

        /// <summary>
        /// Same as InvokeThis but called statically, and ThreadStart and OnLoading rely on it.
        /// </summary>
        public static void Invokes(Control control, Action action, string caller = "")
        {
            try
            {
                if ((((control == null)) || control.IsDisposed))
                {
                    return;
                }

                if (control.InvokeRequired)
                {
                    control.Invoke(new MethodInvoker(() =>
                    {
                        action();
                    }));
                }
                else
                {
                    action();
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.OnDebug("Exception T-I 0x00000001: control: " + control.Name + " Caller " + caller + " | " + e.Message, true);
            }
        }

        public static void InvokeText(this Control control, string input, bool append = false)
        {
            try
            {
                if ((((control == null)) || control.IsDisposed))
                {
                    return;
                }

                // Append applies the same way on the UI thread and from another thread.
                MethodInvoker set_text = () =>
                {
                    if (append)
                    {
                        control.Text += input;
                    }
                    else
                    {
                        control.Text = input;
                    }
                };
                if (control.InvokeRequired)
                {
                    control.Invoke(set_text);
                    return;
                }

                // Reached only on the UI thread.
                set_text();
            }
            catch (Exception e)
            {
                GlobalFunctions.OnDebug("Exception T-I-T 0x00000001: control: " + control + " " + e.Message, true);
            }
        }

        public static void InvokeBackColor(this Control control, Color color)
        {
            try
            {
                if ((((control == null)) || control.IsDisposed))
                {
                    return;
                }

                if (control.InvokeRequired)
                {
                    control.Invoke(new MethodInvoker(() =>
                    {
                        control.BackColor = color;
                    }));
                    return;
                }

                control.BackColor = color;
            }
            catch (Exception e)
            {
                GlobalFunctions.OnDebug("Exception T-B-C 0x00000001: control: " + control + " " + e.Message, true);
            }
        }

        public static void InvokeCloseForm(this Form control)
        {
            try
            {
                if ((((control == null)) || control.IsDisposed))
                {
                    return;
                }

                if (control.InvokeRequired)
                {
                    control.Invoke(new MethodInvoker(() =>
                    {
                        control.Close();
                    }));
                    return;
                }

                control.Close();
            }
            catch (Exception e)
            {
                GlobalFunctions.OnDebug("Exception T-B-C 0x00000001: control: " + control + " " + e.Message, true);
            }
        }

        public static void InvokeTextBox(this TextBox control, string input, bool append = false, bool scroll_to_caret = false)
        {
            try
            {
                if ((((control == null)) || control.IsDisposed))
                {
                    return;
                }

                // Append is honoured the same way on the UI thread and from another thread.
                Action set_text = () =>
                {
                    if (append)
                    {
                        control.Text += input;
                    }
                    else
                    {
                        control.Text = input;
                    }

                    if (scroll_to_caret)
                    {
                        // Putting the caret at the end before ScrollToCaret keeps the newest
                        // text in view.
                        control.SelectionStart = control.TextLength;
                        control.ScrollToCaret();
                    }
                };
                if (control.InvokeRequired)
                {
                    control.Invoke(set_text);
                }
                else
                {
                    set_text();
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.OnDebug("Exception T-I-T 0x00000001: control: " + control.Name + " " + e.Message, true);
            }
        }

        /// <summary>
        /// Despite its name this sets Enabled and does the same as InvokeEnabled.
        /// </summary>
        public static void InvokeControl(this Control control, bool input)
        {
            try
            {
                if ((((control == null)) || control.IsDisposed))
                {
                    return;
                }

                if (control.InvokeRequired)
                {
                    control.Invoke(new Action(() =>
                    {
                        control.Enabled = input;
                    }));
                }
                else
                {
                    control.Enabled = input;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.OnDebug("Exception T-I-T 0x00000001: control: " + control.Name + " " + e.Message, true);
            }
        }

#pragma warning disable IDE1006 // Estilos de Nomenclatura
        [System.ComponentModel.Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.SettingsBindable(true)]
#pragma warning disable IDE1006 // Estilos de Nomenclatura
        public static string OnText { get; set; }
#pragma warning restore IDE1006 // Estilos de Nomenclatura

        public static void InvokeVisible(this Control control, bool input)
        {
            try
            {
                if ((((control == null)) || control.IsDisposed))
                {
                    return;
                }

                if (control.InvokeRequired)
                {
                    control.Invoke(new Action(() =>
                    {
                        control.Visible = input;
                    }));
                }
                else
                {
                    control.Visible = input;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.OnDebug("Exception T-I-V 0x00000001: control: " + control.Name + " " + e.Message, true);
            }
        }

        public static void InvokeEnabled(this Control control, bool input)
        {
            try
            {
                if ((((control == null)) || control.IsDisposed))
                {
                    return;
                }

                if (control.InvokeRequired)
                {
                    control.Invoke(new Action(() =>
                    {
                        control.Enabled = input;
                    }));
                }
                else
                {
                    control.Enabled = input;
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.OnDebug("Exception T-I-V 0x00000001: control: " + control.Name + " " + e.Message, true);
            }
        }

        public static void InvokeRadioButton(this RadioButton control, bool input)
        {
            try
            {
                if ((((control == null)) || control.IsDisposed))
                {
                    return;
                }

                if (control.InvokeRequired)
                    control.Invoke(new Action(() =>
                {
                    control.Checked = input;
                }));
                else
                    control.Checked = input;
            }
            catch (Exception e)
            {
                GlobalFunctions.OnDebug("Exception T-I-T 0x00000001: control: " + control.Name + " " + e.Message, true);
            }
        }

        public static void InvokePictureBoxImage(this PictureBox control, Image image)
        {
            try
            {
                if ((((control == null)) || control.IsDisposed))
                {
                    return;
                }

                if (control.InvokeRequired)
                    control.Invoke(new MethodInvoker(() =>
                    {
                        control.Image = image;
                    }));
                else
                    control.Image = image;
            }
            catch (Exception e)
            {
                GlobalFunctions.OnDebug("Exception T-I-T 0x00000001: control: " + control.Name + " " + e.Message, true);
            }
        }

        public static void InvokeListItemText(this ListBox control, string input, bool select_last_one = true)
        {
            try
            {
                // Null or empty entries are never added to the list.
                if ((((control == null)) || control.IsDisposed) || string.IsNullOrEmpty(input))
                {
                    return;
                }

                if (control.InvokeRequired)
                {
                    control.Invoke(new MethodInvoker(() =>
                    {
                        control.Items.Add(input);
                        // select_last_one is honoured only when marshalled; on the UI thread the
                        // last item is always selected.
                        if (select_last_one)
                        {
                            if (control.Items.Count > 0)
                            {
                                // Selecting the last index scrolls the list to the entry just
                                // added.
                                control.SelectedIndex = control.Items.Count - 1;
                            }
                        }
                    }));
                }
                else
                {
                    control.Items.Add(input);
                    if (control.Items.Count > 0)
                    {
                        control.SelectedIndex = control.Items.Count - 1;
                    }
                }
            }
            catch (Exception e)
            {
                GlobalFunctions.OnDebug("Exception T-I-LIT 0x00000001: control: " + control.Name + " " + e.Message, true);
            }
        }

        /// <summary>
        /// One method to populate controls from other thread
        /// </summary>
        public static void InvokeForm(this Control control, Action action)
        {
            try
            {
                if ((((control == null)) || control.IsDisposed))
                {
                    return;
                }

                if (control.InvokeRequired)
                    control.Invoke(new Action(() =>
                    {
                        action();
                    }));
                else
                    action();
            }
            catch (Exception e)
            {
                GlobalFunctions.OnDebug("Exception T-I-T 0x00000001: control: " + control.Name + " " + e.Message, true);
            }
        }

        /// <summary>
        /// Starts Thread
        /// </summary>
        public static void ThreadStart(Action action, bool invoke = false, Control control = null, string caller = "")
        {
            // A background thread never keeps the process alive after the main form exits.
            Thread Thread = new Thread(() =>
            {
                // With invoke set, the action runs on the control's UI thread, so the new thread
                // only waits for it to finish.
                if (invoke)
                {
                    Invokes(control, action, caller);
                }
                else
                {
                    action();
                }
            })
            {
                IsBackground = true,
                Priority = ThreadPriority.Normal
            };
            Thread.Start();
        }

        private static void LoadSleep()
        {
            // A 10 ms sleep sets how often the OnLoading watcher threads poll.
            Thread.Sleep(10);
        }

        /// <summary>
        /// Hides the control behind a loading picture while the action runs on another thread
        /// </summary>
        public static void OnLoading(object sender, Control control, Action action)
        {
            try
            {
                // A sender that is not a Control throws InvalidCastException here and lands in the
                // catch below.
                Control Sender = (Control)sender;
                if (Sender == null)
                {
                    return;
                }

                // The control and the sender stay disabled until Thread3 restores them, so the
                // action cannot be started twice.
                control.Enabled = false;
                Sender.Enabled = false;
                control.Visible = false;

                PictureBox PicLoading = new PictureBox();
                Label label = new Label();
                // Thread1 only places the loading picture over the control on the UI thread, in
                // its parent at the same size and position.
                Thread Thread1 = new Thread(() => Invokes(control, new Action(() =>
                {
                    PicLoading.Size = control.Size;
                    PicLoading.Location = control.Location;
                    PicLoading.Image = SeltaRa.Classes.ImagesList.Images.LoadingArrow16;
                    PicLoading.BorderStyle = BorderStyle.FixedSingle;
                    PicLoading.SizeMode = PictureBoxSizeMode.CenterImage;
                    PicLoading.Click += new EventHandler(CloseByClick);

                    // A control with no parent fails here, and Invokes logs the error.
                    control.Parent.Controls.Add(PicLoading);
                })));

                // Thread2 waits until the picture is placed, then runs the action on its own
                // thread, off the UI thread.
                Thread Thread2 = new Thread(() =>
                {
                    while (true)
                    {
                        if (Thread1.ThreadState == ThreadState.Stopped)
                        {
                            break;
                        }

                        LoadSleep();
                    }

                    // Any UI access in the action must marshal itself, for example through
                    // Invokes.
                    try
                    {
                        action();
                    }
                    catch (Exception error)
                    {
                        GlobalFunctions.OnDebug("Exception 0x0 OL : " + error.Message, true);
                    }
                });

                // Thread3 restores the control once the action's thread has stopped, including
                // when the action threw.
                Thread Thread3 = new Thread(() =>
                {
                    while (true)
                    {
                        if (Thread2.ThreadState == ThreadState.Stopped)
                        {
                            Invokes(control, new Action(() =>
                            {
                                control.Visible = true;
                                control.Enabled = true;
                                Sender.Enabled = true;
                                // Disposing the picture also removes it from the parent's
                                // controls.
                                PicLoading.Dispose();
                            }));
                            return;
                        }

                        LoadSleep();
                    }
                });
                // Thread2 polls Thread1 for Stopped, so Thread1 must be started first; an
                // Unstarted Thread1 never reads as Stopped.
                Thread1.Start();
                Thread2.Start();
                Thread3.Start();
            }
            catch (Exception e)
            {
                MessageBox.Show("Exception 0x0 OL : " + e.Message);
                // Reverses only the Enabled changes; if the catch runs after the control was
                // hidden, it stays hidden.
                control.Enabled = true;
                ((Control)sender).Enabled = true;
            }
        }

        private static void CloseByClick(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception error)
            {
                MessageBox.Show("Exception T-CBC : " + error.Message);
            }
        }

        public static void AsyncFunctions(Action action)
        {
            try
            {
            }
            catch (Exception error)
            {
                MessageBox.Show("Exception AsyncFunctions: " + error.Message);
            }
        }

        public static void naf(Action action)
        {
            try
            {
            }
            catch (Exception error)
            {
                MessageBox.Show("Exception AsyncFunctions: " + error.Message);
            }
        }

        public static void Invoke2(Control control, Action action)
        {
            try
            {
                if (control.InvokeRequired)
                {
                    control.Invoke(new MethodInvoker(() =>
                    {
                        action();
                    }));
                }
                else
                {
                    action();
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Exception TI-IA 0x00000001: " + error.Message);
            }
        }

        private static bool IsControlValid(Control Control)
        {
            try
            {
                // A control whose handle is not yet created counts as not valid.
                if (Control == null) return false;
                if (Control.IsDisposed) return false;
                if (Control.Disposing) return false;
                if (!Control.IsHandleCreated) return false;
            }
            catch (Exception error)
            {
                MessageBox.Show("Exception TI-ICV 0x00000001: " + error.Message);
            }

            // Also returns true after an exception, so a failed check counts as valid.
            return true;
        }

        public static void SafeInvoke(this Control control, Action action, bool force_synchronous = false)
        {
            try
            {
                if (control == null)
                {
                    throw new ArgumentNullException("control.element");
                }

                // The action is marshalled back into SafeInvoke so the disposed check runs on the
                // UI thread, right before the action.
                if (control.InvokeRequired)
                {
                    if (force_synchronous)
                    {
                        control.Invoke(new Action(() => { SafeInvoke(control, action, force_synchronous); }));
                    }
                    else
                    {
                        // Without force_synchronous the call returns at once; exceptions from the
                        // action are then caught on the UI thread.
                        control.BeginInvoke(new Action(() => { SafeInvoke(control, action, force_synchronous); }));
                    }
                }
                else
                {
                    if (control.IsDisposed)
                    {
                        // Thrown only to reach the catch below, which logs it instead of running
                        // the action.
                        throw new ObjectDisposedException("Control is already disposed.");
                    }
                    action();
                }
            }
            catch (Exception i)
            {
                // ?. is needed because a null control reaches this catch too.
                GlobalFunctions.OnDebug("Exception TI-SI 0x00000001: control: " + control?.Name + " " + i.Message, true);
            }
        }

        public static void SafeInvoke_OLD(this Control control_element, Action action, bool force_synchronous = false)
        {
            try
            {
                if (control_element == null)
                {
                    throw new ArgumentNullException("control.element");
                }

                if (control_element.InvokeRequired)
                {
                    if (force_synchronous)
                    {
                        control_element.Invoke(new Action(() => { SafeInvoke(control_element, action, force_synchronous); }));
                    }
                    else
                    {
                        control_element.BeginInvoke(new Action(() => { SafeInvoke(control_element, action, force_synchronous); }));
                    }
                }
                else
                {
                    if (control_element.IsDisposed)
                    {
                        throw new ObjectDisposedException("Control is already disposed.");
                    }
                    action();
                }
            }
            catch (Exception error)
            {
                MessageBox.Show("Exception TI-SI 0x00000001: " + error.Message);
            }
        }
    }
}
