/*
 * Wraps one file-system object entry of a schedule, read from a "sched_fsobject" XML element, with
 * its attributes named by AttributeKey and kept in the base class's attribute store. fromXml2List
 * builds one object per matching element found at any depth in the document, and it returns null
 * rather than an empty list when nothing matches. P_id parses to an int on every read, while the
 * other ids are kept as text, and only the path passes through FormatXml when it is set.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;

namespace QuariTix
{
	/// <summary>
	/// Summary description for sched_fsobject.
	/// </summary>
	public class RX_sched_fsobject : RX_base
	{
		#region TYPE & ENUMS

		public enum AttributeKey
		{			
			id					= 0,
			sched_id			= 1,
			dataset_id			= 2,			
			fscontent_id		= 3,
			fsobject_path		= 4,
			fsobject_task_id	= 5
		};

		#endregion
		#region CONSTRUCTOR

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="nv"></param>
		public RX_sched_fsobject(XPathNavigator nv) : base(RX_sched_fsobject.NodeName)
		{  
			if(nv.HasAttributes == true)
			{				
				ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv);
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public RX_sched_fsobject() : base(RX_sched_fsobject.NodeName) 
		{			
		}

		public static string NodeName
		{
			get	{ return "sched_fsobject"; }
		}

		#endregion
		#region FORMAT FROM STRING

		public static List<RX_sched_fsobject> fromXml2List(string xml)
		{			
			// Stays null unless at least one element matches, so callers must check for null
			// before they iterate the result.
			List<RX_sched_fsobject> entry = null;
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(xml);

			XPathNavigator navigator = doc.CreateNavigator();  
			string query = "//" + RX_sched_fsobject.NodeName;

			XPathNodeIterator nodes = navigator.Select(query);
			if (nodes.Count > 0) 
			{
				entry = new List<RX_sched_fsobject>(); 
				while (nodes.MoveNext())
				{
					entry.Add(new RX_sched_fsobject(nodes.Current));
				}				
			}
			return entry;
		}

		#endregion
		#region P_ATTRIBUTES

		/// <summary>
		/// id
		/// </summary>
		public int P_id
		{
			set { this.SetAttribute(AttributeKey.id.ToString(), value.ToString());}
			// int.Parse throws if the id text is not an integer, unlike the string-typed ids
			// below, which return whatever is stored.
			get { return int.Parse(this.GetAttribute(AttributeKey.id.ToString()));}            
		}	

		/// <summary>
		/// sched_id
		/// </summary>
		public string P_sched_id
		{
			// The value is stored as given, with no ToString() call, so these string setters do
			// not throw on null themselves.
			set { this.SetAttribute(AttributeKey.sched_id.ToString(), value);}
			get { return this.GetAttribute(AttributeKey.sched_id.ToString());}            
		}

		/// <summary>
		/// dataset_id
		/// </summary>
		public string P_dataset_id
		{
			set { this.SetAttribute(AttributeKey.dataset_id.ToString(), value);}
			get { return this.GetAttribute(AttributeKey.dataset_id.ToString());}            
		}

		/// <summary>
		/// fscontent_id
		/// </summary>
		public string P_fscontent_id
		{
			set { this.SetAttribute(AttributeKey.fscontent_id.ToString(), value);}
			get { return this.GetAttribute(AttributeKey.fscontent_id.ToString());}            
		}

		/// <summary>
		/// fsobject_path
		/// </summary>
		public string P_fsobject_path
		{
			set { this.SetAttribute(AttributeKey.fsobject_path.ToString(), RX_base.FormatXml(value));}
			get { return this.GetAttribute(AttributeKey.fsobject_path.ToString());}            
		}	

		/// <summary>
		/// fsobject_task_id
		/// </summary>
		public string P_fsobject_task_id
		{
			set { this.SetAttribute(AttributeKey.fsobject_task_id.ToString(), value);}
			get { return this.GetAttribute(AttributeKey.fsobject_task_id.ToString());}            
		}	
		#endregion
	}
}
