namespace ZALNETOR.Vcl.ZALNETORSysIn {
    /// <summary>
    /// What LMDSIDriveInfo tells of a drive: total and free bytes, its geometry and its type (the
    /// GetDriveType code that LMDSIDriveTypeStr names).
    /// </summary>
    public struct TLMDDriveInfo {
        public long diTotalSpace;
        public long diFreeSpace;
        public uint diSectorsPerCluster;
        public uint diBytesPerSector;
        public uint ditype;
    }
}
