/*
 * An exception type that adds only constructors to Exception, with a nested factory whose three
 * CreateInstance overloads each build it through the matching constructor. Static constructors run
 * the wave Unit's initialisation before either type is used.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;

namespace ZALNETOR.Vcl.ZALNETORWave
{
    public partial class EErrorCheckingWave : Exception
    {
        [CLSCompliantAttribute(false)]
        [ComVisibleAttribute(false)]
        public class ErrorCheckingWaveFactory : Borland.Delphi.System.ComponentClass
        {
            public ErrorCheckingWaveFactory()
            {
                // Records EErrorCheckingWave's type handle in the field the ComponentClass base
                // holds.
                base.FInstanceTypeHandle = typeof(EErrorCheckingWave).TypeHandle;
            }
            /// <summary>
            /// A shared factory, created once when the factory class is first initialised.
            /// </summary>
            public static EErrorCheckingWave.ErrorCheckingWaveFactory Default = new ZALNETOR.Vcl.ZALNETORWave.EErrorCheckingWave.ErrorCheckingWaveFactory();

            static ErrorCheckingWaveFactory()
            {
                // Running EErrorCheckingWave's class constructor also runs the wave Unit's
                // start-up.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EErrorCheckingWave).TypeHandle);
            }

            /// <summary>
            /// Returned as object; the caller casts it back.
            /// </summary>
            public virtual object CreateInstance()
            {
                EErrorCheckingWave result;
                result = new EErrorCheckingWave();
                return result;
            }

            public virtual object CreateInstance(string message)
            {
                EErrorCheckingWave result;
                result = new EErrorCheckingWave(message);
                return result;
            }

            public virtual object CreateInstance(string message, Exception innerException)
            {
                EErrorCheckingWave result;
                result = new EErrorCheckingWave(message, innerException);
                return result;
            }

        }

        static EErrorCheckingWave()
        {
            // The wave Unit's static constructor runs the class constructors of the units it
            // depends on.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
        }

        public EErrorCheckingWave()
        {
        }

        public EErrorCheckingWave(string message) : base(message)
        {
        }

        public EErrorCheckingWave(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
