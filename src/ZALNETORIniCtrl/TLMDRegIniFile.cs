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
        /// <summary>
        /// Class-reference factory for TLMDRegIniFile that passes the registry key, the read-only
        /// flag, the file name and the remote computer to the constructor.
        /// </summary>
        [ComVisibleAttribute(false)]
        [CLSCompliantAttribute(false)]
        protected internal class RegIniFileFactory : TRegIniFile.RegIniFileType
        {
            public RegIniFileFactory()
            {
                base.FInstanceTypeHandle = typeof(TLMDRegIniFile).TypeHandle;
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
