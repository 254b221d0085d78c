/*
 * Exposes a snapshot of processor details as typed read-only properties. The constructor calls
 * GetInfo, which fills the single FInfo record through ZALNETORGetCPUInfo. Each property getter
 * then passes a fixed index to GetString, GetInteger or GetBoolean, which picks the matching FInfo
 * field. Values change only when GetInfo runs again, so fast-moving figures such as load or clock
 * speed stay as they were at the last refresh. Setters route to empty methods, and every stored_
 * method returns false. A nested factory registers the type and builds instances, and each
 * instance reads the CPU data when it is created.
 */
using System;
using ZALNETOR.Vcl.ZALNETORGlobal;
using ZALNETOR.Vcl.ZALNETORObject;

namespace ZALNETOR.Vcl.LMDCPUInfoObject
{
  /// <summary>
  /// CPU-information
  /// </summary>
  public partial class
    TLMDCPUInfoObject : TLMDObject
  {
    /// <summary>
    /// Holds the whole CPU record. It is written only by GetInfo and read only by the three Get
    /// methods, so every property reflects the same moment in time.
    /// </summary>
    private LMDCPUInfo FInfo;

    /// <summary>
    /// Maps string indices 0 to 12 onto FInfo's text fields. This numbering is separate from
    /// GetInteger's, so index 3 here is Name while index 3 in GetInteger is CpuStatus.
    /// </summary>
    internal string GetString(int Index)
    {
      string
        Result = null;

      // An index outside 0 to 12 matches no case and leaves Result at null, so a wrong index in a
      // getter yields null instead of an exception.
      switch (Index)
      {
        case 0: Result = FInfo.Description; break;
        case 1: Result = FInfo.DeviceID; break;
        case 2: Result = FInfo.Manufacturer; break;
        case 3: Result = FInfo.Name; break;
        case 4: Result = FInfo.OtherFamilyDescription; break;
        case 5: Result = FInfo.ProcessorId; break;
        case 6: Result = FInfo.Role; break;
        case 7: Result = FInfo.SocketDesignation; break;
        case 8: Result = FInfo.Status; break;
        case 9: Result = FInfo.Stepping; break;
        case 10: Result = FInfo.SystemCreationClassName; break;
        case 11: Result = FInfo.SystemName; break;
        case 12: Result = FInfo.UniqueId; break;
      }
      return Result;
    }
    /*--------------------------------------------------------------------------*/
    internal int GetInteger(int Index)
    {
      // Integer indices run 0 to 19 and cover the numeric fields. Each index must match the one
      // used by its property getter below; for example, ExtClock passes 7 and gets FInfo.ExtClock.
      switch (Index)
      {
        case 0: return FInfo.AddressWidth;
        case 1: return FInfo.Architecture;
        case 2: return FInfo.Availability;
        case 3: return FInfo.CpuStatus;
        case 4: return FInfo.CurrentClockSpeed;
        case 5: return FInfo.CurrentVoltage;
        case 6: return FInfo.DataWidth;
        case 7: return FInfo.ExtClock;
        case 8: return FInfo.Family;
        case 9: return FInfo.L2CacheSize;
        case 10: return FInfo.L2CacheSpeed;
        case 11: return FInfo.LastErrorCode;
        case 12: return FInfo.Level;
        case 13: return FInfo.LoadPercentage;
        case 14: return FInfo.MaxClockSpeed;
        case 15: return FInfo.ProcessorType;
        case 16: return FInfo.Revision;
        case 17: return FInfo.StatusInfo;
        case 18: return FInfo.UpgradeMethod;
        case 19: return FInfo.VoltageCaps;
      }
      // Any index outside 0 to 19 falls through to here and returns 0, which cannot be told apart
      // from a real reading of zero.
      return 0;
    }
    /*--------------------------------------------------------------------------*/
    internal bool GetBoolean(int Index)
    {
      // Only index 0 is defined, for PowerManagementSupported, because the boolean numbering is
      // its own range starting again at 0.
      switch (Index)
      {
        case 0: return FInfo.PowerManagementSupported;
      }
      // Any other index returns false.
      return false;
    }
    /*--------------------------------------------------------------------------*/
    internal void SetDummyInt(int Index, int b){ }
    /*--------------------------------------------------------------------------*/
    internal void SetDummyBool(int Index, bool b) { }
    /*--------------------------------------------------------------------------*/
    internal void SetDummyString(int Index, string s) { }
    /*--------------------------------------------------------------------------*/
    public TLMDCPUInfoObject() : base()
    {
      // Reads the CPU data at once, so a freshly created object, including one built by the
      // factory, already has populated properties without a separate GetInfo call.
      GetInfo();
    }
    /*--------------------------------------------------------------------------*/
    public void GetInfo()
    {
      // Overwrites FInfo as a whole through the out parameter. Calling this again refreshes every
      // property together, and it is the only way to see a changed load percentage or clock speed.
      ZALNETORGlobal.Unit.ZALNETORGetCPUInfo(out FInfo);
    }
    /*--------------------------------------------------------------------------*/
    public int AddressWidth
    {
      // Forwards index 0 of the integer range. Each getter's index must stay in step with its case
      // in GetInteger, or the property returns another field's value.
      get { return GetInteger(0); }
      // Assigned values reach SetDummyInt, whose body is empty, so writes are accepted but leave
      // FInfo unchanged and the next read still returns the stored hardware value.
      set { SetDummyInt(0, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_AddressWidth() { return false; }
    /*--------------------------------------------------------------------------*/
    public int Architecture
    {
      get { return GetInteger(1); }
      set { SetDummyInt(1, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_Architecture() { return false; }
    /*--------------------------------------------------------------------------*/
    public int Availability
    {
      get { return GetInteger(2); }
      set { SetDummyInt(2, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_Availability() { return false; }
    /*--------------------------------------------------------------------------*/
    public int CpuStatus
    {
      get { return GetInteger(3); }
      set { SetDummyInt(3, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_CpuStatus() { return false; }
    /*--------------------------------------------------------------------------*/
    public int CurrentClockSpeed
    {
      get { return GetInteger(4); }
      set { SetDummyInt(4, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_CurrentClockSpeed() { return false; }
    /*--------------------------------------------------------------------------*/
    public int CurrentVoltage
    {
      get { return GetInteger(5); }
      set { SetDummyInt(5, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_CurrentVoltage() { return false; }
    /*--------------------------------------------------------------------------*/
    public int DataWidth
    {
      get { return GetInteger(6); }
      set { SetDummyInt(6, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_DataWidth() { return false; }
    /*--------------------------------------------------------------------------*/
    public string Description
    {
      // Description is index 0 of the string range rather than the integer range, because it goes
      // through GetString.
      get { return GetString(0); }
      // String writes go to the empty SetDummyString and are dropped, just as integer writes are.
      set { SetDummyString(0, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_Description() { return false; }
    /*--------------------------------------------------------------------------*/
    public string DeviceID
    {
      get { return GetString(1); }
      set { SetDummyString(1, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_DeviceID() { return false; }
    /*--------------------------------------------------------------------------*/
    public int ExtClock
    {
      get { return GetInteger(7); }
      set { SetDummyInt(7, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_ExtClock() { return false; }
    /*--------------------------------------------------------------------------*/
    public int Family
    {
      get { return GetInteger(8); }
      set { SetDummyInt(8, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_Family() { return false; }
    /*--------------------------------------------------------------------------*/
    public int L2CacheSize
    {
      get { return GetInteger(9); }
      set { SetDummyInt(9, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_L2CacheSize() { return false; }
    /*--------------------------------------------------------------------------*/
    public int L2CacheSpeed
    {
      get { return GetInteger(10); }
      set { SetDummyInt(10, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_L2CacheSpeed() { return false; }
    /*--------------------------------------------------------------------------*/
    public int LastErrorCode
    {
      get { return GetInteger(11); }
      set { SetDummyInt(11, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_LastErrorCode() { return false; }
    /*--------------------------------------------------------------------------*/
    public int Level
    {
      get { return GetInteger(12); }
      set { SetDummyInt(12, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_Level() { return false; }
    /*--------------------------------------------------------------------------*/
    public int LoadPercentage
    {
      get { return GetInteger(13); }
      set { SetDummyInt(13, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_LoadPercentage() { return false; }
    /*--------------------------------------------------------------------------*/
    public string Manufacturer
    {
      get { return GetString(2); }
      set { SetDummyString(2, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_Manufacturer() { return false; }
    /*--------------------------------------------------------------------------*/
    public int MaxClockSpeed
    {
      get { return GetInteger(14); }
      set { SetDummyInt(14, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_MaxClockSpeed() { return false; }
    /*--------------------------------------------------------------------------*/
    public string Name
    {
      get { return GetString(3); }
      set { SetDummyString(3, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_Name() { return false; }
    /*--------------------------------------------------------------------------*/
    public string OtherFamilyDescription
    {
      get { return GetString(4); }
      set { SetDummyString(4, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_OtherFamilyDescription() { return false; }
    /*--------------------------------------------------------------------------*/
    public bool PowerManagementSupported
    {
      // This is the only boolean property, and it uses index 0 of GetBoolean.
      get { return GetBoolean(0); }
      // Writes go to the empty SetDummyBool and are dropped.
      set { SetDummyBool(0, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_PowerManagementSupported() { return false; }
    /*--------------------------------------------------------------------------*/
    public string ProcessorId
    {
      get { return GetString(5); }
      set { SetDummyString(5, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_ProcessorId() { return false; }
    /*--------------------------------------------------------------------------*/
    public int ProcessorType
    {
      get { return GetInteger(15); }
      set { SetDummyInt(15, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_ProcessorType() { return false; }
    /*--------------------------------------------------------------------------*/
    public int Revision
    {
      get { return GetInteger(16); }
      set { SetDummyInt(16, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_Revision() { return false; }
    /*--------------------------------------------------------------------------*/
    public string Role
    {
      get { return GetString(6); }
      set { SetDummyString(6, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_Role() { return false; }
    /*--------------------------------------------------------------------------*/
    public string SocketDesignation
    {
      get { return GetString(7); }
      set { SetDummyString(7, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_SocketDesignation() { return false; }
    /*--------------------------------------------------------------------------*/
    public string Status
    {
      get { return GetString(8); }
      set { SetDummyString(8, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_Status() { return false; }
    /*--------------------------------------------------------------------------*/
    public int StatusInfo
    {
      get { return GetInteger(17); }
      set { SetDummyInt(17, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_StatusInfo() { return false; }
    /*--------------------------------------------------------------------------*/
    public string Stepping
    {
      get { return GetString(9); }
      set { SetDummyString(9, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_Stepping() { return false; }
    /*--------------------------------------------------------------------------*/
    public string SystemCreationClassName
    {
      get { return GetString(10); }
      set { SetDummyString(10, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_SystemCreationClassName() { return false; }
    /*--------------------------------------------------------------------------*/
    public string SystemName
    {
      get { return GetString(11); }
      set { SetDummyString(11, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_SystemName() { return false; }
    /*--------------------------------------------------------------------------*/
    public string UniqueId
    {
      // Index 12 is the last string case in GetString, so a new text property would need case 13
      // added there.
      get { return GetString(12); }
      set { SetDummyString(12, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_UniqueId() { return false; }
    /*--------------------------------------------------------------------------*/
    public int UpgradeMethod
    {
      get { return GetInteger(18); }
      set { SetDummyInt(18, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_UpgradeMethod() { return false; }
    /*--------------------------------------------------------------------------*/
    public int VoltageCaps
    {
      // Index 19 is the last integer case. A new numeric property needs a new case in GetInteger
      // with the next index, or its getter returns 0.
      get { return GetInteger(19); }
      set { SetDummyInt(19, value); }
    }
    /*--------------------------------------------------------------------------*/
    public bool stored_VoltageCaps() { return false; }
    /*-------------------------------------------------------------------------*/
    [CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class CpuInfoObjectFactory : TLMDObject.ObjectFactory
    {
      /// <summary>
      /// Shared factory object, created by the static constructor below on first use of the factory
      /// type.
      /// </summary>
      public static CpuInfoObjectFactory instance;

      public CpuInfoObjectFactory() : base()
      {
        // Records the handle of the type this factory builds. Together with the parent link set
        // next, this ties the factory to the base object factory.
        FInstanceTypeHandle = typeof(TLMDCPUInfoObject).TypeHandle;
        FClassParent = TLMDObject.ObjectFactory.Instance;
      }
      static CpuInfoObjectFactory()
      {
        // Creates the shared instance on first use of the factory type.
        TLMDCPUInfoObject.CpuInfoObjectFactory.instance = new TLMDCPUInfoObject.CpuInfoObjectFactory();
        // Forces TLMDCPUInfoObject's static initialisation to run now, so the product class is
        // initialised as soon as its factory is.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDCPUInfoObject).TypeHandle);
      }
      public override object CreateInstance()
      {
        // Each call builds a new object, and its constructor reads the CPU data, so every created
        // instance holds a fresh snapshot.
        return new TLMDCPUInfoObject();
      }
    }
  }
}
