// Stand-in for Borland.Vcl.Classes: the set test "Test in State" of TComponentState, as the
// compiler names it (State.Contains(Test)).
namespace Borland.Vcl.Classes
{
  public static class ComponentStateContains
  {
    /// <summary>True when State holds any of the states of Test (Test in State).</summary>
    public static bool Contains(this TComponentState State, TComponentState Test)
    {
      return (State & Test) != 0;
    }
  }
}
