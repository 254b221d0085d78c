// Stand-in for Borland.Vcl.Buttons: the unit's start-up class and the bitmap button (a push button
// with a glyph and a kind that sets its caption and modal result).
using System.ComponentModel;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;

namespace Borland.Vcl.Buttons
{
  public partial class Unit
  {
    static Unit() { }
  }

  public enum TBitBtnKind { bkCustom, bkOK, bkCancel, bkHelp, bkYes, bkNo, bkClose, bkAbort, bkRetry, bkIgnore, bkAll }
  public enum TButtonLayout { blGlyphLeft, blGlyphRight, blGlyphTop, blGlyphBottom }

  /// <summary>A push button with a glyph; its Kind gives it a standard caption and modal result.</summary>
  public class TBitBtn : TButton
  {
    readonly TBitmap FGlyph = new TBitmap();
    TBitBtnKind FKind;
    public TButtonLayout Layout;
    public int Margin = -1, Spacing = 4, NumGlyphs = 1;

    public TBitBtn(Component AOwner) : base(AOwner) { }

    public TBitmap Glyph { get { return FGlyph; } set { FGlyph.Assign(value); Invalidate(); } }

    public TBitBtnKind Kind
    {
      get { return FKind; }
      set
      {
        FKind = value;
        switch (value)
        {
          case TBitBtnKind.bkOK: Caption = "OK"; ModalResult = TModalResult.mrOk; Default = true; break;
          case TBitBtnKind.bkCancel: Caption = "Cancel"; ModalResult = TModalResult.mrCancel; Cancel = true; break;
          case TBitBtnKind.bkYes: Caption = "&Yes"; ModalResult = TModalResult.mrYes; break;
          case TBitBtnKind.bkNo: Caption = "&No"; ModalResult = TModalResult.mrNo; break;
          case TBitBtnKind.bkAbort: Caption = "Abort"; ModalResult = TModalResult.mrAbort; break;
          case TBitBtnKind.bkRetry: Caption = "&Retry"; ModalResult = TModalResult.mrRetry; break;
          case TBitBtnKind.bkIgnore: Caption = "&Ignore"; ModalResult = TModalResult.mrIgnore; break;
          case TBitBtnKind.bkAll: Caption = "&All"; ModalResult = TModalResult.mrAll; break;
          case TBitBtnKind.bkHelp: Caption = "&Help"; break;
          case TBitBtnKind.bkClose: Caption = "&Close"; break;
        }
      }
    }

    /// <summary>A Close button closes its form.</summary>
    protected internal override void Click()
    {
      if (FKind == TBitBtnKind.bkClose)
      {
        Borland.Vcl.Forms.Unit.GetParentForm(this)?.Close();
        return;
      }
      base.Click();
    }

    public override void Destroy()
    {
      FGlyph.Free();
      base.Destroy();
    }
  }
}
