using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using SeltaRa;
using Xunit;
using static Tests.SeltaRa.TestSupport;

namespace Tests.SeltaRa
{
    /// <summary>The shared rules of 004_SeltaRa that the jobs rest on.</summary>
    public class SharedLayerTests
    {
        // SQLiteDBC is internal to the program: its tables are reached by reflection.

        static DataTable Table(params string[] columns)
        {
            var t = new DataTable();
            foreach (string c in columns)
                t.Columns.Add(c, typeof(string));
            return t;
        }

        [Fact]
        public void KernelConvertsNumbersAndFrameBytes()
        {
            Assert.Equal(42, kernel.ToINT("42"));
            Assert.Equal(7, " 7 ".ToINT());
            Assert.Equal(49, kernel.ToINT((byte)0x31));
            foreach (object bad in new object[] { null, DBNull.Value, "", "abc", "3.5", new object() })
                Assert.Equal(0, kernel.ToINT(bad));
            Assert.Equal(99, kernel.ToINT_Special("", 99));
            Assert.Equal("0", kernel.ToStringZero(DBNull.Value));
            Assert.Equal("00007", kernel.StrTo5D(7));

            // Numbers in the panel frames are '0' + value: cid 1 is 0x31, cid 10 is ':'.
            Assert.Equal(1, kernel.ReadAsInt(0x31));
            Assert.Equal(10, kernel.ReadAsInt((byte)':'));
            Assert.Equal("05", kernel.ReadByteNumberAsString(0x35, "00"));
            Assert.Equal("82", kernel.OneByteToINT32ToString(0x52));
            Assert.Equal("52", kernel.OneByteToHex(0x52));
            Assert.Equal("52 65 30", kernel.BytesAsHex(new byte[] { 0x52, 0x65, 0x30 }));
            Assert.Equal(new byte[] { 1, 2 }, kernel.BytesNoneNull(new byte[] { 1, 2, 0, 0 }));
            Assert.Equal("01 02", kernel.ByteToHexNoneNull(new byte[] { 1, 2, 0 }));
            Assert.Equal(0x37, kernel.CharToHexBytes("7"));
            Assert.Equal(new byte[] { 0x52, 0x65, 0x31 }, kernel.StringToHexBytes("Re1"));
            Assert.Equal(new byte[] { 0x41, 0x42, 0x20, 0x20 }, "AB".StringToHexBytesAddWSpace(4));
            Assert.Equal(new byte[] { 0x41, 0x42 }, "ABCD".StringToHexBytesAddWSpace(2));
            Assert.Equal(5, kernel.GetByteFromBinary("00000101"));

            Assert.Equal("007", kernel.FormatString("7", 3, "0", true));
            Assert.Equal("ab--", kernel.FormatString("ab", 4, "-", false));
            Assert.Equal("abcdefg...", kernel.FixLongText("abcdefghijklmn", 10));
            Assert.Equal("'O''Neil'", SQLiteDBCUtilities.ToStringDB("O'Neil"));
            Assert.Equal("'3'", 3.ToStringDB());
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", kernel.MD5Hash("abc"));
        }

        [Fact]
        public void GetByIdReadsTheLanguageTable()
        {
            string file = Path.Combine(Path.GetTempPath(), "languages-" + Guid.NewGuid().ToString("N") + ".config");
            using (var c = new SQLiteConnection("data source=" + file))
            {
                c.Open();
                new SQLiteCommand("CREATE TABLE languages (id INTEGER, esp TEXT, eng TEXT);" +
                    "INSERT INTO languages VALUES (10497, 'Máximo de puntos', 'Maximum points');", c).ExecuteNonQuery();
            }
            // Loaded as the program loads it: SQLiteDBC.LoadTableBD into Tables.ApplicationLanguages.
            SetTable("ApplicationLanguages", Load("languages", file));

            GlobalVariables.LanguageGUI = "esp";
            Assert.Equal("Máximo de puntos", GlobalFunctions.GetByID(10497, ""));
            Assert.Equal("Maximum points", GlobalFunctions.GetByID(10497, "eng"));
            Assert.Equal("", GlobalFunctions.GetByID(1, ""));
            Assert.Equal("", GlobalFunctions.GetByID(10497, "fra"));
            File.Delete(file);
        }

        [Fact]
        public void CheckBeforeRulesKeepThePanelsCapacity()
        {
            GlobalVariables.UserID = "1";
            var centrals = Table("user_id", "central_number", "central_name", "loop_number");
            centrals.Rows.Add("1", "1", "ZAFIR", "2");
            SetTable("Centrals", centrals);
            var points = Table("user_id", "central_number", "loop_number", "point_number");
            for (int p = 1; p <= 199; p++)
                points.Rows.Add("1", "1", "1", p.ToString());
            SetTable("Points", points);
            var relays = Table("user_id", "central_number", "loop_number", "relay_number");
            SetTable("Relays", relays);

            // Points: 199 per loop, only the panel's own loops, control panels 1..35.
            Assert.False(GlobalFunctions.CheckBeforeAddPoint(1, 1, 5));
            Assert.True(GlobalFunctions.CheckBeforeAddPoint(1, 2, 5));
            Assert.False(GlobalFunctions.CheckBeforeAddPoint(1, 3, 5));
            Assert.False(GlobalFunctions.CheckBeforeAddPoint(1, 2, 200));
            Assert.True(GlobalFunctions.CheckBeforeAddPoint(2, 8, 1));
            Assert.False(GlobalFunctions.CheckBeforeAddPoint(36, 1, 1));

            // Relays: a ZAFIR holds relays 1..16; 32 relays per loop.
            Assert.True(GlobalFunctions.CheckBeforeMaxRelay(1, 1, 16));
            Assert.False(GlobalFunctions.CheckBeforeMaxRelay(1, 1, 17));
            Assert.True(GlobalFunctions.CheckBeforeMaxRelay(2, 1, 64));
            for (int r = 1; r <= 16; r++)
                relays.Rows.Add("1", "1", r <= 8 ? "1" : "2", r.ToString());
            Assert.False(GlobalFunctions.CheckBeforeMaxRelay(1, 1, 3));
            Assert.True(GlobalFunctions.CheckBeforeAddRelay(1, 1, 3));
            for (int r = 9; r <= 32; r++)
                relays.Rows.Add("1", "1", "1", r.ToString());
            Assert.False(GlobalFunctions.CheckBeforeAddRelay(1, 1, 3));
            Assert.True(GlobalFunctions.CheckBeforeAddRelay(1, 2, 3));
        }
    }
}
