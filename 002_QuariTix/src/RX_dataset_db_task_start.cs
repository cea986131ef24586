/*
 * Wraps a "dataset_db_task_start" XML element whose attributes identify a task, together with a
 * dataset, a routing entry and a stream number out of a total. Instances are filled only from an
 * XPath node or left empty. Equality depends on the task id alone.
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
    public class RX_dataset_db_task_start : RX_base
    {
        public enum AttributeKey { task_id, cloud_id, dataset_id, taskrouting_id, streamNumber, totalStreams};

        
        public RX_dataset_db_task_start() : base(NodeName) { }
        public RX_dataset_db_task_start(XPathNavigator nv) : base(NodeName)
        {
           if (nv.HasAttributes)
           {
                ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
           }
        }
     
        public static string NodeName
        {
            get { return "dataset_db_task_start"; }
        }

        /// <summary>
        /// Two objects are equal when their task_id strings match, whatever their other attributes
        /// hold. A null argument leads to a NullReferenceException, and an argument of another type
        /// makes the cast throw.
        /// </summary>
        public override bool Equals(Object obj)
        {
            RX_dataset_db_task_start item = (RX_dataset_db_task_start)obj;
            return this.GetAttribute(AttributeKey.task_id.ToString()).Equals(item.GetAttribute(AttributeKey.task_id.ToString()));
        }

    }
}
