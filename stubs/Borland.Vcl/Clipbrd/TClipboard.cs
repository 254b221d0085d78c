// Stand-in for Borland.Vcl.Clipbrd's TClipboard and its Clipboard() function: the one clipboard
// of this process, holding text (the same text the stand-in's own edits cut, copy and paste).
namespace Borland.Vcl.Clipbrd
{
  public class TClipboard
  {
    /// <summary>The text on the clipboard; "" when it holds none.</summary>
    public string AsText
    {
      get { return Borland.Vcl.StdCtrls.Unit.ClipboardText ?? ""; }
      set { Borland.Vcl.StdCtrls.Unit.ClipboardText = value ?? ""; }
    }

    /// <summary>Whether the clipboard holds the format: text (CF_TEXT = 1) when some is there.</summary>
    public bool HasFormat(ushort Format)
    {
      return Format == 1 && !string.IsNullOrEmpty(Borland.Vcl.StdCtrls.Unit.ClipboardText);
    }
  }

  public partial class Unit
  {
    static TClipboard FClipboard;

    /// <summary>The process's clipboard, made on first use.</summary>
    public static TClipboard Clipboard()
    {
      if (FClipboard == null) FClipboard = new TClipboard();
      return FClipboard;
    }
  }
}
