using System;
using System.Windows.Forms;

namespace WAW
{
    /// <summary>
    /// Fragt nach der Himmelsrichtung, wenn der Buchstabe einer Position nicht erkannt wurde.
    /// </summary>
    public partial class WrongInputPopup : Form
    {
        /// <summary>
        /// Die gewählte Richtung, gültig wenn der Dialog mit OK endet.
        /// </summary>
        public AnswerType AnswerType { get; private set; }

        public WrongInputPopup(PopupType type)
        {
            InitializeComponent();
            // Breitengrad: Nord/Süd, Längengrad: West/Ost
            NorthradioButton.Visible = SouthradioButton.Visible = type == PopupType.Latetude;
            WestradioButton.Visible = EastradioButton.Visible = type == PopupType.Longitude;
            NorthradioButton.Checked = type == PopupType.Latetude;
            WestradioButton.Checked = type == PopupType.Longitude;
        }

        private void OKbutton_Click(object sender, EventArgs e)
        {
            if (NorthradioButton.Checked) AnswerType = AnswerType.Nord;
            else if (SouthradioButton.Checked) AnswerType = AnswerType.South;
            else if (WestradioButton.Checked) AnswerType = AnswerType.West;
            else AnswerType = AnswerType.East;
        }
    }
}
