using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORCustomComponent;
using ZALNETOR.Vcl.ZALNETORSysIn;
using SysIn = ZALNETOR.Vcl.ZALNETORSysIn.Unit;

namespace ZALNETOR.Vcl.ZALNETORSysInfo
{
    /// <summary>
    /// The system information of this machine as a component: operating system, memory, drives,
    /// folders, names, locale, time zone, lock keys, display and processor, each read anew from
    /// the ZALNETORSysIn functions when asked, and the processor details of CPUInfo (a snapshot,
    /// renewed by Refresh). GetInfoString and GetInfoCaption give the value and the label of each
    /// TLMDInfoType, with DividerValue and DateTimeFormat as the information label uses them.
    /// </summary>
    public class TLMDSysInfo : TLMDCustomComponent, IDisposable
    {
        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class SysInfoFactory : TLMDCustomComponent.ComponentClassFactory
        {
            public static new SysInfoFactory Instance;

            public SysInfoFactory()
            {
                FInstanceTypeHandle = typeof(TLMDSysInfo).TypeHandle;
                FClassParent = TLMDCustomComponent.ComponentClassFactory.Instance;
            }

            static SysInfoFactory()
            {
                Instance = new SysInfoFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TLMDSysInfo).TypeHandle);
            }

            public override object CreateInstance(Component AOwner)
            {
                return new TLMDSysInfo(AOwner);
            }
        }

        private ZALNETOR.Vcl.LMDCPUInfoObject.TLMDCPUInfoObject FCPUInfo;
        private int FDivide;
        private string FDateTimeFormat;

        static TLMDSysInfo()
        {
            RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORSysInfo.Unit).TypeHandle);
        }

        public TLMDSysInfo(Component AOwner)
          : base(AOwner)
        {
            FCPUInfo = new ZALNETOR.Vcl.LMDCPUInfoObject.TLMDCPUInfoObject();
            FDivide = 0;
            FDateTimeFormat = Borland.Vcl.SysUtils.Unit.ShortDateFormat;
        }

        public virtual new void Dispose()
        {
            if (Disposed_ == false)
            {
                FCPUInfo.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Reads the processor details of CPUInfo again (load and clock speed change).
        /// </summary>
        public void Refresh()
        {
            FCPUInfo.GetInfo();
        }

        /// <summary>
        /// The value of one kind of information as text; numbers are divided by DividerValue.
        /// </summary>
        public string GetInfoString(TLMDInfoType aInfo)
        {
            return SysIn.GetSystemInfoString(aInfo, FDivide, FDateTimeFormat);
        }

        /// <summary>
        /// The label of one kind of information.
        /// </summary>
        public string GetInfoCaption(TLMDInfoType aInfo)
        {
            return SysIn.LMDSIInfoToString(aInfo);
        }

        /// <summary>
        /// Fills aList with one "label=value" line per kind of information, in the order of
        /// TLMDInfoType.
        /// </summary>
        public void GetInfoList(TStrings aList)
        {
            if (aList == null)
                return;
            aList.BeginUpdate();
            try
            {
                aList.Clear();
                foreach (TLMDInfoType info in Enum.GetValues(typeof(TLMDInfoType)))
                    aList.Add(GetInfoCaption(info) + "=" + GetInfoString(info));
            }
            finally
            {
                aList.EndUpdate();
            }
        }

        /// <summary>
        /// Fills aList with the roots of the drives.
        /// </summary>
        public void GetDriveList(TStringList aList)
        {
            SysIn.LMDSIDriveList(aList);
        }

        public TLMDDriveInfo DriveInfo(string aDrive)
        {
            return SysIn.LMDSIDriveInfo(aDrive);
        }

        public string DriveTypeString(uint aType)
        {
            return SysIn.LMDSIDriveTypeStr(aType);
        }

        /// <summary>
        /// Creates a new empty file in the temp folder and returns its name ("" on failure).
        /// </summary>
        public string TempFile()
        {
            return SysIn.LMDSITempFile();
        }

        /// <summary>
        /// A locale item of the thread's locale by the index ZALNETORGetLocalInfo takes (0-27).
        /// </summary>
        public string LocaleInfo(int index)
        {
            return SysIn.ZALNETORGetLocalInfo(index);
        }

        [Browsable(false)]
        public string Platform { get { return SysIn.LMDSIPlatformStr(); } }

        [Browsable(false)]
        public uint PlatformID { get { return SysIn.LMDSIPlatformID(); } }

        [Browsable(false)]
        public string Version { get { return SysIn.LMDSIVersionStr(); } }

        [Browsable(false)]
        public double VersionNr { get { return SysIn.LMDSIVersionNr(); } }

        [Browsable(false)]
        public ushort MajorVersion { get { return SysIn.LMDSIMajorVersionNr(); } }

        [Browsable(false)]
        public ushort MinorVersion { get { return SysIn.LMDSIMinorVersionNr(); } }

        [Browsable(false)]
        public ushort BuildNumber { get { return SysIn.LMDSIBuildNr(); } }

        [Browsable(false)]
        public string CSDVersion { get { return SysIn.LMDSIVersionString(); } }

        [Browsable(false)]
        public byte MemoryLoad { get { return SysIn.LMDSIMemLoaded(); } }

        [Browsable(false)]
        public long MemoryTotal { get { return SysIn.LMDSIMemTotal(); } }

        [Browsable(false)]
        public long MemoryFree { get { return SysIn.LMDSIMemFree(); } }

        [Browsable(false)]
        public long PageFileTotal { get { return SysIn.LMDSIMemPageTotal(); } }

        [Browsable(false)]
        public long PageFileFree { get { return SysIn.LMDSIMemPageFree(); } }

        [Browsable(false)]
        public long VirtualTotal { get { return SysIn.LMDSIMemVirtTotal(); } }

        [Browsable(false)]
        public long VirtualFree { get { return SysIn.LMDSIMemVirtFree(); } }

        [Browsable(false)]
        public string TempPath { get { return SysIn.LMDSITempPath(); } }

        [Browsable(false)]
        public string WindowsDirectory { get { return SysIn.LMDSIWindowsDirectory(); } }

        [Browsable(false)]
        public string SystemDirectory { get { return SysIn.LMDSISystemDirectory(); } }

        [Browsable(false)]
        public string ComputerName { get { return SysIn.LMDSIComputerName(); } }

        [Browsable(false)]
        public string UserName { get { return SysIn.LMDSIUserName(); } }

        [Browsable(false)]
        public string RegisteredOwner { get { return SysIn.LMDSIRegisteredOwner(); } }

        [Browsable(false)]
        public string RegisteredCompany { get { return SysIn.LMDSIRegisteredCompany(); } }

        [Browsable(false)]
        public int SystemDefaultLanguageID { get { return SysIn.LMDSISystemDefaultLanguageID(); } }

        [Browsable(false)]
        public string TimeZone { get { return SysIn.LMDSIGetTimeZone(); } }

        [Browsable(false)]
        public int TimeZoneBias { get { return SysIn.LMDSIGetTimeZoneBias(); } }

        [Browsable(false)]
        public bool NumLock { get { return SysIn.LMDSINumLock(); } }

        [Browsable(false)]
        public bool CapsLock { get { return SysIn.LMDSICapsLock(); } }

        [Browsable(false)]
        public bool ScrollLock { get { return SysIn.LMDSIScrollLock(); } }

        [Browsable(false)]
        public byte ColorDepth { get { return SysIn.LMDSIColorDepth(); } }

        [Browsable(false)]
        public bool FontSmoothing { get { return SysIn.LMDSIFontSmoothing(); } }

        [Browsable(false)]
        public int ScreenSaverDelay { get { return SysIn.LMDSIScreenSaverDelay(); } }

        [Browsable(false)]
        public byte ProcessorCount { get { return SysIn.LMDSIProcessorCount(); } }

        [Browsable(false)]
        public string ProcessorType { get { return SysIn.LMDSIProcessorTypeStr(); } }

        /// <summary>
        /// The highest clock speed of the first processor in MHz.
        /// </summary>
        [Browsable(false)]
        public double CPUSpeed { get { return SysIn.LMDSIGetCPUSpeed(); } }

        [Browsable(true)]
        public ZALNETOR.Vcl.LMDCPUInfoObject.TLMDCPUInfoObject CPUInfo
        {
            get { return FCPUInfo; }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public int DividerValue
        {
            get { return FDivide; }
            set { FDivide = value; }
        }

        [Browsable(true)]
        public string DateTimeFormat
        {
            get { return FDateTimeFormat; }
            set { FDateTimeFormat = value; }
        }

        [TLMDAboutVar]
        [Browsable(true)]
        public new string About
        {
            [return: TLMDAboutVar]
            get { return base.About; }
            [param: TLMDAboutVar]
            set { base.About = value; }
        }
    }
}
