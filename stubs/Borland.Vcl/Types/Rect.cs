// Stand-in for Borland.Vcl.Types: the Rect function.
namespace Borland.Vcl.Types
{
  public partial class Unit
  {
    /// <summary>The rectangle of the four edges.</summary>
    public static TRect Rect(int Left, int Top, int Right, int Bottom)
    {
      return new TRect(Left, Top, Right, Bottom);
    }
  }
}
