/*
 * Produces per-person field statistics and writes them as a tab-separated report. FiltData records
 * how many records it was given. For each record it calls GetStatistical, which classifies every
 * filled field by its fieldAttribute, and it sums the required, external and internal counts over
 * all records. GetStatistical works by reflection, so every Field-typed property on FieldDetail is
 * counted without being listed. WriteResult emits one row per dictionary key and puts the query
 * date mode into the file name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using static DataConuter2018.Define.Vars;
using DataConuter2018.Define;

namespace DataConuter2018.Models.Api
{
    public class TableField : TableElementInter
    {
        /// <summary>
        /// 采集记录
        /// </summary>
        public int CollectRecording
        { get; set; }

        /// <summary>
        /// 著录记录
        /// </summary>
        public int PutRecording
        { get; set; }

        /// <summary>
        /// 必填字段
        /// </summary>
        public int RequiredField
        { get; set; }

        /// <summary>
        /// 外部字段
        /// </summary>
        public int ExternalField
        { get; set; }

        /// <summary>
        /// 内部字段
        /// </summary>
        public int InternalField
        { get; set; }

        /// <summary>
        /// 著录字段
        /// </summary>
        public int PutField
        { get; set; }

        /// <summary>
        /// 批量字段
        /// </summary>
        public int BatchField
        { get; set; }




        TableElementInter TableElementInter.FiltData(List<FieldDetail> fdList)
        {
            TableField sr = new TableField();

            sr.CollectRecording = fdList.Count;

            fdList.ForEach(x =>
            {
                // Each record gets its own fresh TableField from GetStatistical, and that object's
                // three counts are added into the running totals.
                GetStatistical(x, out TableField tfsub);

                 sr.RequiredField += tfsub.RequiredField;
                sr.ExternalField += tfsub.ExternalField;
                sr.InternalField += tfsub.InternalField;
            
            });

            return sr;
        }

        string TableElementInter.WriteResult(Dictionary<string, TableElementInter> tableDataDic, Vars.QueryDateWay queryDateWay, out string path)
        {
            StringBuilder sb = new StringBuilder();
            // The enum name of the query date mode is appended after the timestamp, so reports for
            // different modes get distinct names.
            path = Path.Combine(Vars.SaveReportDirectory, $"字段统计表{DateTime.Now.ToString("yyyyMMdd HHmmss")} {queryDateWay.ToString()}.txt");
            sb.AppendLine("姓名\t采集记录\t著录记录\t必填字段\t外部字段\t内部字段\t著录字段\t批量字段");
            foreach (var kv in tableDataDic)
            {
                TableField sr = (kv.Value) as TableField;
                if (sr != null)
                {
                    sb.AppendLine($"{kv.Key.Split('_')[2]}\t{sr.CollectRecording}\t{sr.PutRecording}\t{sr.RequiredField}\t{sr.ExternalField}\t{sr.InternalField}\t{sr.PutField}\t{sr.BatchField}");
                }
                else
                {
                    MessageBox.Show("TableField.WriteResult转化失败");
                }


            }
            return sb.ToString();
        }







        //very important to statistical
        private static int GetStatistical(FieldDetail fd, out TableField sr)
        {


            int sum_required = 0, sum_external = 0, sum_internal = 0, sum_put = 0;
            // Reads every public instance property of the record's runtime type; properties that
            // are not Field objects are ignored.
            foreach (PropertyInfo proInfo in fd.GetType().GetProperties())
            {
                object propertyValue = proInfo.GetValue(fd);
                if (propertyValue != null)
                {
                    Field f2 = propertyValue as Field;
                    if (f2 != null)
                    {

                        // A field counts only when its value is not null; an empty string still
                        // counts, since only null is checked.
                        if (f2.value != null)
                        {
                            // For example, a record with one filled required field, one external
                            // field holding null and two filled internal fields yields required 1,
                            // external 0 and internal 2.
                            switch (f2.fieldAttribute)
                            {
                                case FieldAttribute.required:
                                    sum_required++;
                                    break;
                                case FieldAttribute.external:
                                    sum_external++;
                                    break;
                                case FieldAttribute.@internal:
                                    sum_internal++;
                                    break;
                                default:
                                    // Any attribute other than the three named ones is tallied
                                    // into the return value rather than into the TableField.
                                    sum_put++;
                                    break;
                            }



                        }

                    }


                }
            }
            sr = new TableField() { RequiredField = sum_required, ExternalField = sum_external, InternalField = sum_internal };

            return sum_put;
        }

    }
}
