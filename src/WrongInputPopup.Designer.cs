namespace WAW
{
    partial class WrongInputPopup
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WrongInputPopup));
            this.Questionlabel = new System.Windows.Forms.Label();
            this.NorthradioButton = new System.Windows.Forms.RadioButton();
            this.SouthradioButton = new System.Windows.Forms.RadioButton();
            this.WestradioButton = new System.Windows.Forms.RadioButton();
            this.EastradioButton = new System.Windows.Forms.RadioButton();
            this.OKbutton = new System.Windows.Forms.Button();
            this.Cancelbutton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Questionlabel
            // 
            resources.ApplyResources(this.Questionlabel, "Questionlabel");
            this.Questionlabel.Name = "Questionlabel";
            // 
            // NorthradioButton
            // 
            resources.ApplyResources(this.NorthradioButton, "NorthradioButton");
            this.NorthradioButton.Name = "NorthradioButton";
            this.NorthradioButton.UseVisualStyleBackColor = true;
            // 
            // SouthradioButton
            // 
            resources.ApplyResources(this.SouthradioButton, "SouthradioButton");
            this.SouthradioButton.Name = "SouthradioButton";
            this.SouthradioButton.UseVisualStyleBackColor = true;
            // 
            // WestradioButton
            // 
            resources.ApplyResources(this.WestradioButton, "WestradioButton");
            this.WestradioButton.Name = "WestradioButton";
            this.WestradioButton.UseVisualStyleBackColor = true;
            // 
            // EastradioButton
            // 
            resources.ApplyResources(this.EastradioButton, "EastradioButton");
            this.EastradioButton.Name = "EastradioButton";
            this.EastradioButton.UseVisualStyleBackColor = true;
            // 
            // OKbutton
            // 
            this.OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.OKbutton, "OKbutton");
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.UseVisualStyleBackColor = true;
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // Cancelbutton
            // 
            this.Cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.Cancelbutton, "Cancelbutton");
            this.Cancelbutton.Name = "Cancelbutton";
            this.Cancelbutton.UseVisualStyleBackColor = true;
            // 
            // WrongInputPopup
            // 
            this.AcceptButton = this.OKbutton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancelbutton;
            this.Controls.Add(this.Cancelbutton);
            this.Controls.Add(this.OKbutton);
            this.Controls.Add(this.EastradioButton);
            this.Controls.Add(this.WestradioButton);
            this.Controls.Add(this.SouthradioButton);
            this.Controls.Add(this.NorthradioButton);
            this.Controls.Add(this.Questionlabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WrongInputPopup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label Questionlabel;
        private System.Windows.Forms.RadioButton NorthradioButton;
        private System.Windows.Forms.RadioButton SouthradioButton;
        private System.Windows.Forms.RadioButton WestradioButton;
        private System.Windows.Forms.RadioButton EastradioButton;
        private System.Windows.Forms.Button OKbutton;
        private System.Windows.Forms.Button Cancelbutton;
    }
}
