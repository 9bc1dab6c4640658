/*
 * Pairs a field name with its value and classifies the name by looking it up in lists kept in
 * Vars.
 */
using DataConuter2018.Define;
using System;
using System.Linq;

namespace DataConuter2018.Models
{
    public class Field
    {
        public string FieldName
        {
            get; set;
        }
        public object value
        {
            get;set;
        }
        public Vars.FieldAttribute fieldAttribute
        {
            // The attribute is recomputed on every read, so changes to FieldName or to the Vars
            // lists show up immediately.
            get {
                return GetFieldAttribute();
            }
        }


        public Field(string name,object value)
        {
            FieldName = name;
            this.value = value;
        }

        private Vars.FieldAttribute GetFieldAttribute()
        {
            // The order of checks sets precedence. A name found in several lists counts as
            // required before external, and external before internal. A name in none of them gets
            // no.
            if (Vars.fieldRequiredList.Contains(FieldName))
            {
                return Vars.FieldAttribute.required;
            }
            else if (Vars.fieldExternalList.Contains(FieldName))
            {
                return Vars.FieldAttribute.external;
            }
            else if(Vars.fieldInternalList.Contains(FieldName))
            {
                return Vars.FieldAttribute.@internal;
            }
            else
            {
                return Vars.FieldAttribute.no;
            }
        }
    }
}
