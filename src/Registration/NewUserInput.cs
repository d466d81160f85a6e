/*
 * A registration form control that gathers name, first name, street, postcode, city, email and
 * country, checks them, and raises events for its host. On load it fills the country box from the
 * regions known to .NET. On apply it validates the input. Only if the input passes and a handler
 * is attached does it raise ApplybuttonEvent with the field texts and the region name looked up
 * for the chosen country. The back button only raises BackbuttonEvent. Validation and apply rely
 * on culturedic, which is filled in NewUserInput_Load.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace WAW.Registration
{
    public partial class NewUserInput : UserControl
    {

        public event ApplybuttonEventHandler ApplybuttonEvent;
        public event BackbuttonHandler BackbuttonEvent;

        /// <summary>
        /// Maps a region's display name to its region name; null until NewUserInput_Load has run.
        /// </summary>
        Dictionary<string, string> culturedic;
        public NewUserInput()
        {
            InitializeComponent();
        }

        private void NewUserInput_Load(object sender, EventArgs e)
        {
            culturedic = GetCountryList();
            // Keys are added unsorted; setting Sorted afterwards orders the items already in the
            // list.
            CountrycomboBox.Items.AddRange(culturedic.Keys.ToArray());
            CountrycomboBox.Sorted = true;
            versionlabel.Text = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            firstnametextBox.Focus();
        }

        private void Applybutton_Click(object sender, EventArgs e)
        {
            // The handler check comes first, so with no subscriber validation and its error icons
            // never run; the culturedic lookup below cannot throw because validation has confirmed
            // the key.
            if (ApplybuttonEvent != null && UeberprüfeUsereingabe())
            {
                ApplybuttonEvent(this, new ApplyButtonEventArgs(nametextBox.Text, firstnametextBox.Text, streettextBox.Text, zipcodetextBox.Text, citytextBox.Text, emailtextBox.Text, culturedic[CountrycomboBox.Text]));
            }
        }

        private void Backbutton_Click(object sender, EventArgs e)
        {
            if(BackbuttonEvent != null)
            {
                BackbuttonEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Runs every check instead of stopping at the first failure, so each bad field gets its
        /// own icon; Clear first removes icons from an earlier attempt. Names need at least two
        /// characters: "Al" passes, "A" fails.
        /// </summary>
        private bool UeberprüfeUsereingabe()
        {
            bool erlaubt = true;
            errorProvider1.Clear();
            if (nametextBox.Text.Length <= 1)
            {
                Console.WriteLine("1 - " + nametextBox.Text.Length);
                errorProvider1.SetError(nametextBox, "dadawd");
                erlaubt = false;
            }
            if (firstnametextBox.Text.Length <= 1)
            {
                Console.WriteLine("2 - " + firstnametextBox.Text.Length);
                errorProvider1.SetError(firstnametextBox, "daw");
                erlaubt = false;
            }
            // The box text must equal a key exactly, so typed text differing in case or spacing
            // fails.
            if (!culturedic.ContainsKey(CountrycomboBox.Text))
            {
                Console.WriteLine("3 - " + (!culturedic.ContainsKey(CountrycomboBox.Text)).ToString());
                errorProvider1.SetError(CountrycomboBox, "dawd");
                erlaubt = false;
            }
            string strRegex = @"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$";
            if (!Regex.IsMatch(emailtextBox.Text, strRegex))
            {
                Console.WriteLine("4 - " + (!Regex.IsMatch(emailtextBox.Text, strRegex)).ToString());
                errorProvider1.SetError(emailtextBox, "daw");
                erlaubt = false;
            }
            return erlaubt;
        }

        public static Dictionary<string, string> GetCountryList()
        {
            Dictionary<string, string> x = new Dictionary<string, string> ();
            // Several specific cultures can share a region, so only the first culture seen for
            // each display name is kept; cultures whose name RegionInfo rejects are written to the
            // console and skipped.
            foreach (CultureInfo CInfo in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                try
                {
                    RegionInfo RInfo = new RegionInfo(CInfo.Name);
                    if (!x.ContainsKey(RInfo.DisplayName))
                    {
                        x.Add(RInfo.DisplayName, RInfo.Name);
                    }
                }
                catch (Exception)
                {
                    Console.WriteLine(CInfo.DisplayName);
                }
            }
            return x;
        }

        /// <summary>
        /// Carries the validated fields to ApplybuttonEvent subscribers; country holds the region
        /// name, not the text shown in the box.
        /// </summary>
        public class ApplyButtonEventArgs : EventArgs
        {
            public string name { get; private set; }
            public string vorname { get; private set; }
            public string strasse { get; private set; }
            public string plz { get; private set; }
            public string stadt { get; private set; }
            public string email { get; private set; }
            public string country { get; private set; }

            public ApplyButtonEventArgs(string name, string vorname, string strasse, string plz, string stadt, string email, string country)
            {
                this.name = name;
                this.vorname = vorname;
                this.strasse = strasse;
                this.plz = plz;
                this.stadt = stadt;
                this.email = email;
                this.country = country;
            }
        }

        public delegate void ApplybuttonEventHandler(object sender, NewUserInput.ApplyButtonEventArgs e);
        public delegate void BackbuttonHandler(object sender, EventArgs e);
    }
}
