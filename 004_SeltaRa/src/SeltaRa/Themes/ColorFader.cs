namespace SeltaRa.Themes
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Fades a colour of a control from one colour to another in steps on the UI thread
    /// (a step every 50 ms), to draw the eye to it.
    /// </summary>
    public static class ColorFader
    {
        private const int Interval = 50;
        private const int DefaultSteps = 10;

        public static void ChangeControlColour(Control control, Color from, Color to, int steps)
        {
            Fade(control, from, to, steps, c => control.BackColor = c);
        }

        public static void ChangeGroupBoxModernColour(GroupBoxModern group, Color from, Color to)
        {
            Fade(group, from, to, DefaultSteps, c => { group.TitleBackColor = c; group.Invalidate(); });
        }

        /// <summary>Colour at step i of steps between from and to.</summary>
        public static Color Between(Color from, Color to, int i, int steps)
        {
            if (steps <= 0 || i >= steps)
                return to;
            return Color.FromArgb(
                from.A + (to.A - from.A) * i / steps,
                from.R + (to.R - from.R) * i / steps,
                from.G + (to.G - from.G) * i / steps,
                from.B + (to.B - from.B) * i / steps);
        }

        private static void Fade(Control control, Color from, Color to, int steps, Action<Color> set)
        {
            if (control == null || control.IsDisposed)
                return;
            int i = 0;
            set(from);
            Timer timer = new Timer { Interval = Interval };
            timer.Tick += (s, e) =>
            {
                i++;
                if (control.IsDisposed)
                {
                    timer.Dispose();
                    return;
                }
                set(Between(from, to, i, steps));
                if (i >= steps)
                    timer.Dispose();
            };
            timer.Start();
        }
    }
}
