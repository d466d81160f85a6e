using System;

namespace WAW.Sun
{
    /// <summary>
    /// Klasse wo Informationen über die Sonne speichert.
    /// </summary>
    public class SunData
    {
        #region Konstructors
        /// <summary>
        /// Konstruktur für Manche-Entwicklern.
        /// </summary>
        /// <param name="Value">Sonnenaktivität in SSN oder SFU.</param>
        /// <param name="unit">Des Einheits des Sonnenaktivität.</param>
        /// <param name="source">Woher der Wert stabt.</param>
        public SunData(int Value, SunDataUnit unit, Sources source)
        {
            // Update records when the object was built. Date keeps its default value in this
            // constructor.
            this.update = DateTime.Now;
            this._Value = Value;
            this._unit = unit;
            this.source = source;
        }

        /// <summary>
        /// Konstruktur für Manche-Entwicklern.
        /// </summary>
        /// <param name="Value">Sonnenaktivität in SSN oder SFU.</param>
        /// <param name="unit">Des Einheits des Sonnenaktivität.</param>
        /// <param name="source">Woher der Wert stabt.</param>
        public SunData(int Value, SunDataUnit unit, Sources source, DateTime date)
        {
            // Value is not checked here; use Valid before relying on it.
            _Value = Value;
            _unit = unit;
            this.source = source;
            this.date = date;
            this.update = DateTime.Now;
        }

        /// <summary>
        /// Konstruktur für Manche-Entwicklern.
        /// </summary>
        /// <param name="Value">Sonnenaktivität in SSN oder SFU.</param>
        /// <param name="unit">Des Einheits des Sonnenaktivität.</param>
        /// <param name="source">Woher der Wert stabt.</param>
        public SunData(int Value, SunDataUnit unit, Sources source, DateTime update, DateTime date)
        {
            _Value = Value;
            _unit = unit;
            this.source = source;
            this.date = date;
            this.update = update;
        }

        #endregion

        #region Exceptions
        /// <summary>
        /// Exception für ungültige SunData-Instanze.
        /// </summary>
        public class InValidSunDataException : global::System.Exception
        {
            /// <summary>
            /// Keeps the rejected instance, but no member exposes it.
            /// </summary>
            private SunData InValidSunData;

            /// <summary>
            /// Konstruktur.
            /// </summary>
            /// <param name="e">SunData-Instanze die ungültige ist.</param>
            public InValidSunDataException(SunData e)
            {
                this.InValidSunData = e;
            }
        }
        #endregion

        #region Enums
        /// <summary>
        /// Aufzählung aller Einheiten an welche die Sonnenaktivität ausgeben werden kann.
        /// </summary>
        public enum SunDataUnit
        {
            /// <summary>
            /// Total Sun Irradiance
            /// </summary>
            TSI,
            /// <summary>
            /// Solar Flux Unit (dimensions are density * velocity^2 which is power or energy per area per time)
            /// </summary>
            SFU,
            /// <summary>
            /// Sunspot Number (wolfs number)
            /// </summary>
            SSN,
            /// <summary>
            /// Solar Flux Intensity
            /// </summary>
            SFI
        }

        /// <summary>
        /// Aufzählung aller möglichen Sonnenaktivitätsquellen.
        /// </summary>
        public enum Sources
        {
            /// <summary>
            /// Internet, Websites wie yachfunk.org
            /// </summary>
            Internet,
            /// <summary>
            /// Das Programm wo ein Wert vom Nutzer vorgesetzt ist.
            /// </summary>
            User,
            /// <summary>
            /// Dieses Programm.
            /// </summary>
            System
        }
        #endregion

        #region Variabels

        #region Erlaubte Minimale und Maximale Werte
        /// <summary>
        /// Das minimale Wert von SSN welche möglich werden von einem SunData-Instanze beschrieben werden kann.
        /// </summary>
        public const int SSN_min = 0;

        /// <summary>
        /// Das maximale Wert von SSN welche möglich werden von einem SunData-Instanze beschrieben werden kann.
        /// </summary>
        public const int SSN_max = 250;

        /// <summary>
        /// Das minimale Wert von SFU welche möglich werden von einem SunData-Instanze beschrieben werden kann.
        /// </summary>
        public const int SFU_min = 63;

        /// <summary>
        /// Das maximale Wert von SFU welche möglich werden von einem SunData-Instanze beschrieben werden kann.
        /// </summary>
        public const int SFU_max = 303;
        #endregion

        /// <summary>
        /// Sonnenaktivität, kann immernoch in SSN oder SFU angegeben werden.
        /// </summary>
        private int _Value;

        /// <summary>
        /// Der Zeitpunkt wo diese Informationen in WAW empfangen wurden.
        /// </summary>
        private DateTime update;

        /// <summary>
        /// Der Zeit wo der Beststand der Informationen am Anfang des Empfangs am gültigsten und bestendigsten war.
        /// </summary>
        private DateTime date;

        /// <summary>
        /// Die Einheit, __VALUE kann nämlich SSN oder SFU sein.
        /// </summary>
        private SunDataUnit _unit;

        /// <summary>
        /// Die Quelle der Informationen.
        /// </summary>
        private Sources source;
        #endregion

        #region Public Attributes
        /// <summary>
        /// Der Zeitpunkt wo den Beststand der Informationen am Anfang des Empfangs am gültigsten und bestendigsten war.
        /// </summary>
        public DateTime Date
        {
            get
            {
                return this.date;
            }
        }

        /// <summary>
        /// Der Zeitpunkt wo diese Informationen in WAW empfangen wurden.
        /// </summary>
        public DateTime Update
        {
            get
            {
                return this.update;
            }
        }

        /// <summary>
        /// Sonnenaktivität, kann immernoch in SSN oder SFU angegeben werden.
        /// </summary>
        public int Value
        {
            get
            {
                return this._Value;
            }
        }

        /// <summary>
        /// Die Quelle der Informationen.
        /// </summary>
        public Sources Source
        {
            get
            {
                return this.source;
            }
        }

        /// <summary>
        /// Die Einheit, __VALUE kann nämlich SSN oder SFU sein.
        /// </summary>
        public SunDataUnit Unit
        {
            get
            {
                return this._unit;
            }
        }
        #endregion

        #region Berechnete Attribute
        /// <summary>
        /// Ist true wenn das Wert, des Einheit des Wert und der Converter zusammen einen gültigen SunData-Instanze geben.
        /// </summary>
        public bool Valid
        {
            // Only SFU and SSN have ranges, and both bounds are inclusive. TSI and SFI values are
            // always reported as invalid.
            get
            {
                switch (this._unit)
                {
                    case SunData.SunDataUnit.SFU:
                        {
                            if (SunData.SFU_min <= this._Value && this._Value <= SunData.SFU_max) { return true; }
                            else { return false; }
                        }
                    case SunData.SunDataUnit.SSN:
                        {
                            if (SunData.SSN_min <= this._Value && this._Value <= SunData.SSN_max) { return true; }
                            else { return false; }
                        }
                    default:
                        {
                            return false;
                        }
                }
            }
        }

        /// <summary>
        /// Sonnenaktivität in SFU
        /// </summary>
        public int SFU
        {
            get
            {
                // An SFU value is returned as stored, even when it lies outside SFU_min to
                // SFU_max.
                if (this._unit == SunDataUnit.SFU)
                {
                    return this._Value;
                }
                // The cubic polynomial only runs for an SSN value inside 0 to 250. SSN 0 gives 67.
                // SSN 100 gives -9.13 + 33.06 + 57.2 + 67 = 148.13, which is returned as 148.
                if (this.Valid && this._unit == SunDataUnit.SSN)
                {
                    return Convert.ToInt32(-Math.Pow(0.0209 * this._Value, 3.0) + Math.Pow(0.0575 * this._Value, 2.0) + 0.572 * this._Value + 67.0, new System.Globalization.CultureInfo("en"));
                }
                // TSI, SFI and out-of-range SSN values throw here, so callers reading SFU must
                // handle NotImplementedException.
                throw new NotImplementedException();
            }
            private set
            {
                this._Value = value;
                _unit = SunDataUnit.SFU;
            }
        }

        /// <summary>
        /// Sonnenaktivität in SSN.
        /// </summary>
        public int SSN
        {
            get
            {
                // An SSN value is returned as stored, even when it is out of range.
                if (this._unit == SunDataUnit.SSN)
                {
                    return this._Value;
                }
                // Uses x = SFU - 67, so SFU 67 gives 0. SFU 150 gives x = 83 and 133.63 - 37.01 +
                // 7.91 = 104.53, which is returned as 105. Convert.ToInt32 rounds a double to the
                // nearest integer. SFU 63 to 66 would give less than 0 and return SSN_min.
                if (this.Valid && this._unit == SunDataUnit.SFU)
                {
                    return Math.Max(SSN_min, Convert.ToInt32(1.61 * (this._Value - 67.0) - Math.Pow(0.0733 * (this._Value - 67.0), 2.0) + Math.Pow(0.024 * (this._Value - 67.0), 3.0), new System.Globalization.CultureInfo("en")));
                }
                // TSI, SFI and out-of-range SFU values throw here.
                throw new NotImplementedException();
            }
            private set
            {

            }
        }
        #endregion

        /// <summary>
        /// Konvertiert; _Value, _Unit, Source und date in ein String.
        /// </summary>
        /// <returns>Das Ergebniss.</returns>
        public override string ToString()
        {
            // Both dates are formatted with the current culture, so the text differs between
            // machines.
            return "SunData for " + this.date.ToString() + ": " + this._Value + " " + this._unit.ToString() + " updated " + this.update.ToString();
        }

        /// <summary>
        /// Verbindet mit YACHFUNK-Server und läd Infos über Sonne runter.
        /// </summary>
        /// <returns>Das SunData-Instanze für aktuelle Information.</returns>
        public static SunData GetSunDataByYachfunk()
        {
            try
            {
                SunData sonnendaten = null;
                // The reply is semicolon-separated: format tag, value, unit and Unix seconds.
                string response = Internet.Download("getsundata.php");
                // The raw reply is logged before parsing, so it is recorded even when parsing
                // fails.
                Error.ProcessMessage("GetSunData:" + response);
                string[] dataarray = response.Split(';');
                SunDataUnit type;
                switch (dataarray[0])
                {
                    case "1.0.0.1":
                        {
                            switch (dataarray[2])
                            {
                                case "SFU":
                                    type = SunDataUnit.SFU;
                                    break;
                                case "SSN":
                                    type = SunDataUnit.SSN;
                                    break;
                                case "TSI":
                                    type = SunDataUnit.TSI;
                                    break;
                                case "SFI":
                                    type = SunDataUnit.SFI;
                                    break;
                                default:
                                    // An unknown unit name throws rather than guessing a unit.
                                    throw new NotImplementedException();
                            }
                            // The fourth field is seconds since 1 January 1970. For example, 86400
                            // gives 2 January 1970 with an unspecified DateTimeKind.
                            DateTime date = new DateTime(1970, 1, 1);
                            date = date.AddSeconds(Convert.ToDouble(dataarray[3]));
                            // A non-numeric value throws FormatException to the caller. TSI and
                            // SFI values are stored even though Valid reports them as false.
                            sonnendaten = new SunData(Convert.ToInt32(dataarray[1]), type, Sources.Internet, DateTime.Now, date);
                            break;
                        }
                    default:
                        {
                            throw new NotImplementedException();
                        }
                }
                return sonnendaten;
            }
            catch (NullReferenceException)
            {
                // Only a NullReferenceException is turned into null. Parse errors, short replies
                // and unknown formats still throw.
                return null;
            }
        }
    }
}
