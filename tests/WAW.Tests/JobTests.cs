using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WAW.GPS;
using WAW.itshfbc;
using WAW.Properties;
using WAW.Registration;
using WAW.Sun;
using Xunit;

namespace WAW.Tests
{
    /// <summary>
    /// One test a job of the program, through the windows that join them.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void StartAppliesTheStoredLanguageAndRunsTheMainWindow()
        {
            Ui.Run(() =>
            {
                // Set before Program.Main runs, so the stored language is in place before the main
                // window builds its menus; the assertion expects the caption "&Optionen".
                Settings.Default.Language = 2;
                string menu = null;
                // The callback reads the caption and then closes the Mainframe; the test relies on
                // that close for Main to return inside Ui.Run's time limit.
                using (new Dialogs(f =>
                {
                    if (f is Mainframe)
                    {
                        menu = Ui.Get<ToolStripMenuItem>(f, "OptionstoolStripMenuItem").Text;
                        f.Close();
                    }
                }))
                {
                    // Program and its Main are not public, so they are found through the assembly
                    // that holds Mainframe.
                    typeof(Mainframe).Assembly.GetType("WAW.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                }
                // Language and UI culture are put back before the assertion, so a failed check
                // does not leave later tests in this culture.
                Settings.Default.Language = 0;
                Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.InvariantCulture;
                Assert.Equal("&Optionen", menu);
            });
        }

        [Fact]
        public void PositionsEnteredInTheMainWindowAreTakenStoredAndMeasured()
        {
            Ui.Run(() =>
            {
                using (var main = new Mainframe())
                {
                    main.Show();
                    // Setting Text moves no focus, so the Leave handler that takes the position is
                    // called by reflection.
                    Ui.Get<TextBox>(main, "ReceiverLontextBox").Text = "013°24'E";
                    Ui.Get<TextBox>(main, "ReceiverLattextBox").Text = "52°31'N";
                    Ui.Call(main, "Receiver_Leave", main, EventArgs.Empty);

                    Assert.Equal("013°24'E", Global.Receiver.LongStringM);
                    // After Save, a new Settings instance reads the stored values, which checks
                    // what was written and not just what is held in memory.
                    Settings.Default.Save();
                    var stored = new Settings();
                    Assert.Equal("52°31'N", stored.ReceiverLatKords);
                    // Prepare deleted the user.config folders, so this is the value of a fresh
                    // install.
                    Assert.Equal("ICEPAC", stored.PropagationTool);
                    // getDistance gives nautical miles; multiplied by NMINKM and formatted without
                    // decimals, it must match the figure in the distance label.
                    double nm = Global.Emitter.getDistance(Global.Receiver);
                    Assert.Contains(string.Format("{0:0} km", nm * Position.NMINKM), Ui.Get<Label>(main, "Distancelabel").Text);
                }
            });
        }

        [Fact]
        public void AnUnknownDirectionLetterIsAskedForInWrongInputPopup()
        {
            Ui.Run(() =>
            {
                using (new Dialogs(f =>
                {
                    // Checking East clears West, which the popup's constructor preselects for a
                    // longitude, so OKbutton_Click falls through to AnswerType.East.
                    if (f is WrongInputPopup)
                    {
                        Ui.Get<RadioButton>(f, "EastradioButton").Checked = true;
                        Ui.Get<Button>(f, "OKbutton").PerformClick();
                    }
                }))
                using (var main = new Mainframe())
                {
                    main.Show();
                    main.Activate();
                    Ui.Until(() => Form.ActiveForm == main, 5000);
                    // 'X' is not a direction letter, so Emitter_Leave asks for one through
                    // WrongInputPopup, which Dialogs answers on the UI thread with BeginInvoke.
                    Ui.Get<TextBox>(main, "EmitterLontextBox").Text = "021°00'X";
                    Ui.Get<TextBox>(main, "EmitterLattextBox").Text = "52°14'N";
                    Ui.Call(main, "Emitter_Leave", main, EventArgs.Empty);

                    // The letter chosen in the popup replaces the unknown one in the text box and
                    // in the stored emitter position.
                    Assert.Equal("021°00'E", Ui.Get<TextBox>(main, "EmitterLontextBox").Text);
                    Assert.Equal('E', Global.Emitter.LongD);
                }
            });
        }

        [Fact]
        public void DateAndUtcOffsetAreTakenAndAnOffsetOutOfRangeIsRefused()
        {
            Ui.Run(() =>
            {
                using (var dialogs = new Dialogs())
                using (var main = new Mainframe())
                {
                    // The picker's change handler copies the date into Global.SelectedDate; only
                    // the date part is compared.
                    Ui.Get<DateTimePicker>(main, "dateTimePicker").Value = new DateTime(2027, 3, 21);
                    Assert.Equal(new DateTime(2027, 3, 21), Global.SelectedDate.Date);

                    TextBox utc = Ui.Get<TextBox>(main, "UTCtextBox");
                    utc.Text = "5";
                    Ui.Call(main, "UTCtextBox_Leave", main, EventArgs.Empty);
                    Assert.Equal(5, Global.UTCOffset);
                    // 14 is refused: a message box opens, and both the offset and the text box
                    // keep the last accepted value, 5.
                    utc.Text = "14";
                    Ui.Call(main, "UTCtextBox_Leave", main, EventArgs.Empty);
                    Assert.True(Ui.Until(() => dialogs.Texts.Count > 0));
                    Assert.Equal(5, Global.UTCOffset);
                    Assert.Equal("5", utc.Text);
                    // UTCOffset is static, so it is reset for later tests.
                    Global.UTCOffset = 0;
                }
            });
        }

        [Fact]
        public void UtcAutoTakesTheMachinesOffsetAtStart()
        {
            Ui.Run(() =>
            {
                Settings.Default.UTCAuto = true;
                using (var main = new Mainframe())
                    Assert.Equal((int)TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalHours, Global.UTCOffset);
                Settings.Default.UTCAuto = false;
            });
        }

        [Fact]
        public void TheFifthOfJanuary1991OpensTheLogWindow()
        {
            Ui.Run(() =>
            {
                // Setting this date alone opens the LogWindow, which is then found among the open
                // forms without any main window.
                Global.SelectedDate = new DateTime(1991, 1, 5);
                LogWindow log = Application.OpenForms.OfType<LogWindow>().FirstOrDefault();
                Assert.NotNull(log);
                log.Close();
            });
        }

        [Fact]
        public void SolarActivityComesFromTheServerAndTheUserCanSetAnSsn()
        {
            Ui.Run(() =>
            {
                SunData fetched = SunData.GetSunDataByYachfunk();
                Assert.Equal(87, fetched.Value);
                Assert.Equal(SunData.SunDataUnit.SFU, fetched.Unit);
                Assert.Equal(DateTime.UtcNow.Date, fetched.Date);

                using (var main = new Mainframe())
                {
                    // A value typed by the user replaces the fetched one: its source becomes User,
                    // it is stored as text in SunValue, and both the main label and a new SunPopup
                    // show it as SSN.
                    Ui.Get<TextBox>(main, "SSNtextBox").Text = "42";
                    Ui.Call(main, "SSNtextBox_Leave", main, EventArgs.Empty);
                    Assert.Equal(42, Global.SunData.SSN);
                    Assert.Equal(SunData.Sources.User, Global.SunData.Source);
                    Assert.Equal("42", Settings.Default.SunValue);
                    Assert.Contains("42 SSN", Ui.Get<Label>(main, "Sunlabel").Text);
                    Assert.Equal("42 SSN", Ui.Get<Label>(new SunPopup(Global.SunData), "labelValue").Text);
                }
            });
        }

        [Fact]
        public void CalculateShowsOneRowAFrequencyAndOneColumnAnHour()
        {
            Ui.Run(() =>
            {
                // The Maritime plan is chosen so that the first row is 4125; the end of the test
                // sets the plan back to Amateur.
                Settings.Default.FrequencyName = "Maritime";
                using (var dialogs = new Dialogs())
                using (var main = new Mainframe())
                {
                    Ui.Call(main, "Calculatebutton_Click", main, EventArgs.Empty);
                    var table = (DataTable)Ui.Get<DataGridView>(main, "PropagationdataGridView").DataSource;
                    // The table stays null if the calculation failed, and the texts of the message
                    // boxes that Dialogs closed then serve as the failure message.
                    Assert.True(table != null, dialogs.All);
                    Assert.Equal(Global.Frequencies["Maritime"].Count, table.Rows.Count);
                    // 25 columns: the frequency in column 0 plus one column for each of the 24
                    // hours.
                    Assert.Equal(25, table.Columns.Count);
                    Assert.Equal("4125", table.Rows[0][0]);
                    // Column 13 is one of the hour columns; every frequency's value there must be
                    // a whole percentage from 0 to 100.
                    Assert.All(table.Rows.Cast<DataRow>(), r => Assert.InRange((int)r[13], 0, 100));
                }
                Settings.Default.FrequencyName = "Amateur";
            });
        }

        [Fact]
        public void AChangeOfToolInOptionsRecalculates()
        {
            Ui.Run(() =>
            {
                Settings.Default.PropagationTool = "ICEPAC";
                using (var dialogs = new Dialogs())
                using (var main = new Mainframe())
                using (var options = new Options())
                {
                    DataGridView grid = Ui.Get<DataGridView>(main, "PropagationdataGridView");
                    // The grid is empty before the change, so a DataSource afterwards can only
                    // come from the recalculation the tool change sets off.
                    Assert.Null(grid.DataSource);
                    // Index 1 of the tool list is stored as "VOCAP" as soon as the selection
                    // changes.
                    Ui.Get<ComboBox>(options, "PropagationToolcomboBox").SelectedIndex = 1;
                    Assert.Equal("VOCAP", Settings.Default.PropagationTool);
                    Assert.True(grid.DataSource != null, dialogs.All);
                }
                Settings.Default.PropagationTool = "ICEPAC";
            });
        }

        [Fact]
        public void GpsPositionsAndSatellitesReachTheMainWindowWhileImportIsOn()
        {
            string link = Path.Combine(Path.GetTempPath(), "waw-gps-job");
            // Arguments are lat, lon, then prn/elevation/azimuth/snr. 11.525 degrees is 11 degrees
            // and 0.525 × 60 = 31.5 minutes, which the window shows below as "011°31'E".
            var socat = Stands.Gps(link, "48.1173 11.525 5/60/45/40 12/30/200/25");
            try
            {
                Ui.Run(() =>
                {
                    Settings.Default.GPSPortName = link;
                    // With the automatic search off, only the explicit Mouse.Connect below opens
                    // the port at the link.
                    Global.FindGPSAutomatically = false;
                    using (var dialogs = new Dialogs())
                    using (var main = new Mainframe())
                    {
                        main.Show();
                        Mouse.Connect();
                        Assert.True(Ui.Until(() => Mouse.Status == Mouse.GPSStatus.Connected), dialogs.All);
                        // Checking the box turns on Global.GPSDataImport, after which the emitter
                        // position follows the receiver's fixes.
                        Ui.Get<CheckBox>(main, "GPScheckBox").Checked = true;
                        Assert.True(Global.GPSDataImport);
                        Assert.True(Ui.Until(() => Global.Emitter.LatG == 48 && Global.Emitter.LongG == 11));
                        Assert.Equal("011°31'E", Ui.Get<TextBox>(main, "EmitterLontextBox").Text);
                        Assert.Equal(new[] { 5, 12 }, Mouse.SatellitList.Select(s => s.PRN).ToArray());
                        Assert.StartsWith("GPS: connected", Ui.Get<Label>(main, "GPSStatuslabel").Text);

                        // A deliberate disconnect must reach both the status and the label shown
                        // in the main window.
                        Mouse.Disconnect();
                        Assert.True(Ui.Until(() => Mouse.Status == Mouse.GPSStatus.Disconnected));
                        Assert.True(Ui.Until(() => Ui.Get<Label>(main, "GPSStatuslabel").Text == "GPS: not connected"));

                        // The receiver is unplugged while it is read.
                        Mouse.Connect();
                        Assert.True(Ui.Until(() => Mouse.Status == Mouse.GPSStatus.Connected));
                        // Killing socat removes the pseudo-terminal while the port is being read;
                        // the reader must then report Disconnected by itself.
                        socat.Kill();
                        Assert.True(Ui.Until(() => Mouse.Status == Mouse.GPSStatus.Disconnected));
                        Assert.True(Ui.Until(() => Ui.Get<Label>(main, "GPSStatuslabel").Text == "GPS: not connected"));
                        // Import and the automatic search are static, so they are set back for
                        // later tests.
                        Global.GPSDataImport = false;
                    }
                    Global.FindGPSAutomatically = true;
                });
            }
            finally
            {
                // Kills socat only if it is still running, which is the case when the test failed
                // before the kill.
                if (!socat.HasExited) socat.Kill();
            }
        }

        [Fact]
        public void ADeviceChangeMessageStartsTheAutomaticSearch()
        {
            Ui.Run(() =>
            {
                using (var main = new Mainframe())
                {
                    main.Show();
                    // A 100 ms retry interval lets the search start within the wait below.
                    Settings.Default.FindGPSAutomaticallyTryIntervall = 100;
                    Global.FindGPSAutomatically = true;
                    // 0x0219 is WM_DEVICECHANGE; WndProc is protected, so it is invoked by
                    // reflection instead of sending the message.
                    Message m = Message.Create(main.Handle, 0x0219, IntPtr.Zero, IntPtr.Zero);
                    main.GetType().GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { m });
                    Assert.True(Ui.Until(() => Ui.Get<Label>(main, "GPSStatuslabel").Text == "GPS: searching"));
                    // The search is stopped and the receiver disconnected so no search thread
                    // carries on into the next test.
                    Global.FindGPSAutomatically = false;
                    Mouse.Disconnect();
                    Assert.True(Ui.Until(() => Mouse.Status == Mouse.GPSStatus.Disconnected));
                    Global.FindGPSAutomatically = true;
                }
            });
        }

        [Fact]
        public void OptionsReadAndWriteTheirSettingsAndSaveOnClose()
        {
            Ui.Run(() =>
            {
                Settings.Default.FindGPSAutomatically = false;
                var options = new Options();
                options.Show();
                Ui.Get<TabControl>(options, "tabControl").SelectedIndex = 1;
                // With the automatic search off, the advanced GPS settings are enabled; 9600 is
                // the default baud rate.
                Assert.False(Ui.Get<CheckBox>(options, "GPSautoCheckBox").Checked);
                Assert.True(Ui.Get<GroupBox>(options, "AdvancedGPSsettingsgroupBox").Enabled);
                Assert.Equal("9600", Ui.Get<TextBox>(options, "BoundratetextBox").Text);

                // Edits reach Settings.Default at once, without closing the window; checkBox2 is
                // the control for ErrorSending.
                Ui.Get<TextBox>(options, "BoundratetextBox").Text = "4800";
                Ui.Get<TextBox>(options, "ReadTimeOuttextBox").Text = "700";
                Ui.Get<CheckBox>(options, "checkBox2").Checked = false;
                Assert.Equal(4800, Settings.Default.GPSBaudRate);
                Assert.Equal(700, Settings.Default.GPSReadTimeout);
                Assert.False(Settings.Default.ErrorSending);

                // Reset puts the GPS settings back to their defaults, including port COM1 and
                // parity None.
                Ui.Get<Button>(options, "Resetbutton").PerformClick();
                Assert.Equal(9600, Settings.Default.GPSBaudRate);
                Assert.Equal("None", Settings.Default.GPSParity);
                Assert.Equal("COM1", Settings.Default.GPSPortName);

                // Closing saves, so a new Settings instance reads the stored ErrorSending as
                // false.
                options.Close();
                Assert.False(new Settings().ErrorSending);
                Settings.Default.ErrorSending = true;
                Settings.Default.FindGPSAutomatically = true;
            });
        }

        [Fact]
        public void OptionsConnectAndDisconnectTheReceiver()
        {
            string link = Path.Combine(Path.GetTempPath(), "waw-gps-options");
            var socat = Stands.Gps(link, "10.5 -20.25");
            try
            {
                Ui.Run(() =>
                {
                    Settings.Default.FindGPSAutomatically = false;
                    Global.FindGPSAutomatically = false;
                    Settings.Default.GPSPortName = link;
                    using (var options = new Options())
                    {
                        options.Show();
                        Ui.Get<TabControl>(options, "tabControl").SelectedIndex = 1;
                        Ui.Get<Button>(options, "Connectbutton").PerformClick();
                        Assert.True(Ui.Until(() => Mouse.Status == Mouse.GPSStatus.Connected));
                        Ui.Get<Button>(options, "disconnectButton").PerformClick();
                        Assert.True(Ui.Until(() => Mouse.Status == Mouse.GPSStatus.Disconnected));
                    }
                    Settings.Default.FindGPSAutomatically = true;
                    Global.FindGPSAutomatically = true;
                });
            }
            finally
            {
                // Killed here unconditionally, since only this test uses the link.
                socat.Kill();
            }
        }

        [Fact]
        public void AnExceptionIsReportedToTheServerWhenErrorSendingIsOn()
        {
            Ui.Run(() =>
            {
                File.WriteAllText(Stands.Reports, "");
                Settings.Default.ErrorSending = true;
                // Only this report is sent; the second call runs with ErrorSending off.
                Error.MessageBox(new InvalidOperationException("engine broke"));
                Settings.Default.ErrorSending = false;
                Error.MessageBox(new InvalidOperationException("not sent"));
                Settings.Default.ErrorSending = true;

                string reports = File.ReadAllText(Stands.Reports);
                // The body is form-encoded, so the space in the message arrives as '+'.
                Assert.Contains("type=System.InvalidOperationException", reports);
                Assert.Contains("message=engine+broke", reports);
                Assert.DoesNotContain("not+sent", reports);
            });
        }

        [Fact]
        public void AWarningIsShownWithItsText()
        {
            Ui.Run(() =>
            {
                using (var dialogs = new Dialogs())
                {
                    Error.MessageBox("check the antenna");
                    // All joins the recorded texts with newlines, so with a single box it is
                    // exactly that box's text.
                    Assert.Equal("check the antenna", dialogs.All);
                }
            });
        }

        [Fact]
        public void RegistrationMarksWrongFieldsSendsTheRightOnesAndIsRefused()
        {
            Ui.Run(() =>
            {
                using (var dialogs = new Dialogs())
                using (var main = new Mainframe())
                {
                    Ui.Call(main, "RegistertoolStripMenuItem_Click", main, EventArgs.Empty);
                    // The registration window is owned by the main window, so it is the single
                    // owned form.
                    Form window = main.OwnedForms.Single();
                    var input = window.Controls.OfType<NewUserInput>().Single();
                    // A short name and an address without '@' are marked by the error provider;
                    // with no message box, nothing reached the server.
                    Ui.Get<TextBox>(input, "nametextBox").Text = "M";
                    Ui.Get<TextBox>(input, "emailtextBox").Text = "nobody";
                    Ui.Get<Button>(input, "Applybutton").PerformClick();
                    var errors = Ui.Get<ErrorProvider>(input, "errorProvider1");
                    Assert.NotEqual("", errors.GetError(Ui.Get<TextBox>(input, "nametextBox")));
                    Assert.NotEqual("", errors.GetError(Ui.Get<TextBox>(input, "emailtextBox")));
                    Assert.Empty(dialogs.Texts);

                    // Valid values in every required field, with the first country in the list.
                    Ui.Get<TextBox>(input, "nametextBox").Text = "Muster";
                    Ui.Get<TextBox>(input, "firstnametextBox").Text = "Erika";
                    Ui.Get<TextBox>(input, "emailtextBox").Text = "erika@mail.example.museum";
                    ComboBox country = Ui.Get<ComboBox>(input, "CountrycomboBox");
                    country.Text = (string)country.Items[0];
                    Ui.Get<Button>(input, "Applybutton").PerformClick();
                    Assert.True(Ui.Until(() => dialogs.Texts.Count > 0));
                    Assert.Contains("refused", dialogs.All);

                    // Back must dispose the registration window it sits in.
                    Ui.Get<Button>(input, "Backbutton").PerformClick();
                    Assert.True(window.IsDisposed);
                }
            });
        }

        [Fact]
        public void TheLogWindowListsTheProcessMessages()
        {
            Ui.Run(() =>
            {
                // Logged before the window exists; the window must list earlier messages, each
                // entry ending in its text.
                Error.ProcessMessage("propagation started");
                using (var log = new LogWindow())
                {
                    log.Show();
                    Assert.Contains(Ui.Get<ListBox>(log, "LoglistBox").Items.Cast<string>(), s => s.EndsWith("propagation started"));
                }
            });
        }

        [Fact]
        public void RegistrationValuesAreStoredInConfigAndRegistry()
        {
            // This test runs no window, so it only prepares the settings and skips Ui.Run.
            Stands.Prepare();
            Global.serial = "A1B2-C3";
            Global.paras = "26 0";
            Global.counter = 3;
            Assert.Equal("A1B2-C3", Global.serial);
            Assert.Equal("26 0", Global.paras);
            Assert.Equal(3, Global.counter);
            // A counter set to 9 reads back as 5.
            Global.counter = 9;
            Assert.Equal(5, Global.counter);

            // Once the registry entry is changed behind it, serial reads back as empty.
            Global.SetToReg("Serial", "edited");
            Assert.Equal("", Global.serial);
            // Counter and serial are reset so later tests start unregistered.
            Global.counter = 0;
            Global.serial = "";
        }

        [Fact]
        public void SymcryptoDecryptsWhatItEncryptedAndRefusesAnotherPassword()
        {
            Ui.Run(() =>
            {
                string cipher = symcrypto.Encrypt("Where and when", "secret");
                Assert.NotEqual("Where and when", cipher);
                Assert.Equal("Where and when", symcrypto.Decrypt(cipher, "secret"));
                // Decrypting with the wrong password runs under Dialogs, so any message box it
                // opens is closed.
                using (new Dialogs())
                    Assert.NotEqual("Where and when", symcrypto.Decrypt(cipher, "other"));
            });
        }
    }
}
