/*
 * Holds one user_license record with an id and licensed and used counts, filled from a navigator
 * or an XML string. It has no list helper.
 */
using System;
using System.Xml.XPath;
using System.Resources;

namespace QuariTix {
    [Serializable]
    public class RX_user_license : RX_base {
        public enum AttributeKey {
            id,
            licensed,
            used,
        }

        public RX_user_license(XPathNavigator nv) : base(NodeName) {
            if (nv.HasAttributes)
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public RX_user_license(string xml): base(NodeName) {
            FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public RX_user_license(): base(NodeName) {}

        public static string NodeName { get { return "user_license"; } }

		public string P_id {
			// The id is kept as a string, unlike the integer ids of other record types.
			get { return GetAttribute(AttributeKey.id.ToString()); }
			set { SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
        }

		public int P_licensed {
			// int.Parse throws if the stored text is not an integer, so these counts must be
			// present as numbers. The setters write decimal text.
			get { return int.Parse(GetAttribute(AttributeKey.licensed.ToString())); }
			set { SetAttribute(AttributeKey.licensed.ToString(), value.ToString()); }
        }

		public int P_used {
			get { return int.Parse(GetAttribute(AttributeKey.used.ToString())); }
			set { SetAttribute(AttributeKey.used.ToString(), value.ToString()); }
        }
    }
}
