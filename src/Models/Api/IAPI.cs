/*
 * Declares three contracts: table elements that filter by FieldDetail lists and write results for
 * a Vars.QueryDateWay with an output path, text producers, and a true-or-false object check.
 */
using DataConuter2018.Define;
using System;
using System.Collections.Generic;

namespace DataConuter2018.Models.Api
{
    public interface TableElementInter
    {
        string WriteResult(Dictionary<string, TableElementInter> tableDataDic, Vars.QueryDateWay queryDateWay, out string path);
        TableElementInter FiltData(List<FieldDetail> fdList);

    }

    public interface CreateTxtInter
    {
        string CreateTxt();

    }


    public interface CheckTorFInter
    {
        bool CheckTorF(Object comparer, Object reference);

    }

}
