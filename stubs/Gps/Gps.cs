// Stand-in for the GPS receiver: writes NMEA 0183 sentences with checksums to standard output,
// once a second, for the position and satellites it is given. socat connects it to a
// pseudo-terminal that the program opens as its serial port (see stubs/start.sh).
//   Gps.exe lat lon [prn/elevation/azimuth/snr ...]     (degrees, south and west negative)
using System;
using System.Globalization;
using System.Text;
using System.Threading;

namespace Stubs
{
    public static class Gps
    {
        private static readonly CultureInfo en = CultureInfo.InvariantCulture;

        public static void Main(string[] args)
        {
            double lat = double.Parse(args[0], en), lon = double.Parse(args[1], en);
            string[] satellites = new string[args.Length - 2];
            Array.Copy(args, 2, satellites, 0, satellites.Length);
            while (true)
            {
                foreach (string sentence in Gsv(satellites))
                    Console.Out.Write(sentence + "\r\n");
                Console.Out.Write(Rmc(DateTime.UtcNow, lat, lon) + "\r\n");
                Console.Out.Flush();
                Thread.Sleep(1000);
            }
        }

        public static string Rmc(DateTime time, double lat, double lon)
        {
            return Sentence(string.Format(en, "GPRMC,{0:HHmmss},A,{1},{2},{3},{4},000.0,000.0,{0:ddMMyy},,",
                time, Degrees(Math.Abs(lat), 2), lat < 0 ? "S" : "N", Degrees(Math.Abs(lon), 3), lon < 0 ? "W" : "E"));
        }

        /// <summary>
        /// One GSV group: four satellites a sentence.
        /// </summary>
        public static string[] Gsv(string[] satellites)
        {
            int count = Math.Max(1, (satellites.Length + 3) / 4);
            var sentences = new string[count];
            for (int n = 0; n < count; n++)
            {
                var body = new StringBuilder(string.Format(en, "GPGSV,{0},{1},{2:00}", count, n + 1, satellites.Length));
                for (int i = n * 4; i < Math.Min(satellites.Length, n * 4 + 4); i++)
                {
                    string[] s = satellites[i].Split('/');
                    body.AppendFormat(en, ",{0:00},{1:00},{2:000},{3:00}", int.Parse(s[0]), int.Parse(s[1]), int.Parse(s[2]), int.Parse(s[3]));
                }
                sentences[n] = Sentence(body.ToString());
            }
            return sentences;
        }

        // ddmm.mmmm or dddmm.mmmm
        private static string Degrees(double value, int digits)
        {
            int degrees = (int)value;
            double minutes = Math.Round((value - degrees) * 60, 4);
            return degrees.ToString(new string('0', digits)) + minutes.ToString("00.0000", en);
        }

        private static string Sentence(string body)
        {
            int sum = 0;
            foreach (char c in body) sum ^= c;
            return "$" + body + "*" + sum.ToString("X2");
        }
    }
}
