/*
 * Opens a registry-backed ini file under a chosen root key, on the local machine or a remote
 * computer, either read-only or with full access. The nested RegIniFileFactory is the class
 * reference whose CreateInstance builds these objects from the same four arguments.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Registry;

namespace ZALNETOR.Vcl.ZALNETORIniCtrl
{
    internal partial class TLMDRegIniFile : TRegIniFile
    {
        [ComVisibleAttribute(false)]
        [CLSCompliantAttribute(false)]
        protected internal class RegIniFileFactory : TRegIniFile.RegIniFileType
        {
            public RegIniFileFactory()
            {
                base.FInstanceTypeHandle = typeof(TLMDRegIniFile).TypeHandle;
                // Chains this class reference to TRegIniFile's own, placing it under its parent.
                base.FClassParent = Borland.Vcl.Registry.TRegIniFile.RegIniFileType.Default;
            }
            public new static TLMDRegIniFile.RegIniFileFactory Default = new ZALNETOR.Vcl.ZALNETORIniCtrl.TLMDRegIniFile.RegIniFileFactory();

            static RegIniFileFactory()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDRegIniFile).TypeHandle);
            }

            public virtual object CreateInstance([Borland.Vcl.Windows.HKEY] uint Key, bool ReadOnly, [In] string FileName, [In] string RemoteComputer)
            {
                TLMDRegIniFile result;
                result = new TLMDRegIniFile(Key, ReadOnly, FileName, RemoteComputer);
                return result;
            }

        }

    }
}

namespace ZALNETOR.Vcl.ZALNETORIniCtrl
{
    /// <summary>
    /// A registry ini file on a given root key, optionally of another computer, opened for reading
    /// only or for writing.
    /// </summary>
    internal partial class TLMDRegIniFile : TRegIniFile
    {
        private const uint KEY_READ = 0x20019;
        private const uint KEY_ALL_ACCESS = 0xF003F;

        /// <summary>
        /// The base starts with no key name and KEY_READ or KEY_ALL_ACCESS. RootKey is set first,
        /// so the remote connection and the key opened from FileName both use the chosen root.
        /// </summary>
        public TLMDRegIniFile([Borland.Vcl.Windows.HKEY] uint Key, bool ReadOnly, string FileName, string RemoteComputer)
            : base("", ReadOnly ? KEY_READ : KEY_ALL_ACCESS)
        {
            RootKey = Key;
            // A null or empty RemoteComputer keeps the local registry.
            if (!string.IsNullOrEmpty(RemoteComputer))
                RegistryConnect(RemoteComputer);
            if (ReadOnly)
                OpenKeyReadOnly(FileName);
            else
                OpenKey(FileName, true);
        }
    }
}
