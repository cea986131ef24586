/*
 * Holds dataset_id, backuptimestamp, path, prefix and pagesize as attributes of a
 * local_backup_object_version_browse element. It differs from the browse class only in using path
 * instead of startpath, and can be built empty, from a navigator, or from XML.
 */
using System.Xml.XPath;
namespace QuariTix
{
	public class RX_local_backup_object_version_browse: RX_base
	{
		public enum AttributeKey
		{ 
			dataset_id,
			backuptimestamp,
			path,
			prefix,
			pagesize
		}
		public RX_local_backup_object_version_browse(): base(NodeName)
		{
		}		
		public RX_local_backup_object_version_browse(XPathNavigator nv) : base(NodeName)
		{
            if (nv.HasAttributes)
                this.ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv);
		}
		
		public RX_local_backup_object_version_browse(string xml): base(NodeName)
		{
			this.FromXml(xml, System.Enum.GetNames(typeof(AttributeKey)));
		}
		public static string NodeName 
		{ 
			get
			{
				return "local_backup_object_version_browse";
			} 
		}
	}
}
