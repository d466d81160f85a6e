/*
 * Represents a geographic position as degrees, minutes and seconds with hemisphere letters, plus
 * time, speed and course when it comes from a GPS sentence. It can be built from stored
 * degree-minute strings, from single fields, or from an NMEA RMC sentence. It converts between
 * those forms, signed decimal degrees and several display strings. Separate latitude and longitude
 * sign flags record whether each half was accepted as valid; isSigned needs both, and Global's
 * position setters ignore positions without it. The degree-minute string setters may open a modal
 * popup asking for a missing hemisphere, so they run on the UI thread with an active form.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Globalization;
using WAW.Properties;

namespace WAW
{
    public class Position
    {
        /// <summary>
        /// Kilometres per nautical mile.
        /// </summary>
        public const double NMINKM = 1.852;
        /// <summary>
        /// Earth radius in nautical miles, so getDistance returns nautical miles.
        /// </summary>
        public const double EARTHRADIUS = 3437.7467;

        /// <summary>
        /// Each coordinate is kept as whole degrees, whole minutes, seconds and a hemisphere
        /// letter; the sign of the decimal value comes only from the letter.
        /// </summary>
        private int  _longG, _longM;
        private double  _longS;
        private int _latG, _latM;
        private double _latS;
        private char  _longD, _latD;
        /// <summary>
        /// True once the matching half has been parsed or assigned successfully; false by default.
        /// </summary>
        private bool _latsign, _longsign;


        private DateTime _time;
        private double _speed;
        private double _direction;
        private double _magneticdeclination;
        private char _mode;

        //>---------------------------< Konstruktoren >---------------------------<\\

        public bool ShownPositionPopup { get; private set; }

        /// <summary>
        /// Starts at 0°0' with hemispheres W and N and both sign flags false, so isSigned stays
        /// false until coordinates are assigned.
        /// </summary>
        public Position()
        {
            _longG = 0;
            _longM = 0;
            _longD = 'W';

            _latG = 0;
            _latM = 0;
            _latD = 'N';
            _time = DateTime.UtcNow;
        }

        /// <summary>
        /// Parses strings in the LongStringM/LatStringM layout, such as "008°30'E" and "53°05'N".
        /// The sign flags end up true only if each string matches and its hemisphere is accepted.
        /// </summary>
        public Position(string Long, string Lat)
        {
            LongStringM = Long;
            LatStringM = Lat;

            _time = DateTime.UtcNow;
        }

        /// <summary>
        /// The sign flags become true when Sign is true, or when settings allow GPS warnings.
        /// Otherwise they stay false, but the coordinates are copied anyway.
        /// </summary>
        public Position(DateTime Time, bool Sign, int LatG, int LatM, double LatS, char LatD, int LongG, int LongM, double LongS, char LongD, double Speed, double Direction)
        {
            try
            {
                _time = Time;            
                if (Sign == true)
                {
                    _latsign = true;
                    _longsign = true;
                }
                else
                {
                    if (Settings.Default.AllowGPSWarning && Sign == false)
                    {
                        _latsign = true;
                        _longsign = true;
                    }
                }
                _latG = LatG; _latM = LatM; _latS = LatS; _latD = LatD;
                _longG = LongG; _longM = LongM; _longS = LongS; _longD = LongD;
                _speed = Speed;
                _direction = Direction;
            }
            catch (Exception)
            {
                Error.Console("RMC Line mit Fehler gefunden. ");
                _latsign = false; _longsign = false;
            }
        }

        // RMC, like in NMEA/GPS
        public Position(string NMEA)
            {
                try
                {
                    // Drops the three-character talker prefix, turning "$GPRMC,..." into
                    // "RMC,...", so the sentence type becomes the first comma field.
                    if (NMEA != "")
                        NMEA = NMEA.Remove(0, 3);
                    string[] Sequence = NMEA.Split(',');
                    // Only RMC sentences are parsed. Any other type gives a 0°0' position with
                    // default hemispheres, zero speed and course, and both sign flags false.
                    if (Sequence[0] == "RMC")
                    {
                        // Field 9 holds the date as ddmmyy and field 1 the time as hhmmss, read
                        // two digits at a time; 2000 is added to the two-digit year.
                        try
                        {
                            //Zeit in DateTime umrechnen
                            _time = new DateTime(Convert.ToInt32(Sequence[9][4].ToString() + Sequence[9][5].ToString()) + 2000,
                                          Convert.ToInt32(Sequence[9][2].ToString() + Sequence[9][3].ToString()),
                                                          Convert.ToInt32(Sequence[9][0].ToString() + Sequence[9][1].ToString()),
                                                          Convert.ToInt32(Sequence[1][0].ToString() + Sequence[1][1].ToString()),
                                                          Convert.ToInt32(Sequence[1][2].ToString() + Sequence[1][3].ToString()),
                                                          Convert.ToInt32(Sequence[1][4].ToString() + Sequence[1][5].ToString()));

                            //Gültigkeit
                            if (Sequence[2] == "A") { _latsign = true; _longsign = true; }
                            else if (Settings.Default.AllowGPSWarning)
                            {
                                // Status A means a valid fix. Status V, a warning, is accepted
                                // only when the setting allows it; otherwise the flags stay false.
                                if (Sequence[2] == "V") { _latsign = true; _longsign = true; }
                            }

                            //Lat Über Tausender in ° und ' und ''
                            _latG = Convert.ToInt32(Sequence[3][0].ToString() + Sequence[3][1].ToString());
                            // Latitude arrives as ddmm.mmmm: characters 0-1 are degrees, 2-3
                            // minutes, and the four digits after the point are the decimal
                            // fraction of a minute.
                            _latM = Convert.ToInt32(Sequence[3][2].ToString() + Sequence[3][3].ToString());
                            // The minute fraction becomes seconds: for 4807.0380, 0380 × 60 /
                            // 10000 = 2.28 seconds, with 48° and 7'.
                            _latS = Convert.ToDouble(Sequence[3][5].ToString() +
                                                                   Sequence[3][6].ToString() +
                                                                   Sequence[3][7].ToString() +
                                                                   Sequence[3][8].ToString()) * 60.0 / 10000.0;
                            // The hemisphere is the first character of field 4, taken without
                            // checking that it is N or S.
                            _latD = Sequence[4][0];

                            //Long GPS
                            _longG = Convert.ToInt32(Sequence[5][0].ToString() + Sequence[5][1].ToString() + Sequence[5][2].ToString());
                            // Longitude uses dddmm.mmmm, with one more degree digit, so every
                            // index is shifted by one; for example, 01131.0000 gives 11°31'0".
                            _longM = Convert.ToInt32(Sequence[5][3].ToString() + Sequence[5][4].ToString());
                            _longS = Convert.ToDouble(Sequence[5][6].ToString() +
                                                            Sequence[5][7].ToString() +
                                                            Sequence[5][8].ToString() +
                                                            Sequence[5][9].ToString()) * 60.0 / 10000.0;
                            _longD = Sequence[6][0];

                            // Speed in knots (field 7) and course in degrees (field 8) use English
                            // culture, so the decimal separator is a dot.
                            _speed = Convert.ToDouble(Sequence[7],new CultureInfo("en"));
                            _direction = Convert.ToDouble(Sequence[8], new CultureInfo("en"));
                        }
                        catch (Exception)
                        {
                            // A short or malformed field makes the indexing or conversion throw.
                            // The position is then marked unsigned and keeps whatever fields were
                            // already set.
                            Error.Console("RMC Line mit Fehler gefunden. ");
                            _latsign = false; _longsign = false;
                        }

                    }
                    else
                    {
                        _longG = 0;
                        _longM = 0;
                        _longD = 'W';

                        _latG = 0;
                        _latM = 0;
                        _latD = 'N';

                        _time = DateTime.UtcNow;
                        _speed = 0.0;
                        _direction = 0.0;
                        _magneticdeclination = 0.0;
                    }
                }
                catch (Exception)
                {
                    // Catches failures outside the field parsing, such as a null sentence throwing
                    // on Remove.
                    Error.Console("Fehler beim Bilden einer neuem Position durch RMC. ");
                    _latsign = false; _longsign = false;
                }
            }


            //>---------------------------< Properties >---------------------------<\\
        public int LongG { get { return _longG; } }
        public int LongM { get { return _longM; } }
        public double LongS { get { return _longS; } }
        public char LongD { get { return _longD; } }

        public int LatG { get { return _latG; } }
        public int LatM { get { return _latM; } }
        public double LatS { get { return _latS; } }
        public char LatD { get { return _latD; } }

        public double Speed { get { return _speed; } }

        public bool LatSign { get { return _latsign; } }
        public bool LongSign { get { return _longsign; } }

        public string LongStringI
        {
            get
            {
                // The negative section of the format drops the minus sign, because the hemisphere
                // letter is appended instead; for example, -8.5 with W gives "008.50W".
                return LongDouble.ToString("000.00;000.00", new CultureInfo("en")) + _longD.ToString();
            }
            // The private setter expects text like "8.30E": whole degrees before the point, the
            // direction letter at index 2 after it, and minutes in between. Values that fail the
            // checks are only logged, exceptions show a message box, and the sign flags are never
            // changed here.
            private set
            {
                try
                {
                    value = value.Trim();
                    bool Check = true;
                    int longG = 0;
                    int longM = 0;
                    char longD = 'E';
                    string[] Words1 = value.Split('.');
                    char[] Words2 = Words1[1].ToCharArray();
                    longD = Words2[2];
                    switch (longD)
                    {
                        case 'E':
                            break;
                        case 'W':
                            break;
                        default:
                            Check = false;
                            Error.Console("Unsicher wegen D. D: " + longD + "Words1: " + Words1[1] + " Lenght: " + Words2.Length);
                            break;
                    }
                    longG = Convert.ToInt32(Words1[0]);
                    if (longG > 180 || longG < 0)
                        Check = false;
                    // Zeichen am Ende abschneiden
                    longM = Convert.ToInt32(Words1[1].Remove(Words1[1].Length - 1));
                    if (Check == true)
                    {
                        _longG = longG;
                        _longM = longM;
                        _longD = longD;
                    }
                    else
                    { Error.Console("Formatierung von Lon: " + value + " zu G: " + longG + " M: " + longM + " D: " + longD + " als unsicher makiert. "); }
                    // Clears the popup flag even when the input was rejected.
                    ShownPositionPopup = false;
                }
                catch (Exception e)
                {
                    Error.MessageBox(e);
                }
            }
        }
        public string LatStringI 
        {
            get
            {
                // Same form as LongStringI with two degree digits; for example, 53.5 with N gives
                // "53.50N".
                return LatDouble.ToString("00.00;00.00", new CultureInfo("en")) + _latD.ToString();
            }
            private set
            {
                try
                {
                    value = value.Trim();
                    bool Check = true;
                    int latG = 0;
                    int latM = 0;
                    char latD = 'E';
                    string[] Words1 = value.Split('.');
                    char[] Words2 = Words1[1].ToCharArray();
                    // Unlike the longitude setter, the direction is the last character after the
                    // point, so minutes of any length work; for example, "53.05N" gives 53°5'N.
                    latD = Words2[Words2.Length - 1];
                    switch (latD)
                    {
                        case 'N':
                            latD = 'N';
                            break;
                        case 'S':
                            latD = 'S';
                            break;
                        default:
                            Check = false;
                            break;
                    }
                    latG = Convert.ToInt32(Words1[0]);
                    if (latG > 90 || latG < 0)
                        Check = false;
                    latM = Convert.ToInt32(Words1[1].Remove(Words1[1].Length - 1));
                    if (Check == true)
                    {
                        _latG = latG;
                        _latM = latM;
                        _latD = latD;
                    }
                    else
                    { Error.Console("Formatierung von Lat: " + value + " zu G: " + latG + " M: " + latM + " D: " + latD + " als unsicher makiert. "); }
                    ShownPositionPopup = false;
                }
                catch (Exception e)
                {
                    Error.MessageBox(e);
                }
            }
        }

        public double LongDouble 
        {
            get
            {
                int DirG = 0;
                if (_longD == 'E') DirG = 1;
                else DirG = -1;

                // E counts as positive and any other letter as negative; for example, 8°30'36" E
                // gives 8 + 0.5 + 0.01 = 8.51.
                return DirG * (_longG + (_longM / 60.0) + (_longS / 3600.0));
            }
            set
            {
                // Splits a signed decimal into hemisphere, degrees, minutes and whole seconds,
                // truncating each part; for example, -8.5 gives W, 8°, 30', 0". Assigning also
                // marks the longitude valid and clears the popup flag.
                double newdec = value;
                if (value >= 0)
                {
                    _longD = 'E';
                }
                else
                {
                    _longD = 'W';
                    newdec = newdec * (-1);
                }
                _longG = (int)(newdec);
                _longM = (int)((newdec * 60) % 60);
                _longS = (int)((newdec * 3600) % 60);
                _longsign = true;
                ShownPositionPopup = false;
            }
        }

        public double LatDouble 
        { 
            get
            {
                int dir = 0;
                if (_latD == 'N') dir = 1;
                else dir = -1;

                // Same rule as LongDouble with N as positive; for example, 53°15'0" S gives
                // -53.25.
                return dir * (_latG + (_latM / 60.0) + (_latS / 3600.0));
            }
            set
            {
                double newdec = value;
                if (value >= 0) { _latD = 'N'; }
                else { _latD = 'S'; newdec = newdec * (-1); }
                // For example, 53.25 gives N, 53°, 15', 0".
                _latG = (int)(newdec);
                _latM = (int)((newdec * 60) % 60);
                _latS = (int)((newdec * 3600) % 60);
                _latsign = true;
                ShownPositionPopup = false;
            }
        }

        public string LongStringM
        {
            get
            {
                // Degrees are padded to three digits and minutes to two, and seconds are dropped;
                // for example, "008°30'E".
                return _longG.ToString("000") + "°" + _longM.ToString("00") + "'" + _longD;
            }
            // Text not matching the pattern leaves the coordinates untouched and marks the
            // longitude unsigned. An exception is only shown, leaving the flag as it was.
            set
            {
                try
                {
                    //Lon einlesen und prüfen ob Eingabe OK.
                    if (Regex.IsMatch(value, @"\d{3}°\d{2}'\w"))
                    {                                                               //Überprüft die Eingabe nach einem Muster "[3 Ziffern]°[2 Ziffern]'[Zeichen]"
                        // Degrees are read from the first three characters and the hemisphere from
                        // index 7, which fits the layout "008°30'E".
                        int dezG = Convert.ToInt32(value.Substring(0, 3));       //Grad auslesen
                        int dezM = Convert.ToInt32(value.Substring(value.IndexOf('°') + 1, 2));//Minuten suchen und auslesen
                        // Degrees of 180 or more are clamped to 180°0'. Minutes of 60 or more
                        // become 59 when the degrees are in range; for example, "200°10'E" becomes
                        // 180°0'E.
                        if (dezG < 180)
                        { 
                            _longG = dezG;
                            if (dezM < 60)
                            { _longM = dezM; }
                            else
                            { _longM = 59; }
                        }
                        else
                        { 
                            _longG = 180;
                            _longM = 0; 
                        }
                        char d = value[7];                                        //Richtung (am letzten Zeichen) auslesen
                        // Accepts W or E in either case, and O/o as east. A valid letter is what
                        // marks the longitude signed.
                        switch (d)
                        {
                            case 'W':
                                _longD = 'W';
                                _longsign = true;
                                break;
                            case 'w':
                                _longD = 'W';
                                _longsign = true;
                                break;
                            case 'E':
                                _longD = 'E';
                                _longsign = true;
                                break;
                            case 'e':
                                _longD = 'E';
                                _longsign = true;
                                break;
                            case 'O':
                                _longD = 'E';
                                _longsign = true;
                                break;
                            case 'o':
                                _longD = 'E';
                                _longsign = true;
                                break;
                            default:
                                // Any other letter opens a modal popup centred on the active form
                                // that asks for the hemisphere. A west or east answer sets it and
                                // ShownPositionPopup, which lets Global.Emitter propagate the
                                // position even when unchanged. Another answer marks the longitude
                                // unsigned; cancelling changes nothing.
                                WrongInputPopup NW = new WrongInputPopup(PopupType.Longitude);
                                NW.Location = new System.Drawing.Point(
                                    System.Windows.Forms.Form.ActiveForm.Location.X + System.Windows.Forms.Form.ActiveForm.Size.Width / 2 - NW.Size.Width / 2,
                                    System.Windows.Forms.Form.ActiveForm.Location.Y + System.Windows.Forms.Form.ActiveForm.Size.Height / 2 - NW.Size.Height / 2);
                                if (NW.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    if (NW.AnswerType == AnswerType.West)
                                    { _longD = 'W'; _longsign = true; ShownPositionPopup = true; }
                                    else if (NW.AnswerType == AnswerType.East)
                                    { _longD = 'E'; _longsign = true; ShownPositionPopup = true; }
                                    else { _longsign = false; }
                                }
                                break;
                        }
                    }
                    else { _longsign = false; }
                }
                catch (Exception e)
                {
                    Error.MessageBox(e);
                }
            }
        }
        public string LatStringM 
        {
            get
            {
                // For example, "53°05'N".
                return _latG.ToString("00") + "°" + _latM.ToString("00") + "'" + _latD;
            }
            // Works like LongStringM with two degree digits, a 90° clamp and only N or S as
            // letters. Unlike the longitude setter, an exception here also marks the latitude
            // unsigned.
            set
            {
                try
                {
                    //Lat einlesen und prüfen ob Eingabe OK.
                    if (Regex.IsMatch(value, @"\d{2}°\d{2}'\w"))
                    {                                                               //Überprüft die Eingabe nach einem Muster "[2 Ziffern]°[2 Ziffern]'[Zeichen]"
                        int dezG = Convert.ToInt32(value.Substring(0, 2));       //Grad auslesen
                        int dezM = Convert.ToInt32(value.Substring(value.IndexOf('°') + 1, 2));//Minuten suchen und auslesen
                        if (dezG < 90) 
                        { 
                            _latG = dezG;
                            if (dezM < 60)
                            { _latM = dezM; }
                            else
                            { _latM = 59; }
                        }
                        else
                        {
                            _latG = 90;
                            _latM = 0; 
                        }
                        // The hemisphere is read from index 6 for the two-digit layout.
                        char d = value[6];                                        //Richtung (am letzten Zeichen) auslesen
                        switch (d)
                        {
                            case 'N':
                                _latD = 'N';
                                _latsign = true;
                                break;
                            case 'n':
                                _latD = 'N';
                                _latsign = true;
                                break;
                            case 'S':
                                _latD = 'S';
                                _latsign = true;
                                break;
                            case 's':
                                _latD = 'S';
                                _latsign = true;
                                break;
                            default:
                                // Same popup as for longitude; only a north or south answer sets
                                // the hemisphere and ShownPositionPopup.
                                WrongInputPopup NW = new WrongInputPopup(PopupType.Latetude);
                                NW.Location = new System.Drawing.Point(
                                    System.Windows.Forms.Form.ActiveForm.Location.X + System.Windows.Forms.Form.ActiveForm.Size.Width / 2 - NW.Size.Width / 2,
                                    System.Windows.Forms.Form.ActiveForm.Location.Y + System.Windows.Forms.Form.ActiveForm.Size.Height / 2 - NW.Size.Height / 2); if (NW.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    if (NW.AnswerType == AnswerType.Nord)
                                    { _latD = 'N'; _latsign = true; ShownPositionPopup = true; }
                                    else if (NW.AnswerType == AnswerType.South)
                                    { _latD = 'S'; _latsign = true; ShownPositionPopup = true; }
                                    else { _latsign = false; }
                                }
                                break;
                        }
                    }
                    else { _latsign = false; }
                }
                catch (Exception e)
                {
                    Error.MessageBox(e);
                    _latsign = false;
                }
            }
        }

        /// <summary>
        /// Full form including seconds, rounded to a four-digit integer; for example, 2.28 seconds
        /// prints as "0002".
        /// </summary>
        public string LatStringF { get { return (_latG.ToString("00") + "° ") + (_latM.ToString("00") + "' ") + (_latS.ToString("0000") + "\" ") + (_latD.ToString()); } }
        public string LongStringF { get { return (_longG.ToString("000") + "° ") + (_longM.ToString("00") + "' ") + (_longS.ToString("0000") + "\"") + (_longD.ToString()); } }

        public string DirectionStringF
        {
            get
            {
                // Maps the course to one of 16 compass points in 22°-wide sectors, with O standing
                // for east as in the longitude input; anything above 341 or up to 11 is north. For
                // example, 100 falls in 99–121 and gives "[OSO] 100°". Labels are padded to the
                // same width.
                string dir = "";
                if (11 < _direction && _direction <= 33) { dir = "[NNO] " ; }
                if (33 < _direction && _direction <= 55) { dir = "[NO]  " ; }
                if (55 < _direction && _direction <= 77) { dir = "[ONO] " ; }
                if (77 < _direction && _direction <= 99) { dir = "[O]   " ; }
                if (99 < _direction && _direction <= 121){ dir = "[OSO] " ; }
                if (121 < _direction && _direction <= 143){ dir = "[SO]  " ; }
                if (143 < _direction && _direction <= 165){ dir = "[SSO] " ; }
                if (165 < _direction && _direction <= 187){dir = "[S]   " ; }
                if (187 < _direction && _direction <= 209){dir = "[SSW] " ; }
                if (209 < _direction && _direction <= 231){dir = "[SW]  " ; }
                if (231 < _direction && _direction <= 253){dir = "[WSW] " ; }
                if (253 < _direction && _direction <= 275){dir = "[W]   " ; }
                if (275 < _direction && _direction <= 297){dir = "[WNW] " ; }
                if (297 < _direction && _direction <= 319){dir = "[NW]  " ; }
                if (319 < _direction && _direction <= 341){dir = "[NNW] " ; }
                if (341 < _direction || _direction <= 11) { dir = "[N]   "; }

                // The degrees are truncated to an integer for display.
                dir += ((int)_direction) + "°";

                return dir;
            }

        }

        /// <summary>
        /// Speed as read from the RMC sentence, in knots.
        /// </summary>
        public string SpeedStringF { get { return _speed + " Kn"; } }

        public bool isSigned
        {
            get
            {
                if (_latsign && _longsign)
                    return true;
                else
                    return false;
            }
        }


        /// <summary>
        /// Compares degrees, minutes and hemisphere of both halves, ignoring seconds, time, speed
        /// and the sign flags; null counts as different. Global uses it to decide whether a new
        /// position is broadcast.
        /// </summary>
        public bool CompareLevel1(Position Compare)
        {
            if (Compare == null) return false;
            else
            {
                if (Compare.LongG == LongG &&
                    Compare.LongM == LongM &&
                    Compare.LongD == LongD &&

                    Compare.LatG == LatG &&
                    Compare.LatM == LatM &&
                    Compare.LatD == LatD)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Spherical law of cosines: the central angle between the points times EARTHRADIUS gives
        /// nautical miles. For example, two equator points 1° of longitude apart give an angle of
        /// 0.01745 rad, about 60 nm; multiply by NMINKM for kilometres.
        /// </summary>
        public double getDistance(Position to)
        {
            // Rounding can push the cosine of a zero distance above 1, so it is capped there.
            return EARTHRADIUS * Math.Acos(Math.Min(1.0,
                Math.Sin((LatDouble * Math.PI) / 180) * Math.Sin((to.LatDouble * Math.PI) / 180) +
                Math.Cos((LatDouble * Math.PI) / 180) * Math.Cos((to.LatDouble * Math.PI) / 180) *
                Math.Cos((to.LongDouble - LongDouble) * Math.PI / 180)));
        }

        /// <summary>
        /// Writes position, time, speed, course and validity through Error.ProcessMessage for
        /// debugging.
        /// </summary>
        public void WriteToConsole()
        {
            Error.ProcessMessage("----------------------------------------");
            Error.ProcessMessage("Position:  Lat:  " + LatStringF);
            Error.ProcessMessage("           Lon: " + LongStringF);
            Error.ProcessMessage("Time:      " + _time);
            Error.ProcessMessage("Speed:     " + _speed);
            Error.ProcessMessage("Direction: " + DirectionStringF);
            Error.ProcessMessage("Signed: " + isSigned);
        }
    }
}
