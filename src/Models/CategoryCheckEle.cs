/*
 * Checks whether a database-name and category pair appears in a reference list of valid pairs, and
 * stores the outcome in IsRight when constructed.
 */
using DataConuter2018.Models.Api;
using System.Collections.Generic;
using DataConuter2018.Define;
using DataConuter2018.Handlers;

namespace DataConuter2018.Models
{
    public class CategoryCheckEle:CheckTorFInter
    {
        public string dbname { get; set; }
        public string categoty { get; set; }
        public bool IsRight { get; }

        /// <summary>
        /// 构造
        /// </summary>
        public CategoryCheckEle()
        {
        }
        public CategoryCheckEle(string db,string cate)
        {
            dbname = db;
            categoty = cate;
            // IsRight is get-only, so it can be set only here; the check runs on a fresh instance
            // against the pairs held in Vars.trueCategory.
            IsRight = new CategoryCheckEle().CheckTorF(new db_json { db_name = db, category = cate }, Vars.trueCategory);
        }

        //考虑到有可能是对照数据库文件
        public bool CheckTorF(object comparer, object reference)
        {
            db_json json = comparer as db_json;
            // When reference is not a List of db_json, including when it is null, the list is
            // fetched again from Vars.DbnameCateUrl before comparing.
            List<db_json> list = reference as List<db_json>;
            //如果没有，则重新获取
            if (list == null)
                list = Forms.GetTrueDbnameCatedory(Vars.DbnameCateUrl);

            if (json != null && list!=null&&list.Count>0)
            {
                for(int i=0;i<list.Count;i++)
                {
                    var node = list[i];
                    // A match needs both fields equal under ordinal, case-sensitive comparison. A
                    // null comparer, an empty list or no match returns false.
                    if (node.db_name == json.db_name && node.category == json.category)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
