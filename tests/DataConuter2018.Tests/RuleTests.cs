/*
 * Tests the counting and checking rules directly on AllValue records built in memory, with no
 * database involved. Records pass through Forms.AllValueToFieldDetailMore and the element's
 * FiltData, just as the jobs run them. The period filter and week boundaries are tested through
 * Forms directly. Each test feeds inputs on both sides of a rule and asserts the exact counts.
 */
using DataConuter2018.Define;
using DataConuter2018.Handlers;
using DataConuter2018.Models;
using DataConuter2018.Models.Api;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace DataConuter2018.Tests
{
    /// <summary>
    /// The rules the jobs rest on, on records made in memory.
    /// </summary>
    public class RuleTests
    {
        static readonly int Year = DateTime.Now.Year;

        /// <summary>
        /// Omitted values stay null, and the year stays 0. Each organ becomes one author entry with
        /// only organ set, and no organs means an empty author list.
        /// </summary>
        static AllValue Record(string doc_type = null, int year = 0, string meeting_name = null, string meeting_id = null, string special_no = null, params string[] organs)
        {
            return new AllValue
            {
                doc_type = doc_type,
                publish_json = new publish_json { year = year },
                series_json = new series_json { meeting_name = meeting_name, meeting_id = meeting_id, special_no = special_no },
                author_json = organs.Select(o => new author_json { organ = o }).ToList()
            };
        }

        static T Filter<T>(params AllValue[] records) where T : TableElementInter, new()
        {
            // FiltData's return value is cast back to T, so this relies on FiltData returning the
            // element it was called on.
            return (T)((TableElementInter)new T()).FiltData(Forms.AllValueToFieldDetailMore(records.ToList()));
        }

        [Fact]
        public void PeriodFilter_DayOrInclusiveRangeOnCbTime()
        {
            var day = new DateTime(2026, 3, 10);
            AllValue At(DateTime d) => new AllValue { process_json = new process_json { cb_time = d } };
            var data = new Dictionary<string, List<AllValue>>
            {
                ["rec_cb_period_9912"] = new List<AllValue> { At(day.AddHours(23)), At(day.AddDays(-1)), At(day.AddDays(2)), At(day.AddDays(3)), new AllValue() }
            };
            int Count(Vars.QueryDateWay way, params DateTime[] dtList) =>
                ((TableField)Forms.GetTableResultDic(data, dtList.ToList(), way, new TableField())["rec_cb_period_9912"]).CollectRecording;

            // Day mode takes only the record at 23:00 on the same day.
            Assert.Equal(1, Count(Vars.QueryDateWay.day, day));
            // The range is inclusive at both ends. From Day-1 to Day+2 it takes Day-1, Day 23:00
            // and Day+2, giving 3, while Day+3 falls outside.
            Assert.Equal(3, Count(Vars.QueryDateWay.dateTime, day.AddDays(-1), day.AddDays(2)));
            Assert.Equal(0, Count(Vars.QueryDateWay.dateTime, day.AddDays(4), day.AddDays(9)));
        }

        [Fact]
        public void WeekBoundaries_RunFromMondayToSunday()
        {
            var sunday = new DateTime(2026, 12, 13, 18, 30, 0);
            var monday = new DateTime(2026, 12, 14);

            // 2026-12-13 is a Sunday, so its week runs from Monday the 7th to that same day, and
            // the 18:30 time part is dropped.
            Assert.Equal(new DateTime(2026, 12, 7), Forms.GetWeekFirstDayMon(sunday));
            Assert.Equal(new DateTime(2026, 12, 13), Forms.GetWeekLastDaySun(sunday));
            // A Monday is its own first day, and its week ends on the following Sunday.
            Assert.Equal(monday, Forms.GetWeekFirstDayMon(monday));
            Assert.Equal(new DateTime(2026, 12, 20), Forms.GetWeekLastDaySun(monday));
        }

        [Fact]
        public void YearDistribution_Buckets()
        {
            var yd = Filter<YearDistribution>(
                Record("EJ", Year + 2), Record("EJ", Year), Record("EJ", Year + 3),
                Record("EJ", Year - 1), Record("JA", Year - 2), Record("EJ", Year - 3), Record("EJ", 1990),
                Record("EJ"), Record(),
                Record("ET", Year), Record("AT", Year));

            // This is the order of the six buckets. Eleven records in, ten counted, which fits the
            // rule that ET and AT paper types are left out.
            Assert.Equal(new[] { 2, 1, 1, 1, 2, 2 }, new[] { yd.now, yd.wrong, yd.earlyOne, yd.earlyTwo, yd.earlyMore, yd.@null });
        }

        [Fact]
        public void DocumentTypeDistribution_Buckets()
        {
            var dtd = Filter<DocumentTypeDistribution>(
                Record("ET", Year), Record("md", Year + 1), Record("PD", Year - 1), Record("ET", Year + 2),
                Record("AT", meeting_name: "会议"),
                Record("CP", meeting_name: "会议", meeting_id: "M1"), Record("CP", meeting_name: "会议"),
                Record("EB"), Record("IC; EB"),
                Record("EJ"), Record());

            Assert.Equal(2, dtd.academicPaper_IS_ThisYear);
            Assert.Equal(1, dtd.academicPaper_No_ThisYear);
            Assert.Equal(1, dtd.meetingPage);
            Assert.Equal(2, dtd.meetingPaper);
            Assert.Equal(1, dtd.meetingPaper1);
            // The count of 2 matches the two records whose doc_type contains EB, one of them the
            // compound "IC; EB".
            Assert.Equal(2, dtd.e_Book);
            Assert.Equal(3, dtd.genericData);
        }

        [Fact]
        public void RewardIndividualDistribution_MeetingsJournalsAndReportOrgans()
        {
            var records = new List<AllValue>();
            // Five records of meeting M1, four of M2 and five with a blank id must count as
            // exactly one meeting.
            records.AddRange(Enumerable.Range(0, 5).Select(i => Record("CP", meeting_id: "M1")));
            records.AddRange(Enumerable.Range(0, 4).Select(i => Record("CP", meeting_id: "M2")));
            records.AddRange(Enumerable.Range(0, 5).Select(i => Record("CP", meeting_id: " ")));
            // Journal entries mix doc_type case (EJ, ja, JA), include an ET paper, and include an
            // ISSN written in lower case. They must add up to 2.
            records.Add(Record("EJ", special_no: "ISSN 1"));
            records.Add(Record("ja", special_no: "ISSN 1"));
            records.Add(Record("JA", special_no: "ISSN 2"));
            records.Add(Record("ET", special_no: "ISSN 3"));
            records.Add(Record("EJ", special_no: "issn 4"));
            // The report organs are "Inst A", "Inst B", " inst a", two empty organs and "Inst C",
            // plus an EJ record with "Inst D". They must add up to 3.
            records.Add(Record("RP", 0, null, null, null, "Inst A", "Inst B"));
            records.Add(Record("RP", 0, null, null, null, " inst a"));
            records.Add(Record("RP", 0, null, null, null, "", "", "Inst C"));
            records.Add(Record("EJ", 0, null, null, null, "Inst D"));

            var ridr = Filter<RewardIndividualDistribution>(records.ToArray());

            Assert.Equal(1, ridr.meetingSum);
            Assert.Equal(2, ridr.journelSum);
            Assert.Equal(3, ridr.technologyReportingDource);
        }

        [Fact]
        public void TableField_SumsPerRecord()
        {
            var record = new AllValue
            {
                author_json = Enumerable.Range(0, 4).Select(i => new author_json { author = "a" + i, organ = "o" }).ToList(),
                db_json = new List<db_json> { new db_json { db_name = "PHYS" }, new db_json { db_name = "CHEM", category = "CHEM01" } },
                publish_json = new publish_json { year = 9999, publisher_name = "" },
                series_json = new series_json { meeting_id = "M1", sponsor = "s" },
                source_json = new source_json { source = "" }
            };

            // All three records count as collected. The field counts come only from what each
            // record fills.
            var tf = Filter<TableField>(record, new AllValue { publish_json = new publish_json { year = 2020 } }, new AllValue());

            Assert.Equal(3, tf.CollectRecording);
            Assert.Equal(2, tf.RequiredField);
            Assert.Equal(2, tf.ExternalField);
            Assert.Equal(6, tf.InternalField);
        }

        [Fact]
        public void CategoryCheck_NameAndCategoryMustMatchInOneEntry()
        {
            CheckTorFInter check = new CategoryCheckEle();
            var list = new List<db_json> { new db_json { db_name = "PHYS", category = "PHYS01" }, new db_json { db_name = "CHEM", category = "CHEM01" } };

            // A pair is true only when one entry matches both the name and the category. PHYS with
            // CHEM01 is false even though both values occur in the list separately, and a missing
            // category is false.
            Assert.True(check.CheckTorF(new db_json { db_name = "CHEM", category = "CHEM01" }, list));
            Assert.False(check.CheckTorF(new db_json { db_name = "PHYS", category = "CHEM01" }, list));
            Assert.False(check.CheckTorF(new db_json { db_name = "PHYS" }, list));
        }
    }
}
