// Stand-in for the ITSHFBC propagation engine (Icepacw.exe / Voacapw.exe in bin_win), which
// cannot be had here. Called like the real one: "<install folder> <input.dat> <output.out>",
// the file names relative to the run folder. It reads the TIME, MONTH, SUNSPOT, CIRCUIT and
// FREQUENCY cards and writes, for each hour of the TIME card, one line ending in REL: a leading
// column (the reliability at the MUF) and one reliability d.dd per frequency, from a simple
// ionospheric estimate (foF2 from sunspot number and solar zenith angle at the path midpoint,
// MUF from path length, LUF from daytime absorption).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Stubs
{
    public static class Engine
    {
        private static readonly CultureInfo en = CultureInfo.InvariantCulture;

        public static void Main(string[] args)
        {
            string run = Path.Combine(args[0], "run");
            string[] card = File.ReadAllLines(Path.Combine(run, args[1]));
            int[] time = { 1, 24, 1 };
            int month = 1;
            double ssn = 100;
            var coords = new List<double>();
            var freqs = new List<double>();
            foreach (string line in card)
            {
                string[] f = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length == 0) continue;
                switch (f[0])
                {
                    case "TIME": time = new[] { int.Parse(f[1]), int.Parse(f[2]), int.Parse(f[3]) }; break;
                    case "MONTH": month = int.Parse(f[2]); break;
                    case "SUNSPOT": ssn = double.Parse(f[1].TrimEnd('.'), en); break;
                    case "CIRCUIT":
                        foreach (Match m in Regex.Matches(line, @"(\d+\.\d+)([NSEW])"))
                        {
                            double v = double.Parse(m.Groups[1].Value, en);
                            coords.Add(m.Groups[2].Value == "S" || m.Groups[2].Value == "W" ? -v : v);
                        }
                        break;
                    case "FREQUENCY":
                        for (int i = 1; i < f.Length; i++) freqs.Add(double.Parse(f[i], en));
                        break;
                }
            }
            var output = new StringBuilder();
            output.AppendLine("  Stand-in propagation engine: " + args[1]);
            for (int hour = time[0]; hour <= time[1]; hour += Math.Max(1, time[2]))
            {
                output.Append(string.Format(en, "{0,10:0.00}", 0.5));
                foreach (double f in freqs)
                    output.Append(string.Format(en, "{0,6:0.00}", Reliability(coords, month, ssn, hour, f)));
                output.AppendLine("  REL");
            }
            File.WriteAllText(Path.Combine(run, args[2]), output.ToString());
        }

        /// <summary>
        /// Reliability of frequency f (MHz) at the given UTC hour on the circuit
        /// (lat1, lon1, lat2, lon2 in degrees).
        /// </summary>
        public static double Reliability(List<double> c, int month, double ssn, int hour, double f)
        {
            double rad = Math.PI / 180;
            double lat1 = c[0] * rad, lon1 = c[1] * rad, lat2 = c[2] * rad, lon2 = c[3] * rad;
            double km = 6371 * Math.Acos(Math.Min(1, Math.Sin(lat1) * Math.Sin(lat2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Cos(lon2 - lon1)));
            double midLat = (c[0] + c[2]) / 2 * rad;
            double midLon = (c[1] + c[3]) / 2;
            double declination = 23.44 * rad * Math.Sin(2 * Math.PI * (30.4 * month - 100) / 365);
            double hourAngle = (hour + midLon / 15 - 12) * 15 * rad;
            double cosZenith = Math.Max(0, Math.Sin(midLat) * Math.Sin(declination) + Math.Cos(midLat) * Math.Cos(declination) * Math.Cos(hourAngle));
            double foF2 = (3 + 0.03 * ssn) * (0.6 + 0.6 * Math.Sqrt(cosZenith));
            double muf = foF2 * (1 + 2.5 * Math.Min(km, 4000) / 4000);
            double luf = 1 + 5 * Math.Sqrt(cosZenith) * (1 + 0.004 * ssn) * Math.Min(km, 4000) / 4000;
            double hops = Math.Ceiling(Math.Max(km, 1) / 4000);
            double rel = Logistic((muf - f) / (0.1 * muf)) * Logistic((f - luf) / (0.15 * luf + 0.5)) * Math.Pow(0.95, hops - 1);
            return Math.Round(Math.Min(rel, 0.99), 2);
        }

        private static double Logistic(double x)
        {
            return 1 / (1 + Math.Exp(-x));
        }
    }
}
