namespace SeltaRa
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>application_options.connection_type codes.</summary>
    public static class EConnectionType
    {
        public const int ETHERNET = 1;
        public const int COM_ETHERNET = 2;
        public const int USB = 3;
        public const int SERIAL = 4;
    }

    /// <summary>application_options.download_option codes.</summary>
    public enum EDownloadOption
    {
        CID_Records_Missed = 1,
        Only_Download_CIDs_Missed = 2,
        Always = 3
    }

    /// <summary>Field of a FlatCombo item that FlatCombo.ChangeText compares.</summary>
    public static class ComboSearchType
    {
        public const int ControlPanel = 0;
        public const int Point = 1;
        public const int Relay = 2;
        public const int Zone = 3;
        public const int Loop = 4;
    }

    /// <summary>Field of a FlatCombo item that FlatCombo.GetText returns.</summary>
    public static class ComboGetTextBy
    {
        public const int Label = 0;
        public const int ControlPanel = 1;
        public const int Point = 2;
        public const int Relay = 3;
        public const int Zone = 4;
        public const int Loop = 5;
    }

    /// <summary>
    /// The capacity of the panels and the numbers offered in the settings pages: up to 35
    /// control panels, 8 loops per panel, points 1..199 per loop, zones 1..99 per panel, and the
    /// relay numbers of each panel model (ZAFIR, COMPACT LYON, LYON).
    /// </summary>
    public static class ProductsItemsList
    {
        public const int MaxControlPanels = 35;
        public const int MaxLoops = 8;
        public const int MaxPointsByLoop = 199;
        public const int MaxRelaysByLoop = 32;
        public const int MaxZones = 99;
        public const int MaxRelaysZAFIR = 16;
        public const int MaxRelaysCompactLyon = 32;
        public const int MaxRelaysLYON = 64;

        public static List<string> Zones = Numbers(MaxZones);
        public static List<string> Relays = Numbers(MaxRelaysLYON);
        public static List<string> Relays_ZAFIR = Numbers(MaxRelaysZAFIR);
        public static List<string> Relays_Clyon = Numbers(MaxRelaysCompactLyon);
        public static List<string> Relays_LYON = Numbers(MaxRelaysLYON);

        /// <summary>
        /// Relays a control panel can hold, by its central_name (any case); the largest model
        /// when the panel or its model is unknown.
        /// </summary>
        public static int MaxRelays(System.Data.DataRow central)
        {
            string name = central == null ? "" : central["central_name"].ToString().ToLower();
            if (name == "zafir")
                return MaxRelaysZAFIR;
            if (name == "compact lyon")
                return MaxRelaysCompactLyon;
            return MaxRelaysLYON;
        }

        private static List<string> Numbers(int max)
        {
            return Enumerable.Range(1, max).Select(i => i.ToString()).ToList();
        }
    }

    /// <summary>
    /// The windows hosted in the main panel, found by their Name among the open forms.
    /// </summary>
    public static class MDIChildren
    {
        /// <summary>True if a form with that Name is open; it is brought to the front unless told not to.</summary>
        public static bool IsFormOpend(String FormName, bool BringToFront = true)
        {
            try
            {
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm.Name == FormName)
                    {
                        if (BringToFront)
                            frm.BringToFront();
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("exception: " + e.Message);
            }
            return false;
        }

        /// <summary>Closes the first open form with that Name.</summary>
        public static bool IsOpenClose(String FormName)
        {
            try
            {
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm.Name == FormName)
                    {
                        frm.Close();
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("exception: " + e.Message);
            }
            return false;
        }
    }
}
