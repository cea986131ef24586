/*
 * Wraps one "spobject" element with the eight AttributeKey attributes, parsed through the base
 * class when the navigator shows attributes.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
	/// <summary>
	/// Summary description for spobject.
	/// </summary>
	public class RX_spobject : RX_base
	{
		public enum AttributeKey
		{			
			id				= 0,
			splibrary_id	= 1,
			url				= 2,
			sizebytes		= 3,			
			modified		= 4,			
			attributes		= 5,
			attr			= 6,
			ctime			= 7
		};
		#region ENUMS

		// V_CTR_SPOBJECT.ATTR: : QUALIFIER(1=Disabled, 2=MarkForDelete, 4=Detached, 8=Offline, 16=NotExist)
		public enum attrValue 
		{		    
            /// <summary>
            /// attr is parsed as text along with the other keys, and these flags give meaning to
            /// its bits when a caller tests them, for example value &amp; 8 for Offline.
            /// </summary>
            Disabled =  1,
            MarkForDelete = 2,
            Detached    = 4,
            Offline     = 8,
            NotExist    = 16
		};
		#endregion

		public RX_spobject(XPathNavigator nv) : base(RX_spobject.NodeName)
		{  
			if(nv.HasAttributes == true)
			{				
				ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv);
			}
		}

		
        public static string NodeName
        {
            get	{ return "spobject"; }
        }
	}
}
