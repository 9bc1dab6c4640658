/*
 * Plain data classes describing one record. AllValue holds the top-level text fields, nested
 * objects for publication, series, source, full-text and processing details, and lists for
 * authors, database/category pairs and edit-log entries. None of the classes has logic. Every
 * property is an auto-property that stays null, zero or the default DateTime until it is set.
 */
using System.Collections.Generic;

namespace DataConuter2018.Models
{
    public class AllValue
    {
        public string id { get; set; }

        public string doc_type { get; set; }

        public string location { get; set; }

        public string title { get; set; }

        public string description { get; set; }

        public string subject { get; set; }

        /// <summary>
        /// A record may list several authors, and each entry keeps its own email and organisation
        /// values; the list stays null until assigned.
        /// </summary>
        public List<author_json> author_json { get; set; }

        /// <summary>
        /// Each entry pairs a database name with a category, and CategoryCheckEle compares exactly
        /// this pair against its reference list.
        /// </summary>
        public List<db_json> db_json { get; set; }

        public fulltext_json fulltext_json { get; set; }

        public publish_json publish_json { get; set; }

        public series_json series_json { get; set; }

        public source_json source_json { get; set; }

        public process_json process_json { get; set; }

        public List<elog_json> elog_json { get; set; }
    }

    public class author_json
    {
        public string author { get; set; }

        public string email { get; set; }

        public string organ { get; set; }

        public string organ_name { get; set; }
    }

    public class db_json
    {
        public string db_name { get; set; }

        public string category { get; set; }
    }

    public class elog_json
    {
        public string user { get; set; }

        /// <summary>
        /// DateTime is a value type, so an entry whose time was never set holds DateTime.MinValue,
        /// not null.
        /// </summary>
        public System.DateTime time { get; set; }

        public string op { get; set; }

        public string field { get; set; }

        public string batch { get; set; }
    }

    public class fulltext_json
    {
        public string reference { get; set; }

        public string full_content { get; set; }
    }

    public class process_json
    {
        public System.DateTime cb_time { get; set; }

        public string from_tool { get; set; }
    }

    public class publish_json
    {
        /// <summary>
        /// Unlike the string fields, a missing year reads as 0 rather than null.
        /// </summary>
        public int year { get; set; }

        public string publisher_name { get; set; }
    }

    public class series_json
    {
        public string issue { get; set; }

        public string vol { get; set; }

        public string special_no { get; set; }

        public string series_name { get; set; }

        public string meeting_name { get; set; }

        public string sponsor { get; set; }

        public string meeting_id { get; set; }
    }

    public class source_json
    {
        public string source { get; set; }

        public string organization { get; set; }
    }
}
