// Stand-in for AlphaVSS (Alphaleonis.Win32.Vss), which NuGet does not serve, and for the Windows
// shadow-copy service behind it. Only the members that Program.ProcessVSSSnapshot calls are here.
// Snapshot sets live in this process; nothing is copied.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Alphaleonis.Win32.Vss
{
    [Flags]
    public enum VssVolumeSnapshotAttributes
    {
        Persistent = 0x01,
        NoAutoRelease = 0x08
    }

    public enum VssBackupType
    {
        Copy = 5
    }

    public class VssSnapshotProperties
    {
        public Guid SnapshotId { get; internal set; }
        public string SnapshotDeviceObject { get; internal set; }
    }

    public interface IVssAsync : IDisposable
    {
        void Wait();
    }

    public interface IVssBackupComponents : IDisposable
    {
        void InitializeForBackup(string xml);
        void SetContext(VssVolumeSnapshotAttributes context);
        void SetBackupState(bool selectComponents, bool backupBootableSystemState, VssBackupType backupType, bool partialFileSupport);
        IVssAsync GatherWriterMetadata();
        Guid StartSnapshotSet();
        Guid AddToSnapshotSet(string volumeName, Guid providerId);
        IVssAsync PrepareForBackup();
        IVssAsync DoSnapshotSet();
        VssSnapshotProperties GetSnapshotProperties(Guid snapshotId);
        void DeleteSnapshotSet(Guid snapshotSetId, bool forceDelete);
    }

    public interface IVssImplementation
    {
        IVssBackupComponents CreateVssBackupComponents();
    }

    public static class VssUtils
    {
        public static IVssImplementation LoadImplementation()
        {
            return new VssImplementation();
        }
    }

    class VssImplementation : IVssImplementation
    {
        public IVssBackupComponents CreateVssBackupComponents()
        {
            return new VssBackupComponents();
        }
    }

    class VssAsync : IVssAsync
    {
        /// <summary>
        /// Wait returns at once here, while the AlphaVSS call blocks until the asynchronous
        /// shadow-copy operation finishes. The work of each call in this class is already done when
        /// it hands back its IVssAsync.
        /// </summary>
        public void Wait() { }
        public void Dispose() { }
    }

    class VssBackupComponents : IVssBackupComponents
    {
        // Snapshot sets by id, each mapping snapshot id to its properties, shared by the process.
        static readonly Dictionary<Guid, Dictionary<Guid, VssSnapshotProperties>> sets = new Dictionary<Guid, Dictionary<Guid, VssSnapshotProperties>>();
        static int snapshotCount;

        bool initialized;
        Guid currentSet = Guid.Empty;
        bool done;

        public void InitializeForBackup(string xml) { initialized = true; }
        public void SetContext(VssVolumeSnapshotAttributes context) { Check(initialized, "InitializeForBackup"); }
        public void SetBackupState(bool selectComponents, bool backupBootableSystemState, VssBackupType backupType, bool partialFileSupport) { Check(initialized, "InitializeForBackup"); }

        public IVssAsync GatherWriterMetadata()
        {
            Check(initialized, "InitializeForBackup");
            return new VssAsync();
        }

        public Guid StartSnapshotSet()
        {
            Check(initialized, "InitializeForBackup");
            currentSet = Guid.NewGuid();
            done = false;
            lock (sets) sets[currentSet] = new Dictionary<Guid, VssSnapshotProperties>();
            return currentSet;
        }

        public Guid AddToSnapshotSet(string volumeName, Guid providerId)
        {
            Check(currentSet != Guid.Empty && !done, "StartSnapshotSet");
            // Only a drive root such as C:\ is accepted here, whereas Windows shadow copies also
            // take volume GUID paths and mount points.
            if (volumeName == null || !Regex.IsMatch(volumeName, @"^[A-Za-z]:\\$"))
                throw new ArgumentException("The volume " + volumeName + " is not supported for shadow copies.");
            VssSnapshotProperties p = new VssSnapshotProperties();
            p.SnapshotId = Guid.NewGuid();
            lock (sets) sets[currentSet][p.SnapshotId] = p;
            return p.SnapshotId;
        }

        public IVssAsync PrepareForBackup()
        {
            Check(currentSet != Guid.Empty, "StartSnapshotSet");
            return new VssAsync();
        }

        public IVssAsync DoSnapshotSet()
        {
            Check(currentSet != Guid.Empty && !done, "StartSnapshotSet");
            lock (sets)
            {
                foreach (VssSnapshotProperties p in sets[currentSet].Values)
                    p.SnapshotDeviceObject = @"\\?\GLOBALROOT\Device\HarddiskVolumeShadowCopy" + (++snapshotCount);
            }
            done = true;
            return new VssAsync();
        }

        public VssSnapshotProperties GetSnapshotProperties(Guid snapshotId)
        {
            Check(done, "DoSnapshotSet");
            lock (sets)
            {
                foreach (Dictionary<Guid, VssSnapshotProperties> set in sets.Values)
                    if (set.ContainsKey(snapshotId))
                        return set[snapshotId];
            }
            throw new ArgumentException("The snapshot " + snapshotId + " does not exist.");
        }

        public void DeleteSnapshotSet(Guid snapshotSetId, bool forceDelete)
        {
            lock (sets)
            {
                if (!sets.Remove(snapshotSetId))
                    throw new ArgumentException("The snapshot set " + snapshotSetId + " does not exist.");
            }
        }

        public void Dispose() { }

        static void Check(bool condition, string before)
        {
            if (!condition)
                throw new InvalidOperationException(before + " must be called first.");
        }
    }
}
