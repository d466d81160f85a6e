/*
 * Holds the input values for one run: transmitter and receiver positions and antennas, date, UTC
 * offset, hour settings, sunspot values, a frequency list and a timeout. The parameterless
 * constructor fills these from shared Global state and application settings. When a lookup there
 * fails, it shows a message and keeps the field default. The two-position constructor sets only
 * the endpoints.
 */
using System;
using System.Collections.Generic;
using System.Text;
using WAW.Properties;
using System.Windows.Forms;
using System.Resources;

namespace WAW.itshfbc
{
    internal class DataContainer
    {
        #region Variable Declarations
        public DateTime DATE;
        public int UtcOffset;

        public Position Emitter = new Position();
        public Position Receiver = new Position();

        public Antenna EmitterAntenna = new Antenna();
        public Antenna ReceiverAntenna = new Antenna();

        

        /// <summary>
        /// These default to 1, 24, 1 and 1, but resetDatdata sets TIME2 to 12.
        /// </summary>
        public int TIME1 = 1;
        public int TIME2 = 24;
        public int TIME3 = 1;
        public int TIME4 = 1;
        public int SUNSPOT = 100;
        public int SUNSPOT2 = 3;

        /// <summary>
        /// Starts empty and stays empty if the configured frequency set is not found.
        /// </summary>
        List<double> _FREQUENCIES = new List<double>();

        public int TimeOut = 500;

        #endregion

        #region Constructor
        public DataContainer()
        {
            // Replaces the Position values created by the field initializers with Global.Receiver
            // and Global.Emitter.
            Receiver = Global.Receiver;
            Emitter = Global.Emitter;

            try
            {
                // On a missing key, the catch shows a message with {0} replaced by the setting
                // name, and _FREQUENCIES keeps its empty list.
                _FREQUENCIES = Global.Frequencies[Settings.Default.FrequencyName];
            }
            catch (KeyNotFoundException)
            {
                MessageBox.Show(Global.ResourceStrings.GetString("FrequencyNotFound").Replace("{0}", Settings.Default.FrequencyName));
            }
            

            try
            {
                // If SunData is null, the error is reported and SUNSPOT keeps its default of 100.
                SUNSPOT = Global.SunData.SSN;
            }
            catch (NullReferenceException exc)
            {
                Error.MessageBox(exc);
            }
            
            DATE = Global.SelectedDate;
            UtcOffset = Convert.ToInt32(Settings.Default.UTCValue);
            TimeOut = Settings.Default.ICEPACTimeout;

        }

        /// <summary>
        /// No settings are read here, so DATE stays DateTime.MinValue, the frequency list stays
        /// empty and both antennas keep their defaults.
        /// </summary>
        public DataContainer(Position emi, Position rec)
        {
            Receiver = rec;
            Emitter = emi;
        }
        #endregion

        #region Functions
        /// <summary>
        /// Resets DATE to the current local time and the other values to fixed numbers. Positions,
        /// antennas, frequencies and TimeOut are not changed.
        /// </summary>
        public void resetDatdata()
        {
            UtcOffset = 0;
            TIME1 = 1;
            TIME2 = 12;
            TIME3 = 1;
            TIME4 = 1;
            DATE = DateTime.Now;
            SUNSPOT = 100;
            SUNSPOT2 = 3;
        }
        #endregion

        #region Getters_Setters
        /// <summary>
        /// YEAR and MONTH are read from DATE on each access, so they follow any later change to
        /// DATE.
        /// </summary>
        public int YEAR
        {
            get { return DATE.Year; }
        }
        public int MONTH
        {
            get { return DATE.Month; }
        }
        public List<double> FREQUENCIES
        {
            get { return _FREQUENCIES; }
            // Stores the given reference, so the caller's list is shared rather than copied.
            set { _FREQUENCIES = value; }

        }
        #endregion

        #region Internal Classes

        public class Antenna
        {
            public enum AntennaEnd
            {
                Transmitter = 0,
                Receiver
            }

            public enum AntennaType
            {
                TERMINATED_RHOMBIC = 0,
                VERTICAL_MONOPOLE,
                HORIZONTAL_DIPOLE,
                HORIZONTAL_YAGI,
                VERTICAL_LOG_PERIODIC_ARRAY_OF_MONOPOLES,
                CURTAIN_ANTENNA,
                TERMINATED_SLOPING_VEE,
                INVERTED_L ,
                TERMINATED_SLOPING_RHOMBIC ,
                INTERLACED_RHOMBIC ,
                CONSTANT_GAIN ,
                ANTENNA_READ_FROM_FILE 
            }

            public AntennaEnd Target;
            public AntennaType Type;
            public int AETA;
            public int ASIG;

            string AEPS;
            double AND;
            double ANL;

            /// <summary>
            /// By default this is a receiver-end terminated rhombic with AETA 2 and ASIG 30.
            /// </summary>
            public Antenna()
            {
                Type = AntennaType.TERMINATED_RHOMBIC;
                Target = AntennaEnd.Receiver;
                AETA = 2;
                ASIG = 30;
            }

            public string getICEPACCommandLine()
            {
                string cmd = "ANTENNA   " + string.Format("{0,5}", (int)Target) + string.Format("{0,4}", (int)Type);

                return "";
            }
              

        }

        #endregion
    }
}
