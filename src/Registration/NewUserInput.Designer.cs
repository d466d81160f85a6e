namespace WAW.Registration
{
    partial class NewUserInput
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewUserInput));
            this.Backbutton = new System.Windows.Forms.Button();
            this.Applybutton = new System.Windows.Forms.Button();
            this.versionlabel = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.firstnametextBox = new System.Windows.Forms.TextBox();
            this.nametextBox = new System.Windows.Forms.TextBox();
            this.emailtextBox = new System.Windows.Forms.TextBox();
            this.streettextBox = new System.Windows.Forms.TextBox();
            this.citytextBox = new System.Windows.Forms.TextBox();
            this.Seriallabel = new System.Windows.Forms.Label();
            this.zipcodelabel = new System.Windows.Forms.Label();
            this.emaillabel = new System.Windows.Forms.Label();
            this.namelabel = new System.Windows.Forms.Label();
            this.citylabel = new System.Windows.Forms.Label();
            this.streetlabel = new System.Windows.Forms.Label();
            this.zipcodetextBox = new System.Windows.Forms.MaskedTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.CountrycomboBox = new System.Windows.Forms.ComboBox();
            this.Hallolabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // Backbutton
            // 
            resources.ApplyResources(this.Backbutton, "Backbutton");
            this.Backbutton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(85)))), ((int)(((byte)(136)))));
            this.errorProvider1.SetError(this.Backbutton, resources.GetString("Backbutton.Error"));
            this.Backbutton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(65)))), ((int)(((byte)(116)))));
            this.Backbutton.FlatAppearance.BorderSize = 5;
            this.Backbutton.ForeColor = System.Drawing.SystemColors.Window;
            this.errorProvider1.SetIconAlignment(this.Backbutton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Backbutton.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Backbutton, ((int)(resources.GetObject("Backbutton.IconPadding"))));
            this.Backbutton.Name = "Backbutton";
            this.Backbutton.UseVisualStyleBackColor = false;
            this.Backbutton.Click += new System.EventHandler(this.Backbutton_Click);
            // 
            // Applybutton
            // 
            resources.ApplyResources(this.Applybutton, "Applybutton");
            this.Applybutton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(85)))), ((int)(((byte)(136)))));
            this.errorProvider1.SetError(this.Applybutton, resources.GetString("Applybutton.Error"));
            this.Applybutton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(65)))), ((int)(((byte)(116)))));
            this.Applybutton.FlatAppearance.BorderSize = 5;
            this.Applybutton.ForeColor = System.Drawing.SystemColors.Window;
            this.errorProvider1.SetIconAlignment(this.Applybutton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Applybutton.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Applybutton, ((int)(resources.GetObject("Applybutton.IconPadding"))));
            this.Applybutton.Name = "Applybutton";
            this.Applybutton.UseVisualStyleBackColor = false;
            this.Applybutton.Click += new System.EventHandler(this.Applybutton_Click);
            // 
            // versionlabel
            // 
            resources.ApplyResources(this.versionlabel, "versionlabel");
            this.versionlabel.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.versionlabel, resources.GetString("versionlabel.Error"));
            this.versionlabel.ForeColor = System.Drawing.SystemColors.Window;
            this.errorProvider1.SetIconAlignment(this.versionlabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("versionlabel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.versionlabel, ((int)(resources.GetObject("versionlabel.IconPadding"))));
            this.versionlabel.Name = "versionlabel";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.label9, resources.GetString("label9.Error"));
            this.label9.ForeColor = System.Drawing.SystemColors.Window;
            this.errorProvider1.SetIconAlignment(this.label9, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label9.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label9, ((int)(resources.GetObject("label9.IconPadding"))));
            this.label9.Name = "label9";
            // 
            // firstnametextBox
            // 
            resources.ApplyResources(this.firstnametextBox, "firstnametextBox");
            this.errorProvider1.SetError(this.firstnametextBox, resources.GetString("firstnametextBox.Error"));
            this.errorProvider1.SetIconAlignment(this.firstnametextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("firstnametextBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.firstnametextBox, ((int)(resources.GetObject("firstnametextBox.IconPadding"))));
            this.firstnametextBox.Name = "firstnametextBox";
            // 
            // nametextBox
            // 
            resources.ApplyResources(this.nametextBox, "nametextBox");
            this.errorProvider1.SetError(this.nametextBox, resources.GetString("nametextBox.Error"));
            this.errorProvider1.SetIconAlignment(this.nametextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("nametextBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.nametextBox, ((int)(resources.GetObject("nametextBox.IconPadding"))));
            this.nametextBox.Name = "nametextBox";
            // 
            // emailtextBox
            // 
            resources.ApplyResources(this.emailtextBox, "emailtextBox");
            this.errorProvider1.SetError(this.emailtextBox, resources.GetString("emailtextBox.Error"));
            this.errorProvider1.SetIconAlignment(this.emailtextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("emailtextBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.emailtextBox, ((int)(resources.GetObject("emailtextBox.IconPadding"))));
            this.emailtextBox.Name = "emailtextBox";
            // 
            // streettextBox
            // 
            resources.ApplyResources(this.streettextBox, "streettextBox");
            this.errorProvider1.SetError(this.streettextBox, resources.GetString("streettextBox.Error"));
            this.errorProvider1.SetIconAlignment(this.streettextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("streettextBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.streettextBox, ((int)(resources.GetObject("streettextBox.IconPadding"))));
            this.streettextBox.Name = "streettextBox";
            // 
            // citytextBox
            // 
            resources.ApplyResources(this.citytextBox, "citytextBox");
            this.errorProvider1.SetError(this.citytextBox, resources.GetString("citytextBox.Error"));
            this.errorProvider1.SetIconAlignment(this.citytextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("citytextBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.citytextBox, ((int)(resources.GetObject("citytextBox.IconPadding"))));
            this.citytextBox.Name = "citytextBox";
            // 
            // Seriallabel
            // 
            resources.ApplyResources(this.Seriallabel, "Seriallabel");
            this.Seriallabel.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.Seriallabel, resources.GetString("Seriallabel.Error"));
            this.Seriallabel.ForeColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetIconAlignment(this.Seriallabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Seriallabel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Seriallabel, ((int)(resources.GetObject("Seriallabel.IconPadding"))));
            this.Seriallabel.Name = "Seriallabel";
            // 
            // zipcodelabel
            // 
            resources.ApplyResources(this.zipcodelabel, "zipcodelabel");
            this.zipcodelabel.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.zipcodelabel, resources.GetString("zipcodelabel.Error"));
            this.zipcodelabel.ForeColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetIconAlignment(this.zipcodelabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("zipcodelabel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.zipcodelabel, ((int)(resources.GetObject("zipcodelabel.IconPadding"))));
            this.zipcodelabel.Name = "zipcodelabel";
            // 
            // emaillabel
            // 
            resources.ApplyResources(this.emaillabel, "emaillabel");
            this.emaillabel.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.emaillabel, resources.GetString("emaillabel.Error"));
            this.emaillabel.ForeColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetIconAlignment(this.emaillabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("emaillabel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.emaillabel, ((int)(resources.GetObject("emaillabel.IconPadding"))));
            this.emaillabel.Name = "emaillabel";
            // 
            // namelabel
            // 
            resources.ApplyResources(this.namelabel, "namelabel");
            this.namelabel.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.namelabel, resources.GetString("namelabel.Error"));
            this.namelabel.ForeColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetIconAlignment(this.namelabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("namelabel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.namelabel, ((int)(resources.GetObject("namelabel.IconPadding"))));
            this.namelabel.Name = "namelabel";
            // 
            // citylabel
            // 
            resources.ApplyResources(this.citylabel, "citylabel");
            this.citylabel.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.citylabel, resources.GetString("citylabel.Error"));
            this.citylabel.ForeColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetIconAlignment(this.citylabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("citylabel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.citylabel, ((int)(resources.GetObject("citylabel.IconPadding"))));
            this.citylabel.Name = "citylabel";
            // 
            // streetlabel
            // 
            resources.ApplyResources(this.streetlabel, "streetlabel");
            this.streetlabel.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.streetlabel, resources.GetString("streetlabel.Error"));
            this.streetlabel.ForeColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetIconAlignment(this.streetlabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("streetlabel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.streetlabel, ((int)(resources.GetObject("streetlabel.IconPadding"))));
            this.streetlabel.Name = "streetlabel";
            // 
            // zipcodetextBox
            // 
            resources.ApplyResources(this.zipcodetextBox, "zipcodetextBox");
            this.errorProvider1.SetError(this.zipcodetextBox, resources.GetString("zipcodetextBox.Error"));
            this.errorProvider1.SetIconAlignment(this.zipcodetextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("zipcodetextBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.zipcodetextBox, ((int)(resources.GetObject("zipcodetextBox.IconPadding"))));
            this.zipcodetextBox.Name = "zipcodetextBox";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.CountrycomboBox);
            this.panel1.Controls.Add(this.zipcodetextBox);
            this.panel1.Controls.Add(this.streetlabel);
            this.panel1.Controls.Add(this.citylabel);
            this.panel1.Controls.Add(this.namelabel);
            this.panel1.Controls.Add(this.emaillabel);
            this.panel1.Controls.Add(this.zipcodelabel);
            this.panel1.Controls.Add(this.Seriallabel);
            this.panel1.Controls.Add(this.citytextBox);
            this.panel1.Controls.Add(this.streettextBox);
            this.panel1.Controls.Add(this.emailtextBox);
            this.panel1.Controls.Add(this.nametextBox);
            this.panel1.Controls.Add(this.firstnametextBox);
            this.errorProvider1.SetError(this.panel1, resources.GetString("panel1.Error"));
            this.errorProvider1.SetIconAlignment(this.panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panel1, ((int)(resources.GetObject("panel1.IconPadding"))));
            this.panel1.Name = "panel1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.label3, resources.GetString("label3.Error"));
            this.label3.ForeColor = System.Drawing.SystemColors.Control;
            this.errorProvider1.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.label3.Name = "label3";
            // 
            // CountrycomboBox
            // 
            resources.ApplyResources(this.CountrycomboBox, "CountrycomboBox");
            this.errorProvider1.SetError(this.CountrycomboBox, resources.GetString("CountrycomboBox.Error"));
            this.CountrycomboBox.FormattingEnabled = true;
            this.errorProvider1.SetIconAlignment(this.CountrycomboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("CountrycomboBox.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.CountrycomboBox, ((int)(resources.GetObject("CountrycomboBox.IconPadding"))));
            this.CountrycomboBox.Name = "CountrycomboBox";
            // 
            // Hallolabel
            // 
            resources.ApplyResources(this.Hallolabel, "Hallolabel");
            this.Hallolabel.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.Hallolabel, resources.GetString("Hallolabel.Error"));
            this.Hallolabel.ForeColor = System.Drawing.SystemColors.Window;
            this.errorProvider1.SetIconAlignment(this.Hallolabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("Hallolabel.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.Hallolabel, ((int)(resources.GetObject("Hallolabel.IconPadding"))));
            this.Hallolabel.Name = "Hallolabel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.label1, resources.GetString("label1.Error"));
            this.label1.ForeColor = System.Drawing.SystemColors.Window;
            this.errorProvider1.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider1.SetError(this.label2, resources.GetString("label2.Error"));
            this.label2.ForeColor = System.Drawing.SystemColors.Window;
            this.errorProvider1.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkRate = 100;
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            resources.ApplyResources(this.errorProvider1, "errorProvider1");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Hallolabel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.versionlabel);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.Backbutton);
            this.Controls.Add(this.Applybutton);
            this.errorProvider1.SetError(this, resources.GetString("$this.Error"));
            this.errorProvider1.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "NewUserInput";
            this.Load += new System.EventHandler(this.NewUserInput_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Button Backbutton;
        private System.Windows.Forms.Button Applybutton;
        private System.Windows.Forms.Label versionlabel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox firstnametextBox;
        private System.Windows.Forms.TextBox nametextBox;
        private System.Windows.Forms.TextBox emailtextBox;
        private System.Windows.Forms.TextBox streettextBox;
        private System.Windows.Forms.TextBox citytextBox;
        private System.Windows.Forms.Label Seriallabel;
        private System.Windows.Forms.Label zipcodelabel;
        private System.Windows.Forms.Label emaillabel;
        private System.Windows.Forms.Label namelabel;
        private System.Windows.Forms.Label citylabel;
        private System.Windows.Forms.Label streetlabel;
        private System.Windows.Forms.MaskedTextBox zipcodetextBox;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label Hallolabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CountrycomboBox;
    }
}
