/*
 * Wraps one "spsite" element whose attributes, including username and pwd, are parsed through the
 * base class under the AttributeKey names.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
	/// <summary>
	/// Summary description for spsite.
	/// </summary>
	public class RX_spsite : RX_base
	{
		public enum AttributeKey
		{			
			id				= 0,
			dataset_id		= 1,			
			name			= 2,			
			site			= 3,
			username        = 4,
            pwd             = 5,

			attr			= 6,
			ctime			= 7
		};
		#region ENUMS

		// V_CTR_SPLIBRARY.ATTR: : QUALIFIER(1=Disabled, 2=MarkForDelete, 4=Detached, 8=Offline, 16=NotExist)
		public enum attrValue 
		{		    
            /// <summary>
            /// These are bit flags, so a value such as 9 carries Disabled and Offline together.
            /// </summary>
            Disabled =  1,
            MarkForDelete = 2,
            Detached    = 4,
            Offline     = 8,
            NotExist    = 16
		};
		#endregion

		public RX_spsite(XPathNavigator nv) : base(RX_spsite.NodeName)
		{  
			if(nv.HasAttributes == true)
			{				
				ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv);
			}
		}
		
        public static string NodeName
        {
            get	{ return "spsite"; }
        }
	}
}
