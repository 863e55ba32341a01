/*
 * Shows the application's product name and a "Version"-prefixed product version in a fixed,
 * OK-only dialog.
 */
using System;
using System.Windows.Forms;

namespace CodePageConverter
{
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            lblProductName.Text = Application.ProductName;
            lblVersion.Text = "Version " + Application.ProductVersion;
        }
    }
}
