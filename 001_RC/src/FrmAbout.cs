/*
 * Builds a small About dialog in code, with a bold title, the application's product version and an
 * OK button that closes the form with an OK result when it is shown with ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RC
{
    /// <summary>
    /// The About dialog: the program's name and version, and an OK button.
    /// </summary>
    public class FrmAbout : Form
    {
        public FrmAbout()
        {
            Label lblName = new Label();
            lblName.Text = "TORBENIA";
            lblName.Font = new Font("Arial", 14F, FontStyle.Bold);
            lblName.AutoSize = true;
            lblName.Location = new Point(20, 20);

            Label lblVersion = new Label();
            // Application.ProductVersion is read from the running assembly's version attributes,
            // so the label follows the build.
            lblVersion.Text = "Version " + Application.ProductVersion;
            lblVersion.AutoSize = true;
            lblVersion.Location = new Point(22, 55);

            Button btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(105, 85);

            this.Text = "TORBENIA";
            this.ClientSize = new Size(285, 120);
            // The fixed border and the removed maximize and minimize boxes keep the dialog at its
            // set client size.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            // Pressing Enter also triggers OK.
            this.AcceptButton = btnOk;
            this.Controls.Add(lblName);
            this.Controls.Add(lblVersion);
            this.Controls.Add(btnOk);
        }
    }
}
