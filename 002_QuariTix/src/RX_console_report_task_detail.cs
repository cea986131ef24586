/*
 * Represents one per-file detail row of a task report, parsed from console_report_task_detail
 * elements. fromXml2List selects each such element, and the navigator constructor copies the
 * attributes named in AttributeKey into the base class's storage. The P_ properties parse that
 * text back into integers, byte sizes and a date on every read.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
	[Serializable]
	public class RX_console_report_task_detail : RX_base

	{
		/// <summary>
		/// Parses attributes only when the element has some. Otherwise the row keeps just its node
		/// name.
		/// </summary>
		public RX_console_report_task_detail(XPathNavigator nv) : base(NodeName)
		{

			if (nv.HasAttributes)
			{
				ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
			}
		}
		/// <summary>
		/// Member names double as attribute names and are looked up through ToString(), so renaming
		/// one changes the XML it reads.
		/// </summary>
		public enum AttributeKey
		{
			col_seqno,
			col_path,
			col_type,
			col_sizeinbytes,
			col_compressedsizeinbytes,
			col_modified,
			col_errorcode
		}
        /// <summary>
        /// With no explicit values, the members take 0, 1 and 2 in declaration order.
        /// </summary>
        public enum typeValue
        {
            FullFile,
            BlockDedup,
            FileDedup
        }
        public static string NodeName { get { return "console_report_task_detail"; } }

		/// <summary>
		/// Yields null rather than an empty list when no detail element is found, so callers must
		/// test for null.
		/// </summary>
		public static List<RX_console_report_task_detail> fromXml2List(string xml)
		{
			List<RX_console_report_task_detail> retList = null;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			XPathNavigator nv = doc.CreateNavigator();
			string xPath = "//" + NodeName;
			XPathNodeIterator nvit = nv.Select(xPath);
			if (nvit.Count > 0)
			{
				retList = new List<RX_console_report_task_detail>();
				while (nvit.MoveNext())
				{
					retList.Add(new RX_console_report_task_detail(nvit.Current));
				}
			}
			return retList;
		}

		public Int32 P_col_seqno
		{
			get
			{
				return Int32.Parse(GetAttribute(AttributeKey.col_seqno.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.col_seqno.ToString(), value.ToString());
			}
		}

		public String P_col_path
		{
			get
			{
				return GetAttribute(AttributeKey.col_path.ToString());
			}
			set
			{
				SetAttribute(AttributeKey.col_path.ToString(), value.ToString());
			}
		}

		/// <summary>
		/// Raw integer type code. It throws FormatException when the text is not a whole number.
		/// </summary>
		public Int32 P_col_type
		{
			get
			{
				return Int32.Parse(GetAttribute(AttributeKey.col_type.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.col_type.ToString(), value.ToString());
			}
		}

		/// <summary>
		/// Falls back to DateTime.MinValue when the attribute is missing or does not parse, because
		/// TryParse sets the out value to MinValue on failure.
		/// </summary>
		public DateTime P_col_modified
		{
			get
			{
				DateTime retVal = DateTime.MinValue;
				DateTime.TryParse(GetAttribute(AttributeKey.col_modified.ToString()), out retVal);
				return retVal;
			}
			set
			{
				SetAttribute(AttributeKey.col_modified.ToString(), value.ToString());
			}
		}

		public Int64 P_col_sizeinbytes
		{
			get
			{
				return Int64.Parse(GetAttribute(AttributeKey.col_sizeinbytes.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.col_sizeinbytes.ToString(), value.ToString());
			}
		}

		/// <summary>
		/// Formats the raw byte count through FormatBytes. The compressed size property below does
		/// the same.
		/// </summary>
		public String P_col_sizeinbytesString
		{
			get
			{
				return FormatBytes(P_col_sizeinbytes);
			}
		}
		public Int64 P_col_compressedsizeinbytes
		{
			get
			{
				return Int64.Parse(GetAttribute(AttributeKey.col_compressedsizeinbytes.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.col_compressedsizeinbytes.ToString(), value.ToString());
			}
		}

		public String P_col_compressedsizeinbytesString
		{
			get
			{
				return FormatBytes(P_col_compressedsizeinbytes);
			}
		}

		public Int32 P_col_errorcode
		{
			get
			{
				return Int32.Parse(GetAttribute(AttributeKey.col_errorcode.ToString()));
			}
			set
			{
				SetAttribute(AttributeKey.col_errorcode.ToString(), value.ToString());
			}
		}
	}
}
