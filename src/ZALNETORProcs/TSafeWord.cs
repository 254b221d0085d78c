/*
 * Supplies the class reference for TSafeWord: a factory that records TSafeWord's type and builds a
 * new TSafeWord on request, with one shared factory held in Default.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;

namespace ZALNETOR.Vcl.ZALNETORProcs
{
    internal partial class TSafeWord
    {
        [CLSCompliantAttribute(false)]
        [ComVisibleAttribute(false)]
        protected internal class SafeWordFactory : Borland.Delphi.System.ComponentClass
        {
            public SafeWordFactory()
            {
                base.FInstanceTypeHandle = typeof(TSafeWord).TypeHandle;
            }
            /// <summary>
            /// A static field initializer runs before the static constructor's body, so Default
            /// exists before TSafeWord's own static start-up is forced.
            /// </summary>
            public static TSafeWord.SafeWordFactory Default = new ZALNETOR.Vcl.ZALNETORProcs.TSafeWord.SafeWordFactory();

            static SafeWordFactory()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSafeWord).TypeHandle);
            }

            /// <summary>
            /// Declared virtual, not override, so a call made through the base class type does not
            /// reach it.
            /// </summary>
            public virtual object CreateInstance()
            {
                TSafeWord result;
                result = new TSafeWord();
                return result;
            }

        }
    }
}
