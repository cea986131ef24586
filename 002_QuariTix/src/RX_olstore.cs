/*
 * Builds a record for one "olstore" element. The navigator constructor passes the AttributeKey
 * names to ParseAttributes when the element has attributes, while the parameterless one leaves the
 * record empty. attrValue holds bit values, so an attr of 6 would be 2 (MarkForDelete) plus 4
 * (Detached).
 */
using System;
using System.Xml.XPath;
 

namespace QuariTix
{
    public class RX_olstore : RX_base
    {
        public enum AttributeKey
        {
            id,
            olaccount_id,
            storetype,
            displayname,
            storeid,
            filepath,
            attr,
            ctime,
        }

        public enum attrValue
        {
            Disabled    = 1 ,
            MarkForDelete = 2 ,
            Detached    = 4 ,
            Offline     = 8 ,
            NotExist    = 16 ,
        }
        
        public RX_olstore(XPathNavigator nv) :
            base(RX_olstore.NodeName)
        {
            if (nv.HasAttributes) ParseAttributes(Enum.GetNames(typeof(RX_olstore.AttributeKey)), nv);
        }
        public RX_olstore() :
            base(RX_olstore.NodeName)
        {

        }

        public static string NodeName
        {
            get
            {
                return "olstore";
            }
        }

    }
}
