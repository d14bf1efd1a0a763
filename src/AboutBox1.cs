/*
 * Fills the About dialog's labels with the application's product name and version at construction,
 * and closes the dialog when OK is pressed.
 */
using System;
using System.Windows.Forms;

namespace Comm
{
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            labelProductName.Text = Application.ProductName;
            labelVersion.Text = "Version " + Application.ProductVersion;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
