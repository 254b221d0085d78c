// Stand-in for Borland.Vcl.Classes.TComponentStateHelper, the framework's named members of the
// TComponentState set (the members the library names: csLoading, csReading, csDestroying).
namespace Borland.Vcl.Classes
{
  public static class TComponentStateHelper
  {
    public const TComponentState csLoading = TComponentState.csLoading;
    public const TComponentState csReading = TComponentState.csReading;
    public const TComponentState csDestroying = TComponentState.csDestroying;
  }
}
