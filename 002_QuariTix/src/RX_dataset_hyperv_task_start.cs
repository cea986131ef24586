/*
 * Declares an internal class with no fields and only a parameterless constructor.
 */
using System.Xml.XPath;
using RSConstants;

namespace QuariTix
{
    class RX_dataset_hyperv_task_start
    {
        public RX_dataset_hyperv_task_start()
        {
        }
    }
}
