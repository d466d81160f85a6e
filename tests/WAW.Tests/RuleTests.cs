/*
 * Checks the rules the jobs rest on, each by its outcome: parsing NMEA RMC and GSV sentences,
 * position text with its clamping and distances, course sector labels, the range of the UTC
 * offset, and solar unit conversion. It also checks the hour shift and frequency labels of the
 * propagation table, the messages for an engine timeout and for a missing engine folder, and that
 * a long run's duration is logged. Tests that change Settings.Default or Global set them back at
 * the end so later tests start from the usual values. Table and GPS tests run their bodies inside
 * Ui.Run, with dialogs caught by Dialogs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WAW.GPS;
using WAW.itshfbc;
using WAW.Properties;
using WAW.Sun;
using Xunit;

namespace WAW.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Degrees and minutes sit in ddmm.mmmm form, so the latitude is 48 + 7.038/60 = 48.1173
        /// and the longitude is 11 + 31.5/60 = 11.525.
        /// </summary>
        private const string Rmc = "$GPRMC,123519,A,4807.0380,N,01131.5000,E,022.4,084.4,230394,003.1,W*6A";

        [Fact]
        public void RmcGivesTheSecondsOfTheFourFractionDigits()
        {
            Position parsed = ((NMEA.PositionAnswer)NMEA.Analyse(Rmc)).position;
            Position built = new Position(Rmc);
            // The static parser and the string constructor must agree, so both results go through
            // the same asserts.
            foreach (Position p in new[] { parsed, built })
            {
                Assert.True(p.isSigned);
                Assert.Equal(48.1173, p.LatDouble, 6);
                Assert.Equal(11.525, p.LongDouble, 6);
            }
        }

        [Fact]
        public void GsvGroupsYieldTheirSatellitesWhenComplete()
        {
            // A one-of-one GSV sentence is complete at once and lists its satellites in the order
            // they were sent.
            var single = NMEA.Analyse("$GPGSV,1,1,02,05,60,045,40,12,30,200,25*7A") as NMEA.SatellitInfo;
            Assert.NotNull(single);
            Assert.Equal(new[] { 5, 12 }, single.SatellitList.Select(s => s.PRN).ToArray());

            // The first part of a two-sentence group gives no satellite list, and the second part
            // gives all five PRNs across both sentences.
            Assert.IsNotType<NMEA.SatellitInfo>(NMEA.Analyse("$GPGSV,2,1,05,05,60,045,40,12,30,200,25,17,10,300,12,24,45,120,30*7A"));
            var group = NMEA.Analyse("$GPGSV,2,2,05,29,20,250,*7A") as NMEA.SatellitInfo;
            Assert.Equal(new[] { 5, 12, 17, 24, 29 }, group.SatellitList.Select(s => s.PRN).ToArray());
            // Satellite 29 sends an empty SNR field, which is read as 0.
            Assert.Equal(0, group.SatellitList.Last().SNR);

            // Satellite 5 has empty elevation and azimuth but is still listed.
            var unlocated = NMEA.Analyse("$GPGSV,1,1,02,05,,,40,12,30,200,25*7A") as NMEA.SatellitInfo;
            Assert.Equal(new[] { 5, 12 }, unlocated.SatellitList.Select(s => s.PRN).ToArray());

            // A sentence that declares three satellites but carries one gives ERROR, as does a
            // sentence cut short after two characters.
            Assert.Equal(NMEA.NMEAType.ERROR, NMEA.Analyse("$GPGSV,1,1,03,05,60,045,40*7A").Type);
            Assert.Equal(NMEA.NMEAType.ERROR, NMEA.Analyse("$G").Type);
        }

        [Theory]
        [InlineData(5, "[N]   5°")]
        [InlineData(350, "[N]   350°")]
        [InlineData(330, "[NNW] 330°")]
        [InlineData(300, "[NW]  300°")]
        [InlineData(90, "[O]   90°")]
        public void CoursesAreLabelledWithTheirSector(double course, string label)
        {
            // The arguments are the time, the signed flag, the latitude and longitude as degrees,
            // minutes, seconds and hemisphere, the speed, then the course under test.
            var p = new Position(DateTime.UtcNow, true, 48, 7, 0, 'N', 11, 31, 0, 'E', 5, course);
            // The label in brackets is padded to a fixed width, so "[N]" gets three spaces and
            // "[NNW]" one. Both 5° and 350° fall in the N sector, 330° in NNW, 300° in NW and 90°
            // in O.
            Assert.Equal(label, p.DirectionStringF);
        }

        [Fact]
        public void PositionTextIsCheckedAndClamped()
        {
            Stands.Prepare();
            // A lowercase hemisphere letter is still accepted. Out-of-range degrees are clamped to
            // 180°00'E and 90°00'S, and 75 minutes become 59.
            var p = new Position("200°75'o", "95°10'S");
            Assert.True(p.isSigned);
            Assert.Equal("180°00'E", p.LongStringM);
            Assert.Equal("90°00'S", p.LatStringM);
            Assert.Equal(59, new Position("010°75'E", "10°00'N").LongM);

            // This longitude is written with two degree digits, not three, and the position comes
            // out unsigned.
            Position unsigned = new Position("10°00'E", "10°00'N");
            Assert.False(unsigned.isSigned);
            Position before = Global.Receiver;
            // Assigning an unsigned position to the receiver is ignored, so the same object stays
            // in place.
            Global.Receiver = unsigned;
            Assert.Same(before, Global.Receiver);
            // One degree of latitude apart gives 60, checked to zero decimals. Identical points
            // must give exactly 0.
            Assert.Equal(60, new Position("010°00'E", "10°00'N").getDistance(new Position("010°00'E", "11°00'N")), 0);
            Assert.Equal(0, new Position("009°59'E", "53°01'N").getDistance(new Position("009°59'E", "53°01'N")));
        }

        [Fact]
        public void UtcOffsetsOutsideMinus12To13AreRefused()
        {
            Stands.Prepare();
            Global.UTCOffset = 13;
            Global.UTCOffset = -12;
            // Only -12 through 13 are accepted. A refused value throws and leaves the last
            // accepted one, -12, in place both in Global and in the stored setting.
            Assert.Throws<ArgumentOutOfRangeException>(() => Global.UTCOffset = 14);
            Assert.Throws<ArgumentOutOfRangeException>(() => Global.UTCOffset = -13);
            Assert.Equal(-12, Global.UTCOffset);
            Assert.Equal(-12, Settings.Default.UTCValue);
            // Set back so later tests see no offset.
            Global.UTCOffset = 0;
        }

        [Fact]
        public void SolarUnitsConvertAndOnlySsnAndSfuAreValid()
        {
            // 100 SSN converts to 148 SFU, and 150 SFU converts back to 105 SSN.
            Assert.Equal(148, new SunData(100, SunData.SunDataUnit.SSN, SunData.Sources.User).SFU);
            Assert.Equal(105, new SunData(150, SunData.SunDataUnit.SFU, SunData.Sources.User).SSN);
            // An SSN above 250 is not valid, and neither is a TSI value. Converting 1000 SFU to
            // SSN throws.
            Assert.False(new SunData(251, SunData.SunDataUnit.SSN, SunData.Sources.User).Valid);
            Assert.False(new SunData(100, SunData.SunDataUnit.TSI, SunData.Sources.User).Valid);
            Assert.Throws<NotImplementedException>(() => new SunData(1000, SunData.SunDataUnit.SFU, SunData.Sources.User).SSN);
        }

        [Fact]
        public void TheTableIsShiftedByTheUtcOffset()
        {
            Ui.Run(() =>
            {
                var c = new DataContainer();
                c.UtcOffset = 0;
                // Column 0 holds the frequency and columns 1 to 24 the hours. The assert also
                // requires ICEPAC and VOCAP to give the same cells for one container.
                DataTable utc = Interface.getPropagationTable(c, Interface.PropagationTool.ICEPAC);
                c.UtcOffset = 2;
                DataTable local = Interface.getPropagationTable(c, Interface.PropagationTool.VOCAP);
                Assert.Equal(c.FREQUENCIES.Count, local.Rows.Count);
                for (int r = 0; r < local.Rows.Count; r++)
                    for (int j = 0; j < 24; j++)
                        Assert.Equal(utc.Rows[r][j + 1], local.Rows[r][(j + 2) % 24 + 1]);
            });
        }

        [Fact]
        public void TheTableLabelsTheFrequenciesWrittenAndTakesTheHoursTheEngineGave()
        {
            Ui.Run(() =>
            {
                // Dialogs catches any dialog opened while the tables are built and ends it with
                // the using block.
                using (new Dialogs())
                {
                    var c = new DataContainer();
                    c.UtcOffset = 0;
                    c.FREQUENCIES = new List<double> { 7100, 14200 };
                    DataTable full = Interface.getPropagationTable(c, Interface.PropagationTool.ICEPAC);
                    // The zero entry yields no row, so rows still match the two real frequencies.
                    c.FREQUENCIES = new List<double> { 0, 7100, 14200 };
                    DataTable zero = Interface.getPropagationTable(c, Interface.PropagationTool.ICEPAC);
                    // With TIME2 at 12, hours 1 to 12 keep the full values and hours 13 to 24 are
                    // DBNull.
                    c.TIME2 = 12;
                    DataTable half = Interface.getPropagationTable(c, Interface.PropagationTool.ICEPAC);

                    Assert.Equal(2, half.Rows.Count);
                    // Each row is labelled with the frequency as written, without decimals.
                    Assert.Equal(new[] { "7100", "14200" }, zero.Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray());
                    for (int r = 0; r < 2; r++)
                        for (int j = 1; j <= 24; j++)
                        {
                            Assert.Equal(full.Rows[r][j], zero.Rows[r][j]);
                            Assert.Equal(j <= 12 ? full.Rows[r][j] : DBNull.Value, half.Rows[r][j]);
                        }
                }
            });
        }

        [Fact]
        public void EngineTimeoutAndMissingFolderGiveTheirMessages()
        {
            Ui.Run(() =>
            {
                using (var dialogs = new Dialogs())
                {
                    var c = new DataContainer();
                    c.TimeOut = 1;
                    Settings.Default.ICEPACTimeout = 1;
                    string output = Stands.Engine + "run/WhereandWhen.out";
                    // The old output file is deleted first, so a file found at the end can only
                    // come from the run below.
                    File.Delete(output);
                    // A 1 ms limit in both the container and the setting makes the run time out,
                    // so the table is null.
                    Assert.Null(Interface.getPropagationTable(c, Interface.PropagationTool.ICEPAC));
                    Settings.Default["ITSHFBCPath"] = Path.Combine(Path.GetTempPath(), "no-itshfbc") + "/";
                    Assert.Null(Interface.getPropagationTable(new DataContainer(), Interface.PropagationTool.ICEPAC));
                    // The path and timeout are restored before the asserts, so a failing assert
                    // does not leave them broken for later tests.
                    Settings.Default["ITSHFBCPath"] = Stands.Engine;
                    Settings.Default.ICEPACTimeout = 10000;
                    // Both messages must appear, in this order: the timeout, then the missing
                    // folder.
                    Assert.True(Ui.Until(() => dialogs.Texts.Count == 2));
                    Assert.Equal("The propagation engine did not finish within 1 milliseconds.", dialogs.Texts[0]);
                    Assert.Equal("The folder of the propagation engine (ITSHFBC) was not found.", dialogs.Texts[1]);
                    // The engine was ended at the timeout, so it wrote no output afterwards.
                    System.Threading.Thread.Sleep(1500);
                    Assert.False(File.Exists(output));
                }
            });
        }

        [Fact]
        public void ARunOfMoreThanASecondIsLoggedInFullMilliseconds()
        {
            Ui.Run(() =>
            {
                // The warning about the 150 MHz entry stays open 1.2 s.
                using (new Dialogs(null, 1200))
                {
                    var c = new DataContainer();
                    // Frequencies are in kHz, so 150000 is the 150 MHz entry that opens the
                    // warning. Holding it open keeps the run over 1.2 s.
                    c.FREQUENCIES = new List<double> { 7100, 150000 };
                    Assert.NotNull(Interface.getPropagationTable(c, Interface.PropagationTool.ICEPAC));
                }
                string logged = Error.Messages.Last(m => m.Contains("Timpespan"));
                // The logged text carries the duration right after "Timpespan: ", up to the next
                // space, and it is parsed as milliseconds.
                double ms = double.Parse(logged.Split(new[] { "Timpespan: " }, StringSplitOptions.None)[1].Split(' ')[0]);
                Assert.True(ms >= 1200, logged);
            });
        }

        [Fact]
        public void OptionsOpenedWithAutomaticSearchOffLeaveAConnectedReceiverAndStoreDataBits()
        {
            string link = Path.Combine(Path.GetTempPath(), "waw-gps-rules");
            // The process that serves GPS data at the link path is killed in the finally block,
            // even if an assert fails.
            var socat = Stands.Gps(link, "-33.8568 151.2153");
            try
            {
                Ui.Run(() =>
                {
                    // Automatic search is turned off in both the setting and Global before
                    // connecting.
                    Settings.Default.FindGPSAutomatically = false;
                    Global.FindGPSAutomatically = false;
                    Settings.Default.GPSPortName = link;
                    Mouse.Connect();
                    Assert.True(Ui.Until(() => Mouse.Status == Mouse.GPSStatus.Connected));
                    using (var options = new Options())
                    {
                        options.Show();
                        // The predicate is never true, so this only waits 1.5 s to give the opened
                        // Options a chance to change the connection.
                        Ui.Until(() => false, 1500);
                        Assert.Equal(Mouse.GPSStatus.Connected, Mouse.Status);
                        // Typing in the box stores the data bits at once, without the dialog being
                        // confirmed.
                        Ui.Get<TextBox>(options, "DataBitstextBox").Text = "7";
                        Assert.Equal(7, Settings.Default.GPSDataBits);
                    }
                    Mouse.Disconnect();
                    Assert.True(Ui.Until(() => Mouse.Status == Mouse.GPSStatus.Disconnected));
                    // Data bits and automatic search are set back to 8 and on for later tests.
                    Settings.Default.GPSDataBits = 8;
                    Settings.Default.FindGPSAutomatically = true;
                    Global.FindGPSAutomatically = true;
                });
            }
            finally
            {
                socat.Kill();
            }
        }
    }
}
