/*
 * Renders a dbname check list as tab-separated text: the table name, a header, then one zero-based
 * row per entry with dbname and √ or × taken from isRight.
 */
using System.Collections.Generic;
using System.Text;

namespace DataConuter2018.Models.Api
{
    public class SpecialCodeInspection : CreateTxtInter
    {
        public string table { get; set; }

        public List<DbnameCheckEle> drList { get; set; }

        public string CreateTxt()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(table);
            sb.AppendLine("序号\tdbname\tT_or_F");
            // An empty table or an empty drList yields just the two header lines.
            if (!string.IsNullOrEmpty(table) && drList != null && drList.Count > 0)
            {
                for (int i = 0; i < drList.Count; i++)
                {
                    var item = drList[i];
                    var tof = item.isRight ? "√" : "×";
                    sb.AppendLine($"{i}\t{item.dbname}\t{tof}");
                }
            }
            return sb.ToString();
        }

    }
}
