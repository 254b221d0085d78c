// Stand-in for Borland.Vcl.ImgList: image lists.
using Borland.Vcl.Graphics;

namespace Borland.Vcl.ImgList
{
  public partial class Unit
  {
    static Unit() { }
  }


  /// <summary>A link through which an image list tells a client about its changes.</summary>
  public class TChangeLink : global::System.IDisposable
  {
    internal TCustomImageList FSender;
    public Borland.Vcl.Classes.TNotifyEvent OnChange;

    public TCustomImageList Sender { get { return FSender; } }

    public void Change()
    {
      OnChange?.Invoke(FSender);
    }

    public void Dispose()
    {
      FSender?.UnRegisterChanges(this);
    }
  }

  /// <summary>
  ///  The framework's image list: images of one size (with optional masks), drawn by index,
  ///  telling registered change links when they change.
  /// </summary>
  public class TCustomImageList : Borland.Vcl.Classes.TComponent
  {
    readonly global::System.Collections.Generic.List<TBitmap> FImages = new global::System.Collections.Generic.List<TBitmap>();
    readonly global::System.Collections.Generic.List<TChangeLink> FLinks = new global::System.Collections.Generic.List<TChangeLink>();
    int FWidth = 16, FHeight = 16;
    public bool Masked = true;

    public TCustomImageList(global::System.ComponentModel.Component AOwner) : base(AOwner) { }

    public int Width { get { return FWidth; } set { if (value != FWidth) { FWidth = value; Clear(); } } }
    public int Height { get { return FHeight; } set { if (value != FHeight) { FHeight = value; Clear(); } } }
    public int Count { get { return FImages.Count; } }

    /// <summary>Adds an image (its masked-out pixels made transparent); returns its index.</summary>
    public int Add(TBitmap Image, TBitmap Mask)
    {
      var b = new TBitmap();
      b.Width = FWidth;
      b.Height = FHeight;
      b.Canvas.Draw(0, 0, Image);
      if (Mask != null)
        for (int y = 0; y < FHeight && y < Mask.Height; y++)
          for (int x = 0; x < FWidth && x < Mask.Width; x++)
            if (Mask.Canvas.get_Pixels(x, y) != TColor.clBlack)
              b.Canvas.set_Pixels(x, y, TColor.clFuchsia);
      if (Mask != null)
      {
        b.TransparentColor = TColor.clFuchsia;
        b.Transparent = true;
      }
      FImages.Add(b);
      Change();
      return FImages.Count - 1;
    }

    public void Delete(int Index) { FImages.RemoveAt(Index); Change(); }
    public void Clear() { if (FImages.Count > 0) { FImages.Clear(); Change(); } }

    /// <summary>Copies image Index into Image.</summary>
    public void GetBitmap(int Index, TBitmap Image)
    {
      Image.Assign(FImages[Index]);
    }

    /// <summary>Draws image Index at X, Y.</summary>
    public void Draw(TCanvas Canvas, int X, int Y, int Index, bool Enabled)
    {
      if (Index >= 0 && Index < FImages.Count)
        Canvas.Draw(X, Y, FImages[Index]);
    }

    public void RegisterChanges(TChangeLink Value)
    {
      Value.FSender = this;
      if (!FLinks.Contains(Value)) FLinks.Add(Value);
    }

    public void UnRegisterChanges(TChangeLink Value)
    {
      FLinks.Remove(Value);
      if (Value.FSender == this) Value.FSender = null;
    }

    protected virtual void Change()
    {
      foreach (TChangeLink l in FLinks.ToArray()) l.Change();
    }
  }
}
