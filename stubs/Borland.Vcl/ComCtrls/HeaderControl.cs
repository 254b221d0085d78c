// Stand-in for Borland.Vcl.ComCtrls: the header control's sections (each a title and a width),
// the columns a list draws its items in.
using System;
using System.ComponentModel;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;

namespace Borland.Vcl.ComCtrls
{
  /// <summary>A section of a header: its title and width.</summary>
  public class THeaderSection : TCollectionItem
  {
    string FText = "";
    int FWidth = 50;

    public THeaderSection(TCollection Collection) : base(Collection) { }

    public string Text { get { return FText; } set { FText = value ?? ""; Changed(false); } }

    [DefaultValue(50)]
    public int Width { get { return FWidth; } set { FWidth = value; Changed(false); } }

    public override void Assign(MarshalByRefObject Source)
    {
      if (Source is THeaderSection s)
      {
        FText = s.FText;
        FWidth = s.FWidth;
        Changed(false);
      }
      else
        base.Assign(Source);
    }
  }

  /// <summary>The sections of a header, in order from the left.</summary>
  public class THeaderSections : TCollection
  {
    public THeaderSections() : base(typeof(THeaderSection)) { }

    public new THeaderSection get_Items(int Index) { return (THeaderSection)base.get_Items(Index); }

    public THeaderSection this[int Index] { get { return get_Items(Index); } }
  }

  /// <summary>A header: the sections titling a list's columns.</summary>
  public class THeaderControl : TWinControl
  {
    readonly THeaderSections FSections = new THeaderSections();

    public THeaderControl(Component AOwner) : base(AOwner) { }

    public THeaderSections Sections
    {
      get { return FSections; }
      set { FSections.Assign(value); }
    }
  }
}
