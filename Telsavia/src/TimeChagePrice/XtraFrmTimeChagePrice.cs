/*
 * Edits the timed-adjustment options for one account and task pair. A caller must run InitAccTask
 * first: it fetches the option object from the TimeOptMgr singleton, copies it into the controls
 * and sets which controls are enabled, while m_bInit keeps the change handlers quiet. As the user
 * edits, IsTimerStartChange and checkSetType_CheckedChanged keep the enabled states in step with
 * the master check box and the selected mode. Mode 0 uses the day and start/end controls; mode 1
 * uses the count and interval boxes. On confirm, HaveWrongPar validates and btnSurce_Click writes
 * every control back into the same object, which it passes to TimeOptMgr.
 */
using System;
using System.Windows.Forms;
using DataType;
namespace Telsavia.TimeChagePrice
{
    public partial class XtraFrmTimeChagePrice : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The option object loaded by InitAccTask and changed in place on confirm. It stays null
        /// until InitAccTask finds a match, and while null, confirm saves nothing.
        /// </summary>
        private DataType.KES_TIMING_OPT m_currOpt = null;
        /// <summary>
        /// Account and task keys given to InitAccTask; btnSurce_Click passes the same pair back
        /// when it saves.
        /// </summary>
        private string m_currAcc = "";
        private string m_currTask = "";
        /// <summary>
        /// True only while InitAccTask fills the controls. The two change handlers return at once
        /// while it is set, so InitAccTask must set every Enabled flag itself.
        /// </summary>
        private bool m_bInit = false;
        public XtraFrmTimeChagePrice()
        {
            InitializeComponent();
        }

        private void XtraFrmTimeChagePrice_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        /// <summary>
        /// Loads the options for the pair and mirrors them into the controls. If no options are
        /// found, the controls keep whatever they showed before, but m_currOpt is now null, so a
        /// later confirm saves nothing.
        /// </summary>
        public void InitAccTask(string strAcc, string strTask)
        {
            m_bInit = true;
            m_currAcc = "";
            m_currTask = "";
            m_currOpt = null;
            m_currAcc = strAcc;
            m_currTask = strTask;
            // May return null; the branch below handles only the non-null case.
            m_currOpt = Telsavia.DataSource.TimeOptMgr.GetInstance().GetTimeOptByAccTask(m_currAcc, m_currTask); 
            if (m_currOpt!=null)
            {
                // When timing is on, the mode controls are enabled and the mode picks which input
                // group is active. When it is off, every control is disabled but still shows the
                // stored values.
                if (m_currOpt.IsTiming)
                {
                    chkStatr.CheckState = CheckState.Checked;
                    radioSetType.Enabled = true;
                    checkUnNomalAcc.Enabled = true;
                    // Only the values 0 and 1 change the mode and enabled states; any other value
                    // leaves them as they were.
                    if (m_currOpt.TimingTaskType == 0)
                    {
                        radioSetType.SelectedIndex = 0;
                        textTimes.Enabled = false;
                        textMinute.Enabled = false;
                        checkToday.Enabled = true;
                        checkStartTime.Enabled = true;
                        checkEndTime.Enabled = true;
                        timeStart.Enabled = true;
                        timEnd.Enabled = true;
                    }
                    else if (m_currOpt.TimingTaskType == 1)
                    {
                        radioSetType.SelectedIndex = 1;
                        textTimes.Enabled = true;
                        textMinute.Enabled = true;
                        checkToday.Enabled = false;
                        checkStartTime.Enabled = false;
                        checkEndTime.Enabled = false;
                        timeStart.Enabled = false;
                        timEnd.Enabled = false;

                    }
                    if (m_currOpt.IsExpireToday)
                    {
                        checkToday.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        checkToday.CheckState = CheckState.Unchecked;
                    }
                    // The time boxes are filled from the stored seconds whether or not the start
                    // or end is marked as assigned, so an unchecked time still keeps its last
                    // value.
                    if (m_currOpt.IsAssignBeginTime)
                    {
                        checkStartTime.CheckState = CheckState.Checked;
                        int hour = 0, min = 0, sec = 0;
                        GetTimeBySec(m_currOpt.BeginTime, ref hour, ref min, ref sec);
                        DateTime dtNow = DateTime.Now;
                        // Only the time of day matters; the date part is today. Stored seconds of
                        // 86400 or more give an hour above 23, which makes the DateTime
                        // constructor throw.
                        DateTime dtTemp = new DateTime(dtNow.Year, DateTime.Now.Month, DateTime.Now.Day, hour, min, sec);
                        timeStart.Time = dtTemp;
                        
                    }
                    else
                    {
                        checkStartTime.CheckState = CheckState.Unchecked;
                        int hour = 0, min = 0, sec = 0;
                        GetTimeBySec(m_currOpt.BeginTime, ref hour, ref min, ref sec);
                        DateTime dtNow = DateTime.Now;
                        DateTime dtTemp = new DateTime(dtNow.Year, DateTime.Now.Month, DateTime.Now.Day, hour, min, sec);
                        timeStart.Time = dtTemp;
                       
                    }
                    if (m_currOpt.IsAssignEndTime)
                    {
                        checkEndTime.CheckState = CheckState.Checked;
                        int hour = 0, min = 0, sec = 0;
                        GetTimeBySec(m_currOpt.EndTime, ref hour, ref min, ref sec);
                        DateTime dtNow = DateTime.Now;
                        DateTime dtTemp = new DateTime(dtNow.Year, DateTime.Now.Month, DateTime.Now.Day, hour, min, sec);
                        timEnd.Time = dtTemp;
                    }
                    else
                    {
                        checkEndTime.CheckState = CheckState.Unchecked;
                        int hour = 0, min = 0, sec = 0;
                        GetTimeBySec(m_currOpt.EndTime, ref hour, ref min, ref sec);
                        DateTime dtNow = DateTime.Now;
                        DateTime dtTemp = new DateTime(dtNow.Year, DateTime.Now.Month, DateTime.Now.Day, hour, min, sec);
                        timEnd.Time = dtTemp;
                    }
                    // The interval is stored in seconds but shown in whole minutes. Integer
                    // division drops the remainder: 150 seconds shows as 2, and saving it again
                    // stores 120.
                    textTimes.Text = m_currOpt.Times.ToString();
                    int minuter = m_currOpt.SpaceTime / 60;
                    textMinute.Text = minuter.ToString();
                    // Both branches check the box, so after loading it is always checked, whatever
                    // IsAssignEndTime holds.
                    if (m_currOpt.IsAssignEndTime)
                    {
                        checkUnNomalAcc.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        checkUnNomalAcc.CheckState = CheckState.Checked;
                    }
                }
                else
                {
                    // With timing off, every input is disabled, but the values are still loaded
                    // below, so turning timing on shows the saved settings.
                    chkStatr.CheckState = CheckState.Unchecked;
                    radioSetType.Enabled = false;
                    checkUnNomalAcc.Enabled = false;
                    textTimes.Enabled = false;
                    textMinute.Enabled = false;
                    checkToday.Enabled = false;
                    checkStartTime.Enabled = false;
                    checkEndTime.Enabled = false;
                    timeStart.Enabled = false;
                    timEnd.Enabled = false;
                    if (m_currOpt.IsExpireToday)
                    {
                        checkToday.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        checkToday.CheckState = CheckState.Unchecked;
                    }
                    if (m_currOpt.IsAssignBeginTime)
                    {
                        checkStartTime.CheckState = CheckState.Checked;
                        int hour = 0, min = 0, sec = 0;
                        GetTimeBySec(m_currOpt.BeginTime, ref hour, ref min, ref sec);
                        DateTime dtNow = DateTime.Now;
                        DateTime dtTemp = new DateTime(dtNow.Year, DateTime.Now.Month, DateTime.Now.Day, hour, min, sec);
                        timeStart.Time = dtTemp;

                    }
                    else
                    {
                        checkStartTime.CheckState = CheckState.Unchecked;
                        int hour = 0, min = 0, sec = 0;
                        GetTimeBySec(m_currOpt.BeginTime, ref hour, ref min, ref sec);
                        DateTime dtNow = DateTime.Now;
                        DateTime dtTemp = new DateTime(dtNow.Year, DateTime.Now.Month, DateTime.Now.Day, hour, min, sec);
                        timeStart.Time = dtTemp;

                    }
                    if (m_currOpt.IsAssignEndTime)
                    {
                        checkEndTime.CheckState = CheckState.Checked;
                        int hour = 0, min = 0, sec = 0;
                        GetTimeBySec(m_currOpt.EndTime, ref hour, ref min, ref sec);
                        DateTime dtNow = DateTime.Now;
                        DateTime dtTemp = new DateTime(dtNow.Year, DateTime.Now.Month, DateTime.Now.Day, hour, min, sec);
                        timEnd.Time = dtTemp;
                    }
                    else
                    {
                        checkEndTime.CheckState = CheckState.Unchecked;
                        int hour = 0, min = 0, sec = 0;
                        GetTimeBySec(m_currOpt.EndTime, ref hour, ref min, ref sec);
                        DateTime dtNow = DateTime.Now;
                        DateTime dtTemp = new DateTime(dtNow.Year, DateTime.Now.Month, DateTime.Now.Day, hour, min, sec);
                        timEnd.Time = dtTemp;
                    }
                    textTimes.Text = m_currOpt.Times.ToString();
                    int minuter = m_currOpt.SpaceTime / 60;
                    textMinute.Text = minuter.ToString();
                    if (m_currOpt.IsAssignEndTime)
                    {
                        checkUnNomalAcc.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        checkUnNomalAcc.CheckState = CheckState.Checked;
                    }
                }
                
            }
            // Cleared at the end so later changes made by the user reach the handlers again.
            m_bInit = false;
        }
        /// <summary>
        /// Splits a seconds-since-midnight value into parts by whole divisions. For example, 3725
        /// gives hour 1, leaves 125, gives min 2, leaves 5, and gives sec 5. Any fraction of a
        /// second is dropped by the final cast.
        /// </summary>
        void GetTimeBySec(double secs,ref int hour,ref int min,ref int sec)
        {
            hour = (int)(secs / 3600);
            secs = secs - hour * 3600;
            min = (int)(secs / 60);
            secs = secs - min * 60;
            sec = (int)secs;
        }
        /// <summary>
        /// Runs when the master check box changes. When it is checked, it enables the group that
        /// matches the current mode plus the mode selector. When it is unchecked, it disables them
        /// all. Any other state, such as indeterminate, changes nothing.
        /// </summary>
        private void IsTimerStartChange(object sender, EventArgs e)
        {
            if (m_bInit)
            {
                return;
            }
            if (chkStatr.CheckState == CheckState.Checked)
            {
                
                if (radioSetType.SelectedIndex == 0)
                {
                    textTimes.Enabled = false;
                    textMinute.Enabled = false;
                    checkToday.Enabled = true;
                    checkStartTime.Enabled = true;
                    checkEndTime.Enabled = true;
                    timeStart.Enabled = true;
                    timEnd.Enabled = true;
                }
                else
                {
                    textTimes.Enabled = true;
                    textMinute.Enabled = true;
                    checkToday.Enabled = false;
                    checkStartTime.Enabled = false;
                    checkEndTime.Enabled = false;
                    timeStart.Enabled = false;
                    timEnd.Enabled = false;
                }
                radioSetType.Enabled = true;
                checkUnNomalAcc.Enabled = true;
            }
            else if (chkStatr.CheckState == CheckState.Unchecked)
            {
                // Even the mode selector and the account check box are disabled, so nothing under
                // the master box can be edited while timing is off.
                textTimes.Enabled = false;
                textMinute.Enabled = false;
                checkToday.Enabled = false;
                checkStartTime.Enabled = false;
                checkEndTime.Enabled = false;
                timeStart.Enabled = false;
                timEnd.Enabled = false;
                radioSetType.Enabled = false;
                checkUnNomalAcc.Enabled = false;
            }
        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Returns true when the inputs are invalid. With timing off, nothing is checked and the
        /// answer is false, so a confirm with timing off skips even the number parsing.
        /// </summary>
        private bool HaveWrongPar()
        {
            bool bRet = false;
            if (chkStatr.CheckState==CheckState.Unchecked)
            {
                return bRet;
            }
            // The window check applies only in mode 0 and only when both start and end are ticked;
            // with just one end set, any time is accepted.
            if (radioSetType.SelectedIndex==0)
            {
                if ((checkStartTime.CheckState == CheckState.Checked) && (checkEndTime.CheckState == CheckState.Checked))
                {
                    DateTime timeS = timeStart.Time;
                    double start = 0;
                    // Converts the time of day to seconds since midnight, matching the stored
                    // format; 08:30:15 gives 15 + 1800 + 28800 = 30615.
                    start = timeS.Second + timeS.Minute * 60 + timeS.Hour * 3600;
                    timeS = timEnd.Time;
                    double end = 0;
                    end = timeS.Second + timeS.Minute * 60 + timeS.Hour * 3600;
                    // Equal times count as wrong, so 08:00 to 08:00 is rejected. A window that
                    // crosses midnight, such as 22:00 to 02:00, is rejected too.
                    if (start >= end)
                    {
                        bRet = true;
                    }
                }
            }
            // Both fields are parsed in either mode. Text that is not a whole number, or that
            // exceeds Int32, returns true.
            int times;
            int spaceTimes;
            // An empty box fails TryParse, so clearing either field makes the inputs invalid even
            // in the mode where that field is disabled.
            if (!int.TryParse(textTimes.Text.ToString(), out times) || !int.TryParse(textMinute.Text.ToString(), out spaceTimes))
            {
                return true;
            }
            // The key filters block a typed minus sign, so this range check guards against
            // negative text that reaches the boxes another way.
            if (times < 0 || spaceTimes < 0)
            {
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// Validates, then writes every control into m_currOpt in place and hands it to TimeOptMgr.
        /// Disabled controls are saved as well, so the values of the inactive mode are kept rather
        /// than cleared.
        /// </summary>
        private void btnSurce_Click(object sender, EventArgs e)
        {
            // Validation comes first; on failure a message is shown and nothing is written.
            if (HaveWrongPar())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("参数填写错误！","系统提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                return;
            }
            if (m_currOpt == null)
            {
                return;
            }
            if (chkStatr.CheckState == CheckState.Checked)
            {
                m_currOpt.IsTiming = true;
            }
            else
            {
                m_currOpt.IsTiming = false;
            }
            // Any selection other than index 0 is saved as mode 1, including no selection (-1).
            if (radioSetType.SelectedIndex == 0)
            {
                m_currOpt.TimingTaskType = 0;
            }
            else
            {
                m_currOpt.TimingTaskType = 1;
            }
            if (checkToday.CheckState == CheckState.Checked)
            {
                m_currOpt.IsExpireToday = true;
            }
            else
            {
                m_currOpt.IsExpireToday = false;
            }
            // Both branches store the shown time; the check box only sets the flag that says
            // whether the start applies.
            if (checkStartTime.CheckState == CheckState.Checked)
            {
                m_currOpt.IsAssignBeginTime = true;
                DateTime timeStarts = timeStart.Time;
                double start = 0;
                start = timeStarts.Second + timeStarts.Minute * 60 + timeStarts.Hour * 3600;
                m_currOpt.BeginTime = start;
            }
            else
            {
                m_currOpt.IsAssignBeginTime = false;
                DateTime timeStarts = timeStart.Time;
                double start = 0;
                start = timeStarts.Second + timeStarts.Minute * 60 + timeStarts.Hour * 3600;
                m_currOpt.BeginTime = start;
            }
            if (checkEndTime.CheckState == CheckState.Checked)
            {
                m_currOpt.IsAssignEndTime = true;
                DateTime timeStarts = timEnd.Time;
                double start = 0;
                start = timeStarts.Second + timeStarts.Minute * 60 + timeStarts.Hour * 3600;
                m_currOpt.EndTime = start;
            }
            else
            {
                m_currOpt.IsAssignEndTime = false;
                DateTime timeStarts = timEnd.Time;
                double start = 0;
                start = timeStarts.Second + timeStarts.Minute * 60 + timeStarts.Hour * 3600;
                m_currOpt.EndTime = start;
            }
            // HaveWrongPar has already parsed these boxes when timing is on. With timing off it
            // parses nothing, so empty or oversized text here makes Convert.ToInt32 throw.
            m_currOpt.Times = Convert.ToInt32(textTimes.Text.ToString());
            // Minutes are saved as seconds, which is what InitAccTask divides by 60: an entry of 5
            // stores 300.
            m_currOpt.SpaceTime = Convert.ToInt32(textMinute.Text.ToString()) * 60;
            // The same object fetched at load is passed back under the original account and task
            // keys.
            Telsavia.DataSource.TimeOptMgr.GetInstance().UpdateTimeOptByAddTask(m_currAcc, m_currTask, m_currOpt);
        }

        private void btnCanael_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs when the mode changes. Mode 0 enables the day and start/end controls and disables
        /// the count boxes; any other index does the reverse. The master check box is not
        /// consulted, but the selector is disabled while timing is off.
        /// </summary>
        private void checkSetType_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bInit)
            {
                return;
            }
            if (radioSetType.SelectedIndex == 0)
            {
                textTimes.Enabled = false;
                textMinute.Enabled = false;
                checkToday.Enabled = true;
                checkStartTime.Enabled = true;
                checkEndTime.Enabled = true;
                timeStart.Enabled = true;
                timEnd.Enabled = true;
            }
            else
            {
                textTimes.Enabled = true;
                textMinute.Enabled = true;
                checkToday.Enabled = false;
                checkStartTime.Enabled = false;
                checkEndTime.Enabled = false;
                timeStart.Enabled = false;
                timEnd.Enabled = false;
            }
        }

        /// <summary>
        /// Lets only the digits 0 to 9 and backspace through; setting Handled drops any other key,
        /// including minus and the decimal point, so only non-negative whole numbers can be typed.
        /// </summary>
        private void textTimes_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The backspace character is appended so deleting still works once other keys are
            // blocked.
            string allowedKeys = "1234567890" + '\b';
            if (allowedKeys.IndexOf(e.KeyChar.ToString()) < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Applies the same digits-and-backspace filter to the interval box, in minutes.
        /// </summary>
        private void textMinute_KeyPress(object sender, KeyPressEventArgs e)
        {
            string allowedKeys = "1234567890" + '\b';
            if (allowedKeys.IndexOf(e.KeyChar.ToString()) < 0)
            {
                e.Handled = true;
            }
        }

        private void OnClickBeginTime(object sender, EventArgs e)
        {

        }

        private void OnClickEndTime(object sender, EventArgs e)
        {

        }
    }
}
