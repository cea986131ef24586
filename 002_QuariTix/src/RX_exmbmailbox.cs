/*
 * Wraps three XML element kinds, exmbfolder, exmbitem and exmbmailbox, as RX_base objects whose
 * attributes are named by each class's AttributeKey enum. Each class can be built from an
 * XPathNavigator on one element, from an XML string through FromXml, or empty. The static
 * fromXml2List helpers load a whole document, select every matching element at any depth and build
 * one object per match. Typed P_ properties read, and for foldertype also write, those attributes
 * through the base GetAttribute and SetAttribute.
 */
namespace QuariTix{
	using System;
	using System.Collections.Generic;
	using System.Xml;
	using System.Xml.XPath; 

	public class RX_exmbfolder : RX_base
	{
		/// <summary>
		/// ParseAttributes runs only when the element carries attributes; an element with none
		/// gives an object in the same state as the parameterless constructor.
		/// </summary>
		public RX_exmbfolder(XPathNavigator nv) : base(NodeName)
		{
			if (nv.HasAttributes)
			{
				ParseAttributes(Enum.GetNames(typeof(AttributeKey)),nv);
			}
		}

		public RX_exmbfolder(string xml) : base(NodeName)
		{
			FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
		}

		public RX_exmbfolder() : base(NodeName)
		{
		}

		public static string NodeName
		{
			get
			{
				return "exmbfolder";
			}
		}

		/// <summary>
		/// Returns null, not an empty list, when the document has no exmbfolder element, so callers
		/// must test for null. The "//" expression also finds nested elements, in document order,
		/// and malformed XML makes LoadXml throw XmlException.
		/// </summary>
		public static List<RX_exmbfolder> fromXml2List(string xml)
		{
			List<RX_exmbfolder> list = null;

			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			XPathNavigator nav = doc.CreateNavigator();
			string selectEpr = "//" + NodeName;

			XPathNodeIterator iter = nav.Select(selectEpr);
			if (iter.Count > 0)
			{
				list = new List<RX_exmbfolder>();

				while (iter.MoveNext())
				{
					list.Add(new RX_exmbfolder(iter.Current));
				}
			}

			return list;
		}

		/// <summary>
		/// Maps each folder's id attribute to the folder. The ascending text sort on path only sets
		/// the order in which entries are added. Two elements with the same id make Dictionary.Add
		/// throw ArgumentException and abort the whole call. Like fromXml2List, it returns null
		/// when nothing matches.
		/// </summary>
		public static Dictionary<string, RX_exmbfolder> fromXml2List2(string xml)
		{
			Dictionary<string, RX_exmbfolder> dlist = null;

			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			XPathNavigator nav = doc.CreateNavigator();
			string selectEpr = "//" + NodeName;

			XPathExpression Expr = nav.Compile(selectEpr);
			Expr.AddSort("@" + AttributeKey.path.ToString(), XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Text);
			XPathNodeIterator iter = nav.Select(Expr);
			if (iter.Count > 0)
			{
				dlist = new Dictionary<string, RX_exmbfolder>();

				while (iter.MoveNext())
				{
					RX_exmbfolder t = new RX_exmbfolder(iter.Current);
					dlist.Add(t.GetAttribute(AttributeKey.id.ToString()), t);
				}
			}

			return dlist;
		}

		#region Properties

		/// <summary>
		/// These member names are the XML attribute names given to ParseAttributes, FromXml and
		/// GetAttribute, so renaming a member changes which attribute is read.
		/// </summary>
		public enum AttributeKey
		{
			id,exmbcontent_id,parentid,smtpaddress,path,foldertype,lastbackuptime,attr,ctime
		};
		//  attr value
		public enum attrValue
		{
			/// <summary>
			/// Bit flags held in attr, so several can be combined; for example 3 means Disabled
			/// plus MarkForDelete.
			/// </summary>
			Disabled = 1<<0,
			MarkForDelete = 1<<1,
			Detached = 1<<2,
			Offline = 1<<3,
			NotExist = 1<<4
		}

		//foldertype value
		public enum defaultfoldertypeValue
		{
			/// <summary>
			/// Values run from 1 to 15 in declaration order, so olInbox is 5; inserting a member
			/// shifts every later value.
			/// </summary>
			olCalendar=1,
			olContacts,
			olDeletedItems,
			olDrafts,
			olInbox,
			olJournal,
			olJunkEmail,
			olNotes,
			olOutbox,
			olRSSFeeds,
			olSentItems,
			olSyncIssues,
			olTasks,
			olUnknown,
			olSpam
		}

		public string P_id
		{
			get{return GetAttribute(AttributeKey.id.ToString());}
		}

		public string P_exmbcontent_id
		{
			get{return GetAttribute(AttributeKey.exmbcontent_id.ToString());}
		}

		public string P_parentid
		{
			get{return GetAttribute(AttributeKey.parentid.ToString());}
		}

		public string P_path
		{
			get{return GetAttribute(AttributeKey.path.ToString());}
		}

		public string P_smtpaddress
		{
			get{return GetAttribute(AttributeKey.smtpaddress.ToString());}
		}

		/// <summary>
		/// The only writable property here, and the value goes to SetAttribute unchanged, with no
		/// FormatXml step.
		/// </summary>
		public string P_foldertype
		{
			get{return GetAttribute(AttributeKey.foldertype.ToString());}
			set { SetAttribute(AttributeKey.foldertype.ToString(), value);}
		}
		#endregion
	}

	public class RX_exmbitem : RX_base
	{
		public RX_exmbitem(XPathNavigator nv) : base(NodeName)
		{
			if (nv.HasAttributes)
			{
				ParseAttributes(Enum.GetNames(typeof(AttributeKey)),nv);
			}
		}

		public RX_exmbitem(string xml) : base(NodeName)
		{
			FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
		}

		public RX_exmbitem() : base(NodeName)
		{
		}

		public static string NodeName
		{
			get
			{
				return "exmbitem";
			}
		}

		public static List<RX_exmbitem> fromXml2List(string xml)
		{
			List<RX_exmbitem> list = null;

			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			XPathNavigator nav = doc.CreateNavigator();
			string selectEpr = "//" + NodeName;

			XPathNodeIterator iter = nav.Select(selectEpr);
			if (iter.Count > 0)
			{
				list = new List<RX_exmbitem>();

				while (iter.MoveNext())
				{
					list.Add(new RX_exmbitem(iter.Current));
				}
			}

			return list;
		}

		#region Properties

		/// <summary>
		/// There are no typed accessors; these names only tell ParseAttributes and FromXml which
		/// attributes to take.
		/// </summary>
		public enum AttributeKey
		{
			dtime, entryid,folderid,exmbcontent_task_id,path,sizebytes,modified,itemtype,parentid,smtpaddress,subject,sender,to,receivedtime,senton,startdate,expirytime,fullname,foldertype,filesize,errors
		};
		#endregion
	}

	public class RX_exmbmailbox : RX_base
	{
		public RX_exmbmailbox(XPathNavigator nv) : base(NodeName)
		{
			if (nv.HasAttributes)
			{
				ParseAttributes(Enum.GetNames(typeof(AttributeKey)),nv);
			}
		}

		public RX_exmbmailbox(string xml) : base(NodeName)
		{
			FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
		}

		public RX_exmbmailbox() : base(NodeName)
		{
		}

		public static string NodeName
		{
			get
			{
				return "exmbmailbox";
			}
		}

		/// <summary>
		/// Like the folder helper, this returns null when no exmbmailbox element exists anywhere in
		/// the document.
		/// </summary>
		public static List<RX_exmbmailbox> fromXml2List(string xml)
		{
			List<RX_exmbmailbox> list = null;

			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			XPathNavigator nav = doc.CreateNavigator();
			string selectEpr = "//" + NodeName;

			XPathNodeIterator iter = nav.Select(selectEpr);
			if (iter.Count > 0)
			{
				list = new List<RX_exmbmailbox>();

				while (iter.MoveNext())
				{
					list.Add(new RX_exmbmailbox(iter.Current));
				}
			}

			return list;
		}

		#region Properties

		public enum AttributeKey
		{
			exmbcontent_id,smtpaddress,name
		};

		public string P_exmbcontent_id
		{
			get{return GetAttribute(AttributeKey.exmbcontent_id.ToString());}
		}

		public string P_smtpaddress
		{
			get{return GetAttribute(AttributeKey.smtpaddress.ToString());}
		}

		public string P_name
		{
			get{return GetAttribute(AttributeKey.name.ToString());}
		}
		#endregion
	}
}
