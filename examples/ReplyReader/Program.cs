using System;
using System.IO;
using QuariTix;

namespace ReplyReader
{
    /// <summary>
    /// Example of the QuariTix library: reads a reply file, prints its files and tasks with typed
    /// values, then builds a user record and prints it as XML.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            string reply = File.ReadAllText(args[0]);

            foreach (RX_fsobject file in RX_fsobject.fromXml2List(reply))
                Console.WriteLine("file {0}: {1}, modified {2:u}", file.P_path, file.P_sizebytesString, file.P_modified.ToUniversalTime());

            foreach (RX_task task in RX_task.fromXml2List(reply) ?? new System.Collections.Generic.List<RX_task>())
                Console.WriteLine("task {0}: {1}", task.P_id, task.P_taskstateString);

            RX_users user = new RX_users();
            user.P_username = "CORP\\jdoe";
            user.P_email = "jdoe@corp.test";
            user.P_expire = new DateTime(2027, 3, 1, 0, 0, 0, DateTimeKind.Utc);
            Console.WriteLine(user.ToXml());
        }
    }
}
