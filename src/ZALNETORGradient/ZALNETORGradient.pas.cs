/*
 * Copies the items of one list into another after first running the class constructors of the
 * units this one depends on. The static constructor runs those constructors in a fixed order and
 * then calls the unit's own initialization hook.
 */
namespace ZALNETOR.Vcl.ZALNETORGradient
{
  public class Unit
  {
    static Unit()
    {
      // RunClassConstructor does nothing for a type that is already initialized, so calling it
      // again is harmless.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Windows.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Classes.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBase.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORGraph.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORObject.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.SysUtils.Unit).TypeHandle);
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORUtils.Unit).TypeHandle);
      InitializeUnit();
    }
    
    internal static void ZALNETORCopyList(  Borland.Vcl.Classes.TList source,   Borland.Vcl.Classes.TList target)
    {
      if (null != source)
      {
        if (null == target)
        {
          target = new Borland.Vcl.Classes.TList();
        };
        // Clearing first makes the target hold exactly the source's items rather than gaining
        // extra ones, and a null source leaves the target unchanged.
        target.Clear();
        {
          int first = 0;
          int last = (source.Count - 1);
          int index = first;
          // For Count 3, last becomes 3 and indices 0 to 2 are copied; for Count 0, last is -1 and
          // the loop is skipped.
          if (last >= index)
          {
            last ++;
            do
            {
              target.Add(source[index]);
              index ++;
            }
            while (index != last);
          };
        };
      };
    }
    
    /// <summary>
    /// This empty hook is the last step of the static constructor.
    /// </summary>
    public static void InitializeUnit()
    {
    }
  }
}
