/*
 * Merges per-person database counts into one total per db_name, writes them to a timestamped text
 * file and then opens that file. Entries from every dictionary key are summed together, so the
 * report shows totals across all people, not per person.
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
    public class ThematicDistribution
    {
        public string db_name
        { get; set; }

        public int sum
        { get; set; }

        public void WriteResult(Dictionary<string, List<ThematicDistribution>> tableDataDic)
        {
            StringBuilder sb = new StringBuilder();
            var nowTime = DateTime.Now;
            string path = Path.Combine(Vars.SaveReportDirectory, $"专题分布表{nowTime.ToString("yyyyMMdd HHmmss")}.txt");


            Dictionary<string, int> dbnameSumDic = new Dictionary<string, int>();
            foreach (var kv in tableDataDic)
            {
                var value = kv.Value;
                if (value != null && value.Count > 0)
                {
                    value.ForEach(x =>
                    {
                        // For example, key a holding X:3 and Y:1 and key b holding X:2 give X 5
                        // and Y 1.
                        if (dbnameSumDic.Keys.Contains(x.db_name))
                            dbnameSumDic[x.db_name] += x.sum;
                        else dbnameSumDic.Add(x.db_name, x.sum);
                    });
         
                }
            }
            int xuhao = 0;
            sb.AppendLine("序号\tDb_namet\tSum");
            // Rows are numbered from 1 in the dictionary's enumeration order.
            foreach (var dbsum in dbnameSumDic)
            {
                xuhao++;
                sb.AppendLine($"{xuhao}\t{dbsum.Key}\t{dbsum.Value}");
            }

            // The report directory is created first so that File.WriteAllText does not fail on a
            // missing folder.
            if (!Directory.Exists(Path.GetDirectoryName(path)))
                Directory.CreateDirectory(Path.GetDirectoryName(path));

            File.WriteAllText(path, sb.ToString());

            // Opens the file with the default handler for .txt.
            Forms.OpenFile(path);

        }
    }
}
