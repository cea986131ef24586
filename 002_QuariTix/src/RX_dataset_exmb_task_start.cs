/*
 * Describes one dataset_exmb_task_start element: the task, community, dataset and data server ids,
 * plus a stream number, a total stream count and a format. Two instances count as equal when their
 * task_id attributes match, whatever the other attributes hold.
 */
using System;
using System.Xml.XPath;
using RSConstants;

namespace QuariTix
{
    /// <summary>
    /// Enum class for attributes of dataset_exmb_task_start
    ///</summary>
    [Serializable()]
    public class RX_dataset_exmb_task_start : RX_base
    {
        #region Static
        /// <summary>
        /// Enums for the nodes attributes
        ///</summary>
        public enum AttributeKey { task_id, community_id, dataset_id, dataserver_id, streamNumber, totalStreams, format }
        ;
        // identify the xml string root
        public static string NodeName
        {
            get { return "dataset_exmb_task_start"; }
        }

        #endregion

        #region Constructors

        public RX_dataset_exmb_task_start(XPathNavigator nv)
            : base(RX_dataset_exmb_task_start.NodeName)
        {
            if (nv.HasAttributes)
            {
                ParseAttributes(typeof(RX_dataset_exmb_task_start.AttributeKey).GetEnumNames(), nv);
            }
        }

        public RX_dataset_exmb_task_start(String xml)
            : base(RX_dataset_exmb_task_start.NodeName)
        {
            FromXml(xml, typeof(RX_dataset_exmb_task_start.AttributeKey).GetEnumNames());
        }

        public RX_dataset_exmb_task_start()
            : base(RX_dataset_exmb_task_start.NodeName)
        {
        }

        #endregion

        /// <summary>
        /// Compares only the task_id text. obj must be this type: another type makes the cast throw
        /// InvalidCastException. Null passes the cast but then throws NullReferenceException on the
        /// GetAttribute call.
        /// </summary>
        public override bool Equals(object obj)
        {
            RX_dataset_exmb_task_start objToCompare = (RX_dataset_exmb_task_start)obj;
            return GetAttribute(AttributeKey.task_id.ToString()).Equals(objToCompare.GetAttribute(AttributeKey.task_id.ToString()));
        }

    }
}
