/*
 * Holds a category code with its parent and table value strings.
 */
namespace DataConuter2018.Models
{
    public class Category
    {
        public string parent { get; set; }
        public string tableValue { get; set; }
        public string categoryCode{ get; set; }
    }


}
