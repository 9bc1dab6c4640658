/*
 * Checks whether a database name is in the Vars.trueDbname list and keeps the result in isRight.
 */
using DataConuter2018.Models.Api;
using System;
using System.Collections.Generic;
using DataConuter2018.Define;

namespace DataConuter2018.Models
{
    public class DbnameCheckEle:CheckTorFInter
    {
        public string dbname { get; set; }
        public bool isRight { get; }

        /// <summary>
        /// 构造
        /// </summary>
        public DbnameCheckEle()
        {
        }
        public DbnameCheckEle(string db)
        {
            dbname = db;
            // CheckTorF is implemented explicitly, so it can be called only through a
            // CheckTorFInter-typed reference like this one.
            CheckTorFInter dce = new DbnameCheckEle();
            isRight = dce.CheckTorF(db, Vars.trueDbname);
        }
        
        bool CheckTorFInter.CheckTorF(object comparer, object reference)
        {
            bool isRight = false;

            string dbInner = comparer as string;
            var list = reference as List<string>;

            // A null or non-string comparer, or a missing or empty list, gives false.
            if (dbInner != null && list != null && list.Count > 0)
            {
                if (list.Contains(dbInner))
                {
                    isRight = true;
                }
            }

            return isRight;
        }
    }
}
