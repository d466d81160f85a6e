/*
 * Holds the application-wide state that the forms share: emitter and receiver positions, solar
 * data, UTC offset, selected date, GPS import mode and a table of named frequency lists. The
 * static constructor loads positions and frequencies from settings and from a text file beside the
 * executable. It then tries to get solar data online and falls back to stored or default values.
 * Property setters write changes back to Settings.Default and raise the matching static event, so
 * subscribers must attach before a change to hear of it. Config values live both in an XML file
 * and in the registry, and a config value is reported only when both copies agree.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using WAW.Properties;
using WAW;
using System.Windows.Forms;
using WAW.GPS;
using WAW.Sun;
using System.IO;
using System.Net;
using System.Resources;
using System.Xml;
using Microsoft.Win32;

namespace WAW
{
    static class Global
    {
        // Selected Emitter Position
        public static event NewEmitterEventHandler NewEmitterEvent;
        /// <summary>
        /// Handlers receive the newly accepted emitter position; the event is raised only from the
        /// Emitter setter.
        /// </summary>
        public delegate void NewEmitterEventHandler(Position e);

        // Selected Receiver Position
        public static event NewReceiverEventHandler NewReceiverEvent;
        public delegate void NewReceiverEventHandler(Position e);

        // Selected Sundata
        public static event NewSunDataEventHandler NewSunDataEvent;
        public delegate void NewSunDataEventHandler(SunData e);

        // selected UTC-offset
        public static event NewUTCoffsetEventHandler NewUTCoffsetEvent;
        public delegate void NewUTCoffsetEventHandler(int offset);

        // Import GPSData or Simulator
        public static event GPSDataImportChangedEventHandler GPSDataImportChanged;
        public delegate void GPSDataImportChangedEventHandler(bool e);

        // Bürokratischer Stuff
        public static event RefreshEventHandler RefreshEvent;
        public delegate void RefreshEventHandler(object sender, RefreshEventArgs e);
        /// <summary>
        /// Carries no data; it lets RefreshEvent follow the usual sender/EventArgs pattern.
        /// </summary>
        public class RefreshEventArgs : EventArgs { }

        // Felder
        static private Position _emitter = null;
        static private Position _receiver = null;
        private static SunData _sunData = null;
        /// <summary>
        /// Assigned in the static constructor after the positions are loaded, so it stays null if
        /// building a position throws first; GPSDataImport uses it when showing its warning.
        /// </summary>
        public static ResourceManager ResourceStrings = null;
        static private SunData _lastupdate = null;
        /// <summary>
        /// Starts false, and the constructor also resets the persisted setting, so GPS import is
        /// not resumed from a previous run.
        /// </summary>
        static private bool _GPSDataImport = false;
        /// <summary>
        /// Maps a name to its list of frequencies in kHz, filled from Frequencies.txt. It stays
        /// null if position loading throws before it is created, and it is only partly filled if a
        /// later line of the file fails to parse.
        /// </summary>
        public static Dictionary<string, List<double>> Frequencies;

        /// <summary>
        /// Read once from settings when the class initializes; GPSDataImport reads Settings.Default
        /// directly, not this copy.
        /// </summary>
        public static bool FindGPSAutomatically = Settings.Default.FindGPSAutomatically;
        static private string _FrequencyName = Settings.Default.FrequencyName;

        /// <summary>
        /// Public, so assigning this field directly skips the side effect in the SelectedDate
        /// setter.
        /// </summary>
        public static DateTime _SelectedDate = DateTime.Now;
        /// <summary>
        /// Backs UTCOffset; the initial value comes from settings without the range check that the
        /// setter applies.
        /// </summary>
        static private int _SelectedUTC = Settings.Default.UTCValue;

        public static bool Gmap = true;

        // Speicherplätze
        public static string place = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\yachtfunk.com\Where & When\";
        static private string secplace = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\GMap.NET\UrlCache\config.xml";

        // Konstruktor
        static Global()
        {
            // Versuche Positionen aus Settings zu laden
            try
            {
                // Positions are rebuilt from the stored degree/minute strings through the
                // Position(string, string) constructor, which parses them with LongStringM and
                // LatStringM.
                _emitter = new Position(Settings.Default.EmitterLonKords, Settings.Default.EmitterLatKords);
                _receiver = new Position(Settings.Default.ReceiverLonKords, Settings.Default.ReceiverLatKords);
                // Import mode is reset both in memory and in the persisted setting at every start.
                _GPSDataImport = false;
                WAW.Properties.Settings.Default.GPSDataImport = false;

                ResourceStrings = new ResourceManager("WAW.Resources.MyStrings", typeof(Mainframe).Assembly);

                Frequencies = new Dictionary<string, List<double>>();
                // Frequencies.txt neben der exe: je Zeile ein Name und bis zu 11 Frequenzen in kHz.
                foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Frequencies.txt")))
                {
                    // Example: the line "Band;7000.5;14100" gives key "Band" with [7000.5, 14100].
                    // The invariant culture keeps the dot as decimal separator in any locale. A
                    // duplicate name overwrites the earlier entry, a line without ';' gives an
                    // empty list, and an empty field throws and stops reading.
                    string[] parts = line.Split(';');
                    Frequencies[parts[0]] = parts.Skip(1).Select(f => Convert.ToDouble(f, CultureInfo.InvariantCulture)).ToList();
                }
            }
            catch (Exception e)
            {
                // A failure here is shown to the user but does not stop class initialization;
                // fields not yet assigned keep their defaults.
                Error.MessageBox(e);
            }


            // Versuche online Wetterdaten zu laden
            try
            {
                // The online lookup runs only when automatic solar data is enabled. Otherwise the
                // else branch throws on purpose, so both cases end in the same fallback handler.
                if (Settings.Default.SunDataAuto)
                {
                    SunData Check = SunData.GetSunDataByYachfunk();
                    Error.ProcessMessage(Check.ToString());
                    if (Check != null)
                    {
                        // A successful download is copied into settings so that it can serve as
                        // the fallback on a later start.
                        Settings.Default.SunValue = Convert.ToString(Check.Value);
                        Settings.Default.SunUnit = Convert.ToString(Check.Unit);
                        Settings.Default.SunDate = Check.Date;
                        Settings.Default.SunUpdate = Check.Update;
                        _sunData = Check;
                    }
                }
                else
                {
                    Error.ProcessMessage("Don't downloading SunData.");
                    throw new WebException();
                }
            }
            catch (Exception)
            {
                try {
                    // Fallback: rebuild the data from the stored value and unit name. Enum.Parse
                    // needs the unit saved as the enum member's name, which is how it is written
                    // here and in the SunData setter.
                    _sunData = new SunData(Convert.ToInt32(Settings.Default.SunValue),
                        (SunData.SunDataUnit)Enum.Parse(typeof(SunData.SunDataUnit), Settings.Default.SunUnit), SunData.Sources.System);
                } catch (Exception) {
                    // If the stored values are missing or cannot be parsed, a fixed SSN value of
                    // 100 is used, so this path never leaves _sunData null.
                    _sunData = new SunData(100, SunData.SunDataUnit.SSN, SunData.Sources.System);
                }


            }
        }

        // Zugriffsmethoden
        public static SunData SunData
        {
            get { return _sunData; }
            // Persists the new data and notifies subscribers; value must not be null because its
            // members are read before anything else.
            set
            {
                _sunData = value;
                Settings.Default.SunValue = Convert.ToString(value.Value);
                Settings.Default.SunUnit = Convert.ToString(value.Unit);
                Settings.Default.SunDate = value.Date;
                Settings.Default.SunUpdate = value.Update;
                if (NewSunDataEvent != null)
                {
                    NewSunDataEvent(value);
                }
            }
        }
        public static Position Emitter
        {
            get { return _emitter; }
            set
            {
                // A position whose latitude and longitude are not both signed is ignored without
                // any notice.
                if (value.isSigned)
                {
                    // The position is stored and broadcast only if degrees, minutes or hemisphere
                    // differ from the current emitter; seconds are not compared. A position whose
                    // hemisphere was answered in the popup is propagated even when it is
                    // unchanged.
                    if (!_emitter.CompareLevel1(value) || value.ShownPositionPopup) // Ggf. Propagieren
                    {
                        _emitter = value;
                        // Saves settings as they stand; the new position itself is not written
                        // into settings here.
                        Settings.Default.Save();
                        if (NewEmitterEvent != null)
                        {
                            NewEmitterEvent(value);
                        }
                    } 
                }
            }
        }
        public static Position Receiver
        {
            get { return _receiver; }
            set
            {
                if (value.isSigned)
                {
                    // Unlike Emitter, there is no popup override, so an unchanged receiver is
                    // never broadcast again.
                    if (!_receiver.CompareLevel1(value)) // Ggf. Propagieren
                    {
                        _receiver = value;
                        Settings.Default.Save();
                        if (NewReceiverEvent != null)
                        {
                            NewReceiverEvent(value);
                        }
                    } 
                }
            }
        }
        public static bool GPSDataImport
        {
            get { return _GPSDataImport; }
            set
            {
                // Enabling has three outcomes. With automatic GPS discovery, it connects if needed
                // and enables import. Without it, import is refused with a message when no
                // receiver is connected, and enabled when one is. Subscribers always get the
                // resulting state, which can be false even when true was requested.
                if (value == true)
                {
                    if (Settings.Default.FindGPSAutomatically)
                    {
                        // Connect is called before the flag is set, and the flag is set to true
                        // whatever Connect achieves.
                        if (Mouse.Status != Mouse.GPSStatus.Connected) { Mouse.Connect(); }
                        _GPSDataImport = value;
                        Settings.Default.GPSDataImport = value;
                        if (GPSDataImportChanged != null)
                        {
                            GPSDataImportChanged(value);
                        }
                    }
                    else if (Mouse.Status != Mouse.GPSStatus.Connected)
                    {
                        MessageBox.Show(Global.ResourceStrings.GetString("GPSNotConnected"));
                        _GPSDataImport = false;
                        Settings.Default.GPSDataImport = false;
                        if (GPSDataImportChanged != null)
                        {
                            GPSDataImportChanged(false);
                        }
                    }
                    else if (Mouse.Status == Mouse.GPSStatus.Connected)
                    {
                        _GPSDataImport = true;
                        Settings.Default.GPSDataImport = true;
                        if (GPSDataImportChanged != null)
                        {
                            GPSDataImportChanged(true);
                        }
                    }
                }
                else
                {
                    // Disabling always takes effect and is broadcast.
                    _GPSDataImport = value;
                    Settings.Default.GPSDataImport = value;
                    if (GPSDataImportChanged != null)
                    {
                        GPSDataImportChanged(value);
                    } 
                }

            }
        }
        public static DateTime SelectedDate
        {
            get { return _SelectedDate; }
            set
            {
                // Comparing short date strings ignores the time of day. Choosing one particular
                // hard-coded date opens a log window before the date is stored.
                if (value.ToShortDateString() == new DateTime(1991, 1, 5).ToShortDateString())
                {
                    LogWindow log = new LogWindow();
                    log.Show();
                }
                _SelectedDate = value;
            }
        }
        public static int UTCOffset
        {
            get { return _SelectedUTC; }
            set
            {
                // The accepted range is -12 to +13 inclusive. For example, 13 is stored and
                // broadcast, while 14 throws and leaves the current offset unchanged.
                if (value >= -12 && value <= 13)
                {
                    _SelectedUTC = value;
                    Settings.Default.UTCValue = value;
                    if (NewUTCoffsetEvent != null)
                    {
                        NewUTCoffsetEvent(value);
                    }
                }
                else
                {
                    throw new ArgumentOutOfRangeException("value", "UTC-Value out of range. ");
                }
            }
        }

        // Registration-Stuff
        public static int counter
        {
            get
            {
                // Returns the index of the first row, checked in order 0 to 6, whose three entries
                // all equal the config value, the settings value and the registry value; if no row
                // matches, it returns 100.
                string[][] Cases = new string[7][];
                    Cases[0] = new string[] { "", "", "" };
                    Cases[1] = new string[] { "15527", "137", "6545863" };
                    Cases[2] = new string[] { "6343", "45665561527", "56443" };
                    Cases[3] = new string[] { "6516623", "1654663", "3476423" };
                    Cases[4] = new string[] { "73679", "23654013277", "4817" };
                    Cases[5] = new string[] { "952207", "56445853", "5644103" };
                    Cases[6] = new string[] { "77813", "577", "7897861" };

                // GetFormConfig returns a value only when the config file and the registry agree,
                // so a match here needs the config, settings and registry all consistent.
                string ConfigEmail = GetFormConfig("Email");
                string SettingsEmail = Settings.Default.email;
                string COmBo = GetFormReg("Bound");

                if (ConfigEmail == Cases[0][0] && SettingsEmail == Cases[0][1] && COmBo == Cases[0][2])
                    return 0;
                else if (ConfigEmail == Cases[1][0] && SettingsEmail == Cases[1][1] && COmBo == Cases[1][2])
                    return 1;
                else if (ConfigEmail == Cases[2][0] && SettingsEmail == Cases[2][1] && COmBo == Cases[2][2])
                    return 2;
                else if (ConfigEmail == Cases[3][0] && SettingsEmail == Cases[3][1] && COmBo == Cases[3][2])
                    return 3;
                else if (ConfigEmail == Cases[4][0] && SettingsEmail == Cases[4][1] && COmBo == Cases[4][2])
                    return 4;
                else if (ConfigEmail == Cases[5][0] && SettingsEmail == Cases[5][1] && COmBo == Cases[5][2])
                    return 5;
                else if (ConfigEmail == Cases[6][0] && SettingsEmail == Cases[6][1] && COmBo == Cases[6][2])
                    return 6;
                else
                    return 100;
            }
            set
            {
                // The setter writes one row's three entries to the config file (which SetToConfig
                // also mirrors to the registry), to settings and to the registry entry "Bound".
                string[][] Cases = new string[7][];
                Cases[0] = new string[] { "", "", "" };
                Cases[1] = new string[] { "15527", "137", "6545863" };
                Cases[2] = new string[] { "6343", "45665561527", "56443" };
                Cases[3] = new string[] { "6516623", "1654663", "3476423" };
                Cases[4] = new string[] { "73679", "23654013277", "4817" };
                Cases[5] = new string[] { "952207", "56445853", "5644103" };
                Cases[6] = new string[] { "77813", "577", "7897861" };

                // Values 0 to 5 select their own row; any other value, including 6, writes row 5.
                if (value < 6 && value >= 0)
                {
                    SetToConfig("Email", Cases[value][0]);
                    Settings.Default.email = (Cases[value][1]);
                    SetToReg("Bound", Cases[value][2]);
                }
                else
                {
                    SetToConfig("Email", Cases[5][0]);
                    Settings.Default.email = (Cases[5][1]);
                    SetToReg("Bound", Cases[5][2]);
                }
            }
        }
        public static string serial
        {
            // Reads through GetFormConfig, so it returns an empty string when the config and
            // registry copies differ.
            get { return GetFormConfig("Serial"); }
            set { SetToConfig("Serial", value); }
        }
        public static string paras
        {
            get { return GetFormConfig("ICEPACEParameters"); }
            set { SetToConfig("ICEPACEParameters", value); }
        }

        /// <summary>
        /// Reads the element name under System in config.xml and returns it only if it equals the
        /// registry value of the same name. A missing directory, file or element gives an empty
        /// string silently; other errors are shown to the user first.
        /// </summary>
        static private string GetFormConfig(string name)
        {
            string ret = "";

            // The registry value is read before the file so that the two can be compared
            // afterwards.
            string reg = GetFormReg(name);

            try
            {
                XmlDocument doc = new XmlDocument();
                // A null XmlResolver stops the loader from resolving external resources named in
                // the file.
                doc.XmlResolver = null;
                doc.Load(place + "config.xml");
                // The XPath //System/name matches the element anywhere in the document. A missing
                // node makes InnerText throw NullReferenceException, which is handled below.
                ret = doc.DocumentElement.SelectSingleNode("//System/" + name).InnerText;
            }
            catch (DirectoryNotFoundException)
            {
                return "";
            }
            catch (NullReferenceException)
            {
                return "";
            }
            catch (FileNotFoundException)
            {
                return "";
            }
            catch (Exception e)
            {
                Error.MessageBox(e);
                return "";
            }

            if (ret == reg)
                return reg;
            else
                return "";
        }
        /// <summary>
        /// Writes value into config.xml under Configuration/System/name, creating the folder, root,
        /// System element or named element as needed. It then copies the value to the registry so
        /// that GetFormConfig finds both sides equal.
        /// </summary>
        static private void SetToConfig(string name, string value)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;

                // Any load failure starts a fresh document with a Configuration root, so an
                // existing file that cannot be read is replaced when saved.
                try { doc.Load(place + "config.xml"); }
                catch
                {
                    Directory.CreateDirectory(place);
                    doc.AppendChild(doc.CreateNode(XmlNodeType.Element, "Configuration", null));
                }

                XmlNode rootNode = doc.DocumentElement;
                XmlNode Node = rootNode.SelectSingleNode("//System/" + name);

                if (Node == null)
                {
                    // When adding, System is looked up as a direct child of the root, while the
                    // lookup above searches the whole document.
                    if (rootNode.SelectSingleNode("System") == null)
                    {
                        rootNode.AppendChild(doc.CreateNode(XmlNodeType.Element, "System", null));
                    }

                    Node = doc.CreateNode(XmlNodeType.Element, name, null);
                    rootNode.SelectSingleNode("System").AppendChild(Node);
                }

                // Clears the existing children before adding the text, so repeated writes replace
                // the value instead of appending to it.
                Node.RemoveAll();
                Node.AppendChild(doc.CreateTextNode(value));
                doc.Save(place + "config.xml");

                SetToReg(name, value);
            }
            catch (Exception e)
            {
                Error.MessageBox(e);
            }
        }
        /// <summary>
        /// Opens the application's key under HKEY_CURRENT_USER, creating it if absent, and returns
        /// the named string. A missing value or any error gives an empty string.
        /// </summary>
        public static string GetFormReg(string name)
        {
            try
            {
                RegistryKey HR = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Sydetec.com");
                // The cast throws for a value that is not a string, and the catch turns that into
                // an empty string.
                Object value = (string)HR.GetValue(name);
                if (value != null)
                {
                    HR.Close();
                    return (string)value;
                }
                else
                    return "";
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Failures are swallowed, so the caller is not told when the registry write does not
        /// happen.
        /// </summary>
        public static void SetToReg(string name, string value)
        {
            try
            {
                RegistryKey HR = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Sydetec.com");
                HR.SetValue(name, value);
                HR.Close();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Raises RefreshEvent with the given object as sender; nothing happens when there are no
        /// subscribers.
        /// </summary>
        static public void RefreshAll(object e)
        {
            if (RefreshEvent != null)
                RefreshEvent(e, new RefreshEventArgs());
        }
    }
}
