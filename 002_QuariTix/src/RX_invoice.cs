/*
 * Models one invoice element whose identifiers, amounts, times, flags and notes are stored as text
 * attributes in the base class. Constructors parse from a navigator or an XML string, or start
 * empty. fromXml2List returns every invoice in a document sorted by due time, latest first. Typed
 * properties convert on each access, and numeric getters use Parse, so malformed text throws
 * instead of defaulting. Times are written through ToUnixTimeStampMS and read back through
 * RX_base.Parse.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
        [Serializable]
        public class RX_invoice : RX_base
        {
            /// <summary>
            /// Reads the attributes named in AttributeKey, which is declared at the end of the
            /// class; declaration order does not matter in C#.
            /// </summary>
            public RX_invoice(XPathNavigator nv) : base(RX_invoice.NodeName)
            {
                if (nv.HasAttributes)
                {
                    ParseAttributes(Enum.GetNames(typeof(RX_invoice.AttributeKey)), nv);
                }
            }
            public RX_invoice(string xml) : base(RX_invoice.NodeName)
            {
                FromXml(xml, Enum.GetNames(typeof(RX_invoice.AttributeKey)));
            }
            public RX_invoice():base(RX_invoice.NodeName)
            {

            }





            static public string NodeName { get { return "invoice"; } }

            static public List<RX_invoice> fromXml2List(string xml)
            {
                // Null, not an empty list, is returned when the document has no invoice element.
                List<RX_invoice> list = null;

                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(xml);
                XPathNavigator nv = xmldoc.CreateNavigator();

                string path = @"//" + RX_invoice.NodeName;
                XPathExpression xpr = nv.Compile(path);
                // Sorting as numbers in descending order puts the latest due time first: due times
                // 100 and 90 come out as 100 then 90. A text sort would put 90 first, because 9
                // sorts above 1.
                xpr.AddSort("@" + AttributeKey.duetime, XmlSortOrder.Descending, XmlCaseOrder.None, "", XmlDataType.Number);
                XPathNodeIterator nodes = nv.Select(xpr);
                if (nodes.Count > 0)
                {
                    list = new List<RX_invoice>();
                    while (nodes.MoveNext())
                    {
                        XPathNavigator navigator = nodes.Current;
                        list.Add(new RX_invoice(navigator));
                    }
                }
                return list;
            }


            /// <summary>
            /// Int32.Parse throws on text that is not a whole number, and there is no fallback to
            /// 0.
            /// </summary>
            public int P_id
            {
                get { return Int32.Parse(base.GetAttribute(AttributeKey.id.ToString())); }
                set { base.SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
            }
            public string P_invoice_id
            {
                get { return base.GetAttribute(AttributeKey.invoice_id.ToString()); }
                set { base.SetAttribute(AttributeKey.invoice_id.ToString(), value.ToString()); }
            }
            public string P_community_id
            {
                get { return base.GetAttribute(AttributeKey.community_id.ToString()); }
                set { base.SetAttribute(AttributeKey.community_id.ToString(), value.ToString()); }
            }
            public string P_period
            {
                get { return base.GetAttribute(AttributeKey.period.ToString()); }
                set { base.SetAttribute(AttributeKey.period.ToString(), value.ToString()); }
            }
            public string P_community_name
            {
                get { return base.GetAttribute(AttributeKey.community_name.ToString()); }
                set { base.SetAttribute(AttributeKey.community_name.ToString(), value.ToString()); }
            }
            public string P_username
            {
                get { return base.GetAttribute(AttributeKey.username.ToString()); }
                set { base.SetAttribute(AttributeKey.username.ToString(), value.ToString()); }
            }
            /// <summary>
            /// decimal.Parse throws if the stored text is not a number. The setter writes
            /// value.ToString(), which this getter parses back. The other decimal amounts behave
            /// the same way.
            /// </summary>
            public decimal P_subtotalamount
            {
                get { return decimal.Parse(base.GetAttribute(AttributeKey.subtotalamount.ToString())); }
                set { base.SetAttribute(AttributeKey.subtotalamount.ToString(), value.ToString()); }
            }
            /// <summary>
            /// The discount is kept as free text, separate from the numeric discountamount.
            /// </summary>
            public string P_discount
            {
                get { return base.GetAttribute(AttributeKey.discount.ToString()); }
                set { base.SetAttribute(AttributeKey.discount.ToString(), value.ToString()); }
            }
            public decimal P_discountamount
            {
                get { return decimal.Parse(base.GetAttribute(AttributeKey.discountamount.ToString())); }
                set { base.SetAttribute(AttributeKey.discountamount.ToString(), value.ToString()); }
            }
            public decimal P_taxamount
            {
                get { return decimal.Parse(base.GetAttribute(AttributeKey.taxamount.ToString())); }
                set { base.SetAttribute(AttributeKey.taxamount.ToString(), value.ToString()); }
            }
            public decimal P_totalamount
            {
                get { return decimal.Parse(base.GetAttribute(AttributeKey.totalamount.ToString())); }
                set { base.SetAttribute(AttributeKey.totalamount.ToString(), value.ToString()); }
            }
            public string P_paymentcode
            {
                get { return base.GetAttribute(AttributeKey.paymentcode.ToString()); }
                set { base.SetAttribute(AttributeKey.paymentcode.ToString(), value.ToString()); }
            }
            public decimal P_paidamount
            {
                get { return decimal.Parse(base.GetAttribute(AttributeKey.paidamount.ToString())); }
                set { base.SetAttribute(AttributeKey.paidamount.ToString(), value.ToString()); }
            }
            /// <summary>
            /// double.Parse throws on unparsable text instead of defaulting. Zero or negative
            /// values read as DateTime.MinValue, and the setter writes 0 for DateTime.MinValue, so
            /// MinValue is stored as 0 and reads back as MinValue. P_duetime and P_ctime work the
            /// same way.
            /// </summary>
            public DateTime P_paidtime
            {
                get
                {
                    double num = double.Parse(base.GetAttribute(AttributeKey.paidtime.ToString()));
                    if (num <= 0)
                    {
                        return DateTime.MinValue;
                    }
                    return RX_base.Parse(num);
                }
                set
                {
                    long num = 0;
                    if (value != DateTime.MinValue)
                        num = RX_base.ToUnixTimeStampMS(value);
                    base.SetAttribute(AttributeKey.paidtime.ToString(), num.ToString());
                }
            }
            public DateTime P_duetime
            {
                get
                {
                    double num = double.Parse(base.GetAttribute(AttributeKey.duetime.ToString()));
                    if (num <= 0)
                    {
                        return DateTime.MinValue;
                    }
                    return RX_base.Parse(num);
                }
                set
                {
                    long num = 0;
                    if (value != DateTime.MinValue)
                        num = RX_base.ToUnixTimeStampMS(value);
                    base.SetAttribute(AttributeKey.duetime.ToString(), num.ToString());
                }
            }
            public DateTime P_ctime
            {
                get
                {
                    double num = double.Parse(base.GetAttribute(AttributeKey.ctime.ToString()));
                    if (num <= 0)
                    {
                        return DateTime.MinValue;
                    }
                    return RX_base.Parse(num);
                }
                set
                {
                    long num = 0;
                    if (value != DateTime.MinValue)
                        num = RX_base.ToUnixTimeStampMS(value);
                    base.SetAttribute(AttributeKey.ctime.ToString(), num.ToString());
                }
            }
            public int P_attr
            {
                get { return Int32.Parse(base.GetAttribute(AttributeKey.attr.ToString())); }
                set { base.SetAttribute(AttributeKey.attr.ToString(), value.ToString()); }
            }

            /// <summary>
            /// Stored after ToString, so assigning null throws.
            /// </summary>
            public string P_notes
            {
                get { return base.GetAttribute(AttributeKey.notes.ToString()); }
                set { base.SetAttribute(AttributeKey.notes.ToString(), value.ToString()); }
            }




            /// <summary>
            /// The values 1 and 2 are separate bits, so an invoice that is both disabled and marked
            /// for delete would store attr 3.
            /// </summary>
            public enum attrValue
            {
                Disabled = 1, MarkForDelete = 2,
            }

            /// <summary>
            /// These names are the XML attribute names and also the keys used by every property
            /// above. Renaming one changes both what is parsed and what the properties look up.
            /// </summary>
            public enum AttributeKey
            {
                id, invoice_id, community_id, period, subtotalamount, discount, discountamount, taxamount, totalamount, paymentcode, paidamount, paidtime, duetime, ctime, attr, notes,
                username, community_name
            }
        }
}
