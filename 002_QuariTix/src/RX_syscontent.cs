/*
 * Wraps one syscontent element as a read-only view: eleven attribute names are parsed, but only
 * id, dataset_id and server are exposed, each as its raw string. fromXml2List returns one instance
 * per matching element sorted by logicalpath, or null if none match.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using BelriVan;

namespace QuariTix
{
	public class RX_syscontent : RX_base
	{
		#region Attributes

		/// <summary>
		/// Every name here is parsed from the element, even those with no property.
		/// </summary>
		public enum AttributeKey
		{
			id,
			dataset_id,
			server,
			component,
			vsswriter,
			componentnumber,
			logicalpath,
			componentname,
			attr,
			ctime,
			lastprunetime,
		}

		/// <summary>
		/// This flag set stops at NotExist; no Obsoleted member exists here.
		/// </summary>
		public enum attrValue
		{
			Disabled=1,
            MarkForDelete = 2,
			Detached = 4,
			Offline = 8,
			NotExist = 16
		}


		#endregion

		#region Constructor

		public RX_syscontent(System.Xml.XPath.XPathNavigator nv)
			: base(NodeName)
		{
			if (nv.HasAttributes)
			{
				ParseAttributes( Enum.GetNames( typeof(AttributeKey)), nv);
			}
		}

		public RX_syscontent(string xml)
			: base(NodeName)
		{
			FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
		}

		public RX_syscontent()
			: base(NodeName)
		{
		}

		#endregion

		#region Static Members

		public static string NodeName
		{
			get
			{
				return "syscontent";
			}
		}


		public static List<RX_syscontent> fromXml2List(string xml)
		{
			List<RX_syscontent> list = null;

			System.Xml.XmlDocument  doc = new System.Xml.XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(xml);

			System.Xml.XPath.XPathNavigator nv = doc.CreateNavigator();
			string query = "//" + NodeName;

			XPathExpression expr = nv.Compile(query);
			// Orders the matches by the text of the logicalpath attribute, ascending, before
			// building the list.
			expr.AddSort("@" + AttributeKey.logicalpath.ToString(), XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Text);
			System.Xml.XPath.XPathNodeIterator nit = nv.Select(expr);
			if (nit.Count > 0)
			{
				list = new List<RX_syscontent>();
				while (nit.MoveNext())
				{
					list.Add(new RX_syscontent(nit.Current));
				}
			}
			return list;
		}
		#endregion


		#region Properties
		


		public string P_id
		{
			get
			{
				return GetAttribute(AttributeKey.id.ToString());
			}
			
		}


		public string P_dataset_id
		{
			get
			{
				return GetAttribute(AttributeKey.dataset_id.ToString());
			}
			
		}


		public string P_server
		{
			get
			{
				return GetAttribute(AttributeKey.server.ToString());
			}
			
		}

		#endregion

	}
}
