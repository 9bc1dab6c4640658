/*
 * Main window: choosing a server fills the database box, choosing a database fills a checkable
 * table list, and menu commands pass that list, both boxes and the status label to Forms helpers
 * for statistics, checks and source_md5 duplicate searches. The date picker and
 * Day/Week/Month/custom buttons keep Vars.dtBegin and Vars.dtEnd current, and statistic commands
 * re-read the period before running. State saved at Vars.endSavePath is loaded on start, and the
 * list goes to Forms.DoSave on close.
 */
using DataConuter2018.Define;
using DataConuter2018.Handlers;
using DataConuter2018.Models;
using DataConuter2018.Models.Api;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DataConuter2018
{
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Without the file, Vars.endSave is left untouched, which is why later reads of it use
            // ?.
            if (File.Exists(Vars.endSavePath))
                Vars.endSave = JsonConvert.DeserializeObject<EndSave>(File.ReadAllText(Vars.endSavePath));
            lvTables.ListViewItemSorter = new ListViewIndexComparer();
            // Runs once so the Vars range matches the picker's first day before any command, with
            // Day checked by the designer.
            GetPeriod(out _);
            Forms.SetCombox(cbServer, Vars.serverList.Select(x => (object)x.server).ToList(), "请选择服务器", 1);
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Forms.DoSave(lvTables);
        }

        private void cbServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Empties the old server's databases before GetDatabase refills the box; this clears
            // the selection, which cbDatabase_SelectedIndexChanged then ignores.
            cbDatabase.Items.Clear();
            Forms.GetDatabase(cbServer.SelectedItem.ToString(), cbDatabase);
        }

        private void cbDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the items leaves no selection, and GetTables reads the selected item.
            if (cbDatabase.SelectedIndex < 0)
                return;
            Forms.SetListview(lvTables, Forms.GetTables(cbServer, cbDatabase, Vars.serverList), Vars.endSave?.nameSortList);
        }

        #region 统计时间
        /// <summary>
        /// 按所选的日、周、月或自定义时间设置统计时间
        /// </summary>
        private List<DateTime> GetPeriod(out Vars.QueryDateWay queryDateWay)
        {
            DateTime d = dtpDate.Value.Date;
            if (rbDay.Checked)
            {
                // Day mode returns one date with the day query mode; the other modes return begin
                // and end.
                Vars.dtBegin = Vars.dtEnd = d;
                queryDateWay = Vars.QueryDateWay.day;
                return new List<DateTime> { d };
            }
            if (rbWeek.Checked)
            {
                Vars.dtBegin = Forms.GetWeekFirstDayMon(d);
                Vars.dtEnd = Forms.GetWeekLastDaySun(d);
            }
            else if (rbMonth.Checked)
            {
                Vars.dtBegin = new DateTime(d.Year, d.Month, 1);
                // Last day of the month: for d in February of a non-leap year, the 1st plus one
                // month minus one day is the 28th.
                Vars.dtEnd = Vars.dtBegin.AddMonths(1).AddDays(-1);
            }
            // When rbDefine is checked neither branch runs, so the range last stored in Vars is
            // returned unchanged.
            queryDateWay = Vars.QueryDateWay.dateTime;
            return new List<DateTime> { Vars.dtBegin, Vars.dtEnd };
        }

        /// <summary>
        /// Also reached when rbDefine is checked, because the button it unchecks raises
        /// CheckedChanged too.
        /// </summary>
        private void Period_Changed(object sender, EventArgs e)
        {
            GetPeriod(out _);
        }

        private void rbDefine_Click(object sender, EventArgs e)
        {
            // When this returns false, re-checking Day fires Period_Changed, which replaces the
            // Vars range with the picked day.
            if (!Forms.GetBeginEndTimeBySelf())
                rbDay.Checked = true;
        }
        #endregion

        #region 统计
        private void GetResult(object sender, TableElementInter tableElementInter)
        {
            // The period is re-read at click time so the statistic uses the controls' current
            // state.
            List<DateTime> dtList = GetPeriod(out Vars.QueryDateWay queryDateWay);
            Forms.GetResult(lvTables, cbServer, cbDatabase, dtList, queryDateWay, sender, tsslStatus, tableElementInter);
        }

        private void tsmiTableField_Click(object sender, EventArgs e)
        {
            GetResult(sender, new TableField());
        }

        private void tsmiYearDistribution_Click(object sender, EventArgs e)
        {
            GetResult(sender, new YearDistribution());
        }

        private void tsmiDocumentTypeDistribution_Click(object sender, EventArgs e)
        {
            GetResult(sender, new DocumentTypeDistribution());
        }

        private void tsmiRewardIndividualDistribution_Click(object sender, EventArgs e)
        {
            GetResult(sender, new RewardIndividualDistribution());
        }

        private void tsmiZhuanTi_Click(object sender, EventArgs e)
        {
            // Unlike the other statistics, no period list or query mode is passed.
            Forms.ZhuanTi(lvTables, cbServer, cbDatabase, tsslStatus, tsmiZhuanTi);
        }
        #endregion

        #region 检查
        private void tsmiDbnameCheck_Click(object sender, EventArgs e)
        {
            Forms.DbnameCheck(tsmiDbnameCheck, tsslStatus, lvTables, cbServer, cbDatabase);
        }

        private void tsmiSpecialCategoryCheck_Click(object sender, EventArgs e)
        {
            Forms.SpecialCategoryCheck(tsmiSpecialCategoryCheck, tsslStatus, lvTables, cbServer, cbDatabase);
        }

        private void tsmiDoctypeCheck_Click(object sender, EventArgs e)
        {
            Forms.DoctypeCheck(tsmiDoctypeCheck, tsslStatus, lvTables, cbServer, cbDatabase);
        }

        private void tsmiSource_md5ByTable_Click(object sender, EventArgs e)
        {
            Forms.CheckSource_md5bytable(lvTables, cbServer, cbDatabase, tsslStatus);
        }

        private void tsmiSource_md5ByOnes_Click(object sender, EventArgs e)
        {
            Forms.CheckSource_md5byOnes(tsslStatus);
        }
        #endregion

        private void tsmiHelp_Click(object sender, EventArgs e)
        {
            Forms.OpenFile(Vars.HelpPath);
        }

        #region 拖动排序
        private void lvTables_ItemDrag(object sender, ItemDragEventArgs e)
        {
            lvTables.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void lvTables_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.AllowedEffect;
        }

        private void lvTables_DragOver(object sender, DragEventArgs e)
        {
            // Drag coordinates are screen-based; NearestIndex gives -1 when no item is near.
            Point point = lvTables.PointToClient(new Point(e.X, e.Y));
            int index = lvTables.InsertionMark.NearestIndex(point);
            if (index > -1)
            {
                Rectangle bounds = lvTables.GetItemRect(index);
                // The mark goes after the item when the pointer is past its horizontal middle:
                // Left 100 and Width 80 put the middle at 140, so X 150 means after.
                lvTables.InsertionMark.AppearsAfterItem = point.X > bounds.Left + bounds.Width / 2;
            }
            lvTables.InsertionMark.Index = index;
        }

        private void lvTables_DragLeave(object sender, EventArgs e)
        {
            lvTables.InsertionMark.Index = -1;
        }

        private void lvTables_DragDrop(object sender, DragEventArgs e)
        {
            int index = lvTables.InsertionMark.Index;
            // A drop with no mark shown changes nothing.
            if (index == -1)
                return;
            if (lvTables.InsertionMark.AppearsAfterItem)
                index++;
            ListViewItem item = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
            // The clone goes in before the original is removed, so the index lands right: A B C,
            // dropping A after B gives index 2, A B A' C, then B A' C.
            lvTables.Items.Insert(index, (ListViewItem)item.Clone());
            lvTables.Items.Remove(item);
            lvTables.InsertionMark.Index = -1;
        }
        #endregion
    }
}
