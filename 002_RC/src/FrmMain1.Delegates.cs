/*
 * Declares two delegate types for the main form: a parameterless one, and one taking a current
 * value plus two totals.
 */
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MarkControl;

namespace RC
{
    public partial class FrmMain1 : Form
    {
        private delegate void delClosePro();

        public delegate void delProcess(int nowvalue, int total1, int total2);
    }
}
