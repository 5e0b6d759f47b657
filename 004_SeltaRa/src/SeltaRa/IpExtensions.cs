namespace SeltaRa
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Text.RegularExpressions;

    internal static class IpExtensions
    {
        public static bool IsIPv4(this string ip)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(ip))
                    return false;

                // Exactly four parts are needed, so "1.2.3" and "1.2.3.4.5" fail.
                var check = ip.Split('.');
                if (check.Length != 4)
                    return false;

                byte parse = 0;
                // Each part must parse as a byte from 0 to 255, so "256" or an empty part fails.
                return check.All(validate => byte.TryParse(validate, out parse));
            }
            catch (Exception error)
            {
                GlobalFunctions.OnDebug("Exception IV-IP " + error, true);
            }

            return false;
        }

        public static bool IsValidIP(this string address)
        {
            try
            {
                if (String.IsNullOrEmpty(address))
                {
                    return false;
                }
                GlobalFunctions.OnDebug("address: " + address, true);
                // The regex gives up to four dotted numbers anywhere in the text; TryParse then
                // makes the final decision.
                if (!Regex.IsMatch(address, @"\b\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}\b"))
                {
                    return false;
                }
                IPAddress tempForParsing;
                return IPAddress.TryParse(address, out tempForParsing);
            }
            catch (Exception error)
            {
                GlobalFunctions.OnDebug("Exception IV-IP " + error, true);
                return false;
            }
        }
    }
}
