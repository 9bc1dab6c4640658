/*
 * Holds the program's shared settings and state as static fields. These are MySQL connection
 * entries, a map from inside to outside servers that MysqlSelect falls back on, field-name groups,
 * db_name and doc_type code lists, service URLs, file paths, and the chosen tables and date range.
 * Settings read from the app configuration use a built-in value when their key is missing, because
 * ?? replaces the null lookup result. Every field is static and assignable, so a change made by
 * one caller is seen by all others.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using DataConuter2018.Models;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using DataConuter2018.Models.Api;
using DataConuter2018.Handlers;

namespace DataConuter2018.Define
{
    /// <summary>
    /// Nothing here needs an instance; the nested enums and every field are reached through the
    /// type name.
    /// </summary>
    public class Vars
    {
        //节点名，用户名，密码，数据库
        public static List<MySqlConnectStr> serverList = new List<MySqlConnectStr> { new MySqlConnectStr(ConfigurationManager.AppSettings["MysqlServer"] ?? "192.168.1.142", "db_user", "db_password", "stm14110", "") };

        /// <summary>
        /// Keys must equal MySqlConnectStr.server exactly, since MysqlSelect looks up the fallback
        /// with Keys.Contains; a MysqlServer setting that matches no key leaves that server without
        /// a fallback.
        /// </summary>
        public static Dictionary<string, string> serverInToOutDic = new Dictionary<string, string>()    //内网节点对应外网节点 
        {
            {"192.168.1.142","203.0.113.10" }
        };


        //数据库必填字段
        public static List<string> fieldRequiredList = new List<string> { "db_name", "category", "source", "organization" };

        //数据库外层字段
        public static List<string> fieldExternalList = new List<string> { "doc_type", "year", "location", "issue", "vol", "special_no", "series_name", "meeting_name", "sponsor", "publisher_name" };

        // 数据库内层字段
        public static List<string> fieldInternalList = new List<string> { "title", "author", "email", "organ", "organ_name", "description", "subject", "reference", "full_content" };

        //输出txt文件的文件夹名称
        public static string SaveReportDirectory = Path.Combine(Application.StartupPath, "Report");

        //匹配表格名称时间的正则
        public static Regex tableReg = new Regex(@"^rec_cb_\w*?_(?<month>\d{4})");

        //规则文档文档
        public static string HelpPath = Application.StartupPath + @"\..\..\Define\field.txt";





        //选中的表格集合
        public static List<string> tableList = new List<string>();



        //统计起始时间
        public static DateTime dtBegin = new DateTime();

        //统计终止时间
        public static DateTime dtEnd = new DateTime();
        /// <summary>
        /// 分割comm共同属性
        /// </summary>
        public static string splitListstr = "?";

        //终止统计的表
        public static EndSave endSave = null;

        //用于存储终止统计的表
        public static string endSavePath = "endSave.txt";



        /// <summary>
        /// The first three names line up with the fieldRequiredList, fieldExternalList and
        /// fieldInternalList groups above.
        /// </summary>
        public enum FieldAttribute
        {
            @required,
            external,
            /// <summary>
            /// The @ only lets the keyword internal serve as a name; the member's name, as ToString
            /// returns it, is internal.
            /// </summary>
            @internal,
            no
        }

        /// <summary>
        /// Passed to TableElementInter.WriteResult together with the table data.
        /// </summary>
        public enum QueryDateWay
        {
            day,
            week,
            month,
            dateTime
        }


        //期刊
        /// <summary>
        /// 期刊的下拉列表
        /// </summary>
        public static List<string> PaperConditions = new List<string> { "ET", "MD", "PD" };
        //年会（ 会议论文集的议程）
        /// <summary>
        ///  年会,年会（目录表，摘要表），会议单篇论文，项目报告会（论文集），项目报告会（论文单篇）
        /// </summary>
        public static List<string> MeetingPageConditions = new List<string> { "AT" };
        /// <summary>
        /// 图书
        /// </summary>
        public static List<string> EBookConditions = new List<string> { "EB", "IB", "EB", "IC; EB", "WO; EB", "NP; EB", "CY", "TX" };




        //关系数据服务器
        /// <summary>
        ///db_name 的真实值
        /// </summary>
        public static List<string> trueDbname = @"NUCL,PHYS,MECE,AMSC,MECH,SAFE,MATE,SURV,COAR,ARCH,SYST,TIBE,POLI,MANA,SOCI,FINA,ECON,HIST,ETHN,ENTM,LIGH,PHIL,WOMN,AGEI,BIOL,FOOD,BIOY,SPAC,MEDB,CLIM,AGRI,VETM,PHAR,PREV,ICES,ENVI,MILI,ARMA,VRAR,ATMO,GEOG,GEOL,DINA,MULT,COMP,GRAP,EDUC,SPOR,PSYC,LITE,LAWS,LIBR,INNO,DESI,ECOL,SOFT,LING,NEMD,OSEA,TRAF,ENER,WATR,RESO,CHEM,ELEC,MINI,COMM,META,MATH,ASTR".Split(',').ToList();
        /// <summary>
        /// doc_type的真实值
        /// </summary>
        public static List<string> trueDoctype = @"EJ,JA,ET,MD,PD,CP,PR,PR; EB,PR; EJ,PO,EB; PO,AS,UV,WP,SR,RP,GP,EB,IB;EB,IC; EB,WO; EB,NP; EB,CY,TX,BR,PT,SD,LR,MC,CO,EA,ST,NL,WB,WE,DB,KB,EP,PR; EP,CP; EP,JA; EP,EB; EP,CW,ER,CN,AN,EM,ML,BB,NG,SE,SL,CP; SL,PR; SL,FI,GM,VD,AD,SU,SU; EJ,SU; CP,SU; PR,SU; RP,SU; EB,KE,DT,QA,MA,AR".Split(',').ToList();


        /// <summary>
        /// Starts null, so any reader must check for null before use until a list is assigned.
        /// </summary>
        public static List<db_json> trueCategory = null;

        //从该url里获得到分类信息
        public static string DbnameCateUrl = ConfigurationManager.AppSettings["DbnameCateUrl"] ?? "http://203.0.113.20:8603/category/all";



        /// <summary>
        /// 内网和外网的接口地址
        /// </summary>
        public static List<string> source_md5Url = new List<string> { ConfigurationManager.AppSettings["source_md5Url0"] ?? "http://192.168.1.141:8101/api/", ConfigurationManager.AppSettings["source_md5Url1"] ?? "http://203.0.113.30:8101/api/" };

        
        //将内外网的接口进行保存，以便在以后不连接内网的情况下进行管理
        public static string source_md5Path = "source_md5Path.txt";

        /// <summary>
        /// Starts as an empty string rather than null, so it can be compared or measured without a
        /// null check.
        /// </summary>
        public static string clipboardData = string.Empty;

    }
}
