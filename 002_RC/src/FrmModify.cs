/*
 * Lets the user edit the temperature alarm limits of the first entry in
 * Communal.CurrDicInformation and write them back. On load, the entry's alarm mode picks which
 * boxes are editable, and the current limits are shown and also copied into private fields. On
 * Save, the typed values are compared with those copies. Changed values are then checked against
 * the mode's ordering, range and spacing rules, truncated to one decimal, and stored. After
 * storing, the entry's ComputePar is run, Communal.nowWork is set and eventAlarmModify is raised
 * before the form closes. A shared KeyPress filter limits what can be typed into the limit boxes.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace RC
{
    /// <summary>
    /// Parameterless callback, raised only after new limits have been stored and ComputePar has
    /// run.
    /// </summary>
    public delegate void AlarmModify();

    public partial class FrmModify : Form
    {
        /// <summary>
        /// Invoked without a null check in btn_Save_Click, so a handler must be attached before
        /// Save is pressed; otherwise the call throws, the catch shows "Error" and the form stays
        /// open.
        /// </summary>
        public event AlarmModify eventAlarmModify;

        /// <summary>
        /// Copies of the limits taken in FrmModification_Load: up3/up2/up1 hold UpLimitT[2]/[1]/[0]
        /// and down1/down2 hold DownLimitT[0]/[1]. Save compares against them to spot an unchanged
        /// entry.
        /// </summary>
        private float up3, up2, up1, down2, down1;

        /// <summary>
        /// Builds the designer controls, then routes the editable limit boxes through txt_KeyPress.
        /// </summary>
        public FrmModify()
        {
            InitializeComponent();
            txt_AlarmUp4.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txt_AlarmUp3.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txt_AlarmUp2.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txt_AlarmDown2.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txt_AlarmDown3.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txt_AlarmUp4.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            // button1 is parented to the form and not to panel1, so it stays usable when panel1 is
            // disabled.
            button1.Parent = this;
        }

        // Form_Load(FrmModification)
        private void FrmModification_Load(object sender, EventArgs e)
        {
            this.Icon = global::TORBENIA.Properties.Resources.DataRecord;
            // With no entry loaded there is nothing to edit, so both the limit panel and Save are
            // disabled.
            if (Communal.CurrDicInformation.Count == 0)
            {
                btn_Save.Enabled = false;
                panel1.Enabled = false;
            }
            else
            {
                // Every unit label follows Communal.TemUnit and replaces the designer's "C".
                lb_TemUnit1.Text = Communal.TemUnit;
                lb_TemUnit2.Text = Communal.TemUnit;
                lb_TemUnit3.Text = Communal.TemUnit;
                lb_TemUnit4.Text = Communal.TemUnit;
                lb_TemUnit5.Text = Communal.TemUnit;
                // Snapshot for btn_Save_Click's unchanged check. Boxes are filled with the same
                // values below, so an untouched form compares equal.
                up3 = Communal.CurrDicInformation[0].UpLimitT[2];
                up2 = Communal.CurrDicInformation[0].UpLimitT[1];
                up1 = Communal.CurrDicInformation[0].UpLimitT[0];
                down1 = Communal.CurrDicInformation[0].DownLimitT[0];
                down2 = Communal.CurrDicInformation[0].DownLimitT[1];
                // Multiple mode uses all five boxes: txt_AlarmUp4/Up3/Up2 show
                // UpLimitT[2]/[1]/[0], and txt_AlarmDown2/Down3 show DownLimitT[0]/[1].
                if (Communal.CurrDicInformation[0].AlarmModeTText == Language.LNG_MultipleAlarm)
                {
                    btn_Save.Enabled = true;
                    panel1.Enabled = true;
                    // A limit of exactly 300 still fills the box, but also shows the matching
                    // disabled *_1 box. The designer places that box at the same position and in
                    // front, so it covers the editable one.
                    if (Communal.CurrDicInformation[0].UpLimitT[2] == 300)
                    {
                        txt_AlarmUp4.Text = Communal.CurrDicInformation[0].UpLimitT[2].ToString();
                        txt_AlarmUp4_1.Enabled = false;
                        txt_AlarmUp4_1.Visible = true;
                    }
                    else
                    {
                        txt_AlarmUp4.Text = Communal.CurrDicInformation[0].UpLimitT[2].ToString();
                    }
                    if (Communal.CurrDicInformation[0].UpLimitT[1] == 300)
                    {
                        txt_AlarmUp3.Text = Communal.CurrDicInformation[0].UpLimitT[1].ToString();
                        txt_AlarmUp3_1.Enabled = false;
                        txt_AlarmUp3_1.Visible = true;
                    }
                    else
                    {
                        txt_AlarmUp3.Text = Communal.CurrDicInformation[0].UpLimitT[1].ToString();
                    }
                    txt_AlarmUp2.Text = Communal.CurrDicInformation[0].UpLimitT[0].ToString();
                    txt_AlarmDown2.Text = Communal.CurrDicInformation[0].DownLimitT[0].ToString();

                    // On the low side the special value is -300, handled the same way with
                    // txt_AlarmDown3_1.
                    if (Communal.CurrDicInformation[0].DownLimitT[1] == -300)
                    {
                        txt_AlarmDown3.Text = Communal.CurrDicInformation[0].DownLimitT[1].ToString();
                        txt_AlarmDown3_1.Enabled = false;
                        txt_AlarmDown3_1.Visible = true;
                    }
                    else
                    {
                        txt_AlarmDown3.Text = Communal.CurrDicInformation[0].DownLimitT[1].ToString();
                    }
                }
                else if (Communal.CurrDicInformation[0].AlarmModeTText == Language.LNG_SingleAlarm)
                {
                    btn_Save.Enabled = true;
                    panel1.Enabled = true;
                    txt_AlarmUp4.Enabled = false;
                    txt_AlarmUp3.Enabled = false;
                    txt_AlarmDown3.Enabled = false;
                    // Same 300 / -300 handling as the multiple branch, using the *_1 boxes for
                    // these two rows.
                    if (Communal.CurrDicInformation[0].UpLimitT[0] == 300)
                    {
                        txt_AlarmUp2.Text = Communal.CurrDicInformation[0].UpLimitT[0].ToString();
                        txt_AlarmUp2_1.Enabled = false;
                        txt_AlarmUp2_1.Visible = true;
                    }
                    else
                    {
                        txt_AlarmUp2.Text = Communal.CurrDicInformation[0].UpLimitT[0].ToString();
                    }
                    if (Communal.CurrDicInformation[0].DownLimitT[0] == -300)
                    {
                        txt_AlarmDown2.Text = Communal.CurrDicInformation[0].DownLimitT[0].ToString();
                        txt_AlarmDown2_1.Enabled = false;
                        txt_AlarmDown2_1.Visible = true;
                    }
                    else
                    {
                        txt_AlarmDown2.Text = Communal.CurrDicInformation[0].DownLimitT[0].ToString();
                    }
                }
                else
                {
                    btn_Save.Enabled = false;
                    panel1.Enabled = false;
                }

            }
        }

        /// <summary>
        /// The mode is read again from the entry instead of being stored on load, so the Save
        /// branch follows whatever AlarmModeTText holds at click time.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                if (Communal.CurrDicInformation[0].AlarmModeTText == Language.LNG_MultipleAlarm)
                {
                    // Every box is parsed here, before validation, so an empty or unparsable box
                    // throws and ends in the catch's "Error" message. If all five match the load
                    // copies, the user gets LNG_AlarmMessage and nothing is stored.
                    if ((Convert.ToSingle(txt_AlarmUp4.Text.Trim()) != up3) || (Convert.ToSingle(txt_AlarmUp3.Text.Trim()) != up2) || (Convert.ToSingle(txt_AlarmUp2.Text.Trim()) != up1) || (Convert.ToSingle(txt_AlarmDown2.Text.Trim()) != down1) || (Convert.ToSingle(txt_AlarmDown3.Text.Trim()) != down2))
                    {
                        // Arguments go top to bottom: txt_AlarmUp4, txt_AlarmUp3, txt_AlarmUp2,
                        // txt_AlarmDown2, txt_AlarmDown3, matching the parameters AlarmUp3,
                        // AlarmUp2, AlarmUp1, AlarmDown1, AlarmDown2.
                        if (!alarmTLegitimacyMultiple(this.txt_AlarmUp4, this.txt_AlarmUp3, this.txt_AlarmUp2, this.txt_AlarmDown2, this.txt_AlarmDown3))
                        {
                            return;
                        }
                        // Values are stored through Adecimal, so more than one decimal is cut, not
                        // rounded: 45.67 is stored as 45.6.
                        Communal.CurrDicInformation[0].UpLimitT[2] = this.Adecimal(txt_AlarmUp4.Text.Trim());
                        Communal.CurrDicInformation[0].UpLimitT[1] = this.Adecimal(txt_AlarmUp3.Text.Trim());
                        Communal.CurrDicInformation[0].UpLimitT[0] = this.Adecimal(txt_AlarmUp2.Text.Trim());
                        Communal.CurrDicInformation[0].DownLimitT[0] = this.Adecimal(txt_AlarmDown2.Text.Trim());
                        Communal.CurrDicInformation[0].DownLimitT[1] = this.Adecimal(txt_AlarmDown3.Text.Trim());
                    }
                    else
                    {
                        MessageBox.Show(Language.LNG_AlarmMessage);
                        return;
                    }

                }
                else if (Communal.CurrDicInformation[0].AlarmModeTText == Language.LNG_SingleAlarm)
                {
                    // In single mode only the two visible boxes take part in the unchanged check
                    // and the validation.
                    if ((Convert.ToSingle(txt_AlarmUp2.Text.Trim()) != up1) || (Convert.ToSingle(txt_AlarmDown2.Text.Trim()) != down1))
                    {
                        if (!alarmTLegitimacySingle(this.txt_AlarmUp2, this.txt_AlarmDown2))
                        {
                            return;
                        }
                        Communal.CurrDicInformation[0].UpLimitT[0] = this.Adecimal(txt_AlarmUp2.Text.Trim());
                        Communal.CurrDicInformation[0].DownLimitT[0] = this.Adecimal(txt_AlarmDown2.Text.Trim());
                    }
                    else
                    {
                        MessageBox.Show(Language.LNG_AlarmMessage);
                        return;
                    }
                }
                else
                {
                    return;
                }
                // ComputePar runs only after all new limits are written, so it works on the
                // updated entry. It is called with the entry's own RecordDT.
                Communal.CurrDicInformation[0].ComputePar(Communal.CurrDicInformation[0].RecordDT);
                Communal.nowWork = Language.LNG_Modify;
                // Listeners are notified before the form closes. A throw here skips Close and
                // shows "Error".
                this.eventAlarmModify();
                this.Close();
            }
            catch (Exception)
            {
                MessageBox.Show("Error");
            }
        }

        private float Adecimal(string V)
        {
            try
            {
                double result = Convert.ToDouble(V) * 10;
                return (float)(Math.Truncate(result) / 10);
            }
            catch (Exception e)
            {
                MessageBox.Show("Modify Error!" + e);
                return 0;
            }
        }

        /// <summary>
        /// Digits and backspace (char 8) always pass. Every other key is blocked unless one of the
        /// checks below sets Handled back to false. The checks test the box's whole current text,
        /// not the selection.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox t = sender as TextBox;
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8)
            {
                e.Handled = true;
                // '.' is allowed once, and only after some text that is not just "-". For example,
                // "12" accepts '.', while "", "-" and "1.5" reject it.
                if (e.KeyChar == '.')
                {
                    if (t.Text != "" && t.Text != "-" && !t.Text.Contains("."))
                    {
                        e.Handled = false;
                    }
                }
                // '-' is accepted only with the caret at position 0 and no leading '-' already
                // present, so a box holds at most one sign, at the front.
                if (e.KeyChar == '-')
                {
                    if (t.SelectionStart != 0 || t.Text.StartsWith("-"))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
                // ',' is accepted like '.', with neither separator present yet, and only when the
                // current culture's decimal separator is ",". Otherwise the second check blocks it
                // again.
                if (e.KeyChar == ',')
                {
                    if(t.Text!=""&&t.Text!="-"&&!t.Text.Contains(".")&&!t.Text.Contains(","))
                    {
                        e.Handled = false;
                    }
                    if (System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator != ",")
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        // btn_close(Quit)
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Single Alarm Limit Control
        /// </summary>
        /// <param name="AlarmUp"></param>
        /// <param name="AlarmDown"></param>
        /// <returns></returns>
        private bool alarmTLegitimacySingle(TextBox AlarmUp, TextBox AlarmDown)
        {

            // Here & evaluates both sides without short-circuiting, which is harmless because both
            // are plain string comparisons. The numeric part runs only when neither box holds its
            // special text.
            if (((AlarmUp.Text.Trim() != "300") & (AlarmDown.Text.Trim() != "-300")) && ((Convert.ToSingle(AlarmUp.Text) - Convert.ToSingle(AlarmDown.Text) <= 0)))
            {
                MessageBox.Show(Language.LNG_Temperature + " " + Language.LNG_LimitError);
                AlarmUp.Select();
                AlarmUp.SelectAll();
                return false;
            }
            if (AlarmUp.Text == string.Empty)
            {
                MessageBox.Show(Language.LNG_AlarmUpperLimit);
                AlarmUp.Focus();
                return false;
            }
            if (AlarmDown.Text == string.Empty)
            {
                MessageBox.Show(Language.LNG_AlarmLowerLimit);
                AlarmDown.Focus();
                return false;
            }
            if ((AlarmUp.Text.Trim() != "300") & (Convert.ToSingle(AlarmUp.Text) > Communal.MaxT))
            {
                MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMax + Communal.MaxT);
                AlarmUp.Select();
                AlarmUp.SelectAll();
                return false;
            }
            else if ((AlarmDown.Text.Trim() != "-300") & (Convert.ToSingle(AlarmDown.Text) < Communal.MinT))
            {
                MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMin + Communal.MinT);
                AlarmDown.Select();
                AlarmDown.SelectAll();
                return false;
            }
            else if (((AlarmUp.Text.Trim() != "300") & (AlarmDown.Text.Trim() != "-300")) && (Math.Abs(Convert.ToSingle(AlarmUp.Text) - Convert.ToSingle(AlarmDown.Text)) < 1))
            {
                MessageBox.Show(Language.LNG_AlarmInterval);
                AlarmUp.Select();
                return false;
            }
            return true;
        }
        /// <summary>
        /// All five boxes must be filled first. After that the parameters must run strictly
        /// downward: AlarmUp3 &gt; AlarmUp2 &gt; AlarmUp1 &gt; AlarmDown1 &gt; AlarmDown2. The up
        /// limits must not exceed Communal.MaxT, the down limits must not go below Communal.MinT,
        /// and neighbours must be at least 1 apart. For example, 50, 40, 30, 10, 0 passes, but 50,
        /// 40, 30, 29.5, 0 fails the spacing check between AlarmUp1 and AlarmDown1.
        /// </summary>
        private bool alarmTLegitimacyMultiple(TextBox AlarmUp3, TextBox AlarmUp2, TextBox AlarmUp1, TextBox AlarmDown1, TextBox AlarmDown2)
        {
            if (AlarmUp3.Text == string.Empty)
            {
                MessageBox.Show(Language.LNG_AlarmUpperLimit);
                AlarmUp3.Focus();
                return false;
            }
            if (AlarmUp2.Text == string.Empty)
            {
                MessageBox.Show(Language.LNG_AlarmLowerLimit);
                AlarmUp2.Focus();
                return false;
            }
            if (AlarmUp1.Text == string.Empty)
            {
                MessageBox.Show(Language.LNG_AlarmUpperLimit);
                AlarmUp1.Focus();
                return false;
            }
            if (AlarmDown1.Text == string.Empty)
            {
                MessageBox.Show(Language.LNG_AlarmLowerLimit);
                AlarmDown1.Focus();
                return false;
            }
            if (AlarmDown2.Text == string.Empty)
            {
                MessageBox.Show(Language.LNG_AlarmLowerLimit);
                AlarmDown2.Focus();
                return false;
            }
            // The AlarmUp1/AlarmDown1 pair has no special-value exemption, so it is always
            // compared numerically.
            if ((Convert.ToSingle(AlarmUp1.Text) - Convert.ToSingle(AlarmDown1.Text)) <= 0)
            {
                MessageBox.Show(Language.LNG_Temperature + " " + Language.LNG_LimitError);
                AlarmUp1.Select();
                AlarmUp1.SelectAll();
                return false;
            }
            // AlarmDown2 holding "-300" exempts it from the ordering check, the MinT bound and the
            // spacing check below.
            if ((AlarmDown2.Text.Trim() != "-300") && ((Convert.ToSingle(AlarmDown1.Text) - Convert.ToSingle(AlarmDown2.Text)) <= 0))
            {
                MessageBox.Show(Language.LNG_Temperature + " " + Language.LNG_LimitError);
                AlarmDown1.Select();
                AlarmDown1.SelectAll();
                return false;
            }
            if ((AlarmUp2.Text.Trim() != "-300") && ((Convert.ToSingle(AlarmUp2.Text) - Convert.ToSingle(AlarmUp1.Text)) <= 0))
            {
                MessageBox.Show(Language.LNG_Temperature + " " + Language.LNG_LimitError);
                AlarmUp2.Select();
                AlarmUp2.SelectAll();
                return false;
            }
            // Unlike the checks above and below, this one and the next ordering check compare the
            // untrimmed Text with "300".
            if ((AlarmUp3.Text != "300") && (Convert.ToSingle(AlarmUp3.Text) > Communal.MaxT))
            {
                MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMax + Communal.MaxT);
                AlarmUp3.Select();
                AlarmUp3.SelectAll();
                return false;
            }
            else if ((AlarmUp2.Text.Trim() != "300") && (Convert.ToSingle(AlarmUp2.Text) > Communal.MaxT))
            {
                MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMax + Communal.MaxT);
                AlarmUp2.Select();
                AlarmUp2.SelectAll();
                return false;
            }
            else if ((AlarmUp3.Text != "300") && (AlarmUp2.Text != "300") && ((Convert.ToSingle(AlarmUp3.Text) - Convert.ToSingle(AlarmUp2.Text)) <= 0))
            {
                MessageBox.Show(Language.LNG_Temperature + " " + Language.LNG_LimitError);
                AlarmUp3.Select();
                AlarmUp3.SelectAll();
                return false;
            }
            else if (Convert.ToSingle(AlarmUp1.Text) > Communal.MaxT)
            {
                MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMax + Communal.MaxT);
                AlarmUp1.Select();
                AlarmUp1.SelectAll();
                return false;
            }
            else if (Convert.ToSingle(AlarmDown1.Text) < Communal.MinT)
            {
                MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMin + Communal.MinT);
                AlarmDown1.Select();
                AlarmDown1.SelectAll();
                return false;
            }
            else if ((AlarmDown2.Text != "-300") && (Convert.ToSingle(AlarmDown2.Text) < Communal.MinT))
            {
                MessageBox.Show(Language.LNG_Temperature + Language.LNG_LimitMin + Communal.MinT);
                AlarmDown2.Select();
                AlarmDown2.SelectAll();
                return false;
            }
            else if ((AlarmUp3.Text.Trim() != "300") && (AlarmUp2.Text.Trim() != "300") && (Math.Abs(Convert.ToSingle(AlarmUp3.Text) - Convert.ToSingle(AlarmUp2.Text)) < 1))
            {
                MessageBox.Show(Language.LNG_AlarmInterval);
                AlarmUp3.Select();
                return false;
            }
            else if ((AlarmUp2.Text.Trim() != "300") && (Math.Abs(Convert.ToSingle(AlarmUp2.Text) - Convert.ToSingle(AlarmUp1.Text)) < 1))
            {
                MessageBox.Show(Language.LNG_AlarmInterval);
                AlarmUp2.Select();
                return false;
            }
            else if (Math.Abs(Convert.ToSingle(AlarmUp1.Text) - Convert.ToSingle(AlarmDown1.Text)) < 1)
            {
                MessageBox.Show(Language.LNG_AlarmInterval);
                AlarmUp1.Select();
                return false;
            }
            else if ((AlarmDown2.Text.Trim() != "-300") && (Math.Abs(Convert.ToSingle(AlarmDown1.Text) - Convert.ToSingle(AlarmDown2.Text)) < 1))
            {
                MessageBox.Show(Language.LNG_AlarmInterval);
                AlarmDown1.Select();
                return false;
            }
            return true;
        }

    }
}
