/*
 * Declares the class-reference factory for TLMDGlyphCache and makes the cache disposable. The
 * factory's CreateInstance builds a cache with its parameterless constructor.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;

namespace ZALNETOR.Vcl.ZALNETORGlyph
{
    public partial class TLMDGlyphCache : IDisposable
    {
        [CLSCompliantAttribute(false)]
        [ComVisibleAttribute(false)]
        public class GlyphCacheFactory : Borland.Delphi.System.ComponentClass
        {
            public GlyphCacheFactory()
            {
                base.FInstanceTypeHandle = typeof(TLMDGlyphCache).TypeHandle;
            }
            /// <summary>
            /// As a static field initializer, Default is created before the body of the static
            /// constructor runs.
            /// </summary>
            public static TLMDGlyphCache.GlyphCacheFactory Default = new ZALNETOR.Vcl.ZALNETORGlyph.TLMDGlyphCache.GlyphCacheFactory();

            static GlyphCacheFactory()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDGlyphCache).TypeHandle);
            }

            /// <summary>
            /// This factory takes no owner and declares CreateInstance as virtual, not as an
            /// override of the owner-taking version the component factories use.
            /// </summary>
            public virtual object CreateInstance()
            {
                TLMDGlyphCache result;
                result = new TLMDGlyphCache();
                return result;
            }

        }

        /// <summary>
        /// The cache holds no unmanaged resources; releasing it only drops the reference.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
