/*
 * Backs a WinForms tool that reads tables from MySQL servers listed in Vars.serverList, fills
 * combo boxes and a list view with servers, databases and table names, and builds text reports
 * from the tables the user checks. Most report actions follow one path: CheckConditions reads the
 * checked tables and the selected server and database, a MysqlSelect built from the matching
 * connection entry fetches rows per table, the rows are filtered or grouped, and SaveTxt or
 * CreateAndOpenTxt writes the report before OpenFile shows it. Shared static state in Vars holds
 * the connection list, the saved table order in endSave and the begin and end dates. The
 * source_md5 check queries an HTTP service for every record on thread-pool threads and gathers the
 * answers in the static srAllList under srAllListLock.
 */
using DataConuter2018.Define;
using DataConuter2018.Models;
using DataConuter2018.Models.Api;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using static DataConuter2018.Define.Vars;

namespace DataConuter2018.Handlers
{
    /// <summary>
    /// Groups static helpers called from the forms; srAllList and its lock object are the only
    /// fields, and both are static.
    /// </summary>
    public class Forms
    {
        /// <summary>
        /// 获取表
        /// </summary>
        /// <param name="cbSer">服务器</param>
        /// <param name="cbData">数据库</param>
        /// <returns></returns>
        public static List<string> GetTables(ComboBox cbSer, ComboBox cbData ,List<MySqlConnectStr> connectList)
        {
            List<string> tableList = new List<string>();
            // Index 0 holds the prompt item when the box was filled through SetCombox, so a
            // selection of 0 means nothing is chosen and the list stays empty, though it still
            // passes through the sort below.
            if (cbSer.SelectedIndex != 0 && cbData.SelectedIndex != 0)
            {
                string server = cbSer.SelectedItem.ToString();
                string database = cbData.SelectedItem.ToString();
                // The first entry in Vars.serverList matching both server and database supplies
                // the connection; with no match no query runs and the table list stays empty.
                MySqlConnectStr mySqlConnect = Vars.serverList.FirstOrDefault(x => x.server == server && x.database == database);
                if (mySqlConnect != null)
                {
                    MysqlSelect m = new MysqlSelect(mySqlConnect);
                    // show tables returns one table name per row, and SelectFirstColumn yields
                    // that first column, so each x is one table name.
                    m.SelectFirstColumn("show tables").ForEach(x =>
                    {
                        string n = x.ToString();
                        //只能查非日期结尾的表名
                        if (Vars.tableReg.IsMatch(n))
                            tableList.Add(n);
                    });
                }
            }
            //排完序
            if (Vars.endSave != null)
                tableList = TableAfterSort(tableList, Vars.endSave.nameSortList);
            return tableList;
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="tableList"></param>
        /// <param name="sortList">已按顺列的库</param>
        /// <returns></returns>
        public static List<string> TableAfterSort(List<string> tableList, List<string> sortList)
        {
            List<string> tList = new List<string>();
            // The ordering runs only when both lists have items; otherwise the input list itself
            // is returned as the result.
            if (tableList != null && sortList != null && tableList.Count > 0 && sortList.Count > 0)
            {
                // Walks sortList in order and, for each key, appends every table whose third '_'
                // segment equals it, keeping the tables' own order within a key. Example: sortList
                // [b, a] with tables x_1_a_t and x_1_b_t gives x_1_b_t then x_1_a_t.
                sortList.ForEach(x => 
                {
                    tableList.Where(m => { string[] mSplit = m.Split('_'); if (mSplit[2] == x) return true; else return false; }).ToList().ForEach(m =>
                    {
                        tList.Add(m);
                    });
                });
            }
            else
                tList = tableList;
            //第二次保险
            if (tList.Count != tableList.Count)
            {
                // Tables whose third segment is in no sortList entry were skipped by the loop
                // above; they are appended here in their original order so none is lost from the
                // display.
                List<string> notIn = tableList.Where(x => !tList.Contains(x)).ToList();
                tList.AddRange(notIn);
            }

            return tList;
        }

        /// <summary>
        /// 设置listview
        /// </summary>
        /// <param name="lv"></param>
        /// <param name="tableList"></param>
        public static void SetListview(ListView lv, List<string> tableList, List<string> nameSortList)
        {
            // Clearing first makes repeated calls replace the items instead of appending; items
            // appear exactly in tableList order, so the order produced by TableAfterSort is what
            // the user sees.
            lv.Items.Clear();
            tableList.ForEach(x =>
            {
                lv.Items.Add(x);
            });
        }



        /// <summary>
        /// 设置combox
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="dataList">服务器or数据库or表列表=null 分别是</param>
        /// <param name="firstStr">第一个字符串</param>
        /// <param name="selected">自动选择匹配值</param>
        public static void SetCombox(ComboBox comboBox,List<object> dataList,object firstStr,int selectIndex, object selected = null)
        {
            // Items are appended to whatever the box already holds, so firstStr sits at index 0
            // only when the box starts empty; GetTables reads index 0 as no choice.
            comboBox.Items.Add(firstStr);
            dataList.ForEach(x =>
            {
                comboBox.Items.Add(x);
            });

            if (selected != null)
                comboBox.SelectedValue = selected;
            // selectIndex is applied only when that index exists. Example: the prompt plus two
            // entries gives a count of 3, so selectIndex 2 selects the second entry; with only one
            // entry the selection is left unchanged.
            if (comboBox.Items.Count >= selectIndex + 1)
                comboBox.SelectedIndex = selectIndex;
        }

        /// <summary>
        /// 获取数据库
        /// </summary>
        /// <param name="server">服务器代号</param>
        /// <param name="comboBox"></param>
        public static void GetDatabase(string server,ComboBox comboBox)
        {
            // Matches on the server name alone, so the first serverList entry for that server
            // supplies user, password and port whatever database it names.
            MySqlConnectStr mySqlConnect = Vars.serverList.FirstOrDefault(x => x.server == server);
            if (mySqlConnect != null)
            {
                MysqlSelect ms = new MysqlSelect(mySqlConnect);
                if (!ms.IsConnect())
                {
                    // If the connection fails, it is retried with the server remapped through
                    // serverInToOutDic, on a copy, so the shared serverList entry keeps its name.
                    if (Vars.serverInToOutDic.Keys.Contains(server))
                        mySqlConnect = new MySqlConnectStr(Vars.serverInToOutDic[server], mySqlConnect.uid, mySqlConnect.password, mySqlConnect.database, mySqlConnect.port);
                    ms = new MysqlSelect(mySqlConnect);
                }
                // Checked again because the retry above may also fail; with no connection the
                // combo box is left untouched.
                if (ms.IsConnect())
                {
                    // Database names follow the prompt item, and index 2 is preselected only when
                    // at least two databases come back.
                    SetCombox(comboBox, ms.SelectFirstColumn("show databases"), "请选择数据库",2);
                }
            }
        }

        /// <summary>
        /// 取服务器库表的数据
        /// </summary>
        /// <param name="server"></param>
        /// <param name="database"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        public static List<AllValue> GetAllData(string server, string database, string table,out string Error)
        {
            // Error stays empty on success; GetDataDic tests it with string.IsNullOrEmpty to
            // decide whether to show it.
            Error = string.Empty;
            List<AllValue> allList = new List<AllValue>();
            // Server and database must both match a serverList entry; the table is then read in
            // full through SelectAllData.
            MySqlConnectStr mySqlConnect = Vars.serverList.FirstOrDefault(x => x.server == server && x.database == database);
            if (mySqlConnect != null)
            {
                //结果
                allList = new MysqlSelect(mySqlConnect).SelectAllData(table);
            }
            else
            {
                // Without a matching entry the empty list created above is returned together with
                // this message.
                Error = string.Format("没有{0}数据库记录", database);
            }
            return allList;
        }

        /// <summary>
        /// 取一周的起始时间 - 周一 - 星期一
        /// </summary>
        /// <param name="datetime">任一时间</param>
        /// <returns></returns>
        public static DateTime GetWeekFirstDayMon(DateTime datetime)
        {
            //星期一为第一天  
            int weeknow = Convert.ToInt32(datetime.DayOfWeek);

            //因为是以星期一为第一天，所以要判断weeknow等于0时，要向前推6天。  
            weeknow = (weeknow == 0 ? (7 - 1) : (weeknow - 1));
            // Example: for a Sunday DayOfWeek is 0, mapped to 6, so daydiff is -6 and the Monday
            // six days earlier is returned; for a Wednesday 3 becomes 2 and daydiff is -2.
            int daydiff = (-1) * weeknow;

            //本周第一天
            string FirstDay = datetime.AddDays(daydiff).ToString("yyyy-MM-dd");
            // Formatting to yyyy-MM-dd and parsing back drops the time of day, so the result is
            // midnight of that Monday.
            return Convert.ToDateTime(FirstDay);
        }

        /// <summary>
        /// 取一周的截止时间 - 周日 - 星期天
        /// </summary>
        /// <param name="datetime">任一时间</param>
        /// <returns></returns>
        public static DateTime GetWeekLastDaySun(DateTime datetime)
        {
            //星期一为第一天  
            int weeknow = Convert.ToInt32(datetime.DayOfWeek);

            // Sunday (0) is counted as day 7, so its daydiff is 0 and the same Sunday comes back;
            // a Monday (1) gives daydiff 6.
            weeknow = weeknow == 0 ? 7 : weeknow;
            int daydiff = (7 - weeknow);
            //本周最后一天
            string LastDay = datetime.AddDays(daydiff).ToString("yyyy-MM-dd");
            // The same format-and-parse round trip returns midnight of that Sunday, not the end of
            // the day.
            return Convert.ToDateTime(LastDay);
        }

        /// <summary>
        /// Filters each table's rows to the chosen day or range, converts them to FieldDetail and
        /// lets tableElementInter build one result per table, keyed by table name.
        /// </summary>
        public static Dictionary<string, TableElementInter> GetTableResultDic(Dictionary<string, List<AllValue>> tableDataDic,List<DateTime> dtList, Vars.QueryDateWay queryDateWay, TableElementInter tableElementInter)
        {
            Dictionary<string, TableElementInter> tableResultDic = new Dictionary<string, TableElementInter>();
            DateTime dtBegin=new DateTime(), dtEnd= new DateTime(), dtDay= new DateTime();
            // The bool result is not checked; when dtList fails the check a message has been shown
            // and all three dates remain DateTime's default value, which the filter then compares
            // against.
            GetBeginEndTime(queryDateWay, dtList, out dtBegin, out dtEnd, out dtDay);
            foreach (var dd in tableDataDic)
            {
                List<Models.AllValue> avList = dd.Value.Where(x =>
                {
                    bool bol = false;
                    // A row without process_json is given DateTime's default date, so it passes
                    // only when the selected day or range is that default as well.
                    DateTime pt = x.process_json != null ? x.process_json.cb_time.Date : new DateTime().Date;
                    // Any QueryDateWay value other than day or dateTime leaves bol false and drops
                    // every row.
                    switch (queryDateWay)
                    {
                        case Vars.QueryDateWay.day:
                            bol = pt == dtDay.Date;
                            break;
                        case Vars.QueryDateWay.dateTime:
                            // Both ends are inclusive and only dates are compared, so a row
                            // stamped late in the day of dtEnd still counts.
                            bol = pt >= dtBegin.Date && pt <= dtEnd.Date;
                            break;
                    }
                    return bol;
                }).ToList();

                //先转 AllValue -> List<Models.FieldDetail>
                //暂时只以FieldDetail为基本
                //若后续需要，扩展TableElementInter接口往上-AllValue也可以
                List<FieldDetail> fdList = AllValueToFieldDetailMore(avList);
                //后面设计无法增量 只能是表的数据传过去了
                TableElementInter tei = tableElementInter.FiltData(fdList);
                // Keys come from tableDataDic, which already has unique keys, so this Add cannot
                // meet a duplicate.
                tableResultDic.Add(dd.Key, tei);
            }
            return tableResultDic;
        }

        /// <summary>
        /// Returns true only when dtList has the count that queryDateWay needs; the out dates not
        /// used by that mode stay at DateTime's default.
        /// </summary>
        public static bool GetBeginEndTime(Vars.QueryDateWay queryDateWay, List<DateTime> dtList, out DateTime dtBegin, out DateTime dtEnd, out DateTime dtDay)
        {
            bool b = false;
            dtBegin = new DateTime();
            dtEnd = new DateTime();
            dtDay = new DateTime();
            if (Check_queryDateWay_dtList(queryDateWay, dtList))
            {
                switch (queryDateWay)
                {
                    case Vars.QueryDateWay.day:
                        dtDay = dtList[0];
                        break;
                    case Vars.QueryDateWay.dateTime:
                        // The first list entry is taken as the begin and the second as the end,
                        // without reordering them.
                        dtBegin = dtList[0];
                        dtEnd = dtList[1];
                        break;
                }
                b = true;
            }
            return b;
        }

        /// <summary>
        /// Day mode needs exactly one date and every other mode exactly two; a wrong count shows a
        /// message box, while a null list returns false without a message.
        /// </summary>
        private static bool Check_queryDateWay_dtList(Vars.QueryDateWay queryDateWay, List<DateTime> dtList)
        {
            bool bol = false;
            if (dtList != null)
            {
                int c = dtList.Count;
                if (queryDateWay == Vars.QueryDateWay.day)
                {
                    if (c == 1) bol = true;
                    else MessageBox.Show("Check_queryDateWay_dtList时间错误");
                }
                else
                {
                    if (c == 2) bol = true;
                    else MessageBox.Show("Check_queryDateWay_dtList时间错误");
                }
            }
            return bol;
        }

        /// <summary>
        /// Produces one FieldDetail per AllValue in the same order, so index i of the result
        /// matches index i of avList; an empty input gives an empty list.
        /// </summary>
        public static List<FieldDetail> AllValueToFieldDetailMore(List<AllValue> avList)
        {
            List<FieldDetail> list = new List<FieldDetail>();
            avList.ForEach(x =>
            {
                FieldDetail fd = AllValueToFieldDetailOne(x);
                list.Add(fd);
            });
            return list;
        }

        /// <summary>
        /// Each Field pairs a fixed field name with a value; a FieldDetail member stays null
        /// whenever the source value is missing or empty, so null means absent to later code.
        /// </summary>
        private static FieldDetail AllValueToFieldDetailOne(AllValue av)
        {
            FieldDetail fd = new FieldDetail();
            if (av.author_json != null)
            {
                // Only the first three authors are mapped, into the numbered author, email, organ
                // and organ_name slots; a fourth and later authors are not carried over.
                if (av.author_json.Count >= 1)
                {
                    fd.author1 = new Field("author", av.author_json[0].author);
                    fd.email1 = new Field("email", av.author_json[0].email);
                    fd.organ1 = new Field("organ", av.author_json[0].organ);
                    fd.organ_name1 = new Field("organ_name", av.author_json[0].organ_name);
                }
                if (av.author_json.Count >= 2)
                {
                    fd.author2 = new Field("author", av.author_json[1].author);
                    fd.email2 = new Field("email", av.author_json[1].email);
                    fd.organ2 = new Field("organ", av.author_json[1].organ);
                    fd.organ_name2 = new Field("organ_name", av.author_json[1].organ_name);
                }
                if (av.author_json.Count >= 3)
                {
                    fd.author3 = new Field("author", av.author_json[2].author);
                    fd.email3 = new Field("email", av.author_json[2].email);
                    fd.organ3 = new Field("organ", av.author_json[2].organ);
                    fd.organ_name3 = new Field("organ_name", av.author_json[2].organ_name);
                }
            }
            if (av.db_json != null)
            {
                if (av.db_json.Count > 0)
                {
                    // Takes the first non-empty db_name and the first non-empty category across
                    // the entries, which may come from different entries. Example: (A, empty)
                    // followed by (B, c1) yields db_name A and category c1.
                    av.db_json.ForEach(x => 
                    {
                        // Once both values are set the remaining entries are ignored; return only
                        // leaves this lambda, so ForEach still visits them but does nothing.
                        if (fd.db_name != null && fd.category != null)
                            return;
                        if (!String.IsNullOrEmpty(x.db_name))
                        {
                            if (fd.db_name == null)
                                fd.db_name = new Field( "db_name", x.db_name);
                        }

                        if (!string.IsNullOrEmpty(x.category))
                        {
                            if (fd.category == null)
                                fd.category = new Field("category", x.category);
                        }
                    });
                }
            }
            if (av.source_json != null)
            {
                if (!string.IsNullOrEmpty(av.source_json.source))
                    fd.source = new Field("source", av.source_json.source);
                if (!string.IsNullOrEmpty(av.source_json.organization))
                    fd.organization = new Field("organization", av.source_json.organization);
            }
            //doc_type
            if (!string.IsNullOrEmpty(av.doc_type))
                fd.doc_type = new Field("doc_type", av.doc_type);


            if (av.publish_json != null)
            {
                // Only years from 1 to 9998 are kept; 0, negative values and 9999 or higher leave
                // year null.
                if (av.publish_json.year > 0 && av.publish_json.year < 9999)
                    fd.year = new Field("year", av.publish_json.year);
                if (!string.IsNullOrEmpty(av.publish_json.publisher_name))
                    fd.publisher_name = new Field("publisher_name", av.publish_json.publisher_name);
            }

            if (!string.IsNullOrEmpty(av.location))
                fd.location = new Field("location", av.location);
            if (!string.IsNullOrEmpty(av.title))
                fd.title = new Field("title", av.title);
            if (!string.IsNullOrEmpty(av.description))
                fd.description = new Field("description", av.description);
            if (!string.IsNullOrEmpty(av.subject))
                fd.subject = new Field("subject", av.subject);
            // id is copied as a plain string rather than wrapped in a Field like the other
            // members.
            if (!string.IsNullOrEmpty(av.id))
                fd.id = av.id;

            #region 可能没用
            if (av.fulltext_json != null)
            {
                // The full text and series values follow the same rule: only non-empty strings are
                // wrapped into Fields.
                if (!string.IsNullOrEmpty(av.fulltext_json.reference))
                    fd.reference = new Field("reference", av.fulltext_json.reference);
                if (!string.IsNullOrEmpty(av.fulltext_json.full_content))
                    fd.full_content = new Field("full_content", av.fulltext_json.full_content);
            }


            if (av.series_json != null)
            {
                if (!string.IsNullOrEmpty(av.series_json.issue))
                    fd.issue = new Field("issue", av.series_json.issue);
                if (!string.IsNullOrEmpty(av.series_json.vol))
                    fd.vol = new Field("vol", av.series_json.vol);
                if (!string.IsNullOrEmpty(av.series_json.special_no))
                    fd.special_no = new Field("special_no", av.series_json.special_no);
                if (!string.IsNullOrEmpty(av.series_json.series_name))
                    fd.series_name = new Field("series_name", av.series_json.series_name);
                if (!string.IsNullOrEmpty(av.series_json.meeting_name))
                    fd.meeting_name = new Field("meeting_name", av.series_json.meeting_name);
                if (!string.IsNullOrEmpty(av.series_json.sponsor))
                    fd.sponsor = new Field("sponsor", av.series_json.sponsor);
                if (!string.IsNullOrEmpty(av.series_json.meeting_id))
                    fd.meeting_id = new Field("meeting_id", av.series_json.meeting_id);
            } 
            #endregion

            return fd;
        }

        /// <summary>
        /// AllValue 是否重复
        /// </summary>
        /// <param name="url">网址</param>
        /// <param name="source_md5">md5</param>
        /// <returns>正常返回true,错误返回null</returns>
        internal static bool? Source_md5Exist(string url,string source_md5,out string reason)
        {
            // The md5 is appended straight after url, so url must already end with the part that
            // expects the md5. GetResult returns an empty string when the request fails.
            string json = GetResult(url + source_md5);
            Soure_md5Exist s = null;
            try
            {
                // An empty reply deserializes to null, so reading s.Success throws and the catch
                // returns null; null therefore stands for a failed request, unreadable JSON and a
                // Success of false alike, while reason keeps the raw reply for the report.
                s = JsonConvert.DeserializeObject<Soure_md5Exist>(json);
                if (s.Success)
                {
                    reason = "查询成功" + json;
                    return s.Exist;
                }
                else
                {
                    reason = "查询失败" + json;
                    return null;
                }
            }
            catch (Exception ex)
            {
                reason = ex.Message + "\r\n" + json;
                return null;
            }
        }

        private static void AddFieldValueWithSplit(Field field, string name, string value, string splitStr)
        {
            if (field == null)
            {
                field = new Field(name, value);
            }
            else
            {
                field.value += splitStr + value;
            }
        }

        /// <summary>
        /// 返回空或值
        /// </summary>
        /// <param name="fd"></param>
        /// <returns></returns>
        public static string GetFieldValue(Field fd)
        {
            // Returns null when either the field or its value is null, and otherwise the value's
            // string form.
            return fd?.value?.ToString();
        }

        /// <summary>
        /// 检查条件
        /// </summary>
        /// <param name="lvTables"></param>
        /// <param name="cbServer"></param>
        /// <param name="cbDatabase"></param>
        /// <param name="tableList"></param>
        /// <param name="server"></param>
        /// <param name="database"></param>
        /// <returns></returns>
        public static bool CheckConditions(ListView lvTables, ComboBox cbServer, ComboBox cbDatabase, out List<string> tableList, out string server, out string database)
        {
            bool bol = false;
            server = database = "";

            // CheckedItems reflects the check boxes at this moment, in list view order.
            ListView.CheckedListViewItemCollection checkedItemList = lvTables.CheckedItems;
            tableList = null;
            // With nothing checked, tableList stays null rather than empty, a message is shown and
            // false is returned.
            if (checkedItemList.Count > 0)
            {
                tableList = new List<string>();
                if (Vars.endSave == null)
                    Vars.endSave = new EndSave();
                // Side effect: the saved sort order is replaced by the distinct third '_' segments
                // of the checked tables, in check order; it is only kept in memory here, while
                // DoSave writes it to disk.
                Vars.endSave.nameSortList = new List<string>();
                foreach (ListViewItem item in checkedItemList)
                {
                    string name = item.Text;
                    string[] nameSplit = name.Split('_');
                    // Only names with at least four '_' parts are taken, as in DoSave.
                    if (nameSplit.Length >= 4)
                    {
                        tableList.Add(name);
                        if (!Vars.endSave.nameSortList.Contains(nameSplit[2]))
                            Vars.endSave.nameSortList.Add(nameSplit[2]);
                    }
                }
                // Both combo boxes must have a selected item at this point, since ToString is
                // called on it directly.
                server = cbServer.SelectedItem.ToString();
                database = cbDatabase.SelectedItem.ToString();

                // True only with a non-empty server and database and at least one checked table
                // whose name had four or more '_' parts.
                if (!string.IsNullOrEmpty(server) && !string.IsNullOrEmpty(database) && tableList.Count > 0)
                    bol = true;
            }
            else
            {
                MessageBox.Show("未选择表");
            }
            return bol;
        }

        /// <summary>
        /// 获取一个大字典库表：数据[]
        /// </summary>
        /// <param name="tableList"></param>
        /// <param name="server"></param>
        /// <param name="database"></param>
        /// <returns></returns>
        public static Dictionary<string, List<AllValue>> GetDataDic(List<string> tableList,string server,string database)
        {
            // Tables are read one after another on the calling thread; a table with no matching
            // connection entry still gets a key with an empty list, and its error is shown once
            // per table.
            Dictionary<string, List<AllValue>> tableDataDic = new Dictionary<string, List<AllValue>>();
            tableList.ForEach(x =>
            {
                string error = string.Empty;
                List<AllValue> avList = GetAllData(server, database, x, out error);
                tableDataDic.Add(x, avList);
                if (!string.IsNullOrEmpty(error))
                    MessageBox.Show(error);
            });
            return tableDataDic;
        }

        public static void WriteResult(Dictionary<string, TableElementInter> tableDataDic ,Vars.QueryDateWay queryDateWay, List<DateTime> dtList, TableElementInter tableElementInter)
        {
            DateTime dtBegin = new DateTime(), dtEnd = new DateTime(), dtDay = new DateTime();
            // Nothing is written when dtList fails the date check, so the user only sees the
            // message from Check_queryDateWay_dtList.
            if (GetBeginEndTime(queryDateWay, dtList, out dtBegin, out dtEnd, out dtDay))
            {
                StringBuilder resultTime = new StringBuilder();
                resultTime.Append("时间范围:");
                switch (queryDateWay)
                {
                    case Vars.QueryDateWay.day:
                        resultTime.Append(dtDay.ToString("yyyy年MM月dd日"));
                        break;
                    case Vars.QueryDateWay.dateTime:
                        resultTime.Append(dtBegin.ToString("yyyy年MM月dd日") + " - " + dtEnd.ToString("yyyy年MM月dd日"));
                        break;
                }
                resultTime.AppendLine("");
                string savePath = string.Empty;
                // Both the report body and the save path come from tableElementInter; the file
                // holds the date range line first and the body after it.
                string result = tableElementInter.WriteResult(tableDataDic, queryDateWay, out savePath);
                resultTime.AppendLine(result);
                SaveTxt(savePath, resultTime.ToString());
                // Opens the report with its associated program.
                // savePath must be set by WriteResult, or OpenFile fails.
                OpenFile(savePath);
                // The message appears after the file has been handed to the viewer, so it signals
                // the end of the whole run.
                MessageBox.Show("OK");
            }
        }

        //总函数
        public static void GetResult(ListView lvTables, ComboBox cbServer, ComboBox cbDatabase,List<DateTime> dtList, Vars.QueryDateWay queryDateWay,object objBtn, ToolStripStatusLabel tsslable, TableElementInter tableElementInter)
        {
            // Disables the triggering button, or shows a running status when a menu item was used,
            // before any work starts.
            SetStatusEnable(objBtn,false, tsslable);
            string server = "";
            string database = "";
            List<string> tableList = new List<string>();
            // The steps depend on each other in this order: validate the selection, load all rows
            // per table, filter and evaluate per table, then write the report.
            if (CheckConditions(lvTables, cbServer, cbDatabase, out tableList, out server, out database))
            {
                // All rows of every selected table are loaded before date filtering, which happens
                // in memory in GetTableResultDic.
                Dictionary<string, List<AllValue>> tableDataDic = GetDataDic(tableList, server, database);

                // key Table TableElementInter
                Dictionary<string, TableElementInter> tableResultDic = GetTableResultDic(tableDataDic, dtList, queryDateWay, tableElementInter);

                WriteResult(tableResultDic, queryDateWay, dtList, tableElementInter);
            }
            // Re-enabled after a failed check too, so the button can be used again.
            SetStatusEnable(objBtn, true, tsslable);
        }

        public static void SetStatusEnable(object objSender,bool enable,ToolStripStatusLabel tsslable)
        {
            // A Button is simply enabled or disabled; a menu item is not disabled but instead
            // drives the status label, and any other sender changes nothing.
            Button btn = objSender as Button;
            if (btn != null)
                btn.Enabled = enable;

            else
            {
                ToolStripMenuItem tsmi = objSender as ToolStripMenuItem;
                if (tsmi != null)
                {
                    string name = tsmi.Text;
                    string message = string.Empty;
                    // The label shows the menu text followed by Vars.dtBegin and Vars.dtEnd as
                    // yyMMdd-yyMMdd and then a running or finished note.
                    string dtTime = string.Format("{0}-{1}", Vars.dtBegin.ToString("yyMMdd"), Vars.dtEnd.ToString("yyMMdd"));
                    if (!enable)
                        message = string.Format("{0}{1}查询中...", name, dtTime);
                    else
                        message = string.Format("{0}{1}已完成!", name, dtTime);
                    tsslable.Text = message;
                }
            }
        }

        /// <summary>
        /// 获取开始结束时间
        /// </summary>
        /// <returns></returns>
        public static bool GetBeginEndTimeBySelf()
        {
            bool bol = false;
            // The dialog opens on the current Vars dates; they are overwritten only when the user
            // confirms with OK, so cancelling keeps the previous range and returns false.
            FrmBeginEndTime feTime = new FrmBeginEndTime(Vars.dtBegin, Vars.dtEnd);
            if (DialogResult.OK == feTime.ShowDialog())
            {
                Vars.dtBegin = feTime.dtBegin;
                Vars.dtEnd = feTime.dtEnd;
                bol = true;
            }
            return bol;
        }

        /// <summary>
        /// 专题分布统计
        /// </summary>
        /// <param name="lvTables"></param>
        /// <param name="cbServer"></param>
        /// <param name="cbDatabase"></param>
        /// <param name="tsslable"></param>
        /// <param name="tsmi"></param>
        public static void ZhuanTi(ListView lvTables, ComboBox cbServer, ComboBox cbDatabase, ToolStripStatusLabel tsslable, ToolStripMenuItem tsmi)
        {
            SetStatusEnable(tsmi, false, tsslable);
            string server = "", database = "";
            List<string> tableList = new List<string>();
            if (CheckConditions(lvTables, cbServer, cbDatabase, out tableList, out server, out database))
            {
                // Collects the rows from SelectThematicDistributionList per table, keyed by table
                // name.
                Dictionary<string, List<ThematicDistribution>> dic = new Dictionary<string, List<ThematicDistribution>>();
                MySqlConnectStr mySqlConnect = Vars.serverList.FirstOrDefault(x => x.server == server && x.database == database);
                // Without a matching connection entry the dictionary stays empty, and WriteResult
                // below is still called with it.
                if (mySqlConnect != null)
                {
                    tableList.ForEach(x =>
                    {
                        // A new MysqlSelect is created for every table from the same connection
                        // entry.
                        List<ThematicDistribution> tds = new MysqlSelect(mySqlConnect).SelectThematicDistributionList(x);
                        dic.Add(x, tds);
                    });
                }
                new ThematicDistribution().WriteResult(dic);
            }
            SetStatusEnable(tsmi, true, tsslable);
        }



        public static void DoSave(ListView lv)
        {
            List<string> sortList = new List<string>();
            // Uses every item in the list view, checked or not, in its displayed order; names with
            // fewer than four '_' parts add no key.
            lv.Items.Cast<ListViewItem>().ToList().ForEach(x =>
            {
                string[] nameList = x.Text.Split('_');
                if (nameList.Length >= 4)
                {
                    string str = nameList[2];
                    // Keeps only the first occurrence of each third segment, so the saved order
                    // matches where each key first appears.
                    if (!sortList.Contains(str))
                        sortList.Add(str);
                }
            });

            if (Vars.endSave == null)
                Vars.endSave = new EndSave();
            // The in-memory order is updated before the write, so it stays changed even when
            // saving to disk fails.
            Vars.endSave.nameSortList = sortList;
            try
            {
                // The whole endSave object is serialized as JSON to Vars.endSavePath, overwriting
                // that file; a failed write is only reported in a message box.
                System.IO.File.WriteAllText(Vars.endSavePath, JsonConvert.SerializeObject(Vars.endSave));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 获取所有专题字典
        /// </summary>
        /// <param name="lvTables"></param>
        /// <param name="cbServer"></param>
        /// <param name="cbDatabase"></param>
        /// <returns></returns>
        public static Dictionary<string, List<db_json>> GetTableDbjsonDic(ListView lvTables, ComboBox cbServer, ComboBox cbDatabase)
        {
            // Stays empty when the selection check fails or no connection entry matches, and the
            // report methods still write a report from it.
            Dictionary<string, List<db_json>> tableDbjsonDic = new Dictionary<string, List<db_json>>();

            List<string> tableList = new List<string>();
            string server = string.Empty;
            string database = string.Empty;
            if (CheckConditions(lvTables, cbServer, cbDatabase, out tableList, out server, out database))
            {
                MySqlConnectStr mySqlConnectStr = Vars.serverList.FirstOrDefault(mc => mc.server == server && mc.database == database);
                if (mySqlConnectStr != null)
                {
                    tableList.ForEach(tab =>
                    {
                        List<db_json> dbjsonList = new MysqlSelect(mySqlConnectStr).SelectDb_jsonfromTable(tab);
                        // A table name seen twice keeps its first result; the second read is
                        // discarded and reported in a message box.
                        if (!tableDbjsonDic.Keys.Contains(tab))
                            tableDbjsonDic.Add(tab, dbjsonList);
                        else
                        {
                            MessageBox.Show("有重复的表:" + tab);
                        }
                    });
                }
                else
                    MessageBox.Show("没有数据库账户记录");
            }
            return tableDbjsonDic;
        }

        /// <summary>
        /// Follows the same steps as GetTableDbjsonDic but reads the doc_type values of each table
        /// instead.
        /// </summary>
        public static Dictionary<string, List<string>> GetTableDoctypeDic(ListView lvTables, ComboBox cbServer, ComboBox cbDatabase)
        {
            Dictionary<string, List<string>> tableDocDic = new Dictionary<string, List<string>>();

            List<string> tableList = new List<string>();
            string server = string.Empty;
            string database = string.Empty;
            if (CheckConditions(lvTables, cbServer, cbDatabase, out tableList, out server, out database))
            {
                MySqlConnectStr mySqlConnectStr = Vars.serverList.FirstOrDefault(mc => mc.server == server && mc.database == database);
                if (mySqlConnectStr != null)
                {
                    tableList.ForEach(tab =>
                    {
                        List<string> doctypeList = new MysqlSelect(mySqlConnectStr).SelectDoctypefromTable(tab);
                        if (!tableDocDic.Keys.Contains(tab))
                            tableDocDic.Add(tab, doctypeList);
                        else
                        {
                            MessageBox.Show("有重复的表:" + tab);
                        }
                    });
                }
                else
                    MessageBox.Show("没有数据库账户记录");
            }
            return tableDocDic;
        }


        public static void SaveTxt(string path, string content)
        {
            string direct = System.IO.Path.GetDirectoryName(path);
            // The directory is created outside the try, so only the file write itself is caught
            // and reported in a message box.
            if (!System.IO.Directory.Exists(direct))
                System.IO.Directory.CreateDirectory(direct);
            try
            {
                // WriteAllText replaces any existing file with the same path.
                System.IO.File.WriteAllText(path, content);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 检查
        /// </summary>
        /// <param name="lvTables"></param>
        public static void DbnameCheck(ToolStripMenuItem ToolStripMenuItem, ToolStripStatusLabel tssllable, ListView lvTables, ComboBox cbServer, ComboBox cbDatabase)
        {
            SetStatusEnable(ToolStripMenuItem, false, tssllable);

            // Builds one SpecialCodeInspection per table with its distinct db_name values, joins
            // the texts of all tables with CRLF and saves them to a time-stamped file.
            Dictionary<string, List<db_json>> tableDbjsonDic = GetTableDbjsonDic(lvTables, cbServer, cbDatabase);
            List<SpecialCodeInspection> sciList = new List<SpecialCodeInspection>();
            foreach (var dic in tableDbjsonDic)
            {
                SpecialCodeInspection sciTable = new SpecialCodeInspection();
                sciTable.table = dic.Key;
                sciTable.drList = new List<DbnameCheckEle>();
                List<db_json> dbjsonList = dic.Value;
                // GroupBy keeps the order in which each db_name first appears, so the report lists
                // them in first-seen order.
                dbjsonList.GroupBy(x => x.db_name).ToList().ForEach(x => 
                {
                    sciTable.drList.Add(new DbnameCheckEle(x.Key));
                });
                sciList.Add(sciTable);
            }
            List<string> strlist = new List<string>();
            sciList.ForEach(x => 
            {
                strlist.Add(x.CreateTxt());
            });
            string str = string.Join("\r\n",strlist.ToArray());
            // The yyyyMMdd HHmmss stamp names the file to the second, so each run normally gets
            // its own report file under Vars.SaveReportDirectory.
            string path = System.IO.Path.Combine(Vars.SaveReportDirectory, string.Format("专题代码检查{0}.txt", System.DateTime.Now.ToString("yyyyMMdd HHmmss")));
            SaveTxt(path, str);


            // The status is restored before the report opens and before the final message box.
            SetStatusEnable(ToolStripMenuItem, true, tssllable);

            OpenFile(path);
            MessageBox.Show("OK");
        }

        public static void SpecialCategoryCheck(ToolStripMenuItem ToolStripMenuItem, ToolStripStatusLabel tssllable, ListView lvTables, ComboBox cbServer, ComboBox cbDatabase)
        {
            SetStatusEnable(ToolStripMenuItem, false, tssllable);

            // Builds one SpecialCategoryInspection per table listing each distinct pair of db_name
            // and category.
            Dictionary<string, List<db_json>> tableDbjsonDic = GetTableDbjsonDic(lvTables, cbServer, cbDatabase);
            List<SpecialCategoryInspection> sciList = new List<SpecialCategoryInspection>();
            foreach (var dic in tableDbjsonDic)
            {
                SpecialCategoryInspection sciTable = new SpecialCategoryInspection();
                sciTable.table = dic.Key;
                sciTable.cList = new List<CategoryCheckEle>();
                List<db_json> dbjsonList = dic.Value;
                List<db_json> groupList = new List<db_json>();
                dbjsonList.ForEach(x =>
                {
                    // Keeps the first db_json for each distinct (db_name, category) pair in input
                    // order; for example (A,1), (A,2), (A,1) gives (A,1) then (A,2).
                    if (groupList.Where(g => g.db_name == x.db_name && g.category == x.category).Count() == 0)
                        groupList.Add(x);
                });
                groupList.ForEach(x =>
                {
                    sciTable.cList.Add(new CategoryCheckEle(x.db_name,x.category));
                });
                sciList.Add(sciTable);
            }
            string path = System.IO.Path.Combine(Vars.SaveReportDirectory, string.Format("专题子分类检查{0}.txt", System.DateTime.Now.ToString("yyyyMMdd HHmmss")));
            List<string> strlist = new List<string>();
            sciList.ForEach(x =>
            {
                strlist.Add(x.CreateTxt());
            });
            string str = string.Join("\r\n", strlist.ToArray());
            SaveTxt(path, str);
            SetStatusEnable(ToolStripMenuItem, true, tssllable);
            OpenFile(path);
            MessageBox.Show("OK");
        }


        public static void DoctypeCheck(ToolStripMenuItem ToolStripMenuItem, ToolStripStatusLabel tssllable, ListView lvTables, ComboBox cbServer, ComboBox cbDatabase)
        {
            SetStatusEnable(ToolStripMenuItem, false, tssllable);

            // Builds the same kind of report for doc_type, one DoctypeInspection per table.
            Dictionary<string, List<string>> tableDoctypeDic = GetTableDoctypeDic(lvTables, cbServer, cbDatabase);
            List<DoctypeInspection> diList = new List<DoctypeInspection>();
            foreach (var dic in tableDoctypeDic)
            {
                DoctypeInspection diTable = new DoctypeInspection();
                diTable.table = dic.Key;
                diTable.drList = new List<DoctypeCheck>();
                List<string> doctypeList = dic.Value;
                // Grouping the strings by themselves yields the distinct doc_type values in
                // first-seen order.
                doctypeList.GroupBy(x => x).ToList().ForEach(x =>
                {
                    diTable.drList.Add(new DoctypeCheck(x.Key));
                });
                diList.Add(diTable);
            }
            List<string> strlist = new List<string>();
            diList.ForEach(x =>
            {
                strlist.Add(x.CreateTxt());
            });
            string str = string.Join("\r\n", strlist.ToArray());
            string path = System.IO.Path.Combine(Vars.SaveReportDirectory, string.Format("doc_type检查{0}.txt", System.DateTime.Now.ToString("yyyyMMdd HHmmss")));
            SaveTxt(path, str);

            SetStatusEnable(ToolStripMenuItem, true, tssllable);

            OpenFile(path);
            MessageBox.Show("OK");
        }



        public void aa()
        {

        }

        /// <summary>
        /// Maps each Category from the service to a db_json with db_name taken from tableValue and
        /// category from categoryCode.
        /// </summary>
        public static List<db_json> GetTrueDbnameCatedory(string url)
        {
            List<db_json> dbList = new List<db_json>();
            string json = GetResult(url);
            List<Category> cList = null;
            try
            {
                // A failed request leaves json empty, which deserializes to null, and a parse
                // error is swallowed, so both cases return an empty list.
                cList = JsonConvert.DeserializeObject<List<Category>>(json);
            }
            catch { }
            if (cList != null && cList.Count > 0)
            {
                cList.ForEach(x => 
                {
                    dbList.Add(new db_json { db_name = x.tableValue, category = x.categoryCode });
                });
            }
            return dbList;
        }

        public static string GetResult(string url)
        {
            string json=string.Empty;
            // The Uri is built outside the try, so a malformed url raises its exception to the
            // caller instead of returning an empty string.
            System.Uri uri = new Uri(url);
            System.Net.HttpWebRequest request = System.Net.WebRequest.Create(uri) as System.Net.HttpWebRequest;
            // The timeout is in milliseconds, so a request may wait up to 12 seconds.
            request.Timeout = 12000;
            request.Method = ("get");
            try
            {
                // GetResponse throws a WebException on a timeout or an error status, which the
                // catch turns into an empty result.
                System.Net.HttpWebResponse response = request.GetResponse() as System.Net.HttpWebResponse;//获取响应

                System.IO.Stream resStream = response.GetResponseStream();

                // The body is decoded as UTF-8 whatever charset the response declares.
                System.IO.StreamReader sr = new System.IO.StreamReader(resStream, System.Text.Encoding.UTF8);

                json = sr.ReadToEnd();

                request.Abort();
                response.Dispose();
                response.Close();
                resStream.Dispose();
                sr.Dispose();
                resStream.Close();
                sr.Close();
            }
            catch
            {
                // Any failure aborts the request and returns the empty string set above.
                if(request!=null)
                    request.Abort();
            }
            return json;
        }
        /// <summary>
        /// 表source_md5排重
        /// </summary>
        /// <param name="lvTables"></param>
        /// <param name="cbServer"></param>
        /// <param name="cbDatabase"></param>
        /// <param name="tsslabel"></param>
        public static void CheckSource_md5bytable(ListView lvTables, ComboBox cbServer, ComboBox cbDatabase, ToolStripStatusLabel tsslabel)
        {
            // srAllList works as a busy flag as well as the shared result list. Non-null means a
            // run is in progress, and the finally below resets it to null on every exit path.
            if (srAllList != null)
                MessageBox.Show("任务正在进行中...");
            else
            {
                // srAllList is set before the try, and the finally resets it even on the early
                // returns below.
                srAllList = new List<Source_md5Result>();
                try
                {
                    // The label changes before any work starts; the final text is set only after a
                    // full run.
                    tsslabel.Text = "排重进行中....";
                    List<Source_md5Result> nameSoumd5List = new List<Source_md5Result>();
                    List<string> tableList = null;
                    string server = null, db = null;
                    // The bool result is not used; only a null tableList stops the run here.
                    CheckConditions(lvTables, cbServer, cbDatabase, out tableList, out server, out db);
                    // CheckConditions leaves tableList null when no table is checked.
                    if (tableList == null)
                        return;
                    // The tables are read from the server and database picked in the combo boxes.
                    MySqlConnectStr mySqlConnect = Vars.serverList.FirstOrDefault(x => x.server == server && x.database == db);
                    if (mySqlConnect == null)
                    {
                        MessageBox.Show("没有数据库账户记录");
                        return;
                    }
                    // Each table's id and source_md5 pairs are loaded one query per table before
                    // any HTTP check starts.
                    tableList.ForEach(x => nameSoumd5List.Add(new MysqlSelect(mySqlConnect).SelectIdSourcemd5(x)));
                    //分100个一次
                    using (var countdown = new MutipleThreadResetEvent(tableList.Count))
                    {
                        nameSoumd5List.ForEach(sm =>
                        {
                            // Each table runs on its own pool thread, so tables are checked in
                            // parallel.
                            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(OneTableThread5),
                                new MTR_SR { source_Md5Result = sm, MutipleThreadResetEvent = countdown });
                        });
                        countdown.WaitAll();
                    }
                    //更新txt
                    string name = System.DateTime.Now.ToString("yyyyMMdd HHmmss");
                    string path = System.IO.Path.Combine(Vars.SaveReportDirectory, name + Vars.source_md5Path);
                    StringBuilder content = new StringBuilder();
                    // srAllList is read only after WaitAll, when the workers have stopped writing
                    // to it; tables appear in the order their first answer arrived.
                    srAllList.ForEach(x => content.AppendLine(x.Write()));
                    CreateAndOpenTxt(path, content.ToString());
                }
                finally
                {
                    srAllList = null;
                }

                // Reached only after a complete run; the early returns skip these lines, leaving
                // the busy text on the label.
                tsslabel.Text = "source_md5排重结束";
                MessageBox.Show("OK");
            }
        }

        /// <summary>
        /// 一个线程
        /// </summary>
        /// <param name="source_md5Result"></param>
        public static void OneTableThread5(Object source_md5Result)
        {
            // Splits the table's id and md5 list into chunks of 1500 and checks them one after
            // another on this same thread, so records within one table are checked in sequence.
            MTR_SR msr = source_md5Result as MTR_SR;
            if (msr != null)
            {
                if (msr.source_Md5Result != null && msr.MutipleThreadResetEvent != null)
                {
                    int everynumber = 1500;
                    SeperateList(msr.source_Md5Result.idmd5List, everynumber).ForEach(ic => 
                    {
                        CheckSourcemd5(new Source_md5Result(msr.source_Md5Result.table, ic));
                        
                    });
                    // Signals this table's slot once all its chunks are done, which lets WaitAll
                    // in CheckSource_md5bytable move on when the last table finishes.
                    msr.MutipleThreadResetEvent.SetOne();
                }
            }
        }

        /// <summary>
        /// 校验表记录
        /// </summary>
        /// <param name="source_md5Result"></param>
        public static void CheckSourcemd5(Object source_md5Result)
        {
            // Every record is checked first against Vars.source_md5Url[0]; the retry on another
            // url happens inside GetNullTrueList.
            if (source_md5Result is Source_md5Result sr && !string.IsNullOrEmpty(sr.table) && sr.idmd5List != null)
            {
                sr.idmd5List.ForEach(im => 
                {
                    // srAllList is passed by ref, so the answers are added to the shared list that
                    // CheckSource_md5bytable reads after WaitAll.
                    GetNullTrueList(Vars.source_md5Url[0], sr.table, im.id, im.source_md5, ref srAllList);

                });
            }
            else
            {
               MessageBox.Show("传参错误");
            }
        }

        /// <summary>
        /// 获取空的和true的md5列表
        /// </summary>
        /// <param name="url"></param>
        /// <param name="table"></param>
        /// <param name="id"></param>
        /// <param name="source_md5"></param>
        /// <param name="allList"></param>
        public static void GetNullTrueList(string url,string table,int id,string source_md5,ref List<Source_md5Result> allList)
        {
            string reason = string.Empty;
            // A null answer triggers exactly one retry against the first url in Vars.source_md5Url
            // that differs from this one; its answer, null or not, is the one recorded.
            bool? isExist = Source_md5Exist(url, source_md5, out reason);
            if (isExist == null)
            {
                GC.Collect();
                url = Vars.source_md5Url.FirstOrDefault(ur => ur != url);
                isExist = Source_md5Exist(url, source_md5, out reason);
            }
            // Several pool threads add to the same list, so lookups and additions happen under the
            // lock, while the HTTP calls above stay outside it.
            lock (srAllListLock)
            {
                // Results are grouped per table: the first answer for a table creates its entry,
                // and later answers append ids to that entry.
                Source_md5Result s = allList.FirstOrDefault(tab => tab.table == table);
                if (s == null)
                {
                    s = new Source_md5Result { table = table };
                    allList.Add(s);
                }
                if(s.existYesList==null)
                    s.existYesList = new List<int>();
                if (s.existNOList == null)
                    s.existNOList = new List<int>();
                if (s.existNullList == null)
                    s.existNullList = new List<int>();
                // true goes to existYesList, false to existNOList and a null answer to
                // existNullList, so each call records its id in exactly one list.
                switch (isExist)
                {
                    case false:
                        s.existNOList.Add(id);
                        break;
                    case true:
                        s.existYesList.Add(id);
                        break;
                    case null:
                        s.existNullList.Add(id);
                        break;
                }
            }
        }

        /// <summary>
        /// Null while idle; CheckSource_md5bytable sets it for one run and uses it as its busy
        /// flag.
        /// </summary>
        private static List<Source_md5Result> srAllList = null;

        /// <summary>
        /// Serializes the table lookups and list additions that worker threads make on srAllList.
        /// </summary>
        private static readonly object srAllListLock = new object();

        public static void CreateAndOpenTxt(string path,string content)
        {
            // Unlike SaveTxt, a failed write here is not caught and the exception reaches the
            // caller.
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(path)))
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            }
            System.IO.File.WriteAllText(path, content);
            OpenFile(path);
        }

        /// <summary>
        /// 用系统默认程序打开文件；Mono 在 Linux 上不把文档交给 xdg-open，所以直接启动它
        /// </summary>
        public static void OpenFile(string path)
        {
            // On Unix the full path is quoted so a path with spaces stays one argument, and
            // UseShellExecute false starts xdg-open directly; elsewhere Process.Start with the
            // path lets the shell pick the program for the file type.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdg-open", "\"" + System.IO.Path.GetFullPath(path) + "\"") { UseShellExecute = false });
            else
                System.Diagnostics.Process.Start(path);
        }

        public static void CheckSource_md5byOnes(ToolStripStatusLabel tsslabel)
        {
            // The status is set before the dialog opens, so it shows running even while the user
            // is still entering text.
            tsslabel.Text = "排重进行中....";
            FrmTxt ft = new FrmTxt();
            if (DialogResult.OK == ft.ShowDialog())
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("num\tmd5\tresult\treason");
                int num = 0;
                // Lines are split on CRLF only and blank ones are dropped, so each md5 must be on
                // its own CRLF-terminated line; num counts the lines that remain, starting at 1.
                ft.txt.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList().ForEach(x=> 
                {
                    num++;
                    string reason = "";
                    // Starts with the second configured url, the reverse of the table check, and
                    // retries once on the first url that differs from it.
                    string url = Vars.source_md5Url[1];
                    bool? isExist = Source_md5Exist(url, x, out reason);
                    if(isExist==null)
                        isExist = Source_md5Exist(Vars.source_md5Url.FirstOrDefault(u=>u!=url), x, out reason);
                    string result = "";
                    if (isExist == null)
                        result = "链接响应错误";
                    else
                    {
                        if (isExist == false)
                            result = "不存在";
                        else
                            result = "存在";
                    }
                    // Each output row is tab-separated under the header above: running number,
                    // md5, result text and the reason returned by Source_md5Exist.
                    sb.AppendLine(string.Format("{0}\t{1}\t{2}\t{3}",num,x,result,reason ));
                 });
                string path = System.IO.Path.Combine(Vars.SaveReportDirectory, string.Format("{0}source_md5单表.txt", System.DateTime.Now.ToString("yyyyMMdd HHmmss")));
                CreateAndOpenTxt(path, sb.ToString());
                MessageBox.Show("OK");
            }
            // Also runs when the dialog is cancelled, so the label reads finished in that case
            // too.
            tsslabel.Text = "排重完成";
        }

        /// <summary>
        /// 拆分list
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="tList">dayDicDataList</param>
        /// <param name="perInt">perint</param>
        /// <returns></returns>
        private static List<List<T>> SeperateList<T>(List<T> tList, int perInt)
        {
            List<List<T>> ltlist = new List<List<T>>();
            int everInt = perInt;
            for (int i = 0; i < tList.Count; i = i + perInt)
            {
                // Each chunk takes the first i + perInt items and then skips i; for example 3500
                // items with perInt 1500 give chunks of 1500, 1500 and 500. An empty list yields
                // no chunks, and perInt must be positive for the loop to advance.
                List<T> list = tList.Take(everInt).Skip(i).ToList();
                everInt = everInt + perInt;
                ltlist.Add(list);
            }
            return ltlist;
        }
    }
}
