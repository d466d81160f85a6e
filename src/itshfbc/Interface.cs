/*
 * Runs an external HF propagation engine from the ITSHFBCPath folder and turns its output into a
 * table of values per frequency and hour. getPropagationTable drives the steps in order.
 * saveDatdata writes WhereandWhen.dat from a DataContainer, executePropagation starts the chosen
 * executable and waits with a timeout, readOutREL parses the REL lines of WhereandWhen.out into
 * integers, and save12x24ArrayinUTCDataTable places them, shifted by the UTC offset, in a
 * DataTable. Any failure is shown to the user and yields null. HardwareID separately builds and
 * caches an identifier from processor and disk serials.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using WAW.GPS;

namespace WAW.itshfbc
{
    internal static class Interface
    {
        #region Deklaration

        /// <summary>
        /// Built from the first processor ID plus the volume serial of drive C:. If reading C:
        /// fails, the serials of all logical disks are appended instead. A successful result is
        /// cached in _hardID. On a WMI failure the value is "error " plus whatever was gathered,
        /// and nothing is cached, so the next call tries again.
        /// </summary>
        public static string HardwareID
        {
            get
            {
                if (_hardID == null)
                {
                    var hardID = "";
                    //WMI-Unterstützung muss installiert sein.
                    try
                    {
                        var searcher = new System.Management.ManagementObjectSearcher("SELECT * FROM Win32_Processor");
                        foreach (System.Management.ManagementObject searchObject in searcher.Get())
                        {
                            if (searchObject["processorID"].ToString() != null)
                            {
                                hardID += searchObject["processorID"].ToString();
                                // Only the first processor found contributes its ID.
                                break;
                            }
                        }
                        try
                        {
                            var disk =
                                new System.Management.ManagementObject("Win32_LogicalDisk.DeviceID=\"C:\"");
                            disk.Get();
                            hardID += disk["VolumeSerialNumber"].ToString();
                        }
                        catch (Exception)
                        {
                            var searcherForDrives = new System.Management.ManagementObjectSearcher(
                                "SELECT * FROM Win32_LogicalDisk");

                            foreach (System.Management.ManagementObject searchObject in searcherForDrives.Get())
                            {
                                hardID += searchObject["VolumeSerialNumber"].ToString();
                            }
                        }

                        Error.ProcessMessage("HardwareID: " + hardID);
                        _hardID = hardID;
                        return hardID;
                    }
                    catch (Exception ex)
                    {
                        Error.MessageBox(ex);
                        return "error " + hardID;
                    }
                }

                return _hardID;
            }
        }

        // Ordner des Programms, Einstellung ITSHFBCPath (Vorgabe C:\itshfbc\)
        private static string itspath => Properties.Settings.Default.ITSHFBCPath;
        /// <summary>
        /// Paths are joined by plain concatenation, so the setting must end with a backslash;
        /// C:\itshfbc\ gives C:\itshfbc\run\WhereandWhen.dat.
        /// </summary>
        private static string datpath => itspath + "run\\WhereandWhen.dat";
        private static string outpath => itspath + @"run\WhereandWhen.out";
        private static string icepacpath => itspath + @"bin_win\Icepacw.exe";
        private static string voacappath => itspath + @"bin_win\Voacapw.exe";
        private static string rec533path => itspath + @"bin_win\Rec533w.exe";
        
        //COEFFS
        private const string COEFFS = "URSI";

        //--Meta Data--
        private const int LINEMAX = 55;
        /// <summary>
        /// These constants are written as fixed text into the LABEL, CIRCUIT, SYSTEM and FPROB
        /// lines of the .dat file.
        /// </summary>
        private const string LABEL = "US";//Sender
        private const string LABEL2 = "THEM";//Empfaenger
        private const string unbekannt1 = "S";
        private const int unbekannt2 = 0;
        private const string SYSTEM = "1. 150. 0.10  90. 30.0 0.0010.00";
        private const string FPROB = "1.00 1.00 1.00 0.70";

        //ANTENNEN
        private const string ANTENNA1 = "1    1    2   30     0.000[DEFAULT\\CCIR.000     ]  0.0    0.1000";
        private const string ANTENNA2 = "2    2    2   30     0.000[DEFAULT\\CCIR.000     ]  0.0    0.0000";

        //METHODEN
        private const int METHOD11 = 26;
        private const int METHOD12 = 0;
        
        private static string _hardID;

        public enum PropagationTool { VOCAP, ICEPAC }
        #endregion

        #region Private Static Methods

        private static FileStream openDatFileStream()
        {
            try
            {
                // An existing file is opened without truncation. saveDatdata clears it with
                // SetLength(0) before writing, so no tail of a longer earlier file remains.
                return new FileStream(datpath, FileMode.Open);
            }
            catch (System.IO.FileNotFoundException)
            {
                return new FileStream(datpath, FileMode.Create);
            }
        }

        private static void CreateOutFile()
        {
            try
            {
                // OpenOrCreate followed by Close only makes sure the file exists. An existing file
                // keeps its contents, and any error is rethrown to the caller.
                new FileStream(outpath, FileMode.OpenOrCreate).Close();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// .dat Datei wird erstellt
        /// </summary>
        private static void saveDatdata(DataContainer c)
        {
            FileStream fileStream = openDatFileStream();
            StreamWriter textWriter = new StreamWriter(fileStream);
            try
            {
                fileStream.SetLength(0);//Alte Daten entfernen
                // Labels and values are separated by literal runs of spaces, so changing the
                // spacing moves where values sit on each line.
                textWriter.WriteLine("LINEMAX      " + LINEMAX + "       number of lines-per-page");
                textWriter.WriteLine("COEFFS    " + COEFFS);
                textWriter.WriteLine("TIME          "
                        + c.TIME1 + "   "
                        + c.TIME2 + "    "
                        + c.TIME3 + "    "
                        + c.TIME4);
                textWriter.WriteLine("MONTH      " + c.YEAR + " " + c.MONTH);
                textWriter.WriteLine("SUNSPOT    " + c.SUNSPOT + ". " + c.SUNSPOT2);
                textWriter.WriteLine("LABEL     " + LABEL + "                  " + LABEL2);
                // The emitter position comes first and the receiver second, each as latitude then
                // longitude from the LatStringI and LongStringI strings.
                textWriter.WriteLine("CIRCUIT   "
                    + c.Emitter.LatStringI + "   "
                    + c.Emitter.LongStringI + "    "
                    + c.Receiver.LatStringI + "   "
                    + c.Receiver.LongStringI + "  "
                    + unbekannt1 + "     " + unbekannt2);
                textWriter.WriteLine("SYSTEM       " + SYSTEM);
                textWriter.WriteLine("FPROB      " + FPROB);
                textWriter.WriteLine("ANTENNA       " + ANTENNA1);
                textWriter.WriteLine("ANTENNA       " + ANTENNA2);
               
                textWriter.Write("FREQUENCY ");
                // Counts every entry it looks at, including zero and rejected ones. Only the first
                // 11 entries of FREQUENCIES are considered, even when some of them are skipped.
                int rows = 0;
                foreach (double frqLong in c.FREQUENCIES)
                {
                    if (rows++ >= 11) break; //ICEPAC kann nur 11 Frequenzen in Datei lesen                    
                    // After division by 1000 a value must lie strictly between 0 and 100. Zero is
                    // skipped silently, and any other value outside the range shows a message box
                    // and is left out.
                    double f = frqLong / 1000;

                    if (f == 0)
                        continue;
                    if ((f > 0) && (f < 100))
                    {
                        // Each frequency takes five characters after its separating space: 14200
                        // becomes " 14.2", and 3500 becomes "  3.5" with the extra pad below 10.
                        // The replace turns a culture's decimal comma, as in 14,2, into a point.
                        string s = f.ToString("0.0");
                        s = s.Replace(",", ".");
                        textWriter.Write(" ");
                        if (f < 10)
                        {
                            s = " " + s;
                        }
                        textWriter.Write(s);
                    }
                    else
                    {
                        Error.MessageBox("Frequenz[" + frqLong + "] entspricht nicht den Anforderungen.");
                    }
                }
                textWriter.WriteLine(""); //Neue Zeile beginnen            
                
                //METHODs             
                textWriter.WriteLine("METHOD       20    0");
                
                // EXECUTE makes the engine run the cards above, and QUIT ends the file.
                textWriter.WriteLine("EXECUTE");
                textWriter.WriteLine("QUIT");
            }
            finally
            {
                // The writer is closed first so that its buffered text reaches the file before the
                // stream is closed.
                textWriter.Close();
                fileStream.Close();
            }
        }

        private static void executePropagation(DataContainer c, PropagationTool tool)
        {
            Process process = new Process();
            // Only VOCAP and ICEPAC map to an executable.
            switch (tool)
            {
                case PropagationTool.VOCAP:
                    process.StartInfo.FileName = voacappath;
                    break;
                case PropagationTool.ICEPAC:
                    process.StartInfo.FileName = icepacpath;
                    break;
            }

            // The engine gets the base folder and both file names relative to run\. For
            // C:\itshfbc\ this is "C:\itshfbc\ WhereandWhen.dat WhereandWhen.out".
            process.StartInfo.Arguments = itspath +
                " " + datpath.Replace(itspath + "run\\", "") +
                " " + outpath.Replace(itspath + "run\\", "");
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            process.Start();
            int pcounter = 0;
            // The process is polled every 20 ms; after about TimeOut/20 polls the engine process is
            // ended and a TimeoutException is thrown.
            while (!process.HasExited)
            {
                System.Threading.Thread.Sleep(20);
                // With TimeOut 5000 the limit is 250, so the process is killed on the 251st poll,
                // after roughly 5 s of waiting.
                if (pcounter > (c.TimeOut/20))
                {
                    process.Kill();
                    process.Close();
                    // getPropagationTable catches this and shows a timeout message.
                    throw new System.TimeoutException("ICEPAC nach " + c.TimeOut + "ms  nicht beendet. ");
                }
                pcounter++;
            }
            process.Close();
            Error.ProcessMessage("executeICEPAC() executed. ");
        }

        /// <summary>
        /// Datei wird gelesen und alle Zeilen welche auf REL enden in ein Array gespeichert.
        /// </summary>
        private static int[][] readOutREL()
        {
            ArrayList textInMemory;//Alle Zeilen welche auf "REL" enden
            int[][] rel1;
            int[][] finalArray;

            try
            {
                textInMemory = new ArrayList(24);
                using (StreamReader textReader = new StreamReader(outpath))
                {
                    while (!textReader.EndOfStream)
                    {
                        string rdLine = textReader.ReadLine();
                        // Only lines ending in REL are kept, in file order.
                        if (rdLine.EndsWith("REL"))
                        {
                            textInMemory.Add(rdLine);
                        }
                    }
                }

                // One row per REL line, so fewer hours requested give a shorter row per frequency.
                rel1 = new int[textInMemory.Count][];
               

                int row = 0;
                int cols = 0;
                foreach (string line in textInMemory)
                {
                    //\d ist einstelliger Platzhalter für Nummern
                    string pattern = @"\d{1}.\d{2}";
                    // Each row has room for 12 values, so each REL line may hold at most 12
                    // matching numbers.
                    rel1[row] = new int[12];
                    cols = 0;
                    // The en culture makes "." the decimal separator whatever the system culture
                    // is.
                    CultureInfo enUS = new CultureInfo("en");

                    foreach (Match match in Regex.Matches(line, pattern))
                    {
                        // Scaled by 100 and rounded to the nearest integer, so 0.85 is stored as
                        // 85 even if the double product lands just off 85.
                        rel1[row][cols] = Convert.ToInt32(Convert.ToDouble(match.Value, enUS) * 100);
                        cols++;
                    }
                    row++;
                }

                // The first column of each REL line is skipped, so the transposed result has one
                // row per frequency and one entry per hour. cols comes from the last line that was
                // read.
                finalArray = new int[cols - 1][];
                // With 24 REL lines of 12 values each, cols is 12, finalArray gets 11 rows, and
                // row k takes rel1[row][k + 1] from all 24 lines. With no REL line, cols stays 0,
                // the size of −1 throws, and getPropagationTable returns null.
                for (int k = cols - 2; k >= 0; k--)
                {
                    finalArray[k] = new int[rel1.Length];
                    row = 0;
                    foreach (int[] t in rel1)
                    {
                        finalArray[k][row] = t[k + 1];
                        row++;
                    }
                }

                Error.ProcessMessage("readOutREL() executed.");

                return finalArray;
            }
            catch (Exception e)
            {
                // The exception goes on to getPropagationTable, which turns it into a message and
                // a null result.
                throw e;
            }
        }

        private static void print12x24Array(int[][] array)
        {
            // Writes one console line per inner array, with each value two characters wide.
            foreach (var t in array)
            {
                foreach (var i in t)
                {
                    Console.Write("{0,2} ", i);
                }
                Console.WriteLine("");
            }
        }

        /// <summary>
        /// Makes string columns named 00 to 23. Each inner array needs at least 24 values, because
        /// k runs up to 23.
        /// </summary>
        private static DataTable save12x24ArrayinDataTable(DataContainer c, int[][] array)
        {
            using (var table = new DataTable())
            {
                for (int n = 0; n <= 23; n++)
                {
                    if (n < 10)
                    {
                        table.Columns.Add("0" + n);
                    }
                    else
                    {
                        table.Columns.Add("" + n);
                    }
                }
                int i = 0;
                foreach (int[] values in array)
                {
                    table.Rows.Add("" + values);
                    for (int k = 0; k <= 23; k++)
                    {
                        table.Rows[i][k] = array[i][k];
                    }
                    i++;
                }

                return table;
            }
        }

        private static DataTable save12x24ArrayinUTCDataTable(DataContainer c, int[][] array)
        {
            using (var table = new DataTable())
            {
                // Column 0 holds the frequency and columns 1 to 24 hold the hours 00 to 23, so
                // hour h sits at index h + 1.
                table.Columns.Add("Freq");
                for (int n = 0; n <= 23; n++)
                {
                    table.Columns.Add(n.ToString("00"), typeof(Int32));
                }
                for (int i = 0; i < array.Length; i++)
                {
                    table.Rows.Add();
                    // The result rows are in the order of the frequencies that saveDatdata wrote:
                    // of the first 11, those above 0 and below 100 MHz.
                    table.Rows[i][0] = c.FREQUENCIES.Take(11).Where(f => f / 1000 > 0 && f / 1000 < 100).ElementAt(i);
                    for (int j = 0; j < array[i].Length; j++)
                    {
                        // The hour is shifted by UtcOffset and wraps around midnight. With offset
                        // 2, j = 23 gives (23 + 2 + 24) % 24 = 1, column "01". With offset −3, j =
                        // 0 gives 21. The added 24 keeps the remainder non-negative for offsets
                        // down to −24.
                        table.Rows[i][((j + c.UtcOffset + 24) % 24) + 1] = array[i][j];
                    }
                }
                return table;
            }
        }

        /// <summary>
        /// Erstellen und auslesen der Datei mit ICEPAC und ausgabe als Datatable
        /// </summary>
        public static DataTable getPropagationTable(DataContainer c, PropagationTool tool) 
        {
            // Start time for the elapsed-time log entry written on success and on each failure.
            var starttime = DateTime.Now;
            Error.ProcessMessage("------------EXECUTE-" + tool + "----------");

            try
            {
                // The order is required: the .dat file must be written before the engine starts,
                // and the .out file is read only after the engine has exited.
                saveDatdata(c);
                executePropagation(c, tool);
                var tab = save12x24ArrayinUTCDataTable(c, readOutREL());

                Error.ProcessMessage("Timpespan: "
                    + (DateTime.Now - starttime).TotalMilliseconds
                    + " Milliseconds. ");
                Error.ProcessMessage("------------------------------------");
                return tab;
               
            }
            catch (TimeoutException)
            {
                // The message shows the ICEPACTimeout setting, inserted by replacing the {0}
                // placeholder in the resource string.
                System.Windows.Forms.MessageBox.Show(Global.ResourceStrings.GetString("ICEPACTimeout").Replace("{0}", Convert.ToString(Properties.Settings.Default.ICEPACTimeout)));
                Error.ProcessMessage("Timpespan: "
                    + (DateTime.Now - starttime).TotalMilliseconds
                    + " Milliseconds. ");
                Error.ProcessMessage("----------------FAIL-----------------");
                // Every failure path returns null after informing the user, so callers must check
                // for null.
                return null;
            }
            catch (DirectoryNotFoundException)
            {
                System.Windows.Forms.MessageBox.Show(Global.ResourceStrings.GetString("ICEPACDirectoryNotFound"));
                Error.ProcessMessage("Timpespan: "
                    + (DateTime.Now - starttime).TotalMilliseconds
                    + " Milliseconds. ");
                Error.ProcessMessage("----------------FAIL-----------------");
                return null;
            }
            catch (Exception e)
            {
                Error.MessageBox(e);
                Error.ProcessMessage("Timpespan: "
                    + (DateTime.Now - starttime).TotalMilliseconds
                    + " Milliseconds. ");
                Error.ProcessMessage("----------------FAIL-----------------");
                return null;
            }
        }

        #endregion
    }
}
