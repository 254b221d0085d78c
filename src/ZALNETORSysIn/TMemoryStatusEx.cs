namespace ZALNETOR.Vcl.ZALNETORSysIn {
    /// <summary>
    /// The extended memory record (MEMORYSTATUSEX): the load in percent and the sizes in bytes as
    /// 64-bit integers.
    /// </summary>
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential)]
    internal struct TMemoryStatusEx {
        public uint dwLength;
        public uint dwMemoryLoad;
        public global::Borland.Vcl.Windows._LARGE_INTEGER ullTotalPhys;
        public global::Borland.Vcl.Windows._LARGE_INTEGER ullAvailPhys;
        public global::Borland.Vcl.Windows._LARGE_INTEGER ullTotalPageFile;
        public global::Borland.Vcl.Windows._LARGE_INTEGER ullAvailPageFile;
        public global::Borland.Vcl.Windows._LARGE_INTEGER ullTotalVirtual;
        public global::Borland.Vcl.Windows._LARGE_INTEGER ullAvailVirtual;
        public global::Borland.Vcl.Windows._LARGE_INTEGER ullAvailExtendedVirtual;
    }
}
