/*
 * Holds the result types for a source_md5 existence check and a countdown signal for waiting on
 * several threads. Source_md5Result sorts record ids into existYes, existNO and existNull lists
 * and renders them as text. Source_md5ResultManualevent pairs such a result with a
 * ManualResetEvent, and Soure_md5Exist carries the outcome of one check. MutipleThreadResetEvent
 * lets one thread wait until a fixed number of workers have each signalled once.
 */
using DataConuter2018.Define;
using DataConuter2018.Models;
using DataConuter2018.Models.Api;
using DataConuter2018.Handlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using MySql.Data.MySqlClient;
using System.Text;
using System.Security.Cryptography;
using System.Threading;

namespace DataConuter2018.Models
{
    public class Source_md5Result
    {
        /// <summary>
        /// 需要展示的数据库名称，and 需要保存的表名称
        /// </summary>
        public string table
        { get; set; }

        public List<int> existYesList { get; set; }

        public List<int> existNOList { get; set; }

        public List<int> existNullList { get; set; }

        public List<IdMd5> idmd5List { get; set; }


        public Source_md5Result()
        { }

        public Source_md5Result(string table, List<IdMd5> idmd5List)
        {
            this.table = table;
            this.idmd5List = idmd5List;
        }

        /// <summary>
        /// 数据处理报告集合(Docuemnet)-》写入结果
        /// </summary>
        /// <returns></returns>
        public string Write()
        {
            StringBuilder sb = new StringBuilder();
            // A null or empty table yields an empty string, even when the lists are filled.
            if (!string.IsNullOrEmpty(table))
            {

                sb.AppendLine(table);

                // A null list prints here as an empty count, and its section below is skipped.
                sb.AppendLine($@"对{existYesList?.Count}，错{existNOList?.Count}，不确定{existNullList?.Count}");


                // Sections come in the order wrong, uncertain, correct, each as a count line
                // followed by the comma-separated ids.
                if (existNOList != null)
                {
                    sb.AppendLine($@"source_md5不重复的id（错误的）:({existNOList.Count})");
                    sb.AppendLine(string.Join(",", existNOList.ToArray()));
                }
                if (existNullList != null)
                {
                    sb.AppendLine($@"source_md5查询失败的id（不确定的）:({existNullList.Count})");
                    sb.AppendLine(string.Join(",", existNullList.ToArray()));
                }
                if (existYesList != null)
                {
                    sb.AppendLine($@"source_md5重复的id(正确的):({existYesList.Count})");
                    sb.AppendLine(string.Join(",", existYesList.ToArray()));
                }
                sb.AppendLine();

            }



            return sb.ToString();
        }
    }

    public class Source_md5ResultManualevent
    {

        public Source_md5Result source_Md5Result { get; set; }

        public ManualResetEvent manualResetEvent { get; set; }




    }

    public class Soure_md5Exist
    {
        public bool Exist
        { get; set; }

        public bool Success
        { get; set; }

        public string Message
        { get; set; }
    }

    public class MutipleThreadResetEvent : IDisposable
    {
        private readonly ManualResetEvent done;
        private readonly int total;
        private long current;

        public MutipleThreadResetEvent(int total)
        {
            this.total = total;
            current = total;
            done = new ManualResetEvent(false);
        }

        public void SetOne()
        {
            // Interlocked.Decrement keeps the countdown correct when workers finish at the same
            // time. Only the call that brings it to exactly 0 sets the event, so with total 0 the
            // event is never set.
            if (Interlocked.Decrement(ref current) == 0)
            {
                done.Set();
            }
        }

        public void WaitAll()
        {
            // Blocks until the event is set; the event stays set, so later calls return at once.
            done.WaitOne();
        }

        public void Dispose()
        {
            done.Dispose();
        }
    }
}
