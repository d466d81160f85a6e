/*
 * Shows and edits the stored program settings, with general options on one tab and serial GPS
 * receiver options on the other. The designer code fills most controls from
 * Properties.Settings.Default and binds the checkboxes and serial combo boxes to it. Options_Load
 * then lists the port names and the Parity, StopBits and Handshake enum names, and fills the
 * numeric text boxes. From then on, text box handlers parse and store numbers, the serial combo
 * box handlers save, and the auto-search checkbox connects or disconnects GPS.Mouse. Settings that
 * no handler saves are written when the form is disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace WAW
{
    public partial class Options : Form
    {
        public Options()
        {
            // Builds the controls and reads stored values; the enum lists and port names are
            // filled later, in Options_Load.
            InitializeComponent();
        }
        #region Life

        
        private void LanguagecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index of the chosen item is itself the stored Language value. It stays in memory
            // until the next Save, such as the one in Dispose.
            if (Properties.Settings.Default.Language != LanguagecomboBox.SelectedIndex)
            {
                MessageBox.Show("The Changing of this Setting required a Restart of the Programm. ");
                Properties.Settings.Default.Language = LanguagecomboBox.SelectedIndex;

            }
        }


        /// <summary>
        /// Each list is filled before its SelectedIndex is looked up with IndexOf. The Text and
        /// SelectedIndex assignments here can fire their change handlers, so loading may store and
        /// save the settings again.
        /// </summary>
        private void AktualisiereDaten()
        {
            // The designer already set the stored value, so this raises no CheckedChanged and
            // leaves a connected receiver alone.
            GPSautoCheckBox.Checked = Properties.Settings.Default.FindGPSAutomatically;
            AdvancedGPSsettingsgroupBox.Enabled = !GPSautoCheckBox.Checked;
            // Port names are appended after the designer's single item, so that item stays at
            // index 0, which Resetbutton_Click selects.
            GPSPortnamecomboBox.Items.AddRange(SerialPort.GetPortNames());
            BoundratetextBox.Text = "" + Properties.Settings.Default.GPSBaudRate;
            ParitycomboBox.Items.AddRange(Parity.GetNames(typeof(Parity)));
            // IndexOf needs the stored text to match an enum name exactly, for example "None"; any
            // other text gives -1 and leaves nothing selected. The same holds for stop bits and
            // handshake below.
            ParitycomboBox.SelectedIndex = ParitycomboBox.Items.IndexOf(Properties.Settings.Default.GPSParity);
            DataBitstextBox.Text = "" + Properties.Settings.Default.GPSDataBits;
            StopBitscomboBox.Items.AddRange(StopBits.GetNames(typeof(StopBits)));
            StopBitscomboBox.SelectedIndex = StopBitscomboBox.Items.IndexOf(Properties.Settings.Default.GPSStopBits);
            HandschakecomboBox.Items.AddRange(Handshake.GetNames(typeof(Handshake)));
            HandschakecomboBox.SelectedIndex =  HandschakecomboBox.Items.IndexOf(Properties.Settings.Default.GPSHandshake);
            ReadTimeOuttextBox.Text = "" +  Properties.Settings.Default.GPSReadTimeout;
            PropagationTimeOuttextBox.Text = "" + Properties.Settings.Default.ICEPACTimeout;

            // Language must be -1 to 2, matching the three designer items, or this assignment
            // throws. A matching index makes the language handler show no restart message.
            LanguagecomboBox.SelectedIndex = Properties.Settings.Default.Language;
        }   

        private void Options_Load(object sender, EventArgs e)
        {
            AktualisiereDaten();
        }

     
        #endregion

        #region Views

        private void Resetbutton_Click(object sender, EventArgs e)
        {
            try
            {
                // Restores 9600 baud, no parity, 8 data bits, one stop bit, no handshake and a
                // read timeout of 500. Each assignment runs its change handler, which stores and
                // saves the value.
                GPSPortnamecomboBox.SelectedIndex = 0;
                BoundratetextBox.Text = "9600";
                ParitycomboBox.SelectedIndex = ParitycomboBox.Items.IndexOf("None");
                DataBitstextBox.Text = "" + 8;
                StopBitscomboBox.SelectedIndex = StopBitscomboBox.Items.IndexOf("One");
                HandschakecomboBox.SelectedIndex = HandschakecomboBox.Items.IndexOf("None");
                ReadTimeOuttextBox.Text = "" + 500;
            }
            catch (Exception ex)
            {
                Error.MessageBox(ex);
            }
        }

        private void BoundratetextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Text that is not an Int32, including an empty box, keeps the previous rate.
                Properties.Settings.Default.GPSBaudRate = Convert.ToInt32(BoundratetextBox.Text);
            }
            catch (Exception ex)
            {

            }
            // Runs on every keystroke, so typing 19200 stores and saves 1, 19, 192, 1920 and
            // finally 19200.
            Properties.Settings.Default.Save();
        }

        private void DataBitstextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings.Default.GPSDataBits = Convert.ToInt32(DataBitstextBox.Text);
            }
            catch (Exception ex)
            {

            }
            Properties.Settings.Default.Save();
        }

        private void ParitycomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The designer's Text binding moves the choice into GPSParity; this handler only
            // writes the settings to disk. The port, stop bits and handshake handlers work the
            // same way.
            Properties.Settings.Default.Save();
        }

        private void Connectbutton_Click(object sender, EventArgs e)
        {
            // Both buttons sit in the advanced group, so they can be clicked only while automatic
            // search is off.
            GPS.Mouse.Connect();
        }

        private void disconnectButton_Click(object sender, EventArgs e)
        {
            GPS.Mouse.Disconnect();
        }


        private void GPSPortnamecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.Save();
        }


        private void StopBitscomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.Save();
        }

        private void ReadTimeOuttextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // As with the baud rate, a failed parse keeps the previous timeout and still
                // saves.
                Properties.Settings.Default.GPSReadTimeout = Convert.ToInt32(ReadTimeOuttextBox.Text);
            }
            catch (Exception ex)
            {

            }
            Properties.Settings.Default.Save();
        }


        private void HandschakecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.Save();
        }

        private void PropagationTimeOuttextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting the text on load also runs this. Empty or non-numeric text shows the
                // message and keeps the previous timeout, as does a number too large for an Int32.
                Properties.Settings.Default.ICEPACTimeout = Convert.ToInt32(PropagationTimeOuttextBox.Text);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                // Unlike the other text boxes, this handler reports a bad number and calls no
                // Save. The value reaches disk with a later Save, such as the one in Dispose.
                MessageBox.Show(Global.ResourceStrings.GetString("PropagationTimeOutFormat"));
            }
        }
        private void PropagationToolcomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This combo box has no binding, so the choice is copied by hand before
            // Global.RefreshAll receives this form.
            Properties.Settings.Default.PropagationTool= PropagationToolcomboBox.Text;
            Global.RefreshAll(this);
        }

        #endregion


        private void GPSautoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox has no binding, so the setting and Global.FindGPSAutomatically are kept
            // equal here. Checking it connects and locks the manual settings; unchecking it
            // disconnects and unlocks them.
            if (GPSautoCheckBox.Checked)
            {
                Properties.Settings.Default.FindGPSAutomatically = true;
                Global.FindGPSAutomatically = true;
                WAW.GPS.Mouse.Connect();
                AdvancedGPSsettingsgroupBox.Enabled = false;
            }
            else
            {
                Properties.Settings.Default.FindGPSAutomatically = false;
                Global.FindGPSAutomatically = false;
                WAW.GPS.Mouse.Disconnect();
                AdvancedGPSsettingsgroupBox.Enabled = true;
            }

        }

      protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Writes settings that no handler saved, such as Language, ICEPACTimeout,
                // PropagationTool and the bound checkboxes. InitializeComponent sets components,
                // so this runs on every Dispose(true).
                Properties.Settings.Default.Save();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void AddGPSPortnames(string[] names)
        {
            // Names are appended without a duplicate check, so a port already listed on load
            // appears twice. The names array must not be null.
            foreach (string str in names)
            {
                GPSPortnamecomboBox.Items.Add(str);
            }
        }

      

  
    }
}
