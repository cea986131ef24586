/*
 * Wraps one "splibrary" element, taking the AttributeKey names as its attributes; it has only a
 * navigator constructor and no typed properties.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
	/// <summary>
	/// Summary description for splibrary.
	/// </summary>
	public class RX_splibrary : RX_base
	{
		public enum AttributeKey
		{			
			id				= 0,
			spsite_id		= 1,
			librarytype		= 2,			
			name			= 3,
			attr			= 4,
			ctime			= 5
		};
		#region ENUMS

		// V_CTR_SPLIBRARY.ATTR: : QUALIFIER(1=Disabled, 2=MarkForDelete, 4=Detached, 8=Offline, 16=NotExist)
		public enum attrValue 
		{		    
            /// <summary>
            /// These are bit flags, so one attr value can carry several states, for example 3 for
            /// Disabled plus MarkForDelete.
            /// </summary>
            Disabled =  1,
            MarkForDelete = 2,
            Detached    = 4,
            Offline     = 8,
            NotExist    = 16
		};
		#endregion

		public RX_splibrary(XPathNavigator nv) : base(RX_splibrary.NodeName)
		{  
			if(nv.HasAttributes == true)
			{				
				ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv);
			}
		}
		
        public static string NodeName
        {
            get	{ return "splibrary"; }
        }
	}
}
