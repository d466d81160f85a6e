/*
 * Finds a GPS receiver on a serial port and passes its NMEA data on from one background thread.
 * Connect starts SearchGPS on that thread unless one is still alive. SearchGPS either sweeps baud
 * rates and ports until a line parses as NMEA, or opens the port with the configured settings, and
 * then hands the open port to ReadInLoop. ReadInLoop raises ConnectionFound on the first signed
 * position, raises NewGPSPosition for each one, and updates UsedNMEATypes and SatellitList. When
 * reading stops, SearchGPS closes the port, raises ConnectionLost and sets Status back to
 * Disconnected. Disconnect ends the loops from outside.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace WAW.GPS
{
    /// <summary>
    /// Funktionen für Verbindungsaufbau mit ublox GPS-Device.
    /// </summary>
    internal static class Mouse
    {
        
        #region Deklaration
        #region Interne statische Variablen und Konstanten
        private static int ThreadCounter = 0;
        private static bool _isConnected = false;
        private static SerialPort _serialPort = new SerialPort();
        /// <summary>
        /// Holds the last search thread. Connect checks IsAlive on it so that only one search or
        /// read loop runs at a time.
        /// </summary>
        private static Thread GPSThread;
        /// <summary>
        /// Stop flag read by the search and read loops. SearchGPS sets it back to true at each
        /// start, and Disconnect clears it.
        /// </summary>
        private static bool _continue = true;
        /// <summary>
        /// Gets each distinct sentence type that parsed without error. It is cleared when a search
        /// starts and again when the connection ends.
        /// </summary>
        public static List<NMEA.NMEAType> UsedNMEATypes = new List<NMEA.NMEAType>();
        /// <summary>
        /// Replaced rather than filled each time a satellite-info answer arrives, so readers always
        /// see the list from the latest such message.
        /// </summary>
        public static List<Satellit> SatellitList = new List<Satellit>();
        /// <summary>
        /// The outer search loop walks these rates in order and tries every port at each one. 9600
        /// and 4800 recur between the rarer rates, so one pass tries each of them five times.
        /// </summary>
        private static readonly int[] BaudRateArray = { 9600, 4800, 110, 9600, 4800, 1200, 9600, 4800, 14400, 9600, 4800, 28800, 9600, 4800, 56000, 115200 };
        private static bool[] GSVtemporaerArray;
        #endregion
        #region Events & Props & Delegates
        /// <summary>
        /// All four events are raised from GPSThread, so their handlers run on that background
        /// thread and not on the UI thread.
        /// </summary>
        public delegate void NewGPSPositionEventHandler(Position e);
        public static event NewGPSPositionEventHandler NewGPSPosition;
        public delegate void ConnectionLostEventHandler(EventArgs e);
        public static event ConnectionLostEventHandler ConnectionLost;
        public delegate void ConnectionFoundEventHandler(EventArgs e);
        public static event ConnectionFoundEventHandler ConnectionFound;
        public delegate void GPSSearchingEventHandler(EventArgs e);
        public static event GPSSearchingEventHandler GPSSearching;

        public enum GPSStatus { Connected, Searching, Disconnected }
        /// <summary>
        /// Moves from Disconnected to Searching when SearchGPS starts, to Connected at the first
        /// signed position, and back to Disconnected when SearchGPS ends.
        /// </summary>
        public static GPSStatus Status { get; private set; }
        /// <summary>
        /// _serialPort gets a new instance at every search, so this returns whichever instance is
        /// current at the time of the call.
        /// </summary>
        public static SerialPort SerialPort
        {
            get
            {
                return _serialPort;
            }
        }
        #endregion
        #endregion



        #region Public Static Methods
        
        static Mouse()
        {
            Status = GPSStatus.Disconnected;
        }

        /// <summary>
        /// Methode um Verbindung mit einem Serial Device zu öffnen. 
        /// Es muss sich dabei um ein GPS-Device von u-blox handeln.
        /// </summary>
        public static void Connect()
        {
            // A thread is replaced only when it is missing or finished, so repeated calls during a
            // running search or read do nothing.
            if (GPSThread == null || !GPSThread.IsAlive)
            {
                GPSThread = new Thread(SearchGPS);
                Error.ProcessMessage("GPS - -----New GPSTread. ----- ");
                GPSThread.Name = "GPSThread";
                // As a background thread it does not keep the process alive when the application
                // exits.
                GPSThread.IsBackground = true;
                GPSThread.Start();
            }
        }

        private static void SearchGPS()
        {
            try
            {
                // Resetting the flag here means that a Disconnect made before the thread reached
                // this point is undone by the new search.
                _continue = true;
                if (GPSSearching != null)
                    GPSSearching(new EventArgs());
                Error.ProcessMessage("GPS - Sending GPSSearching-Event.");
                Status = GPSStatus.Searching;

                if (_serialPort.IsOpen) return;

                // A fresh SerialPort starts from default settings, so nothing from an earlier
                // attempt carries over.
                _serialPort.Close(); _serialPort = new SerialPort();
                //IMPORTANT RESET
                UsedNMEATypes?.Clear();
                // With a 500 ms timeout, a silent port and baud pair costs about 2 s: four
                // ReadLine calls of up to 500 ms each.
                _serialPort.ReadTimeout = 500;
                _serialPort.DtrEnable = true;
                if (Global.FindGPSAutomatically)
                {
                    bool found = false;
                    // Repeats whole sweeps until a receiver is found, automatic search is switched
                    // off, or Disconnect clears _continue.
                    while (Global.FindGPSAutomatically && _continue && !found)
                    {
                        foreach (int baud in BaudRateArray)
                        {
                            foreach (string portName in SerialPort.GetPortNames())
                            {
                                if (!_continue) break;
                                try
                                {
                                    _serialPort.PortName = portName;
                                    _serialPort.BaudRate = baud;
                                    Error.ProcessMessage("GPS - Searching with Portname \"" + portName + "\"");
                                    _serialPort.Open();
                                    if (!_serialPort.IsOpen || !_continue) continue;

                                    // Up to four lines are read (i = 3 down to 0). The first line
                                    // that NMEA.Analyse does not mark as ERROR counts as a
                                    // receiver, so a wrong baud rate that only yields garbage
                                    // fails all four tries.
                                    for (int i = 3; i >= 0 && !found; i--)
                                    {
                                        try
                                        {
                                            if (NMEA.Analyse(_serialPort.ReadLine()).Type != NMEA.NMEAType.ERROR)
                                                found = true;
                                        }
                                        catch (TimeoutException) { }
                                        catch (IOException) { }
                                        catch (NullReferenceException) { }
                                        catch (ObjectDisposedException) { /* Kommt vor wenn SerialPort geschlossen wird*/ }
                                        catch (InvalidOperationException)
                                        {
                                            // Kommt manchmal vor.
                                        }

                                    }
                                    // On success the port stays open with the working name and
                                    // rate, and both loops are left.
                                    if (found) break;
                                    _serialPort.Close();
                                }
                                catch (IOException e)
                                {
                                    Error.Console(e);
                                }
                                catch (UnauthorizedAccessException e)
                                {
                                    Error.Console(e);
                                }
                            }
                            if (found) break;
                        }
                        // The pause applies only after a full sweep over every rate and port has
                        // failed.
                        if (!found)
                            Thread.Sleep(Properties.Settings.Default.FindGPSAutomaticallyTryIntervall);
                    }
                }
                else //Kein automatisch Suchen:
                {
                    try
                    {
                        // Without automatic search, the port is opened once with each parameter
                        // taken from the settings. Parity, StopBits and Handshake are stored as
                        // names and parsed with Enum.Parse, and GPSReadTimeout replaces this 500
                        // ms value.
                        _serialPort.ReadTimeout = 500;
                        _serialPort.PortName = Properties.Settings.Default.GPSPortName;
                        _serialPort.BaudRate = Properties.Settings.Default.GPSBaudRate;
                        _serialPort.Parity =
                            (Parity)
                                Enum.Parse(typeof(Parity), Properties.Settings.Default.GPSParity);
                        _serialPort.DataBits = Properties.Settings.Default.GPSDataBits;
                        _serialPort.StopBits =
                            (StopBits)
                                Enum.Parse(typeof(StopBits),
                                    Properties.Settings.Default.GPSStopBits);
                        _serialPort.Handshake =
                            (Handshake)
                                Enum.Parse(typeof(Handshake),
                                    Properties.Settings.Default.GPSHandshake);
                        _serialPort.ReadTimeout = Properties.Settings.Default.GPSReadTimeout;
                        _serialPort.Open();
                    }
                    catch (Exception e)
                    {
                        // The error is only shown. The port stays closed, ReadInLoop is skipped,
                        // and the finally block reports ConnectionLost.
                        MessageBox.Show(e.Message);
                    }

                }

                //Falls GPS gefunden, weiter lesen:
                if (_serialPort.IsOpen)
                {
                    Error.ProcessMessage("GPS - Opened with " + _serialPort.PortName);
                        ReadInLoop();
                }
            }
            catch (ThreadAbortException)
            {
                // Returning from a catch still runs the finally block, so a stopped thread also
                // closes the port and raises ConnectionLost.
                return; //Thread wurde gestoppt
            }
            catch (ObjectDisposedException)
            {
                return; //erneuter Anlauf noetig 
            }
            catch (Exception e)
            {
                Error.MessageBox(e);
            }
            finally
            {
                //Neues Ereignis:
                _serialPort?.Close();
                // Because this is in finally, every way out of SearchGPS closes the port, raises
                // ConnectionLost, clears UsedNMEATypes and resets Status.
                if (ConnectionLost != null)
                    ConnectionLost(new EventArgs());
                UsedNMEATypes?.Clear();
                Error.Console("GPS - Sending ConnectionLost-Event.");
                Status = GPSStatus.Disconnected;
            }
        }
        /// <summary>
        /// Auslesen der seriellen Schnittstelle
        /// </summary>
        private static void ReadInLoop()
        {
            // Counts signed positions only. It drives a log entry on every tenth one, for example
            // after the 10th, 20th and 30th.
            int counter = 0;
            // A timeout keeps the loop going; it ends when the port closes, Disconnect is called or
            // a read error shows that the receiver is gone.
            while (_serialPort.IsOpen && _continue)
            {
                try
                {
                    string line = _serialPort.ReadLine();
                    // Under Mono an unplugged receiver gives empty lines at once instead of an
                    // IOException.
                    if (line == "") return;
                    NMEA.Answer nmea = NMEA.Analyse(line);

                    if (nmea.Type != NMEA.NMEAType.ERROR)
                        if (!UsedNMEATypes.Contains(nmea.Type))
                            UsedNMEATypes.Add(nmea.Type);

                    // Only a position answer whose isSigned flag is set is passed on. Other
                    // answers still update UsedNMEATypes above.
                    if ((nmea is NMEA.PositionAnswer) && ((NMEA.PositionAnswer)nmea).position.isSigned)
                    {
                        counter++;
                        // ConnectionFound fires once per connection, on the first signed position,
                        // because Status stays Connected until SearchGPS ends.
                        if (Status != GPSStatus.Connected)
                        {
                            //Bekannt machen, dass GPS-Empfaenger gefunden
                            if (ConnectionFound != null) ConnectionFound(new EventArgs());
                            Error.Console("GPS - Sending ConnectionFound-Event.");
                            Status = GPSStatus.Connected;
                        }
                        if (counter % 10 == 0)
                            Error.ProcessMessage("GPS - 10 signed Positions");
                        if (NewGPSPosition != null) NewGPSPosition(((NMEA.PositionAnswer)nmea).position);
                    }
                    // The satellite list of the answer replaces the shared list as a whole.
                    if (nmea is NMEA.SatellitInfo)
                    {
                        SatellitList = ((NMEA.SatellitInfo) nmea).SatellitList;
                    }
                }
                catch (TimeoutException)
                {
                    //Do nothing --> GPS benutzen wenns wieder geht
                }
                catch (IOException)
                {
                    //Ausstecken oder Treiberunterbrechung
                    return;
                }
                catch (System.NullReferenceException)
                {
                    //Manchmal wird nichts gelesen.
                }
            }
        }
        /// <summary>
        /// Gibt es ein neues Device? Dann neue Connection(). Auch Connect() soll und muss versuchen angeschlossenen
        /// Empfänger zu finden.
        /// </summary>
        public static void NewDevice()
        {
            // Acts only when automatic search is on and no port is open. Connect then starts a
            // search if no thread is running.
            if (!Global.FindGPSAutomatically) return;
            if (!_serialPort.IsOpen)
                Connect();
        }
        /// <summary>
        /// Beendet sofort alle versuche einen GPS-Empfänger zu finden. 
        /// Endet nicht den Thread.
        /// </summary>
        public static void Disconnect()
        {
            // Clearing the flag stops the search loops at their next check. Closing the port makes
            // ReadInLoop's IsOpen check false, after which SearchGPS runs its finally block.
            _continue = false;
            _serialPort.Close();
        }

        #endregion
    }
}
