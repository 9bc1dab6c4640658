/*
 * Reads records from MySQL tables through one connection and one command per instance, with the
 * constructor falling back to the outside server mapped in Vars.serverInToOutDic. Each query
 * method sets the shared command's text, opens the connection, reads rows with a data reader and
 * closes the connection in finally. Because the command and connection are reused, calls on one
 * instance must run one after another. Rows become AllValue objects, flattened db_json lists,
 * doc_type strings, per-db_name counts, or id and md5 pairs.
 */
using DataConuter2018.Define;
using DataConuter2018.Models;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DataConuter2018.Handlers
{
   public  class MysqlSelect
    {
        /// <summary>
        /// cmd is created from cnn, so it runs on this connection; both stay null when the
        /// connection string is rejected, so callers should check IsConnect before querying.
        /// </summary>
        MySqlConnection cnn = null;
        MySqlCommand cmd = null;
        /// <summary>
        /// Tries the configured server first; when no connection object could be created and the
        /// server has an entry in Vars.serverInToOutDic, it retries once with the mapped outside
        /// address, on a copy, so the passed MySqlConnectStr (an entry of Vars.serverList) keeps
        /// its server.
        /// </summary>
        public MysqlSelect(MySqlConnectStr mySqlConnect)
        {
            // InitCnn only builds objects and never opens the connection, so this check tells
            // whether the connection string was accepted, not whether the server answers.
            InitCnn(mySqlConnect);
            if (!IsConnect())
            {
                // With no mapping for the server the instance stays without a connection and
                // IsConnect keeps returning false.
                if (Vars.serverInToOutDic.Keys.Contains(mySqlConnect.server))
                {
                    var outServer = Vars.serverInToOutDic[mySqlConnect.server];
                    // Only the server changes; user, password, database and port are carried over.
                    InitCnn(new MySqlConnectStr(outServer, mySqlConnect.uid, mySqlConnect.password, mySqlConnect.database, mySqlConnect.port));
                }
            }
        }

        /// <summary>
        /// An exception while building the connection or command is swallowed; each field keeps
        /// what it held before the failing assignment, which is null on a first attempt.
        /// </summary>
        void InitCnn(MySqlConnectStr mySqlConnect)
        {
            string connectstr = mySqlConnect.GetConnectStr();
            try
            {
                cnn = new MySqlConnection(connectstr);

                cmd = cnn.CreateCommand();
                // The 600-second limit holds for every query on this instance, because each query
                // method reuses this command.
                cmd.CommandTimeout = 600;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Checks only that a connection object exists; it doesn't open the connection.
        /// </summary>
        public bool IsConnect()
        {
            if (cnn != null)
                return true;
            return false;
        }

        /// <summary>
        /// Table names can't be passed as parameters, so each dot-separated part is wrapped in
        /// backticks and any backtick inside it is doubled. Example: db1.rec_cb_x becomes
        /// `db1`.`rec_cb_x`, and a`b becomes `a``b`. Null or empty input comes back unchanged.
        /// </summary>
        static string QuoteTable(string table)
        {
            if (string.IsNullOrEmpty(table))
                return table;
            return string.Join(".", table.Split('.').Select(p => "`" + p.Replace("`", "``") + "`"));
        }

        //得到第1列
        public List<object> SelectFirstColumn(string selectStr, params MySqlParameter[] mySqlParameterItem)
        {
            List<object> list = new List<object>();
            cmd.CommandText = selectStr;

            // Clearing first keeps parameters from an earlier call off this query; the passed
            // parameters must match the placeholders in selectStr.
            cmd.Parameters.Clear();
            cmd.Parameters.AddRange(mySqlParameterItem);

            // The connection is opened per call and closed in finally, which closes the reader too,
            // so a failing query leaves neither open.
            cnn.Open();
            try
            {
                var reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // A SQL NULL arrives as DBNull.Value, not null, so the list holds one
                        // entry per row, nulls included.
                        list.Add(reader[0]);

                    }
                }
            }
            finally
            {
                cnn.Close();
            }
            return list;
        }



        /// <summary>
        /// Loads every row of the table into AllValue objects.
        /// </summary>
        public List<AllValue> SelectAllData(string table)
        {
            List<AllValue> list = new List<AllValue>();
            // Every column that a SetValue call below names must appear in this list; a missing
            // one makes the reader throw for each row, and every row is then skipped.
            string selectstr = string.Format(@"select id,doc_type,location,title,description,subject,author_json,db_json,fulltext_json,publish_json,series_json,source_json,elog_json,process_json from {0}", QuoteTable(table));

            cmd.CommandText = selectstr;

            cnn.Open();
            try
            {
                var reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        try
                        {
                            AllValue av = new AllValue();
                            SetValue(reader, "id", av);
                            SetValue(reader, "doc_type", av);
                            SetValue(reader, "location", av);
                            SetValue(reader, "title", av);
                            SetValue(reader, "description", av);
                            SetValue(reader, "subject", av);
                            SetValue(reader, "author_json", av);
                            SetValue(reader, "db_json", av);
                            SetValue(reader, "fulltext_json", av);
                            SetValue(reader, "publish_json", av);
                            SetValue(reader, "series_json", av);
                            SetValue(reader, "source_json", av);
                            SetValue(reader, "elog_json", av);
                            SetValue(reader, "process_json", av);

                            list.Add(av);
                        }
                        catch (Exception ex)
                        {
                            // A failing row is reported and skipped; reading goes on with the rest.
                            MessageBox.Show(ex.Message);
                        }

                    }
                }
            }
            finally
            {
                cnn.Close();
            }
            return list;
        }

        /// <summary>
        /// A SQL NULL comes back as DBNull.Value, whose ToString is empty, so it is treated like a
        /// blank or whitespace-only value: json becomes null and the property keeps its default.
        /// </summary>
        void SetValue(MySqlDataReader dr, string column, AllValue al)
        {
            var s = dr[column];
            string json = s == null ? null : s.ToString();
            if (json != null)
                if (json.Trim() == "")
                    json = null;
            if (json != null)
            {
                // The property whose name equals the column gets the value: a string property
                // takes the text as is, and the others are parsed as JSON into their model type.
                // Malformed JSON throws, and SelectAllData reports it before skipping the row.
                var aop = al.GetType().GetProperties();
                foreach (var f in aop)
                {
                    var pName = f.Name;
                    if (pName == column)
                    {
                        var ptypeName = f.PropertyType.Name;
                        if (ptypeName == "String")
                            f.SetValue(al, json);
                        else
                        {
                            // A non-string property whose name is not in this chain is left unset
                            // without error.
                            if (pName == "db_json")
                                al.db_json = JsonConvert.DeserializeObject<List<db_json>>(json);
                            else if (pName == "author_json")
                                al.author_json = JsonConvert.DeserializeObject<List<author_json>>(json);
                            else if (pName == "fulltext_json")
                                al.fulltext_json = JsonConvert.DeserializeObject<fulltext_json>(json);
                            else if (pName == "series_json")
                                al.series_json = JsonConvert.DeserializeObject<series_json>(json);
                            else if (pName == "publish_json")
                                al.publish_json = JsonConvert.DeserializeObject<publish_json>(json);
                            else if (pName == "source_json")
                                al.source_json = JsonConvert.DeserializeObject<source_json>(json);
                            else if (pName == "elog_json")
                                al.elog_json = JsonConvert.DeserializeObject<List<elog_json>>(json);
                            else if (pName == "process_json")
                                al.process_json = JsonConvert.DeserializeObject<process_json>(json);
                        }
                        break;
                    }
                }

            }
        }
        //获得总表中的db_json
        public List<Models.db_json> SelectDb_jsonfromTable(string table)
        {
            // Each entry of each row's db_json array goes into one flat list, so a row holding two
            // entries adds two.
            List<Models.db_json> dbList = new List<Models.db_json>();
            string selectstr = string.Format("select db_json  from  {0}", QuoteTable(table));

            cmd.CommandText = selectstr;
            cnn.Open();
            try
            {
                var reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        try
                        {

                            var objectoJson = reader["db_json"];
                            string strJson = objectoJson == null ? null : objectoJson.ToString().Trim();
                            try
                            {
                                // A NULL value reads as an empty string, since DBNull's ToString
                                // is empty. An empty, null or malformed value either throws or
                                // yields null, and ForEach on null throws as well. The inner catch
                                // swallows both, so such a row adds nothing and shows no message.
                                JsonConvert.DeserializeObject<List<Models.db_json>>(strJson).ForEach(x => { dbList.Add(x); });

                            }
                            catch
                            {

                            }
                        }
                        catch (Exception ex)
                        {
                            // Only failures outside the parse, such as reading the column, reach
                            // this message; reading continues with the next row.
                            MessageBox.Show(ex.Message);
                        }

                    }
                }
            }
            finally
            {
                cnn.Close();
            }
            return dbList;
        }

        //获得总表中的doctype
        public List<string> SelectDoctypefromTable(string table)
        {
            List<string> doctypeList = new List<string>();
            string selectstr = string.Format("select doc_type  from  {0}", QuoteTable(table));

            cmd.CommandText = selectstr;
            cnn.Open();
            try
            {
                var reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        try
                        {
                            var objectoDoctype = reader["doc_type"];
                            string strDoctype = objectoDoctype == null ? null : objectoDoctype.ToString().Trim();
                            // NULL and whitespace-only values trim to empty and are dropped;
                            // duplicates are kept, one entry per remaining row.
                            if (!string.IsNullOrEmpty(strDoctype))
                                doctypeList.Add(strDoctype);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }

                    }
                }
            }
            finally
            {
                cnn.Close();
            }
            return doctypeList;
        }



        /// <summary>
        /// Counts db_json entries per db_name over the whole table. Example: entries with db_name
        /// A, A and B give {A, 2} and {B, 1}. Names are grouped by exact string, so values
        /// differing only in case count separately, and groups come out in the order each name
        /// first appears.
        /// </summary>
        public List<Models.Api.ThematicDistribution> SelectThematicDistributionList(string table)
        {
            List<Models.Api.ThematicDistribution> tdList = new List<Models.Api.ThematicDistribution>();
            List<Models.db_json> dbjsonList = this.SelectDb_jsonfromTable(table);
            if (dbjsonList != null && dbjsonList.Count > 0)
            {
                dbjsonList.GroupBy(x => x.db_name).ToList().ForEach(X =>
                {
                    tdList.Add(new Models.Api.ThematicDistribution() { db_name = X.Key, sum = X.Count() });
                });
            }
            return tdList;

        }


        public Source_md5Result SelectIdSourcemd5(string table, params MySqlParameter[] mySqlParameterItem)
        {
            Source_md5Result source_Md5Result = new Source_md5Result();
            source_Md5Result.table = table;

            source_Md5Result.idmd5List = new List<IdMd5>();
            // The -> operator extracts a JSON value, so a string md5 comes back with its double
            // quotes, as in "abc"; the Replace below strips them to abc.
            string selectstr = string.Format(@"select id,source_json->'$.source_md5' as md5 from  {0}", QuoteTable(table));
            cmd.CommandText = selectstr;
            cmd.Parameters.Clear();
            cmd.Parameters.AddRange(mySqlParameterItem);
            // id is read as a 32-bit integer, and an exception on any row ends the loop, though
            // the finally still closes the connection.
            cnn.Open();
            try
            {
                var reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // A row without source_md5 reads as NULL and keeps its id with an empty md5,
                        // which the md5 service can't answer.
                        source_Md5Result.idmd5List.Add(new IdMd5(reader.GetInt32("id"), reader.IsDBNull(reader.GetOrdinal("md5")) ? "" : reader.GetString("md5").Replace("\"", "")));

                    }
                }
            }
            finally
            {
                cnn.Close();
            }
            return source_Md5Result;
        }
    }
}
