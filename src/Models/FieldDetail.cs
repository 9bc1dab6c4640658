/*
 * A flattened view of one record in which each value is wrapped in a Field. Every entry therefore
 * carries its name and can report whether it is required, external or internal. Only id stays a
 * plain string.
 */
namespace DataConuter2018.Models
{
    public class FieldDetail
    {
        public string id { get; set; }
        public Field db_name { get; set; }
        public Field category { get; set; }

        public Field source { get; set; }
        public Field organization { get; set; }

        public Field doc_type { get; set; }
        public Field year { get; set; }
        public Field location { get; set; }

        public Field issue { get; set; }
        public Field vol { get; set; }
        public Field special_no { get; set; }
        public Field series_name { get; set; }
        
        public Field meeting_name { get; set; }
        public Field sponsor { get; set; }

        public Field publisher_name { get; set; }
        public Field title { get; set; }

        /// <summary>
        /// Authors are held in three numbered slots rather than a list, so a fourth author has no
        /// place here. The email, organ and organ_name slots below follow the same numbering.
        /// </summary>
        public Field author1 { get; set; }
        public Field author2 { get; set; }
        public Field author3 { get; set; }

        public Field email1 { get; set; }
        public Field email2 { get; set; }
        public Field email3 { get; set; }

        public Field organ1 { get; set; }
        public Field organ2 { get; set; }
        public Field organ3 { get; set; }

        public Field organ_name1 { get; set; }
        public Field organ_name2 { get; set; }
        public Field organ_name3 { get; set; }
        public Field description { get; set; }

        public Field subject { get; set; }
        public Field reference { get; set; }

        public Field full_content { get; set; }
        public Field meeting_id { get; set; }
    }
}
