/*
 * Declares a parameterless void delegate and the form's own state fields, which sit beside the
 * controls that InitializeComponent builds in the designer half.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
namespace RC
{
    public delegate void DelReturnP();
    public partial class FrmParamete : Form
    {
        bool SID = false;
        bool readComplete = false;
        int setParNow;
        bool sUser=false;
        bool travelID = false;
        Point downPoint;
        DateTime initialTime;
        bool allowRefreshStartTime = false;
        bool allowTimingRefresh = false;
        int readParNow = 0;
        RC12Parameter CFFPar;
        string commandT;
        bool RegulateAllow = false;
        float maxTemp;
        float minTemp;
        
        /// <summary>
        /// Two bitmaps each for the Save, Export, Insert and Back picture boxes, which the designer
        /// lays out without setting any Image.
        /// </summary>
        private Bitmap picSaveSource1, picSaveSource2, picExportSource1, picExportSource2, picInsertSource1, picInsertSource2, picBackSource1, picBackSource2;
    }
}
