/*
 * Wraps one "sendto_dataserver" element holding id, hostname and port, built from an
 * XPathNavigator, from an XML string, or empty. It defines no typed properties, so its values are
 * read through the base class by AttributeKey name.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
	/// <summary>
	/// Summary description for RX_sendto_dataserver.
	/// </summary>
	public class RX_sendto_dataserver : RX_base
	{
		#region TYPE & ENUMS

		public enum AttributeKey
		{			
			id				= 0,
			hostname		= 1,
			port			= 2
		};
		#endregion
		#region CONSTRUCTOR

		/// <summary>
        /// Constructor
        /// </summary>
        /// <param name="nv"></param>
        public RX_sendto_dataserver(XPathNavigator nv) : base(RX_sendto_dataserver.NodeName)
        {  
			// Parses only when the element has attributes; otherwise the object stays empty.
			if(nv.HasAttributes == true)
			{				
				ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv);
			}
		}

		public RX_sendto_dataserver(String xml) : base(RX_sendto_dataserver.NodeName) 
		{  			
			FromXml(xml, System.Enum.GetNames(typeof(AttributeKey)));
		}

		/// <summary>
        /// Constructor
        /// </summary>
		public RX_sendto_dataserver() : base(RX_sendto_dataserver.NodeName) 
        {			
        }

        public static string NodeName
        {
            get	{ return "sendto_dataserver"; }
        }
		#endregion
	}
}
