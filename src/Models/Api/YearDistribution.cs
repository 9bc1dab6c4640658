/*
 * Buckets records by publication year relative to the current year and writes the counts per
 * person as a tab-separated report. FiltData first drops thesis and meeting-page records, then
 * places every remaining record in exactly one bucket. WriteResult labels the two-years-ago,
 * last-year and current-year columns with actual year numbers.
 */
using DataConuter2018.Define;
using DataConuter2018.Handlers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static DataConuter2018.Define.Vars;

namespace DataConuter2018.Models.Api
{
    public class YearDistribution : TableElementInter
    {

        /// <summary>
        /// 2年前.。。更早
        /// </summary>
        public int earlyMore
        { get; set; }

        /// <summary>
        /// 2年前
        /// </summary>
        public int earlyTwo
        { get; set; }

        /// <summary>
        /// 1年前
        /// </summary>
        public int earlyOne
        { get; set; }

        /// <summary>
        /// 当年
        /// </summary>
        public int now
        { get; set; }



        public int @null
        { get; set; }

        public int wrong
        { get; set; }





        TableElementInter TableElementInter.FiltData(List<FieldDetail> fdList)
        {
            YearDistribution yd = new YearDistribution();
            fdList.Where(x =>
            {
                bool flag = false;
                var doc_type = Forms.GetFieldValue(x.doc_type)?.Trim()?.ToUpper();
                if (!PaperConditions.Contains(doc_type) && !MeetingPageConditions.Contains(doc_type))
                    flag = true;


                return flag;
            }).ToList().ForEach(x =>
            {
                string yearStr = Forms.GetFieldValue(x.year);

                int year = 0;
                // An empty or non-numeric year leaves year at 0 through TryParse.
                int.TryParse(yearStr, out year);
                int nowYear = System.DateTime.Now.Year;
                // The order of checks matters. With current year N, years of N+3 and later are
                // wrong, N to N+2 count as now, and N-1 and N-2 get their own columns. A year of 0
                // counts as null, and everything else, including negative years, goes to
                // earlyMore.
                if (year > nowYear + 2)
                    yd.wrong++;
                else if (year >= nowYear)
                    yd.now++;
                else if (year == nowYear - 1)
                    yd.earlyOne++;
                else if (year == nowYear - 2)
                    yd.earlyTwo++;
                else if (year == 0)
                    yd.@null++;
                else
                    yd.earlyMore++;


            });
            return yd;
        }

        string TableElementInter.WriteResult(Dictionary<string, TableElementInter> tableDataDic, Vars.QueryDateWay queryDateWay, out string path)
        {
            StringBuilder sb = new StringBuilder();

            var nowTime = DateTime.Now;
            path = Path.Combine(Vars.SaveReportDirectory, $"年份分布表{nowTime.ToString("yyyyMMdd HHmmss")}.txt");
            // The header years come from the time of writing; with current year N, the columns
            // after Early read N-2, N-1 and N.
            sb.AppendLine($"姓名\tEarly\t{nowTime.Year - 2}\t{nowTime.Year - 1}\t{nowTime.Year}\tNull\tWrong");
            foreach (var kv in tableDataDic)
            {
                YearDistribution sr = (kv.Value) as YearDistribution;
                if (sr != null)
                {
                    // The name column is the third '_'-separated part of the key.
                    sb.AppendLine($"{kv.Key.Split('_')[2]}\t{sr.earlyMore}\t{sr.earlyTwo}\t{sr.earlyOne}\t{sr.now}\t{sr.@null}\t{sr.wrong}");
                }
                else
                {
                    MessageBox.Show("YearDistribution.WriteResult转化失败");
                }


            }
            return sb.ToString();
        }

    }
}
