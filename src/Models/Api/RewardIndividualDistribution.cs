/*
 * Computes three per-person counts from a set of records and writes them as a tab-separated reward
 * report. FiltData derives each count on its own: meetings that occur often, distinct journals and
 * distinct organizations that issue reports, reading field values through Forms.GetFieldValue.
 * InsertList keeps a list of unique organization names, trimmed and compared without regard to
 * case. WriteResult emits one row per dictionary key.
 */
using DataConuter2018.Define;
using DataConuter2018.Handlers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DataConuter2018.Models.Api
{
    public class RewardIndividualDistribution : TableElementInter
    {

        public int meetingSum
        { get; set; }

        public int journelSum
        { get; set; }

        public int technologyReportingDource
        { get; set; }





        TableElementInter TableElementInter.FiltData(List<FieldDetail> fdList)
        {
            RewardIndividualDistribution ridr = new RewardIndividualDistribution();

            // Counts meeting ids that occur on at least five records, leaving out empty ids; for
            // example, id A on 5 records, B on 4 and a blank id on 7 gives 1.
            ridr.meetingSum = fdList.GroupBy(x => Forms.GetFieldValue(x.meeting_id)?.Trim()).ToList().Where(x => x.Count() >= 5 && !string.IsNullOrEmpty(x.Key?.Trim())).Count();

            // Counts distinct trimmed special_no values on EJ/JA records whose special_no contains
            // "ISSN". The match is case-sensitive.
            ridr.journelSum = fdList.Where(x =>
            {
                bool flag = false;
                var special_no = Forms.GetFieldValue(x.special_no)?.Trim();
                if (!string.IsNullOrEmpty(special_no))
                {
                    if (special_no.Contains("ISSN"))
                    {
                        var doc_type = Forms.GetFieldValue(x.doc_type)?.Trim()?.ToUpper();
                        if (doc_type == "EJ" || doc_type == "JA")
                            flag = true;

                    }
                }
                return flag;
            }).GroupBy(x => Forms.GetFieldValue(x.special_no)?.Trim()).ToList().Count;
       

            List<string> trdList = new List<string>();
            fdList.Where(x =>
            {
                bool flag = false;
                string doc_type = Forms.GetFieldValue(x.doc_type)?.Trim()?.ToUpper();
                if (doc_type == "RP")
                {
                    string organ1 = Forms.GetFieldValue(x.organ1)?.Trim();
                    string organ2 = Forms.GetFieldValue(x.organ2)?.Trim();
                    string organ3 = Forms.GetFieldValue(x.organ3)?.Trim();
                    // The condition holds when any of organ1, organ2 or organ3 is non-empty, so
                    // only RP records with no organization at all are skipped.
                    if (!(string.IsNullOrEmpty(organ1) && string.IsNullOrEmpty(organ2)) || !string.IsNullOrEmpty(organ3))
                    {
                        flag = true;
                    }
                }
                return flag;
            }).ToList().ForEach(x =>
            {
                // All three organization columns of a matching record go into one shared list, so
                // the same organization in different columns or records is counted once.
                InsertList(x.organ1, trdList);
                InsertList(x.organ2, trdList);
                InsertList(x.organ3, trdList);
            });


            ridr.technologyReportingDource = trdList.Count;


            return ridr;
        }

        private void InsertList(Field field, List<string> list)
        {
            // Values are trimmed and lowercased before the duplicate check, so " Abc" and "abc"
            // count as one entry; empty and null fields are ignored.
            var value = field?.value?.ToString().Trim()?.ToLower();
            if (!string.IsNullOrEmpty(value))
            {
                if (!list.Contains(value))
                    list.Add(value);
            }
        }

        string TableElementInter.WriteResult(Dictionary<string, TableElementInter> tableDataDic, Vars.QueryDateWay queryDateWay, out string path)
        {
            StringBuilder sb = new StringBuilder();
            path = Path.Combine(Vars.SaveReportDirectory, $"奖励单项分布表{DateTime.Now.ToString("yyyyMMdd HHmmss")}.txt");
            sb.AppendLine("姓名\t会议个数\t期刊个数\t科技报告来源机构");
            foreach (var kv in tableDataDic)
            {
                RewardIndividualDistribution ridr = (kv.Value) as RewardIndividualDistribution;
                if (ridr != null)
                {
                    // The name column is the third '_'-separated part of the key, which must have
                    // at least three parts.
                    sb.AppendLine($"{kv.Key.Split('_')[2]}\t{ridr.meetingSum}\t{ridr.journelSum}\t{ridr.technologyReportingDource}");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("TableField.WriteResult转化失败");
                }


            }
            return sb.ToString();
        }

    }
}
