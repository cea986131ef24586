using System;
using System.Xml.XPath;

namespace QuariTix
{
    /// <summary>
    /// Server acknowledgement of a request. Which attributes appear depends on the request.
    /// </summary>
    public class RX_ack : RX_base
    {
        /// <summary>
        /// Names must match the server's attribute names exactly, because parsing uses these member
        /// names.
        /// </summary>
        public enum AttributeKey
        {
            cloud_id, /* uint64 */
            dataserver_id, /* uint64 */
            task_id, /* uint64 */
            errorcode, /* uint16 */
            object_id, /* uint64 of object just created */
            olfolder_id, /* uint64 id of new OLike folder */
            jmfolder_id, /* uint64 id of new JM folder */
            /// <summary>
            /// These members carry no type note. Read them through GetAttribute as strings.
            /// </summary>
            taskrouting_id,
            chunk_id,
            volume_id,
            mountpath_id,
            param, /* text */
            message, /* text of a message */
            pointoftime,
            totalhits,
            totalBytesRestored,
            backupstatus,
            totalmanageddata,
            enctotalmanageddata,
            openstack_auth_token
        }
        public RX_ack()
            : base(NodeName)
        {
        }
        public RX_ack(XPathNavigator nv)
            : base(NodeName)
        {
            // Attributes that are not listed in AttributeKey are ignored.
            if (nv.HasAttributes)/* Parse all known attributes. */
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
        }

        public RX_ack(string xml)
            : base(NodeName)
        {
            this.FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
        }

        public static string NodeName
        {
            get
            {
                return "ack";
            }
        }
    }
}
