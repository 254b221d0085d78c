// Stand-in for Borland.Vcl.Clipbrd's TClipboard and its Clipboard() function: the one clipboard
// of this process, holding either text (the same text the stand-in's own edits cut, copy and
// paste) or a component, kept as the filer writes it, so that pasting gives a new component with
// the same published values.
using System.ComponentModel;
using Borland.Vcl.Classes;

namespace Borland.Vcl.Clipbrd
{
  public class TClipboard
  {
    // The component on the clipboard, as TWriter.WriteComponent wrote it; it is there while no
    // text has been put on the clipboard since (text replaces it, as it would on Windows).
    static byte[] FComponentData;

    /// <summary>The text on the clipboard; "" when it holds none.</summary>
    public string AsText
    {
      get { return Borland.Vcl.StdCtrls.Unit.ClipboardText ?? ""; }
      set
      {
        FComponentData = null;
        Borland.Vcl.StdCtrls.Unit.ClipboardText = value ?? "";
      }
    }

    /// <summary>Whether the clipboard holds the format: text (CF_TEXT = 1) when some is there, CF_COMPONENT when a component is.</summary>
    public bool HasFormat(ushort Format)
    {
      if (Format == Unit.CF_COMPONENT)
        return HasComponent();
      return Format == 1 && !string.IsNullOrEmpty(Borland.Vcl.StdCtrls.Unit.ClipboardText);
    }

    static bool HasComponent()
    {
      return FComponentData != null && string.IsNullOrEmpty(Borland.Vcl.StdCtrls.Unit.ClipboardText);
    }

    /// <summary>Puts a copy of the component on the clipboard, in place of what it held.</summary>
    public void SetComponent(Component Component)
    {
      var data = new TMemoryStream();
      new TWriter(data).WriteComponent((TComponent)Component);
      Borland.Vcl.StdCtrls.Unit.ClipboardText = "";
      FComponentData = data.Memory;
    }

    /// <summary>A new component read from the clipboard, owned by Owner and put into Parent; null when the clipboard holds none.</summary>
    public Component GetComponent(Component Owner, Component Parent)
    {
      if (!HasComponent())
        return null;
      var data = new TMemoryStream();
      data.WriteBuffer(FComponentData, FComponentData.Length);
      data.Position = 0;
      return new TReader(data).ReadComponent(Owner, Parent as Borland.Vcl.Controls.TWinControl);
    }
  }

  public partial class Unit
  {
    static TClipboard FClipboard;

    /// <summary>The clipboard format of a component (a registered format's number).</summary>
    public const ushort CF_COMPONENT = 0xC0F0;

    /// <summary>The process's clipboard, made on first use.</summary>
    public static TClipboard Clipboard()
    {
      if (FClipboard == null) FClipboard = new TClipboard();
      return FClipboard;
    }
  }
}
