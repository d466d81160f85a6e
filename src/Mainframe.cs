using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WAW.GPS;
using WAW.itshfbc;
using WAW.Properties;
using WAW.Registration;
using WAW.Sun;

namespace WAW
{
    /// <summary>
    /// Hauptfenster: Positionen, Datum, Sonnenaktivität, Frequenzen, GPS und die Ausbreitungstabelle.
    /// </summary>
    public partial class Mainframe : Form
    {
        private const int WM_DEVICECHANGE = 0x0219;

        public Mainframe()
        {
            InitializeComponent();
            FrequencycomboBox.Items.AddRange(Global.Frequencies.Keys.ToArray());

            Global.NewEmitterEvent += Global_NewEmitterEvent;
            Global.NewReceiverEvent += Global_NewReceiverEvent;
            Global.NewSunDataEvent += Global_NewSunDataEvent;
            Global.NewUTCoffsetEvent += Global_NewUTCoffsetEvent;
            Global.GPSDataImportChanged += Global_GPSDataImportChanged;
            Global.RefreshEvent += Global_RefreshEvent;
            Mouse.NewGPSPosition += Mouse_NewGPSPosition;
            Mouse.GPSSearching += Mouse_GPSSearching;
            Mouse.ConnectionFound += Mouse_ConnectionFound;
            Mouse.ConnectionLost += Mouse_ConnectionLost;

            // UTCAuto: Versatz dieses Rechners übernehmen
            if (Settings.Default.UTCAuto)
                Global.UTCOffset = (int)TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalHours;
            UTCtextBox.Text = Global.UTCOffset.ToString();
            dateTimePicker.Value = Global.SelectedDate;
            Global_NewSunDataEvent(Global.SunData);
            ShowDistance();
        }

        #region Positionen

        private void Emitter_Leave(object sender, EventArgs e)
        {
            Global.Emitter = new Position(EmitterLontextBox.Text, EmitterLattextBox.Text);
            Global_NewEmitterEvent(Global.Emitter);
        }

        private void Receiver_Leave(object sender, EventArgs e)
        {
            Global.Receiver = new Position(ReceiverLontextBox.Text, ReceiverLattextBox.Text);
            Global_NewReceiverEvent(Global.Receiver);
        }

        private void Global_NewEmitterEvent(Position e)
        {
            EmitterLontextBox.Text = e.LongStringM;
            EmitterLattextBox.Text = e.LatStringM;
            ShowDistance();
        }

        private void Global_NewReceiverEvent(Position e)
        {
            ReceiverLontextBox.Text = e.LongStringM;
            ReceiverLattextBox.Text = e.LatStringM;
            ShowDistance();
        }

        private void ShowDistance()
        {
            double nm = Global.Emitter.getDistance(Global.Receiver);
            Distancelabel.Text = string.Format(Global.ResourceStrings.GetString("Distance"), nm, nm * Position.NMINKM);
        }

        #endregion

        #region Datum, UTC, Sonne

        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            Global.SelectedDate = dateTimePicker.Value;
        }

        private void UTCtextBox_Leave(object sender, EventArgs e)
        {
            try
            {
                Global.UTCOffset = Convert.ToInt32(UTCtextBox.Text);
            }
            catch (Exception)
            {
                Error.MessageBox(Global.ResourceStrings.GetString("UTCRefused"));
                UTCtextBox.Text = Global.UTCOffset.ToString();
            }
        }

        private void Global_NewUTCoffsetEvent(int offset)
        {
            UTCtextBox.Text = offset.ToString();
        }

        private void SSNtextBox_Leave(object sender, EventArgs e)
        {
            int value;
            if (int.TryParse(SSNtextBox.Text, out value))
                Global.SunData = new SunData(value, SunData.SunDataUnit.SSN, SunData.Sources.User);
            SSNtextBox.Text = "";
        }

        private void Global_NewSunDataEvent(SunData e)
        {
            Sunlabel.Text = string.Format(Global.ResourceStrings.GetString("SunValue"), e.Value, e.Unit);
        }

        private void Sunlabel_Click(object sender, EventArgs e)
        {
            SunPopup popup = new SunPopup(Global.SunData);
            popup.Location = Cursor.Position;
            popup.Deactivate += (s, a) => popup.Close();
            popup.Show(this);
        }

        #endregion

        #region Ausbreitung

        private void Calculatebutton_Click(object sender, EventArgs e)
        {
            Calculate();
        }

        private void Calculate()
        {
            Interface.PropagationTool tool = (Interface.PropagationTool)Enum.Parse(typeof(Interface.PropagationTool), Settings.Default.PropagationTool);
            DataTable table = Interface.getPropagationTable(new DataContainer(), tool);
            if (table != null)
                PropagationdataGridView.DataSource = table;
        }

        private void Global_RefreshEvent(object sender, Global.RefreshEventArgs e)
        {
            if (sender != this)
                Calculate();
        }

        #endregion

        #region GPS

        private void GPScheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Global.GPSDataImport = GPScheckBox.Checked;
        }

        private void Global_GPSDataImportChanged(bool e)
        {
            GPScheckBox.Checked = e;
        }

        // Die Mouse-Ereignisse kommen aus dem GPS-Thread.
        private void Mouse_NewGPSPosition(Position e)
        {
            BeginInvoke((MethodInvoker)delegate
            {
                if (Global.GPSDataImport)
                    Global.Emitter = e;
                satellitView.Invalidate();
            });
        }

        private void Mouse_GPSSearching(EventArgs e)
        {
            BeginInvoke((MethodInvoker)delegate { GPSStatuslabel.Text = Global.ResourceStrings.GetString("GPSSearching"); });
        }

        private void Mouse_ConnectionFound(EventArgs e)
        {
            BeginInvoke((MethodInvoker)delegate { GPSStatuslabel.Text = Global.ResourceStrings.GetString("GPSFound") + " " + Mouse.SerialPort.PortName; });
        }

        private void Mouse_ConnectionLost(EventArgs e)
        {
            if (IsHandleCreated)
                BeginInvoke((MethodInvoker)delegate { GPSStatuslabel.Text = Global.ResourceStrings.GetString("GPSLost"); satellitView.Invalidate(); });
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_DEVICECHANGE)
                Mouse.NewDevice();
            base.WndProc(ref m);
        }

        #endregion

        #region Menü

        private void OptionstoolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (Options options = new Options())
            {
                options.ShowDialog(this);
            }
        }

        private void RegistertoolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form window = new Form();
            NewUserInput input = new NewUserInput();
            window.Text = RegistertoolStripMenuItem.Text.Replace("&", "");
            window.ClientSize = input.Size;
            input.Dock = DockStyle.Fill;
            window.Controls.Add(input);
            input.BackbuttonEvent += (s, a) => window.Close();
            input.ApplybuttonEvent += (s, a) =>
            {
                NameValueCollection c = new NameValueCollection();
                c.Add("name", a.name);
                c.Add("firstname", a.vorname);
                c.Add("street", a.strasse);
                c.Add("zipcode", a.plz);
                c.Add("city", a.stadt);
                c.Add("email", a.email);
                c.Add("country", a.country);
                c.Add("hardwareid", Interface.HardwareID);
                try
                {
                    MessageBox.Show(window, Internet.Upload("register.php", c));
                }
                catch (Exception ex)
                {
                    Error.MessageBox(ex.Message);
                }
            };
            window.Show(this);
        }

        private void Mainframe_FormClosed(object sender, FormClosedEventArgs e)
        {
            Settings.Default.Save();
        }

        #endregion
    }
}
