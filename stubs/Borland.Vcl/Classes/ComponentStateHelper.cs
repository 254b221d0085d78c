// Stand-in for Borland.Vcl.Classes: the set "and" of TComponentState as the compiler names it,
// testing whether a component state holds any of the given states.
namespace Borland.Vcl.Classes
{
  public static class ComponentStateHelper
  {
    /// <summary>True when State holds any of the states of Test (State * Test &lt;&gt; []).</summary>
    public static bool op_LogicalAnd(TComponentState State, TComponentState Test)
    {
      return (State & Test) != 0;
    }
  }
}
