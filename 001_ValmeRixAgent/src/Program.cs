/*
 * Runs as a command-line agent. Main reads the first argument as a verb and calls one handler,
 * which prints one XML response to standard output; with no arguments or an unknown verb nothing
 * is printed. The handlers cover several jobs: volume shadow copies (through vssadmin, the
 * AlphaVSS API, or the external vsswrt.exe and vssreq.exe programs driven by task files), Active
 * Directory probes, logins and user updates backed by SQL Server, drive listing, and Hyper-V
 * machine discovery through WMI. The VSS handlers set the static fields LOGHEADER, installfolder,
 * stagingFolder, the two output buffers and the pvswriter process before they start child
 * processes, and the output handlers and the writer thread then read those fields. Failures caught
 * by a handler become an errorcode and message attribute in the XML, not a process exit code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using log4net;
using log4net.Config;
using System.Management;
using System.DirectoryServices;
using System.Data.SqlClient;
using Alphaleonis.Win32.Vss;
using QuariTix;

namespace ValmeRixAgent
{
    /// <summary>
    /// Holds every handler as a static method, so the static fields below are shared by all
    /// handlers, by the writer threads and by the process output callbacks within one run.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Logger for the whole class; it has no appenders until Main calls the configurator, so
        /// any logging before that point is not written.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(Program));

        /// <summary>
        /// Prefix of the form "[jobId] " that the VSS handlers set before they log. It stays empty
        /// for the other verbs. It is static so the output callbacks, which run on other threads,
        /// add the same prefix.
        /// </summary>
        static string LOGHEADER = "";

        /// <summary>
        /// Set from args[3] by the VSS2 and VSS2003 handlers. StartVSSWriter builds the vsswrt.exe
        /// path from it, so it must be assigned before the writer thread starts.
        /// </summary>
        private static string installfolder;
        /// <summary>
        /// Set from args[5] by the VSS2 handlers. It is the root under which each job gets its own
        /// subfolder and under which the VOLUME folder is polled for.
        /// </summary>
        private static string stagingFolder;
        /// <summary>
        /// Collects standard error lines from child processes. ErrorTextHandler locks on it, so it
        /// must be a non-null instance before any process with that handler attached writes output.
        /// </summary>
        private static StringBuilder standardErrorText;
        /// <summary>
        /// Same role as standardErrorText, for standard output lines.
        /// </summary>
        private static StringBuilder standardOutputText;

        /// <summary>
        /// One Process object shared by the writer thread, which starts vsswrt.exe in it and waits,
        /// and by the VSS2 handlers, which kill it once the volume folder check ends.
        /// </summary>
        static Process pvswriter = new Process();
        /// <summary>
        /// Writer identifier written into both request formats, the XML one in ProcessVSS2 and the
        /// plain-text one in ProcessVSS2003, so both name the same writer.
        /// </summary>
        static string writerId = "5affb034-969f-4919-8875-88f830d0ef89";

        static void Main(string[] args)
        {
            // Loads log4net settings from the application configuration. This has to run before
            // the argument logging below, or those lines go nowhere.
            log4net.Config.DOMConfigurator.Configure();

            // UTF-8 console output keeps non-ASCII text intact in the printed XML, such as VM
            // names, drive names and directory display names.
            Console.OutputEncoding = Encoding.UTF8;

            // With no arguments the method falls through, and the process exits without printing a
            // response.
            if (args != null && args.Length > 0)
            {
                for (int i = 0; i < args.Length; i++)
                {
                    // Masks the value that follows any "-pwd" flag. For "-adlogin" it also masks
                    // the third argument, because that verb takes the password by position.
                    // Example: "-adlogin CORP\bob pw1" is logged as "-adlogin", "CORP\bob",
                    // "******".
                    bool secret = (i > 0 && args[i - 1].Equals("-pwd")) || (i == 2 && args[0].ToLower().Equals("-adlogin"));
                    logger.Debug("arg: " + (secret ? "******" : args[i]));
                }

                // Only the verb is compared without regard to case. The flags read later by the
                // handlers use Equals on the raw text, so they must be lowercase exactly as
                // written. Each comparison is exact, so "-vss" cannot match "-vss2".
                if (args[0].ToLower().Equals("-vss2"))
                {
                    ProcessVSS2(args);
                    return;
                }
                else if (args[0].ToLower().Equals("-vss2003"))
                {
                    ProcessVSS2003(args);
                    return;
                }
                else if (args[0].ToLower().Equals("-vss"))
                {
                    ProcessVSS(args);
                    return;
                }
                else if (args[0].ToLower().Equals("-adprobe"))
                {
                    ProbeActiveDirectoryUser(args);
                    return;
                }
                else if (args[0].ToLower().Equals("-adusers"))
                {
                    ProcessActiveDirectoryUsers(args);
                    return;
                }
                else if (args[0].ToLower().Equals("-adlogin"))
                {
                    ProcessActiveDirectoryAuthenticate(args);
                    return;
                }
                else if (args[0].ToLower().Equals("-listdrive"))
                {
                    ProcessListDrives(args);
                    return;
                }
                else if (args[0].ToLower().Equals("-listalldrive"))
                {
                    ProcessListAllDrives(args);
                    return;
                }
                else if (args[0].ToLower().Equals("-vsssnapshot"))
                {
                    ProcessVSSSnapshot(args);
                    return;
                }
                else if (args[0].ToLower().Equals("-hypervprobe"))
                {
                    ProbeHyperV(args);
                    return;
                }
            }
        }

        // probe Hyper-V virtual machines
        public static void ProbeHyperV(string[] args)
        {
            // The ack element wraps the response; the per-machine fragments collected in xml are
            // placed between its start and end tags.
            RX_ack ack = new RX_ack();
            // Fragments are added by string concatenation. If the first namespace fails partway
            // through, the fragments already found stay, and the v2 pass appends after them.
            string xml = "";
            try
            {
                logger.Info("start probing Hyper-V virtual machines");

                // Queries the older root\virtualization WMI namespace first. Any exception in this
                // block, including a missing namespace, sends control to the
                // root\virtualization\v2 retry in the catch.
                ManagementScope scope = new ManagementScope("\\\\.\\root\\virtualization");
                ObjectQuery query = new ObjectQuery("SELECT * FROM Msvm_ComputerSystem");
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                ManagementObjectCollection results = searcher.Get();
                foreach (ManagementObject m in results)
                {
                    // Msvm_ComputerSystem returns more than virtual machines, so only entries
                    // whose lowercased Description contains either of the two substrings are kept.
                    // A null Description makes ToString throw, which triggers the v2 retry.
                    if (m["Description"].ToString().ToLower().IndexOf("virtual") >= 0 || m["Description"].ToString().ToLower().IndexOf("虚拟") >= 0)
                    {
                        RX_hypervcontent f = new RX_hypervcontent();
                        // The server attribute carries ElementName, the name shown for the
                        // machine. No other property is reported.
                        f.SetAttribute(RX_hypervcontent.AttributeKey.server.ToString(), m["ElementName"].ToString());
                        xml += f.ToXml();
                        logger.Info("found one Hyper-V virtual machines: " + m["ElementName"].ToString());
                    }
                }

                // Set only after the whole loop finishes. An exception in any iteration skips this
                // line and goes to the retry.
                ack.SetAttribute(RX_ack.AttributeKey.errorcode.ToString(), "0");
            }
            catch (Exception e)
            {
                // Fallback to the v2 namespace, using the same query and the same filter as the
                // first attempt.
                logger.Warn("error when probing Hyper-V, try v2: " + e.Message);
                try
                {
                    ManagementScope scope = new ManagementScope("\\\\.\\root\\virtualization\\v2");
                    ObjectQuery query = new ObjectQuery("SELECT * FROM Msvm_ComputerSystem");
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                    ManagementObjectCollection results = searcher.Get();
                    foreach (ManagementObject m in results)
                    {
                        if (m["Description"].ToString().ToLower().IndexOf("virtual") >= 0 || m["Description"].ToString().ToLower().IndexOf("虚拟") >= 0)
                        {
                            RX_hypervcontent f = new RX_hypervcontent();
                            f.SetAttribute(RX_hypervcontent.AttributeKey.server.ToString(), m["ElementName"].ToString());
                            xml += f.ToXml();
                            logger.Info("found one Hyper-V virtual machines: " + m["ElementName"].ToString());
                        }
                    }

                    ack.SetAttribute(RX_ack.AttributeKey.errorcode.ToString(), "0");
                }
                catch (Exception e2)
                {
                    logger.Error("error when probing Hyper-V for v2: " + e2.Message);
                    // Error 3058 means both namespaces failed. The message attribute holds the
                    // first attempt's exception text (e), while the v2 exception (e2) is only
                    // logged.
                    ack.SetAttribute(RX_ack.AttributeKey.errorcode.ToString(), "3058");
                    ack.SetAttribute(RX_ack.AttributeKey.message.ToString(), RX_base.FormatXml(e.Message));
                }
            }

            // The response is built twice from the same parts, so the log line and the console
            // output are identical.
            logger.Info("send response: " + ack.WriteStartElement() + xml + ack.WriteEndElement());
            Console.WriteLine(ack.WriteStartElement() + xml + ack.WriteEndElement());
        }

        // create vss snapshot
        public static void ProcessVSSSnapshot(string[] args)
        {
            // Error 1002 is preset and is replaced by 0 only after snapshot properties have been
            // read. Any exception before that leaves 1002 in the failure response.
            RX_vssadmin vssadmin = new RX_vssadmin();
            vssadmin.SetAttribute(RX_vssadmin.AttributeKey.errorcode.ToString(), "1002");
            Guid snapshotSetId = new Guid();
            try
            {
                // Positional arguments: [1] job id, [2] source volume such as "C:", [3] backup
                // workspace folder. Missing arguments throw inside the try and produce the failure
                // response.
                string jobId = args[1];
                string sourceLocation = args[2];
                string backupWorkspace = args[3];

                // Set before anything is logged, so every log line of this job carries the job id.
                LOGHEADER = "[" + jobId + "] ";

                // start vss service
                try
                {
                    logger.Debug(LOGHEADER + "starting vss service");

                    // Starts the VSS service through cmd. The exit code is only logged, and any
                    // failure is only logged, so the snapshot attempt goes ahead anyway.
                    Process p = new Process();
                    p.StartInfo.FileName = "cmd";
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.Arguments = "/C net start vss";
                    p.StartInfo.UseShellExecute = false;
                    // The buffers are created here, before any process uses the handlers. The
                    // swprv start below reuses them instead of creating new ones.
                    standardOutputText = new StringBuilder();
                    standardErrorText = new StringBuilder();
                    p.OutputDataReceived += new DataReceivedEventHandler(OutputTextHandler);
                    p.ErrorDataReceived += new DataReceivedEventHandler(ErrorTextHandler);
                    p.Start();
                    p.BeginOutputReadLine();
                    p.BeginErrorReadLine();
                    p.WaitForExit();
                    int exitCode = p.ExitCode;
                    logger.Debug(LOGHEADER + "started vss service, return " + exitCode);
                }
                catch (Exception ew)
                {
                    logger.Error(LOGHEADER + "fail to start vss service, " + ew.Message);
                }

                // start swprv service
                try
                {
                    logger.Debug(LOGHEADER + "starting swprv service");

                    // Same pattern as the vss start above, for the swprv service; a failure here
                    // is logged and not fatal.
                    Process p = new Process();
                    p.StartInfo.FileName = "cmd";
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.Arguments = "/C net start swprv";
                    p.StartInfo.UseShellExecute = false;
                    p.OutputDataReceived += new DataReceivedEventHandler(OutputTextHandler);
                    p.ErrorDataReceived += new DataReceivedEventHandler(ErrorTextHandler);
                    p.Start();
                    p.BeginOutputReadLine();
                    p.BeginErrorReadLine();
                    p.WaitForExit();
                    int exitCode = p.ExitCode;
                    logger.Debug(LOGHEADER + "started swprv service, return " + exitCode);
                }
                catch (Exception e1)
                {
                    logger.Error(LOGHEADER + "fail to start swprv service, " + e1.Message);
                }

                // A fixed 15-second pause before VSS is loaded, whatever the two service starts
                // returned.
                Thread.Sleep(15000);

                // AlphaVSS chooses the VSS implementation that matches the running Windows
                // version.
                IVssImplementation vssImplementation = VssUtils.LoadImplementation();
                using (IVssBackupComponents backupComponents = vssImplementation.CreateVssBackupComponents())
                {
                    logger.Debug(LOGHEADER + "creating vss object");

                    // VSS requires this order: initialize, set context and backup state, gather
                    // writer metadata, start the set, add volumes, prepare, then take the
                    // snapshot. Reordering these calls makes VSS reject the sequence.
                    backupComponents.InitializeForBackup(null);
                    // Persistent together with NoAutoRelease keeps the snapshot after the backup
                    // components are disposed and after this process exits, until
                    // DeleteSnapshotSet removes it below.
                    backupComponents.SetContext(VssVolumeSnapshotAttributes.NoAutoRelease |
                                                VssVolumeSnapshotAttributes.Persistent);
                    // Arguments: no component selection, no bootable system state, Copy backup
                    // type, no partial file support. A Copy backup does not change the writers'
                    // backup history.
                    backupComponents.SetBackupState(false, false, VssBackupType.Copy, false);

                    logger.Debug(LOGHEADER + "created vss object");

                    // Each asynchronous VSS call is waited on at once, so the steps run strictly
                    // one after another.
                    using (var asyncState = backupComponents.GatherWriterMetadata())
                        asyncState.Wait();

                    logger.Debug(LOGHEADER + "starting snapshot");

                    // The set id is kept so that the same set can be deleted later and reported as
                    // shadowcopyset_id.
                    snapshotSetId = backupComponents.StartSnapshotSet();
                    Dictionary<string, Guid> snapshots = new Dictionary<string, Guid>();

                    // Adds the volume root by appending a backslash, so "C:" becomes "C:\".
                    // Guid.Empty lets VSS choose the default provider.
                    snapshots.Add(sourceLocation, backupComponents.AddToSnapshotSet(sourceLocation + "\\", Guid.Empty));

                    using (var asyncState = backupComponents.PrepareForBackup())
                        asyncState.Wait();

                    using (var asyncState = backupComponents.DoSnapshotSet())
                        asyncState.Wait();

                    logger.Debug(LOGHEADER + "snapshot is created");
                    // The dictionary has one entry. The loop reads that entry and breaks, so one
                    // volume is reported.
                    foreach (var kv in snapshots)
                    {
                        VssSnapshotProperties snapshotProperties = backupComponents.GetSnapshotProperties(kv.Value);
                        // SnapshotDeviceObject is the shadow copy device path through which the
                        // frozen volume contents can be read.
                        string volume = snapshotProperties.SnapshotDeviceObject;
                        vssadmin.SetAttribute(RX_vssadmin.AttributeKey.shadowcopy_volume.ToString(), volume);
                        vssadmin.SetAttribute(RX_vssadmin.AttributeKey.shadowcopy_id.ToString(), snapshotProperties.SnapshotId.ToString());
                        vssadmin.SetAttribute(RX_vssadmin.AttributeKey.errorcode.ToString(), "0");
                        vssadmin.SetAttribute(RX_vssadmin.AttributeKey.shadowcopyset_id.ToString(), snapshotSetId.ToString());
                        break;
                    }

                    // The success response is printed here while the process keeps running. The
                    // caller gets the volume path at once, and this process stays alive to delete
                    // the snapshot later.
                    Console.WriteLine(vssadmin.WriteStartElement() + vssadmin.WriteEndElement());
                    logger.Debug(LOGHEADER + "return snapshot " + vssadmin.WriteStartElement() + vssadmin.WriteEndElement());

                    //set up watcher
                    FileInfo fi;
                    // Polls every 5 seconds with no limit for the marker file
                    // <workspace>\task\<jobId>.<drive letter>.done. Example: workspace D:\ws, job
                    // 42 and source "C:" give D:\ws\task\42.C.done.
                    do
                    {
                        Thread.Sleep(5000);
                        fi = new FileInfo(backupWorkspace + @"\task\" + jobId + "." + sourceLocation.Substring(0, 1) + ".done");
                    }
                    while (!fi.Exists);

                    try
                    {
                        // The true argument forces deletion of the whole set created above. A
                        // failure is logged but does not stop the marker cleanup.
                        backupComponents.DeleteSnapshotSet(snapshotSetId, true);
                        logger.Info(LOGHEADER + "vss is done, deleted vss snapshot");
                    }
                    catch (Exception es)
                    {
                        logger.Error(LOGHEADER + "fail to delete vss copy, " + es.Message);
                    }
                    // Removes the marker so that a later run of the same job and drive does not
                    // find it at once and delete its snapshot straight away.
                    fi.Delete();
                    // Returning here skips the failure output below, so a successful run prints
                    // exactly one response.
                    return;
                }
            }
            catch (Exception e)
            {
                // Catches failures from argument reading through snapshot creation. The message is
                // XML-formatted because it becomes an attribute value.
                logger.Error(LOGHEADER + "fail to process vss request, " + e.Message);
                vssadmin.SetAttribute(RX_vssadmin.AttributeKey.message.ToString(), RX_base.FormatXml(e.Message));
            }

            // Reached only on failure. errorcode is then still 1002 unless the snapshot result was
            // already set before the exception.
            Console.WriteLine(vssadmin.WriteStartElement() + vssadmin.WriteEndElement());
        }

        /// <summary>
        /// Walks the tree depth first, recursing into every subdirectory before listing the files
        /// of the current folder. Each full file path is written both to the console and to sw, in
        /// that order.
        /// </summary>
        public static void GetFiles(StreamWriter sw, string folder)
        {
            string[] dirs = Alphaleonis.Win32.Filesystem.Directory.GetDirectories(folder);
            foreach (string dir in dirs)
            {
                GetFiles(sw, dir);
            }

            string[] files = Alphaleonis.Win32.Filesystem.Directory.GetFiles(folder, "*.*");
            foreach (string fileName in files)
            {
                Console.WriteLine(fileName);
                sw.WriteLine(fileName);
            }
        }

        // "-listdrive"
        // list drives
        private static void ProcessListDrives(string[] args)
        {
            // Response for "-listdrive": one fspath element for each local drive, placed between
            // the ack tags.
            RX_ack ack = new RX_ack();

            // Error 534 stays if enumerating drives throws; it becomes 0 only after the loop
            // finishes.
            int res = 534;

            string error = "";
            string xml = "";
            try
            {
                DriveInfo[] drives = DriveInfo.GetDrives();
                foreach (DriveInfo drive in drives)
                {
                    // Leaves out network and CD-ROM drives. Fixed, removable, RAM, unknown and
                    // no-root drives are all listed.
                    if (drive.DriveType != DriveType.Network && drive.DriveType != DriveType.CDRom)
                    {
                        RX_fspath path = new RX_fspath();
                        // Name and path both hold the drive root, such as "C:\". The attr value of
                        // "Directory" marks each entry as browsable.
                        path.SetAttribute(RX_fspath.AttributeKey.name.ToString(), RX_base.FormatXml(drive.Name));
                        path.SetAttribute(RX_fspath.AttributeKey.attr.ToString(), "Directory");
                        path.SetAttribute(RX_fspath.AttributeKey.path.ToString(), RX_base.FormatXml(drive.Name));
                        xml += path.ToXml();
                    }
                }
                res = 0;
            }
            catch (Exception e)
            {
                // CR-LF pairs are removed so the exception text fits in a single attribute value.
                error = e.Message.Replace("\r\n", "");
            }

            if (!String.IsNullOrEmpty(error))
            {
                ack.SetAttribute(RX_ack.AttributeKey.message.ToString(), error);
            }
            ack.SetAttribute(RX_ack.AttributeKey.errorcode.ToString(), res.ToString());
            // If drive enumeration fails, xml is empty and the response holds only the error code
            // and the message.
            Console.WriteLine(ack.WriteStartElement() + xml + ack.WriteEndElement());
        }

        // "-listalldrive"
        // list all drives
        private static void ProcessListAllDrives(string[] args)
        {
            // Same response as ProcessListDrives, but with no filter on the drive type, so network
            // and CD-ROM drives are also listed.
            RX_ack ack = new RX_ack();

            // Error 534 stays if GetDrives or any later step throws.
            int res = 534;

            string error = "";
            string xml = "";
            try
            {
                DriveInfo[] drives = DriveInfo.GetDrives();
                foreach (DriveInfo drive in drives)
                {
                    RX_fspath path = new RX_fspath();
                    path.SetAttribute(RX_fspath.AttributeKey.name.ToString(), RX_base.FormatXml(drive.Name));
                    path.SetAttribute(RX_fspath.AttributeKey.attr.ToString(), "Directory");
                    path.SetAttribute(RX_fspath.AttributeKey.path.ToString(), RX_base.FormatXml(drive.Name));
                    xml += path.ToXml();
                }
                res = 0;
            }
            catch (Exception e)
            {
                error = e.Message.Replace("\r\n", "");
            }

            if (!String.IsNullOrEmpty(error))
            {
                ack.SetAttribute(RX_ack.AttributeKey.message.ToString(), error);
            }
            ack.SetAttribute(RX_ack.AttributeKey.errorcode.ToString(), res.ToString());
            Console.WriteLine(ack.WriteStartElement() + xml + ack.WriteEndElement());
        }

        /// <summary>
        /// Escapes the characters that carry meaning in an LDAP search filter, as the hex escapes
        /// defined for LDAP string filters. Example: "a*(b)" becomes "a\2a\28b\29". Each input
        /// character is handled once, so a backslash added by an escape is never escaped again. A
        /// null input returns null and an empty input returns an empty string.
        /// </summary>
        private static string EscapeLdapFilter(string value)
        {
            if (value == null)
            {
                return value;
            }

            StringBuilder sb = new StringBuilder();
            foreach (char ch in value)
            {
                switch (ch)
                {
                    case '\\': sb.Append("\\5c"); break;
                    case '*': sb.Append("\\2a"); break;
                    case '(': sb.Append("\\28"); break;
                    case ')': sb.Append("\\29"); break;
                    case '\0': sb.Append("\\00"); break;
                    default: sb.Append(ch); break;
                }
            }
            return sb.ToString();
        }

        // "-adprobe"
        // validate active directory groups/users
        private static void ProbeActiveDirectoryUser(string[] args)
        {
            RX_ack ack = new RX_ack();

            // Error 642 stays unless the search and the result loop both finish.
            int res = 642;

            string error = null;

            String domain = "";
            // The default search is for user objects when no -orgunit flag is given.
            String orgunit = "User";
            String objectname = "";
            String username = "";
            String pwd = "";

            string xml = "";

            try
            {
                // Reads flags in pairs from index 1: each flag at i, its value at i+1, then i
                // advances by 2. Example: "-adprobe -domain corp -objectname bob" sets domain=corp
                // and objectname=bob. A flag at the last position has no value, so args[i+1]
                // throws and the response is 642.
                for (int i = 1; i < args.Length; i++, i++)
                {
                    if (args[i].Equals("-domain"))
                    {
                        domain = args[i + 1];
                    }
                    if (args[i].Equals("-orgunit"))
                    {
                        orgunit = args[i + 1];
                    }
                    if (args[i].Equals("-objectname"))
                    {
                        objectname = args[i + 1];
                    }
                    if (args[i].Equals("-username"))
                    {
                        username = args[i + 1];
                    }
                    if (args[i].Equals("-pwd"))
                    {
                        pwd = args[i + 1];
                    }
                }

                //search specified users
                //query end users usernames from directory
                DirectoryEntry entry = new DirectoryEntry("LDAP://" + domain, username, pwd);
                // The searcher binds with the given credentials the first time it runs. A wrong
                // password or domain surfaces as an exception from FindAll.
                DirectorySearcher mySearcher = new DirectorySearcher(entry);
                // Escaping keeps the object name as data, so characters such as '*' or ')' cannot
                // change the structure of the filter.
                string filterName = EscapeLdapFilter(objectname);

                // An orgunit other than User, Group or Computer sets no filter, so the searcher
                // keeps its default filter, which matches every object class.
                if (orgunit.Equals("User"))
                {
                    mySearcher.Filter = "(&(objectClass=user)(|(cn=" + filterName + ")(sAMAccountName=" + filterName + ")))";
                }
                else if (orgunit.Equals("Group"))
                {
                    // Groups and computers are matched on cn or dn, whereas users are matched on
                    // cn or sAMAccountName.
                    mySearcher.Filter = "(&(objectClass=group)(|(cn=" + filterName + ")(dn=" + filterName + ")))";
                }
                else if (orgunit.Equals("Computer"))
                {
                    mySearcher.Filter = "(&(objectClass=computer)(|(cn=" + filterName + ")(dn=" + filterName + ")))";
                }

                SearchResultCollection searchResults = mySearcher.FindAll();

                foreach (SearchResult searchResult in searchResults)
                {
                    RX_users u = new RX_users();
                    // Each search result gets a new uppercase GUID as its id.
                    u.P_id = System.Guid.NewGuid().ToString().ToUpper();
                    u.P_email = "";
                    u.P_expire = DateTime.MinValue;
                    // The username is built from the inputs, not read from the directory, so every
                    // match of one probe reports the same domain\objectname.
                    u.P_username = domain + "\\" + objectname;
                    u.P_notes = "";

                    // Notes are displayName, then ", title" when a title exists. A title with no
                    // displayName gives ", title".
                    if (searchResult.Properties["displayName"].Count > 0)
                    {
                        u.P_notes = searchResult.Properties["displayName"][0].ToString();
                    }
                    if (searchResult.Properties["title"].Count > 0)
                    {
                        u.P_notes = u.P_notes + ", " + searchResult.Properties["title"][0].ToString();
                    }
                    if (searchResult.Properties["mail"].Count > 0)
                    {
                        u.P_email = searchResult.Properties["mail"][0].ToString();
                    }
                    // If maxpwdage does not parse as a date, TryParse leaves dt at
                    // DateTime.MinValue, which is the same value as when the attribute is absent.
                    if (searchResult.Properties["maxpwdage"].Count > 0)
                    {
                        DateTime dt = DateTime.MinValue;
                        DateTime.TryParse(searchResult.Properties["maxpwdage"][0].ToString(), out dt);
                        u.P_expire = dt;
                    }

                    if (!String.IsNullOrEmpty(u.P_username))
                    {
                        xml += u.ToXml();
                    }
                }
                // Both are disposed only on the success path; an exception skips these lines.
                searchResults.Dispose();
                entry.Dispose();

                res = 0;
            }
            catch (DirectoryServicesCOMException DSex)
            {
                error = DSex.Message.Replace("\r\n", "");
            }
            catch (Exception e)
            {
                error = e.Message.Replace("\r\n", "");
            }

            if (!String.IsNullOrEmpty(error))
            {
                ack.SetAttribute(RX_ack.AttributeKey.message.ToString(), error);
            }
            ack.SetAttribute(RX_ack.AttributeKey.errorcode.ToString(), res.ToString());
            Console.WriteLine(ack.WriteStartElement() + xml + ack.WriteEndElement());
        }

        // "-adusers"
        // query active directory users
        private static void ProcessActiveDirectoryUsers(string[] args)
        {
            RX_ack ack = new RX_ack();

            // Error 642 stays unless every step, including the database updates, completes.
            int res = 642;

            string error = null;

            String community = "";
            // "-email" and "-expiration" take "1" to switch on copying the directory mail and
            // maxpwdage values. Any other value, or a missing flag, leaves them off.
            String email = "0";
            String expiration = "0";
            String dsName = "";
            String dbName = "";
            String username = "";
            String pwd = "";

            String orgunit = "";
            String adUser = "";
            String adPwd = "";
            String adDomain = "";

            try
            {
                // Same pairwise flag parsing as ProbeActiveDirectoryUser, with the same failure
                // when a flag has no value after it.
                for (int i = 1; i < args.Length; i++, i++)
                {
                    if (args[i].Equals("-community"))
                    {
                        community = args[i + 1];
                    }
                    if (args[i].Equals("-email"))
                    {
                        email = args[i + 1];
                    }
                    if (args[i].Equals("-expiration"))
                    {
                        expiration = args[i + 1];
                    }
                    if (args[i].Equals("-dsname"))
                    {
                        dsName = args[i + 1];
                    }
                    if (args[i].Equals("-dbname"))
                    {
                        dbName = args[i + 1];
                    }
                    if (args[i].Equals("-username"))
                    {
                        username = args[i + 1];
                    }
                    if (args[i].Equals("-pwd"))
                    {
                        pwd = args[i + 1];
                    }
                }

                List<RX_users> ul = new List<RX_users>();
                // Builds a SQL Server login connection string from the given data source,
                // database, user and password.
                SqlConnectionStringBuilder connectionBuilder = new SqlConnectionStringBuilder();
                connectionBuilder.DataSource = dsName;
                connectionBuilder.InitialCatalog = dbName;
                connectionBuilder.UserID = username;
                connectionBuilder.Password = pwd;
                string connectString = connectionBuilder.ConnectionString;
                using (SqlConnection connection = new SqlConnection(connectString))
                {
                    SqlCommand myCommand = connection.CreateCommand();
                    myCommand.Connection.Open();
                    // Selects users of the community that have no email, have bit 2 of attr clear,
                    // and have a backslash in username, which means a domain\name form.
                    myCommand.CommandText = "select id, username from users where community_id = @community and (email is null or len(email) <= 0) and (attr&2) = 0 and charindex('\\', username) > 0";
                    // The community id is passed as a parameter, and it stays attached for the
                    // second query on this command.
                    myCommand.Parameters.AddWithValue("@community", community);
                    // Only one reader can be open on the connection at a time, so this reader is
                    // closed before the command runs again.
                    SqlDataReader dr = myCommand.ExecuteReader();
                    while (dr.Read())
                    {
                        RX_users u = new RX_users();

                        u.P_id = dr["id"].ToString();
                        u.P_username = dr["username"].ToString();
                        u.P_expire = DateTime.MinValue;
                        ul.Add(u);
                    }
                    dr.Close();

                    //community default settings for domain ad objects
                    myCommand.CommandText = "select top 1 * from community_domain where community_id = @community";
                    // Uses the same command and the still-attached @community parameter to read
                    // the community's directory settings.
                    SqlDataReader dr2 = myCommand.ExecuteReader();
                    // Only the first row is used. With no row, the directory credentials, domain
                    // and orgunit stay empty, and the empty orgunit means no filter branch below
                    // is taken.
                    if (dr2.Read())
                    {
                        adUser = dr2["username"].ToString();
                        adPwd = dr2["pwd"].ToString();

                        orgunit = dr2["orgunit"].ToString();
                        adDomain = dr2["domain"].ToString();
                    }
                    dr2.Close();
                }

                //search all specified user information
                //query end user email from directory
                DirectoryEntry entry = new DirectoryEntry("LDAP://" + adDomain, adUser, adPwd);
                // One searcher is reused for every user, with its filter replaced on each pass.
                DirectorySearcher mySearcher = new DirectorySearcher(entry);
                foreach (RX_users u in ul)
                {
                    // Searches for the part after the first backslash, so "CORP\alice" is searched
                    // as "alice", escaped for the filter.
                    string n = EscapeLdapFilter(u.P_username.Substring(u.P_username.IndexOf('\\') + 1));

                    if (orgunit.Equals("User"))
                    {
                        mySearcher.Filter = "(&(objectClass=user)(|(cn=" + n + ")(sAMAccountName=" + n + ")))";
                    }
                    else if (orgunit.Equals("Group"))
                    {
                        mySearcher.Filter = "(&(objectClass=group)(|(cn=" + n + ")(dn=" + n + ")))";
                    }
                    else if (orgunit.Equals("Computer"))
                    {
                        mySearcher.Filter = "(&(objectClass=computer)(|(cn=" + n + ")(dn=" + n + ")))";
                    }

                    SearchResultCollection searchResults = mySearcher.FindAll();
                    foreach (SearchResult searchResult in searchResults)
                    {
                        // With several matches, each one overwrites the values set by the previous
                        // one, so the last match wins.
                        if (searchResult.Properties["displayName"].Count > 0)
                        {
                            u.P_notes = searchResult.Properties["displayName"][0].ToString();
                        }
                        if (searchResult.Properties["title"].Count > 0)
                        {
                            u.P_notes = u.P_notes + ", " + searchResult.Properties["title"][0].ToString();
                        }
                        // Mail is copied only when "-email 1" was given; otherwise P_email keeps
                        // whatever value it had, and the update below writes that value.
                        if (searchResult.Properties["mail"].Count > 0 && email == "1")
                        {
                            u.P_email = searchResult.Properties["mail"][0].ToString();
                        }
                        if (searchResult.Properties["maxpwdage"].Count > 0 && expiration == "1")
                        {
                            DateTime dt = DateTime.MinValue;
                            DateTime.TryParse(searchResult.Properties["maxpwdage"][0].ToString(), out dt);
                            u.P_expire = dt;
                        }
                    }
                    searchResults.Dispose();
                }

                // The update pass opens a second connection and runs only when the first query
                // returned rows.
                if (ul.Count > 0)
                {
                    using (SqlConnection connection = new SqlConnection(connectString))
                    {
                        SqlCommand myCommand = connection.CreateCommand();
                        myCommand.Connection.Open();
                        foreach (RX_users u in ul)
                        {
                            // The expire value is written into the statement text as the record's
                            // expire attribute returns it; email, notes and id are passed as
                            // parameters.
                            myCommand.CommandText = "update users set email=@email, expire=" + u.GetAttribute(RX_users.AttributeKey.expire.ToString()) + ", notes=@notes where id=@id";
                            // Clearing is required because one command is reused for every row;
                            // adding the same names again would make the command fail.
                            myCommand.Parameters.Clear();
                            // A null value becomes an empty string, so the column is set to empty
                            // rather than left out.
                            myCommand.Parameters.AddWithValue("@email", u.P_email ?? "");
                            myCommand.Parameters.AddWithValue("@notes", u.P_notes ?? "");
                            myCommand.Parameters.AddWithValue("@id", u.P_id ?? "");
                            myCommand.ExecuteNonQuery();
                        }
                    }
                }

                // Reached only after the lookups and all updates have succeeded.
                res = 0;
            }
            catch (DirectoryServicesCOMException DSex)
            {
                error = DSex.Message.Replace("\r\n", "");
            }
            catch (Exception e)
            {
                error = e.Message.Replace("\r\n", "");
            }

            if (!String.IsNullOrEmpty(error))
            {
                // Any caught error forces 642, even though res could not have reached 0 by this
                // point.
                res = 642;
                ack.SetAttribute(RX_ack.AttributeKey.message.ToString(), error);
            }
            ack.SetAttribute(RX_ack.AttributeKey.errorcode.ToString(), res.ToString());
            // This verb writes its results to the database, so the response has no child elements,
            // only the error code and the optional message.
            Console.WriteLine(ack.WriteStartElement() + ack.WriteEndElement());
        }

        // "-adlogin"
        // authenticate active directory username and password
        private static void ProcessActiveDirectoryAuthenticate(string[] args)
        {
            RX_ack ack = new RX_ack();

            // Error 643 stays unless the bind below succeeds.
            int res = 643;

            string error = null;

            string account = args[1];
            string pwd = args[2];

            // Math.Max turns a missing backslash, where IndexOf gives -1, into an empty domain.
            // Examples: "CORP\alice" gives dm "CORP" and un "alice"; "alice" gives dm "" and un
            // "alice".
            string dm = account.Substring(0, Math.Max(0, account.IndexOf('\\')));
            string un = account.Substring(account.IndexOf('\\') + 1);

            bool loginResult = false;

            try
            {
                DirectoryEntry entry = new DirectoryEntry("LDAP://" + dm, un, pwd);
                // Reading NativeObject forces the LDAP bind with these credentials. A failed login
                // throws here, so loginResult stays false.
                entry.NativeObject.GetType();
                loginResult = true;
            }
            catch (DirectoryServicesCOMException DSex)
            {
                error = DSex.Message.Replace("\r\n", "");
            }
            catch (Exception e)
            {
                error = e.Message.Replace("\r\n", "");
            }

            // The code becomes 0 only when the bind succeeded; otherwise it stays 643 and any
            // message is added.
            if (loginResult)
            {
                res = 0;
            }

            if (!String.IsNullOrEmpty(error))
            {
                ack.SetAttribute(RX_ack.AttributeKey.message.ToString(), error);
            }
            ack.SetAttribute(RX_ack.AttributeKey.errorcode.ToString(), res.ToString());
            Console.WriteLine(ack.WriteStartElement() + ack.WriteEndElement());
        }

        // "-probe"
        // probe windows vss agent

        // "-create vol      : get vol
        // get vss volume name for the volume for backup
        private static void ProcessVSS(string[] args)
        {
            // Error 1002 stays when the sub-command is not recognised, such as "-create" with
            // fewer than three arguments.
            RX_vssadmin vssadmin = new RX_vssadmin();
            vssadmin.SetAttribute(RX_vssadmin.AttributeKey.errorcode.ToString(), "1002");

            string vssType = args[1];
            if (!String.IsNullOrEmpty(vssType))
            {
                try
                {
                    // "-probe" runs vssadmin with no arguments and scans its usage text for a line
                    // that starts with "create shadow". It reports 1000 when such a line is found
                    // and 1001 when it is not.
                    if (vssType.ToLower().Equals("-probe"))
                    {
                        Process p = new Process();
                        p.StartInfo.RedirectStandardOutput = true;
                        p.StartInfo.UseShellExecute = false;
                        p.StartInfo.FileName = "vssadmin";
                        p.Start();
                        bool vssFound = false;
                        // Reads output line by line until the end of the stream or the first
                        // match. After a match, the rest of the output is left unread.
                        while (!p.StandardOutput.EndOfStream)
                        {
                            string txt = p.StandardOutput.ReadLine();
                            if (txt != null && txt.ToLower().StartsWith("create shadow"))
                            {
                                vssFound = true;
                                break;
                            }
                        }

                        if (vssFound)
                        {
                            vssadmin.SetAttribute(RX_vssadmin.AttributeKey.errorcode.ToString(), "1000");
                        }
                        else
                        {
                            vssadmin.SetAttribute(RX_vssadmin.AttributeKey.errorcode.ToString(), "1001");
                        }
                    }
                    else if (vssType.ToLower().Equals("-create") && args.Length >= 3)
                    {
                        Process p = new Process();
                        p.StartInfo.RedirectStandardOutput = true;
                        p.StartInfo.UseShellExecute = false;
                        p.StartInfo.FileName = "vssadmin";
                        // args[2] is the volume to snapshot, such as "C:". /AutoRetry=2 is passed
                        // to vssadmin as is.
                        p.StartInfo.Arguments = "Create Shadow /For=" + args[2] + " /AutoRetry=2";
                        p.Start();
                        bool createSuccess = false;
                        // Error 1003 marks a create attempt whose output contained neither an id
                        // line nor a volume line.
                        vssadmin.SetAttribute(RX_vssadmin.AttributeKey.errorcode.ToString(), "1003");
                        vssadmin.SetAttribute(RX_vssadmin.AttributeKey.original_volume.ToString(), args[2]);
                        while (!p.StandardOutput.EndOfStream)
                        {
                            string txt = p.StandardOutput.ReadLine();
                            if (txt != null && txt.ToLower().Contains("shadow copy id:"))
                            {
                                createSuccess = true;
                                // Keeps the text from the first '{' onward. Example: "Shadow Copy
                                // ID: {1a2b}" gives "{1a2b}". A line without '{' makes Substring
                                // throw, which leads to the catch below.
                                vssadmin.SetAttribute(RX_vssadmin.AttributeKey.shadowcopy_id.ToString(), txt.Substring(txt.IndexOf('{')).Trim());
                            }
                            else if (txt != null && txt.ToLower().Contains("shadow copy volume name:"))
                            {
                                createSuccess = true;
                                // Keeps the text from the first backslash onward. Example: "Shadow
                                // Copy Volume Name: \\?\X" gives "\\?\X".
                                vssadmin.SetAttribute(RX_vssadmin.AttributeKey.shadowcopy_volume.ToString(), txt.Substring(txt.IndexOf('\\')).Trim());
                            }
                        }

                        if (createSuccess)
                        {
                            vssadmin.SetAttribute(RX_vssadmin.AttributeKey.errorcode.ToString(), "0");
                        }
                    }
                    else if (vssType.ToLower().Equals("-delete"))
                    {
                        // Adds braces that are missing, so "1a2b" and "{1a2b" both become
                        // "{1a2b}", the form passed to /Shadow=.
                        string vid = args[2];
                        if (!vid.StartsWith("{"))
                        {
                            vid = "{" + vid;
                        }
                        if (!vid.EndsWith("}"))
                        {
                            vid += "}";
                        }

                        Process p = new Process();
                        p.StartInfo.RedirectStandardOutput = true;
                        p.StartInfo.UseShellExecute = false;
                        p.StartInfo.FileName = "vssadmin";
                        p.StartInfo.Arguments = "Delete Shadows /Shadow=" + vid + " /Quiet";
                        p.Start();
                        // Success is preset. Any output line containing "error" changes the code
                        // to 1004 and keeps that line as the message, so the last such line wins.
                        vssadmin.SetAttribute(RX_vssadmin.AttributeKey.errorcode.ToString(), "0");
                        while (!p.StandardOutput.EndOfStream)
                        {
                            string txt = p.StandardOutput.ReadLine();
                            if (txt != null && txt.ToLower().Contains("error"))
                            {
                                vssadmin.SetAttribute(RX_vssadmin.AttributeKey.errorcode.ToString(), "1004");
                                vssadmin.SetAttribute(RX_vssadmin.AttributeKey.message.ToString(), txt);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Exceptions add a message but leave the error code as it stood when the
                    // exception was thrown.
                    vssadmin.SetAttribute(RX_vssadmin.AttributeKey.message.ToString(), RX_base.FormatXml(e.Message));
                }
            }

            // Unlike the other handlers, this one prints through ToXml instead of joining start
            // and end tags.
            Console.WriteLine(vssadmin.ToXml());
        }

        /// <summary>
        /// Thread body for ProcessVSS2. It runs vsswrt.exe with the writer XML path as a quoted
        /// argument, waits, and then kills the process. It uses the shared pvswriter, so only one
        /// writer runs per process.
        /// </summary>
        private static void StartVSSWriter(object xml)
        {
            try
            {
                logger.Debug(LOGHEADER + "starting vsswrt process");

                pvswriter.StartInfo.FileName = installfolder + @"\win\vsswrt.exe";
                pvswriter.StartInfo.Arguments = "\"" + xml.ToString() + "\"";
                pvswriter.StartInfo.UseShellExecute = false;
                pvswriter.StartInfo.RedirectStandardOutput = true;
                pvswriter.StartInfo.RedirectStandardError = true;
                // The handlers append to the shared buffers, which ProcessVSS2 creates during the
                // vss service start before it starts this thread.
                pvswriter.OutputDataReceived += new DataReceivedEventHandler(OutputTextHandler);
                pvswriter.ErrorDataReceived += new DataReceivedEventHandler(ErrorTextHandler);
                pvswriter.Start();
                pvswriter.BeginOutputReadLine();
                pvswriter.BeginErrorReadLine();
                // 30 × 60000 ms is 1,800,000 ms, which is 30 minutes, the longest wait for the
                // writer to exit.
                pvswriter.WaitForExit(30 * 60000);
                // If the writer is still running after the wait, reading ExitCode throws
                // InvalidOperationException. The catch logs this, and the Kill below stops the
                // writer.
                int exitCode = pvswriter.ExitCode;
                logger.Debug(LOGHEADER + "started vsswrt process, exit code " + exitCode);
            }
            catch (Exception ew)
            {
                logger.Error(LOGHEADER + "fail to start vsswrt process, " + ew.Message);
            }

            try
            {
                // Kill throws when the writer has already exited or was never started, and the
                // empty catch ignores this.
                pvswriter.Kill();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles "-vss2 -create". It writes a request file and a writer description, starts the
        /// services, runs vsswrt.exe on a thread, runs vssreq.exe, and then waits for the VOLUME
        /// folder that vssreq.exe produces in the staging area.
        /// </summary>
        private static void ProcessVSS2(string[] args)
        {
            RX_vssadmin vssadmin = new RX_vssadmin();
            vssadmin.SetAttribute(RX_vssadmin.AttributeKey.errorcode.ToString(), "1002");

            string vssType = args[1];
            if (!String.IsNullOrEmpty(vssType))
            {
                try
                {
                    // Arguments: [2] source file path, [3] install folder, [4] job id, [5] staging
                    // folder. With fewer than six arguments nothing runs, and 1002 is printed.
                    if (vssType.ToLower().Equals("-create") && args.Length >= 6)
                    {
                        string jobId = args[4];
                        LOGHEADER = "[" + jobId + "] ";

                        logger.Debug(LOGHEADER + "preparing vss command");

                        // The uppercase GUID makes the request and writer file names unique for
                        // each run, even when the same job id repeats.
                        string reqId = Guid.NewGuid().ToString().ToUpper();

                        installfolder = args[3];

                        // Ensures that <install>\task\<jobId> exists, because both XML files are
                        // saved there.
                        string taskFolder = installfolder + @"\task";
                        DirectoryInfo taskDir = new DirectoryInfo(taskFolder);
                        if (!taskDir.Exists)
                        {
                            taskDir.Create();
                        }

                        DirectoryInfo jobTaskDir = new DirectoryInfo(taskFolder + @"\" + jobId);
                        if (!jobTaskDir.Exists)
                        {
                            jobTaskDir.Create();
                        }

                        stagingFolder = args[5];
                        // Ensures that <staging>\<jobId> exists, because vssreq.exe is given this
                        // folder through /D.
                        DirectoryInfo stageFolder = new DirectoryInfo(stagingFolder);
                        if (!stageFolder.Exists)
                        {
                            stageFolder.Create();
                        }

                        DirectoryInfo jobStageFolder = new DirectoryInfo(stagingFolder + @"\" + jobId);
                        if (!jobStageFolder.Exists)
                        {
                            jobStageFolder.Create();
                        }

                        //write vsreq_
                        XmlDocument reqXml = new XmlDocument();

                        // The request names the writer by writerId and its component by jobId. The
                        // writer XML below must use the same component name so the two match.
                        reqXml.LoadXml("<BETest>" +
                                        "<Writer writerid=\"" + writerId + "\">" +
                                        "<Component componentName=\"" + jobId + "\">" +
                                        "</Component>" +
                                        "</Writer>" +
                                        "</BETest>");
                        // Saved as vsreq_<reqId>.xml in the job's task folder; vssreq.exe later
                        // receives this path after /X.
                        reqXml.Save(taskFolder + @"\" + jobId + @"\vsreq_" + reqId + ".xml");

                        //vswrt.xml
                        XmlDocument backupXml = new XmlDocument();
                        // Describes one filegroup component named by the job id that holds a
                        // single file. Example: args[2] "C:\data\db.mdf" gives path "C:\data" and
                        // filespec "db.mdf". Both values go through FormatXml, but the job id does
                        // not.
                        backupXml.LoadXml("<TestWriter usage=\"USER_DATA\" deleteFiles=\"no\">" +
                                        "<RestoreMethod method=\"RESTORE_IF_CAN_BE_REPLACED\" writerRestore=\"always\" rebootRequired=\"no\" />" +
                                        "<Component componentType=\"filegroup\" componentName=\"" + jobId + "\">" +
                                        "<ComponentFile path=\"" + getPath(args[2]) + "\" filespec=\"" + RX_base.FormatXml(args[2].Substring(1 + args[2].LastIndexOf('\\'))) + "\" recursive=\"no\" />" +
                                        "</Component>" +
                                        "</TestWriter>");
                        // The writer file shares the same reqId as the request file, and its path
                        // is the argument handed to the writer thread.
                        backupXml.Save(taskFolder + @"\" + jobId + @"\vswrt_" + reqId + ".xml");

                        logger.Debug(LOGHEADER + "prepared vss command");

                        // start vss service
                        try
                        {
                            logger.Debug(LOGHEADER + "starting vss service");

                            // The buffers are created here, so they exist before the writer thread
                            // and vssreq.exe attach the output handlers.
                            Process p = new Process();
                            p.StartInfo.FileName = "cmd";
                            p.StartInfo.RedirectStandardOutput = true;
                            p.StartInfo.RedirectStandardError = true;
                            p.StartInfo.Arguments = "/C net start vss";
                            p.StartInfo.UseShellExecute = false;
                            standardOutputText = new StringBuilder();
                            standardErrorText = new StringBuilder();
                            p.OutputDataReceived += new DataReceivedEventHandler(OutputTextHandler);
                            p.ErrorDataReceived += new DataReceivedEventHandler(ErrorTextHandler);
                            p.Start();
                            p.BeginOutputReadLine();
                            p.BeginErrorReadLine();
                            p.WaitForExit();

                            logger.Debug(LOGHEADER + "started vss service");
                        }
                        catch (Exception e1)
                        {
                            logger.Error(LOGHEADER + "failed to started vss service, " + e1.Message);
                        }

                        // start swprv service
                        try
                        {
                            logger.Debug(LOGHEADER + "staring swprv service");

                            // Same as the vss start above, for swprv; a failure is logged and the
                            // run goes on.
                            Process p = new Process();
                            p.StartInfo.FileName = "cmd";
                            p.StartInfo.RedirectStandardOutput = true;
                            p.StartInfo.RedirectStandardError = true;
                            p.StartInfo.Arguments = "/C net start swprv";
                            p.StartInfo.UseShellExecute = false;
                            p.OutputDataReceived += new DataReceivedEventHandler(OutputTextHandler);
                            p.ErrorDataReceived += new DataReceivedEventHandler(ErrorTextHandler);
                            p.Start();
                            p.BeginOutputReadLine();
                            p.BeginErrorReadLine();
                            p.WaitForExit();

                            logger.Debug(LOGHEADER + "started swprv service");
                        }
                        catch (Exception e1)
                        {
                            logger.Error(LOGHEADER + "failed to started swprv service, " + e1.Message);
                        }

                        //start writer
                        logger.Debug(LOGHEADER + "starting writer");

                        // The thread is only created here; it starts after no vsswrt process
                        // remains running.
                        Thread t = new Thread(new ParameterizedThreadStart(StartVSSWriter));

                        // Repeats once a second while any vsswrt process exists, killing those
                        // that have run longer than 30 minutes. It leaves the loop only when none
                        // are left, so a younger one delays the start for up to 30 minutes. Errors
                        // from reading StartTime or from Kill are ignored.
                        while (true)
                        {
                            //abort hanging vsswrt.exe
                            Process[] pros = Process.GetProcessesByName("vsswrt");
                            if (pros != null && pros.Length > 0)
                            {
                                foreach (Process p in pros)
                                {
                                    try
                                    {
                                        TimeSpan diff = DateTime.Now.Subtract(p.StartTime);
                                        if (diff.TotalMinutes > 30)
                                        {
                                            p.Kill();
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                Thread.Sleep(1000);
                            }
                            else
                            {
                                break;
                            }
                        }

                        // Passes the writer file path to StartVSSWriter. Join returns after 15
                        // seconds at most, so vssreq.exe starts while vsswrt.exe is still running
                        // on the thread.
                        t.Start(taskFolder + @"\" + jobId + @"\vswrt_" + reqId + ".xml");
                        t.Join(15000);

                        logger.Debug(LOGHEADER + "started writer");

                        //run vssreq.exe
                        try
                        {
                            logger.Debug(LOGHEADER + "starting vssreq process");

                            Process p = new Process();
                            p.StartInfo.FileName = installfolder + @"\win\vssreq.exe";
                            // Example: staging "E:\st" and job "7" give /B /D "E:\st\7" /X
                            // "<install>\task\7\vsreq_<reqId>.xml".
                            p.StartInfo.Arguments = "/B /D \"" + stagingFolder + "\\" + jobId + "\" " + "/X \"" + taskFolder + "\\" + jobId + "\\vsreq_" + reqId + ".xml\"";
                            p.StartInfo.UseShellExecute = false;
                            p.StartInfo.RedirectStandardOutput = true;
                            p.StartInfo.RedirectStandardError = true;
                            p.OutputDataReceived += new DataReceivedEventHandler(OutputTextHandler);
                            p.ErrorDataReceived += new DataReceivedEventHandler(ErrorTextHandler);
                            p.Start();
                            p.BeginOutputReadLine();
                            p.BeginErrorReadLine();
                            // Waits up to 30 minutes for vssreq.exe. The exit code is not read,
                            // and the result is judged only by the folder check below.
                            p.WaitForExit(30 * 60000);

                            logger.Debug(LOGHEADER + "started vssreq process");
                        }
                        catch (Exception e1)
                        {
                            logger.Error(LOGHEADER + "fail to start vssreq process, " + e1.Message);
                        }

                        // wait for backup folder to be generated
                        //set up watcher
                        for (int i = 360; i > 0; i--)
                        {
                            // Checked up to 360 times, one second apart, for about six minutes.
                            // The folder name uses the first character of args[2]:
                            // "C:\data\db.mdf" gives <staging>\<jobId>\VOLUMEC.
                            DirectoryInfo fi = new DirectoryInfo(stagingFolder + "\\" + jobId + "\\VOLUME" + args[2][0]);
                            if (fi.Exists)
                            {
                                //volume found
                                vssadmin.SetAttribute(RX_vssadmin.AttributeKey.errorcode.ToString(), "0");
                                // Reports the staging folder path as the shadowcopy volume, not a
                                // device path as ProcessVSSSnapshot does.
                                vssadmin.SetAttribute(RX_vssadmin.AttributeKey.shadowcopy_volume.ToString(), stagingFolder + "\\" + jobId + "\\VOLUME" + args[2][0]);
                                logger.Info("vss copy is generated");
                                break;
                            }

                            Thread.Sleep(1000);
                        }

                        try
                        {
                            // Stops the writer as soon as the folder check ends, whether or not
                            // the folder appeared.
                            pvswriter.Kill();
                        }
                        catch
                        {
                        }

                        try
                        {
                            // Interrupts the writer thread; an exception from this call is
                            // ignored.
                            t.Interrupt();
                        }
                        catch
                        {
                        }
                    }
                }
                catch (Exception e)
                {
                    logger.Error(LOGHEADER + "fail to process vss, " + e.Message);
                    vssadmin.SetAttribute(RX_vssadmin.AttributeKey.message.ToString(), RX_base.FormatXml(e.Message));
                }
            }

            // errorcode stays 1002 when the volume folder never appeared within the wait.
            Console.WriteLine(vssadmin.ToXml());
            // ToXmlForLogging is used for the log line, while the console gets ToXml.
            logger.Info("process vss return, " + vssadmin.ToXmlForLogging());
        }

        /// <summary>
        /// Same as StartVSSWriter but without logging. Any failure to start or wait is ignored, and
        /// the Kill at the end still runs.
        /// </summary>
        private static void StartVSSWriter2003(object xml)
        {
            try
            {
                pvswriter.StartInfo.FileName = installfolder + @"\win\vsswrt.exe";
                pvswriter.StartInfo.Arguments = "\"" + xml.ToString() + "\"";
                pvswriter.StartInfo.UseShellExecute = false;
                pvswriter.StartInfo.RedirectStandardOutput = true;
                pvswriter.StartInfo.RedirectStandardError = true;
                pvswriter.OutputDataReceived += new DataReceivedEventHandler(OutputTextHandler);
                pvswriter.ErrorDataReceived += new DataReceivedEventHandler(ErrorTextHandler);
                pvswriter.Start();
                pvswriter.BeginOutputReadLine();
                pvswriter.BeginErrorReadLine();
                pvswriter.WaitForExit(30 * 60000);
            }
            catch (Exception)
            {
            }

            try
            {
                pvswriter.Kill();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the parent folder of a file path, formatted for an XML attribute. A bare drive
        /// gets two backslash characters added: "C:\a.txt" gives "C:" and then "C:\\". A path with
        /// no backslash makes Substring throw, and the caller's catch reports it.
        /// </summary>
        private static string getPath(string rootpath)
        {
            string x = RX_base.FormatXml(rootpath.Substring(0, rootpath.LastIndexOf('\\')));
            if (x.EndsWith(":"))
            {
                x += @"\\";
            }

            return x;
        }

        /// <summary>
        /// Follows the same steps as ProcessVSS2, with these differences: it sets no LOGHEADER and
        /// logs nothing, writes a plain-text request file, passes /C instead of /X to vssreq.exe,
        /// and runs vssreq.exe outside an inner try, so a failure there goes to the outer catch.
        /// </summary>
        private static void ProcessVSS2003(string[] args)
        {
            RX_vssadmin vssadmin = new RX_vssadmin();
            vssadmin.SetAttribute(RX_vssadmin.AttributeKey.errorcode.ToString(), "1002");

            string vssType = args[1];
            if (!String.IsNullOrEmpty(vssType))
            {
                try
                {
                    if (vssType.ToLower().Equals("-create") && args.Length >= 6)
                    {
                        string reqId = Guid.NewGuid().ToString().ToUpper();

                        installfolder = args[3];

                        string taskFolder = installfolder + @"\task";
                        DirectoryInfo taskDir = new DirectoryInfo(taskFolder);
                        if (!taskDir.Exists)
                        {
                            taskDir.Create();
                        }

                        string jobId = args[4];
                        DirectoryInfo jobTaskDir = new DirectoryInfo(taskFolder + @"\" + jobId);
                        if (!jobTaskDir.Exists)
                        {
                            jobTaskDir.Create();
                        }

                        stagingFolder = args[5];
                        DirectoryInfo stageFolder = new DirectoryInfo(stagingFolder);
                        if (!stageFolder.Exists)
                        {
                            stageFolder.Create();
                        }

                        DirectoryInfo jobStageFolder = new DirectoryInfo(stagingFolder + @"\" + jobId);
                        if (!jobStageFolder.Exists)
                        {
                            jobStageFolder.Create();
                        }

                        //write vsreq_
                        using (StreamWriter sw = new StreamWriter(taskFolder + @"\" + jobId + @"\vsreq_" + reqId + ".xml"))
                        {
                            // Writes one line that maps the braced writer id to the job id.
                            // Example: job "7" gives "{<writerId>}": "7";
                            sw.Write("\"{" + writerId + "}\": \"" + jobId + "\";");
                        }

                        //vswrt.xml
                        XmlDocument backupXml = new XmlDocument();
                        // Same writer description as in ProcessVSS2, except that the TestWriter
                        // element has no deleteFiles attribute.
                        backupXml.LoadXml("<TestWriter usage=\"USER_DATA\">" +
                                        "<RestoreMethod method=\"RESTORE_IF_CAN_BE_REPLACED\" writerRestore=\"always\" rebootRequired=\"no\" />" +
                                        "<Component componentType=\"filegroup\" componentName=\"" + jobId + "\">" +
                                        "<ComponentFile path=\"" + getPath(args[2]) + "\" filespec=\"" + RX_base.FormatXml(args[2].Substring(1 + args[2].LastIndexOf('\\'))) + "\" recursive=\"no\" />" +
                                        "</Component>" +
                                        "</TestWriter>");
                        backupXml.Save(taskFolder + @"\" + jobId + @"\vswrt_" + reqId + ".xml");

                        //start vss service
                        try
                        {
                            // Creates the buffers just before the first process attaches the
                            // handlers, as ProcessVSS2 does. Failures in either service start are
                            // ignored.
                            Process p = new Process();
                            p.StartInfo.FileName = "cmd";
                            p.StartInfo.RedirectStandardOutput = true;
                            p.StartInfo.RedirectStandardError = true;
                            p.StartInfo.Arguments = "/C net start vss";
                            p.StartInfo.UseShellExecute = false;
                            standardOutputText = new StringBuilder();
                            standardErrorText = new StringBuilder();
                            p.OutputDataReceived += new DataReceivedEventHandler(OutputTextHandler);
                            p.ErrorDataReceived += new DataReceivedEventHandler(ErrorTextHandler);
                            p.Start();
                            p.BeginOutputReadLine();
                            p.BeginErrorReadLine();
                            p.WaitForExit();
                        }
                        catch
                        {
                        }

                        // start swprv service
                        try
                        {
                            Process p = new Process();
                            p.StartInfo.FileName = "cmd";
                            p.StartInfo.RedirectStandardOutput = true;
                            p.StartInfo.RedirectStandardError = true;
                            p.StartInfo.Arguments = "/C net start swprv";
                            p.StartInfo.UseShellExecute = false;
                            p.OutputDataReceived += new DataReceivedEventHandler(OutputTextHandler);
                            p.ErrorDataReceived += new DataReceivedEventHandler(ErrorTextHandler);
                            p.Start();
                            p.BeginOutputReadLine();
                            p.BeginErrorReadLine();
                            p.WaitForExit();
                        }
                        catch
                        {
                        }

                        //start writer
                        Thread t = new Thread(new ParameterizedThreadStart(StartVSSWriter2003));

                        // Same wait-and-kill loop as in ProcessVSS2. It blocks until no vsswrt
                        // process remains.
                        while (true)
                        {
                            //abort hanging vsswrt.exe
                            Process[] pros = Process.GetProcessesByName("vsswrt");
                            if (pros != null && pros.Length > 0)
                            {
                                foreach (Process p in pros)
                                {
                                    try
                                    {
                                        TimeSpan diff = DateTime.Now.Subtract(p.StartTime);
                                        if (diff.TotalMinutes > 30)
                                        {
                                            p.Kill();
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                Thread.Sleep(1000);
                            }
                            else
                            {
                                break;
                            }
                        }

                        // Starts the writer thread and gives it up to 15 seconds before vssreq.exe
                        // runs.
                        t.Start(taskFolder + @"\" + jobId + @"\vswrt_" + reqId + ".xml");
                        t.Join(15000);

                        //run vssreq.exe
                        Process p2 = new Process();
                        p2.StartInfo.FileName = installfolder + @"\win\vssreq.exe";
                        // Same requester call as in ProcessVSS2, but the request file is passed
                        // after /C.
                        p2.StartInfo.Arguments = "/B /D \"" + stagingFolder + "\\" + jobId + "\" " + "/C \"" + taskFolder + "\\" + jobId + "\\vsreq_" + reqId + ".xml\"";
                        p2.StartInfo.UseShellExecute = false;
                        p2.StartInfo.RedirectStandardOutput = true;
                        p2.StartInfo.RedirectStandardError = true;
                        p2.OutputDataReceived += new DataReceivedEventHandler(OutputTextHandler);
                        p2.ErrorDataReceived += new DataReceivedEventHandler(ErrorTextHandler);
                        p2.Start();
                        p2.BeginOutputReadLine();
                        p2.BeginErrorReadLine();
                        p2.WaitForExit(30 * 60000);

                        // wait for backup folder to be generated
                        //set up watcher
                        for (int i = 360; i > 0; i--)
                        {
                            // Same six-minute poll for <staging>\<jobId>\VOLUME<drive letter> as
                            // in ProcessVSS2.
                            DirectoryInfo fi = new DirectoryInfo(stagingFolder + "\\" + jobId + "\\VOLUME" + args[2][0]);
                            if (fi.Exists)
                            {
                                //volume found
                                vssadmin.SetAttribute(RX_vssadmin.AttributeKey.errorcode.ToString(), "0");
                                vssadmin.SetAttribute(RX_vssadmin.AttributeKey.shadowcopy_volume.ToString(), stagingFolder + "\\" + jobId + "\\VOLUME" + args[2][0]);
                                break;
                            }

                            Thread.Sleep(1000);
                        }

                        try
                        {
                            pvswriter.Kill();
                        }
                        catch
                        {
                        }

                        try
                        {
                            t.Interrupt();
                        }
                        catch
                        {
                        }
                    }
                }
                catch (Exception e)
                {
                    // A failure keeps error 1002 and adds the XML-formatted exception text.
                    vssadmin.SetAttribute(RX_vssadmin.AttributeKey.message.ToString(), RX_base.FormatXml(e.Message));
                }
            }

            Console.WriteLine(vssadmin.ToXml());
        }

        #region output
        /// <summary>
        /// Runs on a thread-pool thread once for each output line. A null or empty Data, which also
        /// marks the end of the stream, is skipped. The lock is needed because several processes
        /// and the error stream can append at the same time.
        /// </summary>
        private static void OutputTextHandler(object process, DataReceivedEventArgs outputText)
        {
            if (!String.IsNullOrEmpty(outputText.Data))
            {
                lock (standardOutputText)
                {
                    // Each line is added with a newline in front, so the buffer begins with a
                    // newline and holds no trailing one.
                    standardOutputText.Append(Environment.NewLine + outputText.Data);
                }
                logger.Debug(LOGHEADER + "output: " + outputText.Data);
            }
        }

        /// <summary>
        /// Same as OutputTextHandler, for standard error lines. The log line uses "error:" so the
        /// two streams can be told apart.
        /// </summary>
        private static void ErrorTextHandler(object process, DataReceivedEventArgs outputText)
        {
            if (!String.IsNullOrEmpty(outputText.Data))
            {
                lock (standardErrorText)
                {
                    standardErrorText.Append(Environment.NewLine + outputText.Data);
                }
                logger.Debug(LOGHEADER + "error: " + outputText.Data);
            }
        }
        #endregion
    }
}
