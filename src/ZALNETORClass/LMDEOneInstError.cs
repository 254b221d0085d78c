using System;

namespace ZALNETOR.Vcl.ZALNETORClass
{
  /// <summary>
  ///  Raised when a component that may exist only once is made a second time, or on an owner it
  ///  cannot have. The text names the class (and the reason, where the caller adds one); Mode
  ///  0 is once per form, 1 once per application.
  /// </summary>
  public class LMDEOneInstError : Exception
  {
    private readonly int FMode;

    public LMDEOneInstError(string aText, int aMode)
      : base(aText + (aMode == 1 ? " (one instance per application)" : " (one instance per form)"))
    {
      FMode = aMode;
    }

    public int Mode
    {
      get { return FMode; }
    }
  }
}
