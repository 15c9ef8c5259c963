/*
 * Sends raw replies to the main form and checks which of them become rows of the device grid and
 * how a repeated MAC updates its row. It also checks how convtime judges a device clock and how a
 * bridge reply is reported. Replies go in through Datagram and show up later, so each test waits
 * for the row of the last reply sent. convtime is called directly, and the timeok flag it sets is
 * read right after.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DeviceFinder.Tests.Ui;

namespace DeviceFinder.Tests
{
    // the rules that finding devices rests on: parsing the replies, the device list, the clock check
    public class ReceiveTests : FormTest
    {
        /// <summary>
        /// The grid row whose MAC cell, index 2, matches, or null if none does.
        /// </summary>
        static DataGridViewRow ByMac(FormMain form, string mac)
        {
            return Get<DataGridView>(form, "dG_LocalDevice").Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells[2].Value == mac);
        }

        [Fact]
        public void SkipsShortRepliesAndReadsEachKind()
        {
            // A FOUND_BRO reply with six fields and a panel reply with five lack the trailing F
            // field and are skipped. RNETSTAT keeps the JSON that follows its second comma.
            Datagram("FOUND_BRO  ,SHORT,PL600-1.0.0,00:11:22:33:44:01,1/1/2020 0:0:0,0");
            Datagram("TD810-AD ,TD810-CE7-5.1,00:11:22:33:44:02,1/1/2020 0:0:0,0");
            Datagram("RGETIP,00:11:22:33:44:03,0,0,x,1.2.3.4,255.0.0.0,1.2.3.1,1.2.3.1,0");
            Datagram("TD810-AD ,TD810-CE7-5.1,00:11:22:33:44:04,1/1/2020 0:0:0,0,F4096");
            Datagram("TDxxx_800x480 ,TDxxx-CE7-5.1,00:11:22:33:44:05,1/1/2020 0:0:0,0,F2048");
            Datagram("RNETSTAT,,{\"interfaces\":[]}");
            Assert.True(Until(() => ByMac(form, "00:11:22:33:44:05") != null, 3));
            Assert.Null(ByMac(form, "00:11:22:33:44:01"));
            Assert.Null(ByMac(form, "00:11:22:33:44:02"));
            Assert.Equal("TD810-AD", ByMac(form, "00:11:22:33:44:04").Cells[0].Value);
            // The F field gives the size in bytes, so F4096 shows as 4096 / 1024 = 4 Kb; the
            // padded name "TD810-AD " is shown trimmed.
            Assert.Equal("4 Kb", ByMac(form, "00:11:22:33:44:04").Cells[5].Value);
            Assert.Equal("TDxxx_800x480", ByMac(form, "00:11:22:33:44:05").Cells[0].Value);
            Assert.Equal("{\"interfaces\":[]}", Get<string>(form, "NetworkInterfaceDetailJSON"));
        }

        [Fact]
        public void AKnownMacIsUpdatedNotAddedTwice()
        {
            Datagram("FOUND_BRO  ,FIRST,PL600-1.0.0,00:11:22:33:44:06,1/1/2020 0:0:0,0,F1");
            Assert.True(Until(() => ByMac(form, "00:11:22:33:44:06") != null, 3));
            // The same MAC with a new name and OS version replaces the values in its row instead
            // of adding a second one.
            Datagram("FOUND_BRO  ,SECOND,PL600-1.0.1,00:11:22:33:44:06,1/1/2020 0:0:0,0,F1");
            Assert.True(Until(() => (string)ByMac(form, "00:11:22:33:44:06").Cells[0].Value == "SECOND", 3));
            Assert.Single(Get<DataGridView>(form, "dG_LocalDevice").Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[2].Value == "00:11:22:33:44:06");
            Assert.Equal("PL600-1.0.1", ByMac(form, "00:11:22:33:44:06").Cells[3].Value);
        }

        [Fact]
        public void AClockOffByAMinuteIsMarkedAndAnUnreadableOneIsNot()
        {
            // A clock 70 s behind or ahead is marked off and one 50 s ahead is not, so the
            // tolerance lies between 50 and 70 s either way. Text that is not a time is returned
            // unchanged and sets timeok back to true.
            string format = "M/d/yyyy H:m:s";
            Call(form, "convtime", DateTime.Now.AddSeconds(-70).ToString(format, CultureInfo.InvariantCulture));
            Assert.False(Get<bool>(form, "timeok"));
            Call(form, "convtime", DateTime.Now.AddSeconds(50).ToString(format, CultureInfo.InvariantCulture));
            Assert.True(Get<bool>(form, "timeok"));
            Call(form, "convtime", DateTime.Now.AddSeconds(70).ToString(format, CultureInfo.InvariantCulture));
            Assert.False(Get<bool>(form, "timeok"));
            Assert.Equal("not a time", Call(form, "convtime", "not a time"));
            Assert.True(Get<bool>(form, "timeok"));
        }

        [Fact]
        public void ABridgeAnswerIsReportedForTheSelectedDevice()
        {
            Select(form, TD);
            Datagram("RLAN>CAN1");
            // The bridge message names the selected device and its address.
            Assert.True(Until(() => C(form, "lbmsgdev").Text == "LAN>CAN1 bridge active: TD710-335 " + TD, 3));
        }
    }
}
