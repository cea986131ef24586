/*
 * Holds dataset_id, backuptimestamp, startpath, prefix and pagesize as attributes of a
 * local_backup_browse element. An instance is built empty, from a positioned navigator, or from an
 * XML string.
 */
using System.Xml.XPath;
namespace QuariTix
{
	public class RX_local_backup_browse: RX_base
	{
		public enum AttributeKey
		{ 
			dataset_id,
			backuptimestamp,
			startpath,
			prefix,
			pagesize
		}
		public RX_local_backup_browse(): base(NodeName)
		{
		}		
		public RX_local_backup_browse(XPathNavigator nv) : base(NodeName)
		{
            if (nv.HasAttributes)
                this.ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv);
		}
		
		public RX_local_backup_browse(string xml): base(NodeName)
		{
			this.FromXml(xml, System.Enum.GetNames(typeof(AttributeKey)));
		}
		public static string NodeName 
		{ 
			get
			{
				return "local_backup_browse";
			} 
		}
	}
}
