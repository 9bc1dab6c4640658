/*
 * Renders a category check list as tab-separated text: the table name, a header, then one
 * zero-based row per entry with dbname, categoty and √ or × taken from IsRight.
 */
using System.Collections.Generic;
using System.Text;

namespace DataConuter2018.Models.Api
{
    public class SpecialCategoryInspection : CreateTxtInter
    {
        public string table { get; set; }

        public List<CategoryCheckEle> cList { get; set; }

        public string CreateTxt()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(table);
            sb.AppendLine("序号\tdbname\tcategory\tT_or_F");
            // With an empty table or a null or empty cList, only the two header lines are
            // returned.
            if (!string.IsNullOrEmpty(table) && cList != null && cList.Count > 0)
            {
                for (int i = 0; i < cList.Count; i++)
                {
                    var item = cList[i];
                    var tof = item.IsRight ? "√" : "×";
                    sb.AppendLine($"{i}\t{item.dbname}\t{item.categoty}\t{tof}");
                }
            }
            return sb.ToString();
        }

    }
}
