/*
 * Represents one invoice line as an XML element whose values are kept as attributes through
 * RX_base. Typed properties parse those attributes on every read and turn values back into strings
 * on write. An instance is built from a navigator positioned on an element, from an XML string, or
 * empty. fromXml2List loads a whole document and builds one object per matching element. The
 * AttributeKey names double as the XML attribute names, so the enum and the XML format must change
 * together.
 */
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;

namespace QuariTix
{
    [System.Serializable]
    public class RX_invoice_item : RX_base
    {
        /// <summary>
        /// Enum.GetNames hands these member names to ParseAttributes and FromXml, so each name is
        /// the exact attribute name looked for in the XML; renaming a member changes which
        /// attribute is read.
        /// </summary>
        public enum AttributeKey
        {
            id, 
            invoice_id,
            itemname,
            itemdescription,
            unitprice,
            quantity,
            subtotal,
            discount
        };
     
        public RX_invoice_item(XPathNavigator nv) : base(NodeName)
        {
            // An element with no attributes skips parsing entirely and leaves the object as bare
            // as the parameterless constructor does.
            if (nv.HasAttributes)
                this.ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv); 
        }

        public RX_invoice_item(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, System.Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_invoice_item()
            : base(NodeName)
        { }

        public static string NodeName
        { get { return "invoice_item"; } }


        /// <summary>
        /// The "//" + NodeName path matches invoice_item elements at any depth, in document order.
        /// The method returns null, not an empty list, when nothing matches, so callers must
        /// null-check. LoadXml throws XmlException on malformed input before any selection happens.
        /// </summary>
        public static List<RX_invoice_item> fromXml2List(string xml)
        {
            List<RX_invoice_item> aList = null;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XPathNavigator nav = doc.CreateNavigator();
            string strExpression = "//" + NodeName;
            XPathNodeIterator items = nav.Select(strExpression);

            if (items.Count > 0)
            {
                aList = new List<RX_invoice_item>();
                while (items.MoveNext())
                    aList.Add(new RX_invoice_item(items.Current));
            }
            return (aList);
        }
        
        #region "Attribute Properties"
        public int P_id
        {
            get
            {
                // int.Parse has no fallback here, so a missing attribute or a value such as "3.0"
                // throws instead of giving a default.
                return (int.Parse(GetAttribute(AttributeKey.id.ToString())));
            }
            set
            {
                SetAttribute(AttributeKey.id.ToString(), value.ToString());
            }
        }
        public string P_invoice_id
        {
            get
            {
                return (GetAttribute(AttributeKey.invoice_id.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.invoice_id.ToString(), value.ToString());
            }
        }
        public string P_itemname
        {
            get
            {
                return (GetAttribute(AttributeKey.itemname.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.itemname.ToString(), value.ToString());
            }
        }
        public decimal P_unitprice
        {
            get
            {
                // decimal.Parse and the setter's ToString both follow the current culture, so a
                // value written under one culture may not read back the same under another.
                return (decimal.Parse(GetAttribute(AttributeKey.unitprice.ToString())));
            }
            set
            {
                SetAttribute(AttributeKey.unitprice.ToString(), value.ToString());
            }
        }
        public string P_itemdescription
        {
            get
            {
                return (GetAttribute(AttributeKey.itemdescription.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.itemdescription.ToString(), value.ToString());
            }
        }  
        public decimal P_subtotal
        {
            get
            {
                return (decimal.Parse(GetAttribute(AttributeKey.subtotal.ToString())));
            }
            set
            {
                SetAttribute(AttributeKey.subtotal.ToString(), value.ToString());
            }
        }
        public int P_quantity
        {
            get
            {
                // Read with int.Parse like P_id, so a fractional or empty quantity throws.
                return (int.Parse(GetAttribute(AttributeKey.quantity.ToString())));
            }
            set
            {
                SetAttribute(AttributeKey.quantity.ToString(), value.ToString());
            }
        }
        public string P_discount
        {
            get
            {
                return (GetAttribute(AttributeKey.discount.ToString()));
            }
            set
            {
                SetAttribute(AttributeKey.discount.ToString(), value.ToString());
            }
        }
        #endregion
    }
}
