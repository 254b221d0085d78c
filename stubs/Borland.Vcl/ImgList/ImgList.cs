// Stand-in for Borland.Vcl.ImgList: image lists.
namespace Borland.Vcl.ImgList
{
  public class Unit
  {
    static Unit() { }
  }

}
