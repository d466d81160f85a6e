/*
 * Holds one satellite's PRN, azimuth, elevation and signal-to-noise value, as kept in
 * SatellitList, with range checks on both angles.
 */
using System;
using System.IO.Ports;

namespace WAW.GPS
{
    public class Satellit
    {
        private int _PRN;
        private double _Azimuth;
        private double _Elevation;
        private int _SNR;

        /// <summary>
        /// PRN and SNR have private setters, so only the constructors set them. Constructors that
        /// omit them leave them at 0.
        /// </summary>
        public int PRN { get { return _PRN; } private set { _PRN = value; } }
        /// <summary>
        /// An out-of-range value throws FormatException instead of being clamped, so a constructor
        /// given an azimuth of 400 fails.
        /// </summary>
        public double Azimuth { get { return _Azimuth; } set { if (value >= 0 && value <= 360) _Azimuth = value; else throw new System.FormatException("Azimuth must be between 0 - 360. Azimuth = " + value); } }
        public double Elevation { get { return _Elevation; } set { if (value >= 0 && value <= 90) _Elevation = value; else throw new System.FormatException("Elevation must be between 0 - 90. Elevation = " + value); } }
        /// <summary>
        /// Zenith is stored as elevation: setting Zenith to 30 stores Elevation 60, and reading it
        /// gives 90 minus Elevation.
        /// </summary>
        public double Zenith { get { return 90 - _Elevation; } set { if (value >= 0 && value <= 90) _Elevation = 90 - value; else throw new System.FormatException("Zenith must be between 0 - 90. Elevation = " + value); } }
        public int SNR { get { return _SNR; } private set { _SNR = value; } }

        /// <summary>
        /// Values go through the property setters, so the angle range checks also apply at
        /// construction.
        /// </summary>
        public Satellit(int PRN, double Elevation, double Azimuth, int SNR)
        {
            this.PRN = PRN;
            this.Azimuth = Azimuth;
            this.Elevation = Elevation;
            this.SNR = SNR;
        }
        public Satellit(double Elevation, double Azimuth)
        {
            this.Azimuth = Azimuth;
            this.Elevation = Elevation;
        }

        public Satellit(double Elevation, double Azimuth, int SNR)
        {
            this.Azimuth = Azimuth;
            this.Elevation = Elevation;
            this.SNR = SNR;
        }
        public Satellit(int PRN, double Elevation, double Azimuth)
        {
            this.PRN = PRN;
            this.Azimuth = Azimuth;
            this.Elevation = Elevation;
        }
        public void ReadToConsole()
        {
            // Prints one line per satellite, with fixed field widths for table-like output.
            System.Console.WriteLine("Satellit {0,2} [Azimuth: {1,2}  Elevation: {2,3} SNR: {3,2} ]", PRN, Azimuth, Elevation, SNR);
        }
    }
}
