/*
 * Pairs an integer id with an MD5 string, both set by the constructor.
 */
namespace DataConuter2018.Models
{
    public class IdMd5
    {
        public int id { get; set; }
        public string source_md5 { get; set; }

        public IdMd5(int id,string md5)
        {
            this.id = id;
            this.source_md5 = md5;
        }
    }
}
