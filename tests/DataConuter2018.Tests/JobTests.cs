/*
 * Runs each program job end to end against real MySQL tables created through Db and the local HTTP
 * services. Statistics jobs go from reading tables, through per-table results, to report text.
 * Check jobs read db_json or doc_type columns and produce inspection text. The source_md5 jobs
 * call the md5 service. The list-order job writes the saved state and then reads the table list
 * back. Each test makes its own uniquely named tables inside a using block, so they are dropped
 * even when an assertion fails.
 */
using DataConuter2018.Define;
using DataConuter2018.Handlers;
using DataConuter2018.Models;
using DataConuter2018.Models.Api;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DataConuter2018.Tests
{
    /// <summary>
    /// One test for each job of the program, against the stand-ins of stubs/start.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// A fixed day keeps the period filters predictable. Year comes from the clock because the
        /// year buckets are relative to the current year.
        /// </summary>
        static readonly DateTime Day = new DateTime(2026, 3, 10);
        static readonly int Year = DateTime.Now.Year;
        static readonly string NL = Environment.NewLine;

        /// <summary>
        /// A statistics job as Forms.GetResult runs it, up to the element's report text.
        /// </summary>
        static string Statistics(TableElementInter element, List<DateTime> dtList, Vars.QueryDateWay way, params string[] tables)
        {
            // The host and database name match the only serverList entry. GetTableResultDic
            // filters by period and runs the element on each table, and WriteResult turns those
            // results into report text, discarding its out value.
            var data = Forms.GetDataDic(tables.ToList(), "127.0.0.1", "stm14110");
            return element.WriteResult(Forms.GetTableResultDic(data, dtList, way, element), way, out _);
        }

        [Fact]
        public void Tables_OnlyPersonMonthTablesAreListed()
        {
            using (var db = new Db())
            {
                db.Table("rec_cb_joblist_9912");
                // This name does not end in a yymm-style suffix. The assertion that every listed
                // table matches Vars.tableReg is what requires it to be left out.
                db.Table("rec_cb_joblist_notes");
                // Clears the saved state that DoSave writes, so a list order stored by another
                // test does not shape this listing.
                Vars.endSave = null;
                Db.Combos(out var cbServer, out var cbDatabase);

                Assert.Equal("stm14110", cbDatabase.SelectedItem);
                var tables = Forms.GetTables(cbServer, cbDatabase, Vars.serverList);
                Assert.Contains("rec_cb_joblist_9912", tables);
                Assert.All(tables, t => Assert.Matches(Vars.tableReg, t));
            }
        }

        [Fact]
        public void TableField_CountsRequiredExternalAndInternalFieldsInThePeriod()
        {
            using (var db = new Db())
            {
                // Only the first row fills every JSON column. The other two carry just a title and
                // a time.
                string t = db.Table("rec_cb_field_9912",
                    new
                    {
                        doc_type = "EJ", location = "北京", title = "t", description = "d", subject = "s",
                        author_json = "[{\"author\":\"a\",\"email\":\"e\",\"organ\":\"o\"}]",
                        db_json = "[{\"db_name\":\"PHYS\",\"category\":\"PHYS01\"}]",
                        source_json = "{\"source\":\"web\",\"organization\":\"org\"}",
                        publish_json = "{\"year\":2025,\"publisher_name\":\"p\"}",
                        series_json = "{\"issue\":\"1\",\"vol\":\"2\",\"meeting_id\":\"M1\"}",
                        fulltext_json = "{\"reference\":\"r\"}",
                        process_json = Db.Process(Day)
                    },
                    new { title = "t", process_json = Db.Process(Day.AddDays(5)) },
                    new { title = "t", process_json = Db.Process(Day.AddDays(6)) });

                // The range from Day to Day+5 takes the rows at Day and Day+5 but not the row at
                // Day+6. The report row is labelled with the middle of the table name, so
                // rec_cb_field_9912 gives "field".
                string text = Statistics(new TableField(), new List<DateTime> { Day, Day.AddDays(5) }, Vars.QueryDateWay.dateTime, t);

                Assert.Contains("field\t2\t0\t4\t6\t8\t0\t0", text);

                // A checked name that is no person table fails the check, and the job still ends.
                Db.Combos(out var cbServer, out var cbDatabase);
                var status = new ToolStripStatusLabel();
                // The ListView checks only "abcd", which is not a person-month table name. The
                // status label must still end with the completion text.
                Forms.GetResult(Db.Checked("abcd"), cbServer, cbDatabase, new List<DateTime> { Day }, Vars.QueryDateWay.day, new ToolStripMenuItem("字段统计"), status, new TableField());
                Assert.EndsWith("已完成!", status.Text);
            }
        }

        [Fact]
        public void YearDistribution_LeavesPapersOut()
        {
            using (var db = new Db())
            {
                // Two rows were published last year, one of them of type ET, and the third row has
                // no publish_json.
                string t = db.Table("rec_cb_year_9912",
                    new { doc_type = "EJ", publish_json = $"{{\"year\":{Year - 1}}}", process_json = Db.Process(Day) },
                    new { doc_type = "ET", publish_json = $"{{\"year\":{Year - 1}}}", process_json = Db.Process(Day) },
                    new { doc_type = "EJ", process_json = Db.Process(Day) });

                string text = Statistics(new YearDistribution(), new List<DateTime> { Day }, Vars.QueryDateWay.day, t);

                Assert.Contains($"姓名\tEarly\t{Year - 2}\t{Year - 1}\t{Year}\tNull\tWrong", text);
                // Reading the columns against the header: one count under Year-1 (the EJ row) and
                // one under Null (the row with no year). The ET row appears nowhere, as the test
                // name says.
                Assert.Contains("year\t0\t0\t1\t0\t1\t0", text);
            }
        }

        [Fact]
        public void DocumentTypeDistribution_CountsEBooksAndGenericData()
        {
            using (var db = new Db())
            {
                string t = db.Table("rec_cb_doctype_9912",
                    new { doc_type = "EB", process_json = Db.Process(Day) },
                    new { doc_type = "EJ", process_json = Db.Process(Day) },
                    new { doc_type = "EJ", process_json = Db.Process(Day) });

                string text = Statistics(new DocumentTypeDistribution(), new List<DateTime> { Day }, Vars.QueryDateWay.day, t);

                // Two EJ rows and one EB row should give a 2 and a 1 on the "doctype" line.
                Assert.Contains("doctype\t2\t1\t0\t0\t0\t0\t0", text);
            }
        }

        [Fact]
        public void RewardIndividualDistribution_CountsJournalsAndReportOrgans()
        {
            using (var db = new Db())
            {
                string t = db.Table("rec_cb_reward_9912",
                    new { doc_type = "EJ", series_json = "{\"special_no\":\"ISSN 1000-0001\"}", process_json = Db.Process(Day) },
                    new { doc_type = "RP", author_json = "[{\"organ\":\"Inst A\"},{\"organ\":\"Inst B\"}]", process_json = Db.Process(Day) });

                string text = Statistics(new RewardIndividualDistribution(), new List<DateTime> { Day }, Vars.QueryDateWay.day, t);

                // The expected values are read as zero meetings, one journal (the EJ row with an
                // ISSN) and two report organs (the RP row with two organ entries).
                Assert.Contains("reward\t0\t1\t2", text);
            }
        }

        [Fact]
        public void ZhuanTi_SumsEachDbnameOverTheTables()
        {
            using (var db = new Db())
            {
                // PHYS appears in three rows across the two tables and CHEM in one, so the sums 3
                // and 1 prove that counts add up across tables.
                string a = db.Table("rec_cb_topica_9912",
                    new { db_json = "[{\"db_name\":\"PHYS\"},{\"db_name\":\"CHEM\"}]" },
                    new { db_json = "[{\"db_name\":\"PHYS\"}]" });
                string b = db.Table("rec_cb_topicb_9912", new { db_json = "[{\"db_name\":\"PHYS\"}]" });
                var dic = new[] { a, b }.ToDictionary(x => x, x => new MysqlSelect(Vars.serverList[0]).SelectThematicDistributionList(x));
                // Going one second back allows for file timestamp precision. The filter then
                // picks, from the shared report folder, only the file this call wrote, and Single
                // fails if two such files appear.
                DateTime before = DateTime.Now.AddSeconds(-1);

                new ThematicDistribution().WriteResult(dic);

                string report = new DirectoryInfo(Vars.SaveReportDirectory).GetFiles("专题分布表*.txt").Single(f => f.LastWriteTime >= before).FullName;
                Assert.Equal(new[] { "序号\tDb_namet\tSum", "1\tPHYS\t3", "2\tCHEM\t1" }, File.ReadAllLines(report));
            }
        }

        [Fact]
        public void DbnameCheck_MarksNamesOutsideTrueDbname()
        {
            using (var db = new Db())
            {
                string t = db.Table("rec_cb_dbname_9912", new { db_json = "[{\"db_name\":\"PHYS\"},{\"db_name\":\"XXXX\"}]" }, new { db_json = "[{\"db_name\":\"PHYS\"}]" });
                Db.Combos(out var cbServer, out var cbDatabase);

                var dic = Forms.GetTableDbjsonDic(Db.Checked(t), cbServer, cbDatabase);
                // GroupBy collapses the two PHYS entries, so each db_name is checked once. The
                // lines are numbered from 0.
                var inspection = new SpecialCodeInspection { table = t, drList = dic[t].GroupBy(x => x.db_name).Select(x => new DbnameCheckEle(x.Key)).ToList() };

                Assert.Equal($"{t}{NL}序号\tdbname\tT_or_F{NL}0\tPHYS\t√{NL}1\tXXXX\t×{NL}", inspection.CreateTxt());
            }
        }

        [Fact]
        public void SpecialCategoryCheck_MarksPairsUnknownToTheCategoryService()
        {
            using (var db = new Db())
            {
                string t = db.Table("rec_cb_category_9912", new { db_json = "[{\"db_name\":\"PHYS\",\"category\":\"PHYS01\"},{\"db_name\":\"PHYS\",\"category\":\"CHEM01\"}]" });
                Db.Combos(out var cbServer, out var cbDatabase);
                Vars.trueCategory = null;

                // Both pairs share the name PHYS, so the result depends on the category, not just
                // the name.
                var dic = Forms.GetTableDbjsonDic(Db.Checked(t), cbServer, cbDatabase);
                var inspection = new SpecialCategoryInspection { table = t, cList = dic[t].Select(x => new CategoryCheckEle(x.db_name, x.category)).ToList() };

                Assert.Contains("0\tPHYS\tPHYS01\t√", inspection.CreateTxt());
                Assert.Contains("1\tPHYS\tCHEM01\t×", inspection.CreateTxt());
            }
        }

        [Fact]
        public void DoctypeCheck_MarksTypesOutsideTrueDoctype()
        {
            using (var db = new Db())
            {
                // The duplicate EJ is collapsed by GroupBy below, leaving EJ and ZZ.
                string t = db.Table("rec_cb_doccheck_9912", new { doc_type = "EJ" }, new { doc_type = "ZZ" }, new { doc_type = "EJ" });
                Db.Combos(out var cbServer, out var cbDatabase);

                var dic = Forms.GetTableDoctypeDic(Db.Checked(t), cbServer, cbDatabase);
                var inspection = new DoctypeInspection { table = t, drList = dic[t].GroupBy(x => x).Select(x => new DoctypeCheck(x.Key)).ToList() };

                Assert.Equal($"{t}{NL}序号\tdoc_type\tT_or_F{NL}0\tEJ\t√{NL}1\tZZ\t×{NL}", inspection.CreateTxt());
            }
        }

        [Fact]
        public void Source_md5ByTable_SortsEachIdByTheMd5Service()
        {
            using (var db = new Db())
            {
                // The rows get ids 1 to 4 in insert order. The service treats the first value as
                // known and the second as unknown (see the next test). The third is malformed, and
                // the fourth has no source_md5 at all.
                string t = db.Table("rec_cb_md5_9912",
                    new { source_json = "{\"source_md5\":\"fd39f682da4907298f320a035c42f789\"}" },
                    new { source_json = "{\"source_md5\":\"8da8657b7cf87bf2b162e0c26d37aa24\"}" },
                    new { source_json = "{\"source_md5\":\"abc123\"}" },
                    new { source_json = "{\"source\":\"web\"}" });

                var result = new MysqlSelect(Vars.serverList[0]).SelectIdSourcemd5(t);
                var all = new List<Source_md5Result>();
                // Each id's outcome is gathered into the shared list through ref, and the whole
                // table ends up as a single entry.
                result.idmd5List.ForEach(x => Forms.GetNullTrueList(Vars.source_md5Url[0], t, x.id, x.source_md5, ref all));

                // The rows come back in id order with the md5 unchanged.
                Assert.Equal("fd39f682da4907298f320a035c42f789", result.idmd5List[0].source_md5);
                string text = all.Single().Write();
                Assert.Contains("对1，错1，不确定2", text);
                Assert.Contains($"source_md5不重复的id（错误的）:(1){NL}2{NL}", text);
                // Ids 3 and 4, the malformed value and the missing one, both count as uncertain
                // rather than wrong.
                Assert.Contains($"source_md5查询失败的id（不确定的）:(2){NL}3,4{NL}", text);
            }
        }

        [Fact]
        public void Source_md5Exist_AnswersKnownUnknownAndMalformedValues()
        {
            // Uses the second entry, the localhost form of the service address.
            string url = Vars.source_md5Url[1];
            Assert.True(Forms.Source_md5Exist(url, "fd39f682da4907298f320a035c42f789", out _));
            Assert.False(Forms.Source_md5Exist(url, "8da8657b7cf87bf2b162e0c26d37aa24", out _));
            // A malformed value gives null instead of true or false, and the reason says that the
            // query failed.
            Assert.Null(Forms.Source_md5Exist(url, "abc", out string reason));
            Assert.StartsWith("查询失败", reason);
        }

        [Fact]
        public void DoSave_KeepsTheListOrderForTheNextListing()
        {
            using (var db = new Db())
            {
                db.Table("rec_cb_ordera_9912");
                db.Table("rec_cb_orderb_9912");
                var lv = new ListView();
                lv.Items.Add("rec_cb_orderb_9912");
                lv.Items.Add("rec_cb_ordera_9912");

                // The saved order follows the ListView, b before a, and stores names with the
                // rec_cb_ prefix and the _9912 suffix removed.
                Forms.DoSave(lv);

                Assert.Equal(new List<string> { "orderb", "ordera" }, JsonConvert.DeserializeObject<EndSave>(File.ReadAllText(Vars.endSavePath)).nameSortList);
                Db.Combos(out var cbServer, out var cbDatabase);
                // The next listing puts the saved names first, in the saved order.
                Assert.Equal(new[] { "rec_cb_orderb_9912", "rec_cb_ordera_9912" }, Forms.GetTables(cbServer, cbDatabase, Vars.serverList).Take(2));
            }
        }

        [Fact]
        public void HelpPath_NamesTheRulesDocumentFromTheProgramFolder()
        {
            string program = Path.Combine(Db.Root, "src", "bin", "Debug");
            // HelpPath is built under Application.StartupPath, which is the test runner's folder,
            // so that part is replaced with src/bin/Debug under the repository root.
            Assert.True(File.Exists(Vars.HelpPath.Replace(Application.StartupPath, program)));
        }
    }
}
