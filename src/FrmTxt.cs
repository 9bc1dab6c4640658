using System;
using System.Windows.Forms;

namespace DataConuter2018
{
    /// <summary>
    /// 粘贴要检查的source_md5，一行一个
    /// </summary>
    public partial class FrmTxt : Form
    {
        public string txt = string.Empty;

        public FrmTxt()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Forms.CheckSource_md5byOnes splits on "\r\n", whatever newline the text box uses.
            txt = string.Join("\r\n", txtMd5.Lines);
        }
    }
}
