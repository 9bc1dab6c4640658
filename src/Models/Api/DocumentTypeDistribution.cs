/*
 * Counts one set of records by document type and renders many such results as a tab-separated
 * report. FiltData walks the records once. It sorts recognized doc_type codes into thesis counts
 * split by year, meeting-page counts and e-book counts, and it tallies records that carry a
 * meeting name or a meeting id. The derived columns are computed afterwards from those tallies.
 * WriteResult takes one result per dictionary key and emits one row for each.
 */
using DataConuter2018.Define;
using DataConuter2018.Handlers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DataConuter2018.Models.Api
{
    public class DocumentTypeDistribution : TableElementInter
    {
        /// <summary>
        /// 当年学位论文
        /// </summary>
        public int academicPaper_IS_ThisYear
        { get; set; }

        public int academicPaper_No_ThisYear
        { get; set; }

        public int meetingPage
        { get; set; }

        public int meetingPaper
        { get; set; }

        public int e_Book
        { get; set; }

        public int genericData
        { get; set; }

        public int meetingPaper1
        { get; set; }

        TableElementInter TableElementInter.FiltData(List<FieldDetail> fdList)
        {
            DocumentTypeDistribution dtd = new DocumentTypeDistribution();
            int nowYear = DateTime.Now.Year;
            int meetingnameNotNullSum = 0;
            int meetingidNotNullSum = 0;
            fdList.ForEach(x =>
            {
                var yearStr = x.year?.value?.ToString().Trim();
                // An empty or missing year becomes 0, which lands in the earlier-year thesis
                // count; a non-numeric year makes int.Parse throw and stops the whole pass.
                int year = int.Parse(string.IsNullOrEmpty(yearStr) ? "0" : yearStr);
                var doctype = x.doc_type?.value?.ToString().Trim()?.ToUpper();
                if (!string.IsNullOrEmpty(doctype))
                {
                    if (Define.Vars.PaperConditions.Contains(doctype))
                    {
                        // With current year N, theses from before N count as not this year, theses
                        // from N or N+1 count as this year, and theses from N+2 onward go in
                        // neither count, so they end up in genericData.
                        if (year < nowYear)
                            dtd.academicPaper_No_ThisYear++;
                        else if (year < nowYear + 2)
                            dtd.academicPaper_IS_ThisYear++;
                    }
                    else if (Define.Vars.MeetingPageConditions.Contains(doctype))
                        dtd.meetingPage++;
                    else if (Define.Vars.EBookConditions.Contains(doctype))
                        dtd.e_Book++;
                }

                if (!string.IsNullOrEmpty(x.meeting_name?.value?.ToString().Trim()))
                    meetingnameNotNullSum++;

                if (!string.IsNullOrEmpty(x.meeting_id?.value?.ToString().Trim()))
                    meetingidNotNullSum++;
            });

            // meetingPaper is the number of records with a meeting name minus the meeting-page
            // records; for example, 10 named records and 4 meeting-page records give 6.
            dtd.meetingPaper = meetingnameNotNullSum - dtd.meetingPage;

            // genericData is whatever is left after subtracting the other categories; for example,
            // 100 records minus 5+3 theses, 4 meeting pages, 6 meeting papers and 2 e-books gives
            // 80.
            dtd.genericData = fdList.Count - dtd.academicPaper_IS_ThisYear - dtd.academicPaper_No_ThisYear - dtd.meetingPage - dtd.meetingPaper - dtd.e_Book;

            dtd.meetingPaper1 = meetingidNotNullSum;

            return dtd;
        }

        string TableElementInter.WriteResult(Dictionary<string, TableElementInter> tableDataDic, Vars.QueryDateWay queryDateWay, out string path)
        {
            StringBuilder sb = new StringBuilder();
            path = Path.Combine(Vars.SaveReportDirectory, $"文献类型分布表{DateTime.Now.ToString("yyyyMMdd HHmmss")}.txt");
            sb.AppendLine("姓名\t普通数据\t电子书\t会议论文\t会议题录\t 学位论文（当年）\t学位论文（非当年）\t会议论文1");
            foreach (var kv in tableDataDic)
            {
                DocumentTypeDistribution dtd = (kv.Value) as DocumentTypeDistribution;
                if (dtd != null)
                {
                    // The name column is the third '_'-separated part of the key, so each key
                    // needs at least three parts.
                    sb.AppendLine($"{kv.Key.Split('_')[2]}\t{dtd.genericData}\t{dtd.e_Book}\t{dtd.meetingPaper}\t{dtd.meetingPage}\t{dtd.academicPaper_IS_ThisYear}\t{dtd.academicPaper_No_ThisYear}\t{dtd.meetingPaper1}");
                }
                else
                {
                    MessageBox.Show("DocumentTypeDistribution.WriteResult转化失败");
                }


            }

            return sb.ToString();
        }

    }
}
