using System;
using System.Windows.Forms;

namespace SeltaRa.Classes.Communications.Send
{
    /// <summary>
    /// Builds configuration command frames for a panel. Send holds setters that take a panel id,
    /// and Receive holds queries.
    /// </summary>
    internal class CentralConfiguration
    {
        public CentralConfiguration() { }
        public class Send
        {
            /// <summary>
            /// Payload is the manual-send marker, NAK as the sub-command, then the message bytes.
            /// Returns null and shows a message box if anything throws.
            /// </summary>
            public static byte[] BuildWelcomeMessage(string TextWelcomeMSG, int cid)
            {
                try
                {
                    byte[] temp = kernel.StringToHexBytes(TextWelcomeMSG);
                    int l = temp.Length;
                    byte[] data = new byte[l + 2];
                    data[0] = GlobalVariables._ManuallySendByUser;
                    data[1] = GlobalVariables.NAK;

                    for (int i = 0; i < l; i++)
                    {
                        data[2 + i] = temp[i];
                    }
                    return CommunicationManager.BuildCommandByCID(data, cid, false);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Exception CC-BWM 0x00000000: " + ex.Message);
                    return null;
                }
            }

            public static byte[] BuildDateTime(int cid)
            {
                try
                {
                    // This produces a fixed layout such as "05-03-24 14:07". The offsets
                    // 0,1,3,4,6,7,9,10,12,13 skip the '-', ' ' and ':' separators, so the year has
                    // two digits.
                    string Data = DateTime.Now.ToString("dd-MM-yy HH:mm");
                    string DD = GlobalFunctions.GetSub(Data, 0, 1);
                    string DDL = GlobalFunctions.GetSub(Data, 1, 1);
                    string MM = GlobalFunctions.GetSub(Data, 3, 1);
                    string MML = GlobalFunctions.GetSub(Data, 4, 1);
                    string YY = GlobalFunctions.GetSub(Data, 6, 1);
                    string YYL = GlobalFunctions.GetSub(Data, 7, 1);
                    string HH = GlobalFunctions.GetSub(Data, 9, 1);
                    string HHL = GlobalFunctions.GetSub(Data, 10, 1);
                    string mm = GlobalFunctions.GetSub(Data, 12, 1);
                    string mml = GlobalFunctions.GetSub(Data, 13, 1);

                    // Twelve bytes: the marker, the date/time command, then ten single-character
                    // digits for DDMMYYHHmm.
                    byte[] dt = new byte[12];
                    dt[0] = GlobalVariables._ManuallySendByUser;
                    dt[1] = GlobalVariables.SetDateAndTime;
                    dt[2] = kernel.CharToHexBytes(DD);
                    dt[3] = kernel.CharToHexBytes(DDL);
                    dt[4] = kernel.CharToHexBytes(MM);
                    dt[5] = kernel.CharToHexBytes(MML);
                    dt[6] = kernel.CharToHexBytes(YY);
                    dt[7] = kernel.CharToHexBytes(YYL);
                    dt[8] = kernel.CharToHexBytes(HH);
                    dt[9] = kernel.CharToHexBytes(HHL);
                    dt[10] = kernel.CharToHexBytes(mm);
                    dt[11] = kernel.CharToHexBytes(mml);
                    return CommunicationManager.BuildCommandByCID(dt, cid, false);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Exception CC-BDT 0x00000000: " + ex.Message);
                    return null;
                }
            }

            public static byte[] BuildActivationDayNightModeWeekDays(
                string StartModeDayHH, string StartModeDayMM,
                string StartNightModeHH, string StartNightModeMM,
                byte[] WeekDays, int cid)
            {
                try
                {
                    // Each time field needs at least two characters, and only the first two are
                    // used. For example "7" is rejected, while "075" sends 0 and 7.
                    if (string.IsNullOrEmpty(StartModeDayHH) || StartModeDayHH.Length < 2 ||
                        string.IsNullOrEmpty(StartModeDayMM) || StartModeDayMM.Length < 2 ||
                        string.IsNullOrEmpty(StartNightModeHH) || StartNightModeHH.Length < 2 ||
                        string.IsNullOrEmpty(StartNightModeMM) || StartNightModeMM.Length < 2)
                        return null;

                    // Seven day flags in Sunday-first order. Any extra elements are ignored, and
                    // each byte is sent as given.
                    if (WeekDays == null || WeekDays.Length < 7) return null;

                    string stHH1 = GlobalFunctions.GetSub(StartModeDayHH, 0, 1);
                    string stHH0 = GlobalFunctions.GetSub(StartModeDayHH, 1, 1);
                    string stMM1 = GlobalFunctions.GetSub(StartModeDayMM, 0, 1);
                    string stMM0 = GlobalFunctions.GetSub(StartModeDayMM, 1, 1);
                    string endHH1 = GlobalFunctions.GetSub(StartNightModeHH, 0, 1);
                    string endHH0 = GlobalFunctions.GetSub(StartNightModeHH, 1, 1);
                    string endMM1 = GlobalFunctions.GetSub(StartNightModeMM, 0, 1);
                    string endMM0 = GlobalFunctions.GetSub(StartNightModeMM, 1, 1);

                    byte Sun = WeekDays[0];
                    byte Mon = WeekDays[1];
                    byte Tue = WeekDays[2];
                    byte Wed = WeekDays[3];
                    byte Thu = WeekDays[4];
                    byte Fri = WeekDays[5];
                    byte Sat = WeekDays[6];


                    byte[] dn = new byte[18];
                    dn[0] = GlobalVariables._ManuallySendByUser;
                    dn[1] = GlobalVariables.NightDayMode;
                    // Fixed at 0x30, so this always sends the same mode value. Any other selection
                    // has to be set here.
                    dn[2] = 0x30;//active || passive
                    dn[3] = kernel.CharToHexBytes(stHH1);
                    dn[4] = kernel.CharToHexBytes(stHH0);
                    dn[5] = kernel.CharToHexBytes(stMM1);
                    dn[6] = kernel.CharToHexBytes(stMM0);
                    dn[7] = kernel.CharToHexBytes(endHH1);
                    dn[8] = kernel.CharToHexBytes(endHH0);
                    dn[9] = kernel.CharToHexBytes(endMM1);
                    dn[10] = kernel.CharToHexBytes(endMM0);
                    dn[11] = Sun;
                    dn[12] = Mon;
                    dn[13] = Tue;
                    dn[14] = Wed;
                    dn[15] = Thu;
                    dn[16] = Fri;
                    dn[17] = Sat;

                    return CommunicationManager.BuildCommandByCID(dn, cid, false); //FALSE
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Exception CC-B.A.DN-MW 0x00000000: " + ex.Message);
                    return null;
                }
            }

            /// <summary>
            /// Sub-command 0x2F with selector 0x30 sets the siren time as two minute digits and two
            /// second digits, for example "02","30" gives the characters 0,2,3,0.
            /// </summary>
            public static byte[] BuildGeneralActiveSiren(string GeneralActiveSiren_MM, string GeneralActiveSiren_SS, int cid)
            {
                try
                {
                    if (string.IsNullOrEmpty(GeneralActiveSiren_MM) || GeneralActiveSiren_MM.Length < 2 ||
                        string.IsNullOrEmpty(GeneralActiveSiren_SS) || GeneralActiveSiren_SS.Length < 2)
                        return null;

                    string MM = GlobalFunctions.GetSub(GeneralActiveSiren_MM, 0, 1);
                    string MML = GlobalFunctions.GetSub(GeneralActiveSiren_MM, 1, 1);
                    string SS = GlobalFunctions.GetSub(GeneralActiveSiren_SS, 0, 1);
                    string SSL = GlobalFunctions.GetSub(GeneralActiveSiren_SS, 1, 1);

                    byte[] siren = new byte[7];
                    siren[0] = GlobalVariables._ManuallySendByUser;
                    siren[1] = 0x2F;
                    siren[2] = 0x30;
                    siren[3] = kernel.CharToHexBytes(MM);
                    siren[4] = kernel.CharToHexBytes(MML);
                    siren[5] = kernel.CharToHexBytes(SS);
                    siren[6] = kernel.CharToHexBytes(SSL);
                    return CommunicationManager.BuildCommandByCID(siren, cid, false);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Exception CC-BGAS 0x00000000: " + ex.Message);
                    return null;
                }
            }

            public static byte[] BuildAversActiveOutput(string AversActiveOutput_MM, string AversActiveOutput_SS, int cid)
            {
                try
                {
                    if (string.IsNullOrEmpty(AversActiveOutput_MM) || AversActiveOutput_MM.Length < 2 ||
                        string.IsNullOrEmpty(AversActiveOutput_SS) || AversActiveOutput_SS.Length < 2)
                        return null;

                    string MM = GlobalFunctions.GetSub(AversActiveOutput_MM, 0, 1);
                    string MML = GlobalFunctions.GetSub(AversActiveOutput_MM, 1, 1);
                    string SS = GlobalFunctions.GetSub(AversActiveOutput_SS, 0, 1);
                    string SSL = GlobalFunctions.GetSub(AversActiveOutput_SS, 1, 1);

                    // Same layout as the siren command, with selector 0x31.
                    byte[] output = new byte[7];
                    output[0] = GlobalVariables._ManuallySendByUser;
                    output[1] = 0x2F;
                    output[2] = 0x31;
                    output[3] = kernel.CharToHexBytes(MM);
                    output[4] = kernel.CharToHexBytes(MML);
                    output[5] = kernel.CharToHexBytes(SS);
                    output[6] = kernel.CharToHexBytes(SSL);
                    return CommunicationManager.BuildCommandByCID(output, cid, false);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Exception CC-BAAO 0x00000000: " + ex.Message);
                    return null;
                }
            }

            public static byte[] BuildAutoEvacuationDelay(string AutoEvacuationDelay_MM, string AutoEvacuationDelay_SS, int cid)
            {
                try
                {
                    if (string.IsNullOrEmpty(AutoEvacuationDelay_MM) || AutoEvacuationDelay_MM.Length < 2 ||
                        string.IsNullOrEmpty(AutoEvacuationDelay_SS) || AutoEvacuationDelay_SS.Length < 2)
                        return null;

                    string MM = GlobalFunctions.GetSub(AutoEvacuationDelay_MM, 0, 1);
                    string MML = GlobalFunctions.GetSub(AutoEvacuationDelay_MM, 1, 1);
                    string SS = GlobalFunctions.GetSub(AutoEvacuationDelay_SS, 0, 1);
                    string SSL = GlobalFunctions.GetSub(AutoEvacuationDelay_SS, 1, 1);

                    // Same layout again, with selector 0x33.
                    byte[] delay = new byte[7];
                    delay[0] = GlobalVariables._ManuallySendByUser;
                    delay[1] = 0x2F;
                    delay[2] = 0x33;
                    delay[3] = kernel.CharToHexBytes(MM);
                    delay[4] = kernel.CharToHexBytes(MML);
                    delay[5] = kernel.CharToHexBytes(SS);
                    delay[6] = kernel.CharToHexBytes(SSL);
                    return CommunicationManager.BuildCommandByCID(delay, cid, false);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Exception CC-BAED 0x00000000: " + ex.Message);
                    return null;
                }
            }
        }

        public class Receive
        {

            /// <summary>
            /// Queries carry no panel id and go through BuildCommand instead of BuildCommandByCID.
            /// </summary>
            public static byte[] BuildToGetActivationDayNightModeWeekDays()
            {
                try
                {
                    byte[] dn = new byte[3];
                    dn[0] = GlobalVariables._ManuallySendByUser;
                    dn[1] = GlobalVariables.NightDayMode;
                    dn[2] = GlobalVariables.GetDay_Night_WeekDays;

                    return CommunicationManager.BuildCommand(dn, false);// FALSE
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Exception CC-B.A.DN-MW 0x00000000: " + ex.Message);
                    return null;
                }
            }

            public static byte[] BuildToGetGeneralActiveSiren()
            {
                try
                {
                    byte[] siren = new byte[3];
                    siren[0] = GlobalVariables._ManuallySendByUser;
                    siren[1] = 0x2F;
                    siren[2] = 0x32;

                    return CommunicationManager.BuildCommand(siren, false);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Exception CC-BGAS 0x00000000: " + ex.Message);
                    return null;
                }
            }

            /// <summary>
            /// Both parameters are ignored, and the query is always selector 0x34.
            /// </summary>
            public static byte[] BuildToGetAversActiveOutput(string AversActiveOutput_MM, string AversActiveOutput_SS)
            {
                try
                {
                    byte[] a_vers = new byte[3];
                    a_vers[0] = GlobalVariables._ManuallySendByUser;
                    a_vers[1] = 0x2F;
                    a_vers[2] = 0x34;

                    return CommunicationManager.BuildCommand(a_vers, false);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Exception CC-BAAO 0x00000000: " + ex.Message);
                    return null;
                }
            }


            /// <summary>
            /// A 2-byte query: the manual-send marker followed by GetPanelType.
            /// </summary>
            public static byte[] BuildGetCenterType()
            {
                try
                {
                    byte[] type = new byte[2];
                    type[0] = GlobalVariables._ManuallySendByUser;
                    type[1] = GlobalVariables.GetPanelType;

                    return CommunicationManager.BuildCommand(type, false);//FALSE
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Exception CC-BAAO 0x00000000: " + ex.Message);
                    return null;
                }
            }
        }
    }
}
