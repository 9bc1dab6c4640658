/*
 * Validates a document type against the Vars.trueDoctype list when constructed, and stores the
 * result in isRight.
 */
using DataConuter2018.Models.Api;
using System;
using System.Collections.Generic;
using DataConuter2018.Define;

namespace DataConuter2018.Models
{
    public class DoctypeCheck: CheckTorFInter
    {
        public string doc_type { get; set; }

        public bool isRight { get; }

        /// <summary>
        /// 构造
        /// </summary>
        public DoctypeCheck()
        {
        }
        public DoctypeCheck(string dt)
        {
            doc_type = dt;
            isRight = new DoctypeCheck().CheckTorF(dt, Vars.trueDoctype);
        }

        public bool CheckTorF(object comparer, object reference)
        {
            bool isRight = false;

            string doctp = comparer as string;
            List<string> list = reference as List<string>;

            // There is no empty-list test here, but Contains on an empty list already returns
            // false. A null document type or a non-string comparer also gives false.
            if (doctp != null && list != null)
            {
                if (list.Contains(doctp))
                {
                    isRight = true;
                }
            }
                      

            return isRight;
        }
    }
}
