/*
 * Reads user rows of a console report. fromXml2List selects each console_report_user element, and
 * the navigator constructor copies the attributes named in AttributeKey into RX_base storage.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{

	public class RX_console_report_user : RX_base

	{
		public RX_console_report_user(XPathNavigator nv) : base(NodeName)
		{

			if (nv.HasAttributes)
			{
				ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
			}
		}
		public enum AttributeKey
		{
			col_seqno,
			col_username,
			col_role,
			col_email,
			col_expiretime,
			col_creationtime,
			col_community_id,
			col_notes
		}
		public static string NodeName { get { return "console_report_user"; } }


		/// <summary>
		/// Returns null instead of an empty list when no such element exists. LoadXml throws on
		/// malformed XML.
		/// </summary>
		public static List<RX_console_report_user> fromXml2List(string xml)
		{
			List<RX_console_report_user> retList = null;
			XmlDocument doc = new XmlDocument ();
			doc.LoadXml (xml);
			XPathNavigator nv = doc.CreateNavigator ();
			string xPath = "//" + NodeName;
			XPathNodeIterator nvit = nv.Select (xPath);
			if (nvit.Count > 0) {
				retList = new List<RX_console_report_user>();
				while (nvit.MoveNext ()) {
					retList.Add(new RX_console_report_user (nvit.Current));
				}
			}
			return retList;
		}
	}
}
