/*
 * Represents the console_mountpath_delete element over RX_base with five attribute keys, plus a
 * separate deleteoptionValue enum of three named options. Parsing goes through the base with the
 * AttributeKey names only.
 */
using System;
using System.Xml.XPath;
using RSUtility;

namespace QuariTix
{
    public class RX_console_mountpath_delete : RX_base
    {
        public enum AttributeKey
        {
            mountpath_id,
            mountpath_label,
            deleteoption,
            eventcode_id,
            message,
        }

        /// <summary>
        /// Members take the implicit values 0, 1 and 2, so DeleteAll.ToString() is "DeleteAll" and
        /// its numeric value is 2.
        /// </summary>
        public enum deleteoptionValue
        {
            DeleteSchemaOnly,
            MoveAndDelete,
            DeleteAll,
        }

        public static string NodeName
        {
            get
            {
                return "console_mountpath_delete";
            }
        }
        
        
        
        public RX_console_mountpath_delete(XPathNavigator nv) : base(NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
            }
        }

        public RX_console_mountpath_delete(string xml) : base(NodeName)
        {
            FromXml(xml,Enum.GetNames(typeof(AttributeKey)));

        }

        public RX_console_mountpath_delete() : base(NodeName)
        {
        }

    }
}
