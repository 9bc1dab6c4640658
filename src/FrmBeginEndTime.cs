/*
 * Dialog for picking a start and end day, exposed through dtBegin and dtEnd when it is closed with
 * OK.
 */
using System;
using System.Windows.Forms;

namespace DataConuter2018
{
    /// <summary>
    /// 自定义统计的起止时间
    /// </summary>
    public partial class FrmBeginEndTime : Form
    {
        public DateTime dtBegin;

        public DateTime dtEnd;

        public FrmBeginEndTime(DateTime begin, DateTime end)
        {
            InitializeComponent();
            // Vars.dtBegin/dtEnd start as DateTime.MinValue, which a DateTimePicker refuses.
            dtpBegin.Value = begin == DateTime.MinValue ? DateTime.Today : begin;
            dtpEnd.Value = end == DateTime.MinValue ? DateTime.Today : end;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Set only on OK, with the time of day dropped; after Cancel both fields keep their
            // defaults.
            dtBegin = dtpBegin.Value.Date;
            dtEnd = dtpEnd.Value.Date;
        }
    }
}
