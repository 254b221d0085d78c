// Stand-in for Borland.Vcl.ImgList: image lists.
namespace Borland.Vcl.ImgList
{
  public partial class Unit
  {
    static Unit() { }
  }

}
