/*
 * Wraps one "spobject_task" element, taking the AttributeKey names as its attributes; it has only
 * a navigator constructor and no typed properties.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
	/// <summary>
	/// Summary description for spobject_task.
	/// </summary>
	public class RX_spobject_task : RX_base
	{
		public enum AttributeKey
		{			
			id				= 0,
			spobject_id		= 1,
			splibrary_id	= 2,
			sizebytes		= 3,										
			task_id			= 4,
			mountpath_id	= 5,
			volume_id		= 6,
			segment			= 7,
			attr			= 8,
			ctime			= 9
		};
		#region ENUMS

		// V_CTR_SPOBJECT_TASK.ATTR: QUALIFIER(1=Disabled, 2=MarkForDelete, 4=Detached, 8=Offline, 16=NotExist)';
		public enum attrValue 
		{		    
            /// <summary>
            /// One attr value may combine several of these bits: 6, for example, means
            /// MarkForDelete plus Detached.
            /// </summary>
            Disabled =  1,
            MarkForDelete = 2,
            Detached    = 4,
            Offline     = 8,
            NotExist    = 16
		};
		#endregion

		public RX_spobject_task(XPathNavigator nv) : base(RX_spobject_task.NodeName)
		{  
			if(nv.HasAttributes == true)
			{				
				ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv);
			}
		}
		
        public static string NodeName
        {
            get	{ return "spobject_task"; }
        }
	}
}
