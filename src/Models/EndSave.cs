/*
 * Wraps a single list of name strings, which is null until assigned.
 */
using System.Collections.Generic;

namespace DataConuter2018.Models
{
    public class EndSave
    {
        public List<string> nameSortList { get; set; }
    }
}
