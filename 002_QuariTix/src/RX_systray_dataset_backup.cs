/*
 * Binds the systray_dataset_backup node name and two attribute names, dataagent_id and options, to
 * RX_base parsing; the class adds no typed properties and no list loader of its own.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using BelriVan;

namespace QuariTix
{
	public class RX_systray_dataset_backup : RX_base
	{
		#region Attributes

		public enum AttributeKey
		{
			dataagent_id,
			options,
		}


		#endregion

		#region Constructor

		public RX_systray_dataset_backup(System.Xml.XPath.XPathNavigator nv)
			: base(NodeName)
		{
			if (nv.HasAttributes)
			{
				ParseAttributes( Enum.GetNames( typeof(AttributeKey)), nv);
			}
		}

		public RX_systray_dataset_backup(string xml)
			: base(NodeName)
		{
			FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
		}

		public RX_systray_dataset_backup()
			: base(NodeName)
		{
		}

		#endregion

		#region Static Members

		public static string NodeName
		{
			get
			{
				return "systray_dataset_backup";
			}
		}
		#endregion

	}
}
