/*
 * Renders a doc_type check list as tab-separated text: the table name, a header, then one
 * zero-based row per entry with √ or × taken from isRight.
 */
using System.Collections.Generic;
using System.Text;

namespace DataConuter2018.Models.Api
{
    public class DoctypeInspection: CreateTxtInter
    {
        public string table { get; set; }

        public List<DoctypeCheck> drList { get; set; }

        public string CreateTxt()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(table);
            sb.AppendLine("序号\tdoc_type\tT_or_F");
            // With an empty table or no entries, only the two header lines are returned.
            if (!string.IsNullOrEmpty(table) && drList != null && drList.Count > 0)
            {
                for (int i = 0; i < drList.Count; i++)
                {
                    var item = drList[i];
                    var tof = item.isRight ? "√" : "×";
                    sb.AppendLine($"{i}\t{item.doc_type}\t{tof}");
                }
            }
            return sb.ToString();
        }

    }
}
