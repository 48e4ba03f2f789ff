/*
 * Cuts a string to at most its first three characters and returns shorter strings unchanged.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace RC
{
    public partial class FrmMain1 : Form
    {

        private string alarmDelayString(string Str)
        {
            if (Str.Length > 3)
            {
                // For example, "12345" gives "123", while a string of exactly three characters
                // takes the else branch.
                return Str.Substring(0, 3);
            }
            else
            {
                return Str;
            }
        }

    }
}
