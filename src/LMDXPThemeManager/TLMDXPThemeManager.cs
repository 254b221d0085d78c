namespace ZALNETOR.Vcl.LMDXPThemeManager {
using System.ComponentModel;
using ZALNETOR.Vcl.ZALNETORWndProcComponent;

   /// <summary>
   /// The process-wide theme manager: one instance, with no owner, made and freed by its unit
   /// (ZALNETORThemeManager).
   /// </summary>
   public partial class TLMDXPThemeManager : TLMDWndProcComponent {
      public TLMDXPThemeManager(Component AOwner) : base(AOwner) {
      }
   }
}
