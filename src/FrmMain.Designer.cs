namespace DataConuter2018
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.tsmiStatistics = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTableField = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiYearDistribution = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDocumentTypeDistribution = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRewardIndividualDistribution = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZhuanTi = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDbnameCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSpecialCategoryCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDoctypeCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSource_md5 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSource_md5ByTable = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSource_md5ByOnes = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblServer = new System.Windows.Forms.Label();
            this.cbServer = new System.Windows.Forms.ComboBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.cbDatabase = new System.Windows.Forms.ComboBox();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.rbDay = new System.Windows.Forms.RadioButton();
            this.rbWeek = new System.Windows.Forms.RadioButton();
            this.rbMonth = new System.Windows.Forms.RadioButton();
            this.rbDefine = new System.Windows.Forms.RadioButton();
            this.lvTables = new System.Windows.Forms.ListView();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiStatistics,
            this.tsmiCheck,
            this.tsmiSource_md5,
            this.tsmiHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(584, 25);
            // 
            // tsmiStatistics
            // 
            this.tsmiStatistics.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTableField,
            this.tsmiYearDistribution,
            this.tsmiDocumentTypeDistribution,
            this.tsmiRewardIndividualDistribution,
            this.tsmiZhuanTi});
            this.tsmiStatistics.Name = "tsmiStatistics";
            this.tsmiStatistics.Text = "统计";
            // 
            // tsmiTableField
            // 
            this.tsmiTableField.Name = "tsmiTableField";
            this.tsmiTableField.Text = "字段统计";
            this.tsmiTableField.Click += new System.EventHandler(this.tsmiTableField_Click);
            // 
            // tsmiYearDistribution
            // 
            this.tsmiYearDistribution.Name = "tsmiYearDistribution";
            this.tsmiYearDistribution.Text = "年份分布";
            this.tsmiYearDistribution.Click += new System.EventHandler(this.tsmiYearDistribution_Click);
            // 
            // tsmiDocumentTypeDistribution
            // 
            this.tsmiDocumentTypeDistribution.Name = "tsmiDocumentTypeDistribution";
            this.tsmiDocumentTypeDistribution.Text = "文献类型分布";
            this.tsmiDocumentTypeDistribution.Click += new System.EventHandler(this.tsmiDocumentTypeDistribution_Click);
            // 
            // tsmiRewardIndividualDistribution
            // 
            this.tsmiRewardIndividualDistribution.Name = "tsmiRewardIndividualDistribution";
            this.tsmiRewardIndividualDistribution.Text = "奖励单项分布";
            this.tsmiRewardIndividualDistribution.Click += new System.EventHandler(this.tsmiRewardIndividualDistribution_Click);
            // 
            // tsmiZhuanTi
            // 
            this.tsmiZhuanTi.Name = "tsmiZhuanTi";
            this.tsmiZhuanTi.Text = "专题分布";
            this.tsmiZhuanTi.Click += new System.EventHandler(this.tsmiZhuanTi_Click);
            // 
            // tsmiCheck
            // 
            this.tsmiCheck.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDbnameCheck,
            this.tsmiSpecialCategoryCheck,
            this.tsmiDoctypeCheck});
            this.tsmiCheck.Name = "tsmiCheck";
            this.tsmiCheck.Text = "检查";
            // 
            // tsmiDbnameCheck
            // 
            this.tsmiDbnameCheck.Name = "tsmiDbnameCheck";
            this.tsmiDbnameCheck.Text = "专题代码检查";
            this.tsmiDbnameCheck.Click += new System.EventHandler(this.tsmiDbnameCheck_Click);
            // 
            // tsmiSpecialCategoryCheck
            // 
            this.tsmiSpecialCategoryCheck.Name = "tsmiSpecialCategoryCheck";
            this.tsmiSpecialCategoryCheck.Text = "专题子分类检查";
            this.tsmiSpecialCategoryCheck.Click += new System.EventHandler(this.tsmiSpecialCategoryCheck_Click);
            // 
            // tsmiDoctypeCheck
            // 
            this.tsmiDoctypeCheck.Name = "tsmiDoctypeCheck";
            this.tsmiDoctypeCheck.Text = "doc_type检查";
            this.tsmiDoctypeCheck.Click += new System.EventHandler(this.tsmiDoctypeCheck_Click);
            // 
            // tsmiSource_md5
            // 
            this.tsmiSource_md5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSource_md5ByTable,
            this.tsmiSource_md5ByOnes});
            this.tsmiSource_md5.Name = "tsmiSource_md5";
            this.tsmiSource_md5.Text = "source_md5排重";
            // 
            // tsmiSource_md5ByTable
            // 
            this.tsmiSource_md5ByTable.Name = "tsmiSource_md5ByTable";
            this.tsmiSource_md5ByTable.Text = "按表排重";
            this.tsmiSource_md5ByTable.Click += new System.EventHandler(this.tsmiSource_md5ByTable_Click);
            // 
            // tsmiSource_md5ByOnes
            // 
            this.tsmiSource_md5ByOnes.Name = "tsmiSource_md5ByOnes";
            this.tsmiSource_md5ByOnes.Text = "粘贴source_md5排重";
            this.tsmiSource_md5ByOnes.Click += new System.EventHandler(this.tsmiSource_md5ByOnes_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Text = "字段规则";
            this.tsmiHelp.Click += new System.EventHandler(this.tsmiHelp_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblServer);
            this.pnlTop.Controls.Add(this.cbServer);
            this.pnlTop.Controls.Add(this.lblDatabase);
            this.pnlTop.Controls.Add(this.cbDatabase);
            this.pnlTop.Controls.Add(this.dtpDate);
            this.pnlTop.Controls.Add(this.rbDay);
            this.pnlTop.Controls.Add(this.rbWeek);
            this.pnlTop.Controls.Add(this.rbMonth);
            this.pnlTop.Controls.Add(this.rbDefine);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 25);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(584, 72);
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Location = new System.Drawing.Point(12, 12);
            this.lblServer.Name = "lblServer";
            this.lblServer.Text = "服务器";
            // 
            // cbServer
            // 
            this.cbServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServer.Location = new System.Drawing.Point(70, 8);
            this.cbServer.Name = "cbServer";
            this.cbServer.Size = new System.Drawing.Size(180, 20);
            this.cbServer.SelectedIndexChanged += new System.EventHandler(this.cbServer_SelectedIndexChanged);
            // 
            // lblDatabase
            // 
            this.lblDatabase.AutoSize = true;
            this.lblDatabase.Location = new System.Drawing.Point(270, 12);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Text = "数据库";
            // 
            // cbDatabase
            // 
            this.cbDatabase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDatabase.Location = new System.Drawing.Point(328, 8);
            this.cbDatabase.Name = "cbDatabase";
            this.cbDatabase.Size = new System.Drawing.Size(180, 20);
            this.cbDatabase.SelectedIndexChanged += new System.EventHandler(this.cbDatabase_SelectedIndexChanged);
            // 
            // dtpDate
            // 
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDate.Location = new System.Drawing.Point(12, 42);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(120, 21);
            this.dtpDate.ValueChanged += new System.EventHandler(this.Period_Changed);
            // 
            // rbDay
            // 
            this.rbDay.Checked = true;
            this.rbDay.Location = new System.Drawing.Point(180, 44);
            this.rbDay.Name = "rbDay";
            this.rbDay.Size = new System.Drawing.Size(45, 20);
            this.rbDay.Text = "日";
            this.rbDay.CheckedChanged += new System.EventHandler(this.Period_Changed);
            // 
            // rbWeek
            // 
            this.rbWeek.Location = new System.Drawing.Point(230, 44);
            this.rbWeek.Name = "rbWeek";
            this.rbWeek.Size = new System.Drawing.Size(45, 20);
            this.rbWeek.Text = "周";
            this.rbWeek.CheckedChanged += new System.EventHandler(this.Period_Changed);
            // 
            // rbMonth
            // 
            this.rbMonth.Location = new System.Drawing.Point(280, 44);
            this.rbMonth.Name = "rbMonth";
            this.rbMonth.Size = new System.Drawing.Size(45, 20);
            this.rbMonth.Text = "月";
            this.rbMonth.CheckedChanged += new System.EventHandler(this.Period_Changed);
            // 
            // rbDefine
            // 
            this.rbDefine.Location = new System.Drawing.Point(330, 44);
            this.rbDefine.Name = "rbDefine";
            this.rbDefine.Size = new System.Drawing.Size(70, 20);
            this.rbDefine.Text = "自定义";
            this.rbDefine.Click += new System.EventHandler(this.rbDefine_Click);
            // 
            // lvTables
            // 
            this.lvTables.AllowDrop = true;
            this.lvTables.CheckBoxes = true;
            this.lvTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTables.Location = new System.Drawing.Point(0, 97);
            this.lvTables.Name = "lvTables";
            this.lvTables.Size = new System.Drawing.Size(584, 342);
            this.lvTables.View = System.Windows.Forms.View.SmallIcon;
            this.lvTables.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvTables_ItemDrag);
            this.lvTables.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvTables_DragDrop);
            this.lvTables.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvTables_DragEnter);
            this.lvTables.DragOver += new System.Windows.Forms.DragEventHandler(this.lvTables_DragOver);
            this.lvTables.DragLeave += new System.EventHandler(this.lvTables_DragLeave);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus});
            this.statusStrip.Location = new System.Drawing.Point(0, 439);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(584, 22);
            // 
            // tsslStatus
            // 
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Text = "就绪";
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.lvTables);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DataConuter2018";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsmiStatistics;
        private System.Windows.Forms.ToolStripMenuItem tsmiTableField;
        private System.Windows.Forms.ToolStripMenuItem tsmiYearDistribution;
        private System.Windows.Forms.ToolStripMenuItem tsmiDocumentTypeDistribution;
        private System.Windows.Forms.ToolStripMenuItem tsmiRewardIndividualDistribution;
        private System.Windows.Forms.ToolStripMenuItem tsmiZhuanTi;
        private System.Windows.Forms.ToolStripMenuItem tsmiCheck;
        private System.Windows.Forms.ToolStripMenuItem tsmiDbnameCheck;
        private System.Windows.Forms.ToolStripMenuItem tsmiSpecialCategoryCheck;
        private System.Windows.Forms.ToolStripMenuItem tsmiDoctypeCheck;
        private System.Windows.Forms.ToolStripMenuItem tsmiSource_md5;
        private System.Windows.Forms.ToolStripMenuItem tsmiSource_md5ByTable;
        private System.Windows.Forms.ToolStripMenuItem tsmiSource_md5ByOnes;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.ComboBox cbServer;
        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.ComboBox cbDatabase;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.RadioButton rbDay;
        private System.Windows.Forms.RadioButton rbWeek;
        private System.Windows.Forms.RadioButton rbMonth;
        private System.Windows.Forms.RadioButton rbDefine;
        private System.Windows.Forms.ListView lvTables;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
    }
}
