using System;
using System.Windows.Forms;

namespace WAW
{
    /// <summary>
    /// Zeigt die Meldungen von Error.ProcessMessage.
    /// </summary>
    public partial class LogWindow : Form
    {
        public LogWindow()
        {
            InitializeComponent();
        }

        private void LogWindow_Load(object sender, EventArgs e)
        {
            lock (Error.Messages)
            {
                LoglistBox.Items.AddRange(Error.Messages.ToArray());
            }
        }
    }
}
