namespace WAW
{
    partial class Options
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Options));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.PropagationToolcomboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.PropagationTimeOutlabel = new System.Windows.Forms.Label();
            this.PropagationTimeOuttextBox = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SunDataAutocheckBox = new System.Windows.Forms.CheckBox();
            this.UTCcheckbox = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.languagelabel = new System.Windows.Forms.Label();
            this.LanguagecomboBox = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.AdvancedGPSsettingsgroupBox = new System.Windows.Forms.GroupBox();
            this.disconnectButton = new System.Windows.Forms.Button();
            this.HandschakecomboBox = new System.Windows.Forms.ComboBox();
            this.Handshakelabel = new System.Windows.Forms.Label();
            this.StopBitscomboBox = new System.Windows.Forms.ComboBox();
            this.StopBitslabel = new System.Windows.Forms.Label();
            this.Paritylabel = new System.Windows.Forms.Label();
            this.ParitycomboBox = new System.Windows.Forms.ComboBox();
            this.Resetbutton = new System.Windows.Forms.Button();
            this.Connectbutton = new System.Windows.Forms.Button();
            this.DataBitstextBox = new System.Windows.Forms.TextBox();
            this.ReadTimeOuttextBox = new System.Windows.Forms.TextBox();
            this.mslabel = new System.Windows.Forms.Label();
            this.BoundratetextBox = new System.Windows.Forms.TextBox();
            this.ReadTimeOutlabe = new System.Windows.Forms.Label();
            this.DataBitslabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Portnamelabel = new System.Windows.Forms.Label();
            this.GPSPortnamecomboBox = new System.Windows.Forms.ComboBox();
            this.GPSautoCheckBox = new System.Windows.Forms.CheckBox();
            this.propagationToolBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.propagationToolBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.AdvancedGPSsettingsgroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propagationToolBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propagationToolBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.panel1);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.PropagationToolcomboBox);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.PropagationTimeOutlabel);
            this.panel2.Controls.Add(this.PropagationTimeOuttextBox);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // PropagationToolcomboBox
            // 
            this.PropagationToolcomboBox.FormattingEnabled = true;
            this.PropagationToolcomboBox.Items.AddRange(new object[] {
            resources.GetString("PropagationToolcomboBox.Items"),
            resources.GetString("PropagationToolcomboBox.Items1")});
            resources.ApplyResources(this.PropagationToolcomboBox, "PropagationToolcomboBox");
            this.PropagationToolcomboBox.Name = "PropagationToolcomboBox";
            this.PropagationToolcomboBox.Text = global::WAW.Properties.Settings.Default.PropagationTool;
            this.PropagationToolcomboBox.SelectedIndexChanged += new System.EventHandler(this.PropagationToolcomboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // PropagationTimeOutlabel
            // 
            resources.ApplyResources(this.PropagationTimeOutlabel, "PropagationTimeOutlabel");
            this.PropagationTimeOutlabel.Name = "PropagationTimeOutlabel";
            // 
            // PropagationTimeOuttextBox
            // 
            resources.ApplyResources(this.PropagationTimeOuttextBox, "PropagationTimeOuttextBox");
            this.PropagationTimeOuttextBox.Name = "PropagationTimeOuttextBox";
            this.PropagationTimeOuttextBox.TextChanged += new System.EventHandler(this.PropagationTimeOuttextBox_TextChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.SunDataAutocheckBox);
            this.panel1.Controls.Add(this.UTCcheckbox);
            this.panel1.Controls.Add(this.checkBox2);
            this.panel1.Controls.Add(this.checkBox1);
            this.panel1.Controls.Add(this.languagelabel);
            this.panel1.Controls.Add(this.LanguagecomboBox);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // SunDataAutocheckBox
            // 
            resources.ApplyResources(this.SunDataAutocheckBox, "SunDataAutocheckBox");
            this.SunDataAutocheckBox.Checked = global::WAW.Properties.Settings.Default.SunDataAuto;
            this.SunDataAutocheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SunDataAutocheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::WAW.Properties.Settings.Default, "SunDataAuto", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.SunDataAutocheckBox.Name = "SunDataAutocheckBox";
            this.SunDataAutocheckBox.UseVisualStyleBackColor = true;
            // 
            // UTCcheckbox
            // 
            resources.ApplyResources(this.UTCcheckbox, "UTCcheckbox");
            this.UTCcheckbox.Checked = global::WAW.Properties.Settings.Default.UTCAuto;
            this.UTCcheckbox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::WAW.Properties.Settings.Default, "UTCAuto", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.UTCcheckbox.Name = "UTCcheckbox";
            this.UTCcheckbox.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Checked = global::WAW.Properties.Settings.Default.ErrorSending;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::WAW.Properties.Settings.Default, "ErrorSending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Checked = global::WAW.Properties.Settings.Default.Multiwindow;
            this.checkBox1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::WAW.Properties.Settings.Default, "Multiwindow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // languagelabel
            // 
            resources.ApplyResources(this.languagelabel, "languagelabel");
            this.languagelabel.Name = "languagelabel";
            // 
            // LanguagecomboBox
            // 
            this.LanguagecomboBox.FormattingEnabled = true;
            this.LanguagecomboBox.Items.AddRange(new object[] {
            resources.GetString("LanguagecomboBox.Items"),
            resources.GetString("LanguagecomboBox.Items1"),
            resources.GetString("LanguagecomboBox.Items2")});
            resources.ApplyResources(this.LanguagecomboBox, "LanguagecomboBox");
            this.LanguagecomboBox.Name = "LanguagecomboBox";
            this.LanguagecomboBox.SelectedIndexChanged += new System.EventHandler(this.LanguagecomboBox_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.checkBox3);
            this.tabPage2.Controls.Add(this.AdvancedGPSsettingsgroupBox);
            this.tabPage2.Controls.Add(this.GPSautoCheckBox);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Checked = global::WAW.Properties.Settings.Default.AllowGPSWarning;
            this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::WAW.Properties.Settings.Default, "AllowGPSWarning", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // AdvancedGPSsettingsgroupBox
            // 
            this.AdvancedGPSsettingsgroupBox.Controls.Add(this.disconnectButton);
            this.AdvancedGPSsettingsgroupBox.Controls.Add(this.HandschakecomboBox);
            this.AdvancedGPSsettingsgroupBox.Controls.Add(this.Handshakelabel);
            this.AdvancedGPSsettingsgroupBox.Controls.Add(this.StopBitscomboBox);
            this.AdvancedGPSsettingsgroupBox.Controls.Add(this.StopBitslabel);
            this.AdvancedGPSsettingsgroupBox.Controls.Add(this.Paritylabel);
            this.AdvancedGPSsettingsgroupBox.Controls.Add(this.ParitycomboBox);
            this.AdvancedGPSsettingsgroupBox.Controls.Add(this.Resetbutton);
            this.AdvancedGPSsettingsgroupBox.Controls.Add(this.Connectbutton);
            this.AdvancedGPSsettingsgroupBox.Controls.Add(this.DataBitstextBox);
            this.AdvancedGPSsettingsgroupBox.Controls.Add(this.ReadTimeOuttextBox);
            this.AdvancedGPSsettingsgroupBox.Controls.Add(this.mslabel);
            this.AdvancedGPSsettingsgroupBox.Controls.Add(this.BoundratetextBox);
            this.AdvancedGPSsettingsgroupBox.Controls.Add(this.ReadTimeOutlabe);
            this.AdvancedGPSsettingsgroupBox.Controls.Add(this.DataBitslabel);
            this.AdvancedGPSsettingsgroupBox.Controls.Add(this.label2);
            this.AdvancedGPSsettingsgroupBox.Controls.Add(this.Portnamelabel);
            this.AdvancedGPSsettingsgroupBox.Controls.Add(this.GPSPortnamecomboBox);
            resources.ApplyResources(this.AdvancedGPSsettingsgroupBox, "AdvancedGPSsettingsgroupBox");
            this.AdvancedGPSsettingsgroupBox.Name = "AdvancedGPSsettingsgroupBox";
            this.AdvancedGPSsettingsgroupBox.TabStop = false;
            // 
            // disconnectButton
            // 
            resources.ApplyResources(this.disconnectButton, "disconnectButton");
            this.disconnectButton.Name = "disconnectButton";
            this.disconnectButton.UseVisualStyleBackColor = true;
            this.disconnectButton.Click += new System.EventHandler(this.disconnectButton_Click);
            // 
            // HandschakecomboBox
            // 
            this.HandschakecomboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::WAW.Properties.Settings.Default, "GPSHandshake", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.HandschakecomboBox.FormattingEnabled = true;
            resources.ApplyResources(this.HandschakecomboBox, "HandschakecomboBox");
            this.HandschakecomboBox.Name = "HandschakecomboBox";
            this.HandschakecomboBox.Text = global::WAW.Properties.Settings.Default.GPSHandshake;
            this.HandschakecomboBox.SelectedIndexChanged += new System.EventHandler(this.HandschakecomboBox_SelectedIndexChanged);
            // 
            // Handshakelabel
            // 
            resources.ApplyResources(this.Handshakelabel, "Handshakelabel");
            this.Handshakelabel.Name = "Handshakelabel";
            // 
            // StopBitscomboBox
            // 
            this.StopBitscomboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::WAW.Properties.Settings.Default, "GPSStopBits", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.StopBitscomboBox.FormattingEnabled = true;
            resources.ApplyResources(this.StopBitscomboBox, "StopBitscomboBox");
            this.StopBitscomboBox.Name = "StopBitscomboBox";
            this.StopBitscomboBox.Text = global::WAW.Properties.Settings.Default.GPSStopBits;
            this.StopBitscomboBox.SelectedIndexChanged += new System.EventHandler(this.StopBitscomboBox_SelectedIndexChanged);
            // 
            // StopBitslabel
            // 
            resources.ApplyResources(this.StopBitslabel, "StopBitslabel");
            this.StopBitslabel.Name = "StopBitslabel";
            // 
            // Paritylabel
            // 
            resources.ApplyResources(this.Paritylabel, "Paritylabel");
            this.Paritylabel.Name = "Paritylabel";
            // 
            // ParitycomboBox
            // 
            this.ParitycomboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::WAW.Properties.Settings.Default, "GPSParity", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ParitycomboBox.FormattingEnabled = true;
            resources.ApplyResources(this.ParitycomboBox, "ParitycomboBox");
            this.ParitycomboBox.Name = "ParitycomboBox";
            this.ParitycomboBox.Text = global::WAW.Properties.Settings.Default.GPSParity;
            this.ParitycomboBox.SelectedIndexChanged += new System.EventHandler(this.ParitycomboBox_SelectedIndexChanged);
            // 
            // Resetbutton
            // 
            resources.ApplyResources(this.Resetbutton, "Resetbutton");
            this.Resetbutton.Name = "Resetbutton";
            this.Resetbutton.UseVisualStyleBackColor = true;
            this.Resetbutton.Click += new System.EventHandler(this.Resetbutton_Click);
            // 
            // Connectbutton
            // 
            resources.ApplyResources(this.Connectbutton, "Connectbutton");
            this.Connectbutton.Name = "Connectbutton";
            this.Connectbutton.UseVisualStyleBackColor = true;
            this.Connectbutton.Click += new System.EventHandler(this.Connectbutton_Click);
            // 
            // DataBitstextBox
            // 
            resources.ApplyResources(this.DataBitstextBox, "DataBitstextBox");
            this.DataBitstextBox.Name = "DataBitstextBox";
            this.DataBitstextBox.TextChanged += new System.EventHandler(this.DataBitstextBox_TextChanged);
            // 
            // ReadTimeOuttextBox
            // 
            resources.ApplyResources(this.ReadTimeOuttextBox, "ReadTimeOuttextBox");
            this.ReadTimeOuttextBox.Name = "ReadTimeOuttextBox";
            this.ReadTimeOuttextBox.TextChanged += new System.EventHandler(this.ReadTimeOuttextBox_TextChanged);
            // 
            // mslabel
            // 
            resources.ApplyResources(this.mslabel, "mslabel");
            this.mslabel.Name = "mslabel";
            // 
            // BoundratetextBox
            // 
            resources.ApplyResources(this.BoundratetextBox, "BoundratetextBox");
            this.BoundratetextBox.Name = "BoundratetextBox";
            this.BoundratetextBox.TextChanged += new System.EventHandler(this.BoundratetextBox_TextChanged);
            // 
            // ReadTimeOutlabe
            // 
            resources.ApplyResources(this.ReadTimeOutlabe, "ReadTimeOutlabe");
            this.ReadTimeOutlabe.Name = "ReadTimeOutlabe";
            // 
            // DataBitslabel
            // 
            resources.ApplyResources(this.DataBitslabel, "DataBitslabel");
            this.DataBitslabel.Name = "DataBitslabel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // Portnamelabel
            // 
            resources.ApplyResources(this.Portnamelabel, "Portnamelabel");
            this.Portnamelabel.Name = "Portnamelabel";
            // 
            // GPSPortnamecomboBox
            // 
            this.GPSPortnamecomboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::WAW.Properties.Settings.Default, "GPSPortName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.GPSPortnamecomboBox.FormattingEnabled = true;
            this.GPSPortnamecomboBox.Items.AddRange(new object[] {
            resources.GetString("GPSPortnamecomboBox.Items")});
            resources.ApplyResources(this.GPSPortnamecomboBox, "GPSPortnamecomboBox");
            this.GPSPortnamecomboBox.Name = "GPSPortnamecomboBox";
            this.GPSPortnamecomboBox.Text = global::WAW.Properties.Settings.Default.GPSPortName;
            this.GPSPortnamecomboBox.SelectedIndexChanged += new System.EventHandler(this.GPSPortnamecomboBox_SelectedIndexChanged);
            // 
            // GPSautoCheckBox
            // 
            resources.ApplyResources(this.GPSautoCheckBox, "GPSautoCheckBox");
            this.GPSautoCheckBox.Checked = global::WAW.Properties.Settings.Default.FindGPSAutomatically;
            this.GPSautoCheckBox.Name = "GPSautoCheckBox";
            this.GPSautoCheckBox.UseVisualStyleBackColor = true;
            this.GPSautoCheckBox.CheckedChanged += new System.EventHandler(this.GPSautoCheckBox_CheckedChanged);
            // 
            // Options
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "Options";
            this.Load += new System.EventHandler(this.Options_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.AdvancedGPSsettingsgroupBox.ResumeLayout(false);
            this.AdvancedGPSsettingsgroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propagationToolBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propagationToolBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label languagelabel;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ComboBox LanguagecomboBox;
        private System.Windows.Forms.GroupBox AdvancedGPSsettingsgroupBox;
        private System.Windows.Forms.CheckBox GPSautoCheckBox;
        private System.Windows.Forms.Label Portnamelabel;
        private System.Windows.Forms.ComboBox GPSPortnamecomboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label ReadTimeOutlabe;
        private System.Windows.Forms.Label DataBitslabel;
        private System.Windows.Forms.TextBox BoundratetextBox;
        private System.Windows.Forms.TextBox ReadTimeOuttextBox;
        private System.Windows.Forms.Label mslabel;
        private System.Windows.Forms.TextBox DataBitstextBox;
        private System.Windows.Forms.Button Resetbutton;
        private System.Windows.Forms.Button Connectbutton;
        private System.Windows.Forms.ComboBox HandschakecomboBox;
        private System.Windows.Forms.Label Handshakelabel;
        private System.Windows.Forms.ComboBox StopBitscomboBox;
        private System.Windows.Forms.Label StopBitslabel;
        private System.Windows.Forms.Label Paritylabel;
        private System.Windows.Forms.ComboBox ParitycomboBox;
        private System.Windows.Forms.Button disconnectButton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox PropagationTimeOuttextBox;
        private System.Windows.Forms.Label PropagationTimeOutlabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox PropagationToolcomboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.BindingSource propagationToolBindingSource;
        private System.Windows.Forms.BindingSource propagationToolBindingSource1;
        private System.Windows.Forms.CheckBox UTCcheckbox;
        private System.Windows.Forms.CheckBox SunDataAutocheckBox;
    }
}
