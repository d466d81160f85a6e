using System;
using System.Windows.Forms;

namespace WAW.Sun
{
    /// <summary>
    ///  Class <c>SunPopup</c> configureates a popup-Panel for the sun attribute.
    /// </summary>
    public partial class SunPopup : Form
    {
        /// <summary>
        ///  Creates a SunPopup with a given SunData-Object.
        /// </summary>
        /// <param name="sundata">The sun-Values that should be shown on the popup.</param>
        public SunPopup(SunData sundata)
        {
            InitializeComponent();
            // The labels are filled once here, so later changes to sundata are not shown. Value
            // and unit are joined by one space.
            labelDate.Text = sundata.Date.ToString();
            labelUpdate.Text = sundata.Update.ToString();
            labelValue.Text = sundata.Value + " " + sundata.Unit.ToString();
        }
    }
}
