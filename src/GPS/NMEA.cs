/*
 * Decodes NMEA 0183 sentences from a GPS receiver into typed answers. Analyse reads the sentence
 * identifier after the three leading characters (for "$GPRMC" that is "RMC"), and for most
 * identifiers it returns an Answer that carries only the type. RMC sentences go to RMCtoPosition
 * and come back as a PositionAnswer. GSV sentences go to GSVToSatellitInfo, which gathers a
 * multi-sentence group in the static GSVGlobalSaveArray shared by all calls and returns a
 * SatellitInfo only once the last missing sentence of the group arrives. Parsing errors are caught
 * and become answers of type ERROR.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WAW.GPS
{
    public static class NMEA
    {
        /// <summary>
        /// Sentence identifiers that Analyse recognises; ERROR marks an unknown identifier or a
        /// sentence that failed to parse.
        /// </summary>
        public enum NMEAType
        {
            ERROR,
            APB,
            BOD,
            BWC,
            GGA,
            GLL,
            GSA,
            GSV,
            RMB,
            RMC,
            RTE,
            VTG,
            WPL,
            XTE
        }
        /// <summary>
        /// Holds the raw sentences of the GSV group being collected, each at index sentence number
        /// minus one. It is null while no group is in progress and is set back to null after each
        /// completed or failed group. Because it is static, every call shares it, so GSV sentences
        /// from two receivers fed through here would land in the same buffer.
        /// </summary>
        private static string[] GSVGlobalSaveArray = null;
        #region NMEA Answer classes
        /// <summary>
        /// Base answer that carries only a type. The parameterless constructor yields ERROR, and
        /// subclasses set Type through the protected setter after that constructor has run.
        /// </summary>
        public class Answer
        {
            public NMEAType Type { get; protected set; }

            public Answer()
            {
                this.Type = NMEAType.ERROR;
            }

            public Answer(NMEAType Type)
            {
                this.Type = Type;
            }
        }

        public class PositionAnswer : Answer
        {
            public Position position { get; protected set; }
            /// <summary>
            /// The position is null when RMCtoPosition rejected the identifier and a default
            /// Position after a parse failure.
            /// </summary>
            public PositionAnswer(NMEAType Type, Position position)
            {
                this.Type = Type;
                this.position = position;
            }
        }
        public class SatellitInfo : Answer
        {
            public List<Satellit> SatellitList { get; protected set; }
            public SatellitInfo(NMEAType Type,List<Satellit> SatellitList)
            {
                this.Type = Type;
                this.SatellitList = SatellitList;
            }

        }

        #endregion

        /// <summary>
        /// Analysed einen NMEA nachricht von einen Gps-Empfänger.
        /// </summary>
        /// <param name="NMEA">Die Nachricht.</param>
        /// <returns>Die Antwort.</returns>
        public static Answer Analyse(string NMEA)
        {

            try
            {
                string[] arry;
                arry = NMEA.Split(',');
                if (arry.Length == 0)
                {
                    return new Answer(NMEAType.ERROR);
                }
                // Remove(0, 3) drops the leading three characters, so "$GPGSV" becomes "GSV". A
                // first field shorter than three characters throws ArgumentOutOfRangeException,
                // which is handled below.
                switch (arry[0].Remove(0, 3))
                {
                    case "APB":
                        {
                            return new Answer(NMEAType.APB);
                        }
                    case "BOD":
                        {
                            return new Answer(NMEAType.BOD);
                        }
                    case "BWC":
                        {
                            return new Answer(NMEAType.BWC);
                        }
                    case "GGA":
                        {
                            return new Answer(NMEAType.GGA);
                        }
                    case "GLL":
                        {
                            return new Answer(NMEAType.GLL);
                        }
                    case "GSA":
                        {
                            return new Answer(NMEAType.GSA);
                        }
                    case "GSV":
                        {
                            // The whole sentence is passed on, because the group buffer stores raw
                            // sentence text.
                            return GSVToSatellitInfo(NMEA);
                        }
                    case "RMB":
                        {
                            return new Answer(NMEAType.RMB);
                        }
                    case "RMC":
                        {
                            // Only RMC and GSV are decoded; every other recognised identifier
                            // returns a bare type.
                            return new PositionAnswer(NMEAType.RMC, RMCtoPosition(NMEA));
                        }
                    case "VTG":
                        {
                            return new Answer(NMEAType.VTG);
                        }
                    case "RTE":
                        {
                            return new Answer(NMEAType.RTE);
                        }
                    case "WPL":
                        {
                            return new Answer(NMEAType.WPL);
                        }
                    case "XTE":
                        {
                            return new Answer(NMEAType.XTE);
                        }
                    default:
                        {
                            return new Answer(NMEAType.ERROR);
                        }
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // Reached when the first field is shorter than three characters; this case returns
                // ERROR without being reported.
                return new Answer(NMEAType.ERROR);
            }
            catch (IndexOutOfRangeException i)
            {
                Error.Console(i);
                return new Answer(NMEAType.ERROR);
            }
            catch (FormatException j)
            {
                Error.Console(j);
                return new Answer(NMEAType.ERROR);
            }
            catch (global::System.Exception j)
            {
                Error.MessageBox(j);
                return new Answer(NMEAType.ERROR);
            }
        }

        /// <summary>
        /// Konventiert ein String in ein Position-Objekt.
        /// </summary>
        /// <param name="NMEA">Der String.</param>
        /// <returns>Das Objekt.</returns>
        private static Position RMCtoPosition(string NMEA)
        {
            try
            {
                if (NMEA != "")
                {
                    // Strips the same three-character prefix as Analyse, so that the first field
                    // can be compared with "RMC".
                    NMEA = NMEA.Remove(0, 3);
                }
                string[] arry;
                arry = NMEA.Split(',');
                if (arry[0] != "RMC")
                {
                    return null;
                }
                // Fields are read as follows: 1 is the time as hhmmss, 2 is the status with "A"
                // meaning active, 3 is latitude as ddmm.ffff, 4 is N or S, 5 is longitude as
                // dddmm.ffff, 6 is E or W, 7 is speed, 8 is course, and 9 is the date as ddmmyy
                // with 2000 added to the year. For latitude "4807.0380" the parts are 48, 07 and
                // 380 * 60 / 10000 = 2.28. A fraction with fewer than four digits makes Substring
                // throw, and the general catch handles it. Speed and course use the "en" culture
                // so that a point is read as the decimal separator on any system locale.
                Position position = new Position(
                    new DateTime(
                        int.Parse(arry[9][4].ToString() + arry[9][5].ToString()) + 2000, //Year
                        int.Parse(arry[9][2].ToString() + arry[9][3].ToString()), //Month
                        int.Parse(arry[9][0].ToString() + arry[9][1].ToString()), //Day
                        int.Parse(arry[1][0].ToString() + arry[1][1].ToString()), //Hour
                        int.Parse(arry[1][2].ToString() + arry[1][3].ToString()), //Minute
                        int.Parse(arry[1][4].ToString() + arry[1][5].ToString())), //Second
                    arry[2] == "A", //Active
                    int.Parse(arry[3][0].ToString() + arry[3][1].ToString()), //Lat Degree
                    int.Parse(arry[3][2].ToString() + arry[3][3].ToString()), //Lat Minutes
                    Convert.ToDouble(arry[3].Substring(5, 4)) * 60.0 / 10000.0, //Lat Minutesdecimal
                    arry[4][0], //Lat Hemisphere
                    int.Parse(arry[5][0].ToString() + arry[5][1].ToString() + arry[5][2].ToString()), //Lon Degree
                    int.Parse(arry[5][3].ToString() + arry[5][4].ToString()), //Lon Minutes
                    Convert.ToDouble(arry[5].Substring(6, 4)) * 60.0 / 10000.0, //Lon Minutesdecimal
                    arry[6][0], //Lon Hemisphere
                    Convert.ToDouble(arry[7], new System.Globalization.CultureInfo("en")), //Speed in knots
                    Convert.ToDouble(arry[8], new System.Globalization.CultureInfo("en"))); //Direction of travel
                return position;
            }
            catch (IndexOutOfRangeException)
            {
                // A parse failure returns a default Position, while a non-RMC identifier above
                // returns null.
                return new Position();
            }
            catch (FormatException)
            {
                return new Position();
            }
            catch (Exception p)
            {
                Error.Console(p);
                return new Position();
            }
        }

        /// <summary>
        /// Konvertier ein GSV-NMEA in einem String-Array, wo bist die Elemente von einem Gps-Empfänger empfangen werden alle.
        /// </summary>
        /// <param name="NMEA">Die NMEA-Nachricht</param>
        /// <returns></returns>
        private static Answer GSVToSatellitInfo(string NMEA)
        {
            try
            {
                string[] arry;
                arry = NMEA.Split(',');
                if (arry.Length == 0)
                {
                    return new Answer();
                }
                // The first sentence seen, and every sentence number 1, starts a new group and sizes
                // the buffer from its total-count field. For example, "3" allows sentences 1 to 3,
                // so a group that lost a sentence is not completed by the next group's sentences.
                if (GSVGlobalSaveArray == null || Convert.ToInt32(arry[2]) == 1)
                {
                    // Field 1 is the group's total sentence count and field 2 is this sentence's
                    // number. A number larger than the total throws IndexOutOfRangeException, and
                    // the handler below then resets the buffer.
                    GSVGlobalSaveArray = new string[Convert.ToInt32(arry[1])];
                    GSVGlobalSaveArray[Convert.ToInt32(arry[2]) - 1] = NMEA;
                }
                else
                {
                    // A slot that is already filled means a repeated sentence, so the group is
                    // dropped and reported as ERROR.
                    if (GSVGlobalSaveArray[Convert.ToInt32(arry[2]) - 1] != "" && GSVGlobalSaveArray[Convert.ToInt32(arry[2]) - 1] != null)
                    {
                        GSVGlobalSaveArray = null;
                        throw new FormatException();
                    }
                    else
                    {
                        GSVGlobalSaveArray[Convert.ToInt32(arry[2]) - 1] = NMEA;
                    }
                }
                // Any empty slot means the group is still incomplete. In that case a GSV answer
                // without satellites is returned and the buffer is kept for the next call.
                foreach (string s in GSVGlobalSaveArray)
                {
                    if (s == null)
                    {
                        return new Answer(NMEAType.GSV);
                    }
                    if (s == "")
                    {
                        return new Answer(NMEAType.GSV);
                    }
                }
                List<Satellit> satellits = new List<Satellit> { };
                foreach (string s in GSVGlobalSaveArray)
                {
                    string[] arry2;
                    arry2 = s.Split(',');
                    if (arry2.Length == 0)
                    {
                        return new Answer();
                    }
                    int id = 0;
                    double alt = 0.0, azi = 0.0;
                    int snr = 0;
                    // After the four header fields, each satellite takes four fields: number,
                    // elevation, azimuth and SNR. With fields 4 to 19 the loop reads groups at 4,
                    // 8, 12 and 16. A trailing partial group throws when its index is read and is
                    // skipped by the empty catch, as is any other group that fails to parse.
                    for (int i = 4; i < arry2.Length; i = i + 4)
                    {
                        try
                        {
                            id = Convert.ToInt32(arry2[i]);
                            // Empty elevation and azimuth fields, as receivers send them for a
                            // satellite not yet located, are stored as 0 like an empty SNR.
                            alt = arry2[i + 1] == "" ? 0 : Convert.ToInt32(arry2[i + 1]);
                            azi = arry2[i + 2] == "" ? 0 : Convert.ToInt32(arry2[i + 2]);
                            try
                            {
                                // The last field of a sentence carries the checksum after '*', so
                                // only the part before it is parsed. An empty SNR becomes 0, and
                                // any other unparseable text is rethrown so that the satellite is
                                // skipped.
                                snr = Convert.ToInt32(arry2[i + 3].Split('*')[0]);
                            }
                            catch (FormatException)
                            {
                                if (arry2[i + 3].Split('*')[0] == "" || arry2[i + 3].Split('*')[0] == null)
                                {
                                    snr = 0;
                                }
                                else
                                {
                                    throw;
                                }
                            }
                            satellits.Add(new Satellit(id, alt, azi, snr));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                // The buffer is cleared before the count check, so the next sentence starts a
                // fresh group whatever the outcome.
                GSVGlobalSaveArray = null;
                // Field 3 of the sentence that completed the group gives the number of satellites
                // in view. If fewer satellites were parsed, for example because one group was
                // malformed and skipped, the whole result is ERROR.
                if (Convert.ToInt32(arry[3]) != satellits.Count)
                {
                    return new Answer(NMEAType.ERROR);
                }
                return new SatellitInfo(NMEAType.GSV, satellits);
            }
            catch (IndexOutOfRangeException)
            {
                // Each failure path clears the buffer, so a broken group does not block the next
                // one.
                GSVGlobalSaveArray = null;
                return new Answer(NMEAType.ERROR);
            }
            catch (FormatException)
            {
                GSVGlobalSaveArray = null;
                return new Answer(NMEAType.ERROR);
            }
            catch (Exception j)
            {
                Error.MessageBox(j);
                GSVGlobalSaveArray = null;
                return new Answer(NMEAType.ERROR);
            }
        }
    }
}
