/*
 * Wraps one "sched_olobject" XML element, taking the AttributeKey names as its attributes. It has
 * only a navigator constructor and no typed properties, so its values are read through the base
 * class by key name.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
	/// <summary>
	/// Summary description for sched_olobject.
	/// </summary>
	public class RX_sched_olobject : RX_base
	{
		#region TYPE & ENUMS

		public enum AttributeKey
		{			
			id					= 0,
			sched_id			= 1,
			olstore_id			= 2,			
			olfolder_id			= 3,
			olobject_id			= 4
		};
		#endregion
		#region CONSTRUCTOR

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="nv"></param>
		public RX_sched_olobject(XPathNavigator nv) : base(RX_sched_olobject.NodeName)
		{  
			if(nv.HasAttributes == true)
			{				
				ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv);
			}
		}

		public static string NodeName
		{
			get	{ return "sched_olobject"; }
		}
		#endregion
	}
}
