namespace RSConstants
{
    /// <summary>
    /// Task states. Every member has its own value, since callers print the names.
    /// </summary>
    public enum RSC_taskstate
    {
        NA = 0,
        WAITING, INITIALIZING, RUNNING, QUEUED, PAUSING, PAUSED, STOPPING, STOPPED, SCHEDULED, COMPLETED, COMPLETED_WITH_ERROR,
        TASKSTATE_WAIT_FOR_START, TASKSTATE_CONNECTION_TRY, TASKSTATE_RUNNING, TASKSTATE_SCHEDULED, TASKSTATE_SUSPENDED,
        TASKSTATE_KILLING, TASKSTATE_MAINTENANCE, TASKSTATE_NOT_PROCESSED, TASKSTATE_COMPLETED, TASKSTATE_COMPLETED_WITH_ERROR,
        TASKSTATE_FAILED, TASKSTATE_FATAL_ERROR, TASKSTATE_IMPOSSIBLE,
        TS_UNKNOWN, TS_RUNNING, TS_PAUSING, TS_PAUSED, TS_COMPLETED, TS_STOPPED, TS_PROCESSING, TS_FAILED, TS_SUSPENDED,
        TS_BACKEDUP, TS_CANCELLED, TS_WARNING, TS_PART_COMPLETED, TS_PART_FAILED, TS_PART_STOPPED, TS_PART_SUSPENDED
    }

    public enum RSC_tasktype
    {
        NA = 0,
        BACKUP, BACKUP_FULL, BACKUP_SYNTHETIC, RESTORE, VERIFY, VERIFY_ONLINE, VERIFY_ARCHIVEFILE, CLONE_ARCHIVEFILE,
        PERMISSION_SCAN, PERMISSION_APPLY, SCHEMA_REPLICATOR, REPOSITORY_COPY
    }

    public enum RSC_taskphase
    {
        TP_PAUSING = 1
    }

    /// <summary>
    /// Agent capability bits, tested with &amp;. None and NONE are only returned, never tested.
    /// </summary>
    public enum RSC_agentcapability
    {
        None = 0,
        NONE = -1,
        BACKUP = 0x01,
        REPLICATION = 0x02,
        TSR = 0x04,
        MOUNTIMAGE = 0x08,
        Compression = 0x10,
        Encryption = 0x20,
        DeduplicationLocal = 0x40,
        Upgradable = 0x80
    }

    /// <summary>
    /// Dataset status bits, with the values of RX_dataset.attrValue.
    /// </summary>
    [System.Flags]
    public enum RSC_dataset_status
    {
        Disable = 0x01,
        MarkForDelete = 0x02,
        Detached = 0x04,
        Offline = 0x08
    }
}
