// Stand-in for Borland.Vcl.Printers.TPrinter, Printer() and AssignPrn, the VCL's printers: there are
// no printers here, so the list is empty and no printer is selected. Printing has no device either:
// a text file assigned to the printer records each document it prints (its title and text) in
// Printer().Documents, and succeeds.
using System.Collections.Generic;
using System.IO;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;

namespace Borland.Vcl.Printers
{
  /// <summary>A document as the stand-in printer received it.</summary>
  public class TPrintedDocument
  {
    public string Title;
    public string Text;
  }

  public class TPrinter
  {
    readonly TStringList FPrinters = new TStringList();
    int FPrinterIndex = -1;
    TCanvas FCanvas;

    /// <summary>The names of the installed printers: none here.</summary>
    public TStrings Printers { get { return FPrinters; } }

    /// <summary>The selected printer, -1 for none; an index outside the list selects none.</summary>
    public int PrinterIndex
    {
      get { return FPrinterIndex; }
      set { FPrinterIndex = value >= 0 && value < FPrinters.Count ? value : -1; }
    }

    /// <summary>The page's canvas; its font is the one text is printed in.</summary>
    public TCanvas Canvas { get { return FCanvas ?? (FCanvas = new TCanvas()); } }

    /// <summary>The title of the document being printed.</summary>
    public string Title { get; set; } = "";

    /// <summary>The documents printed, in order.</summary>
    public readonly List<TPrintedDocument> Documents = new List<TPrintedDocument>();
  }

  /// <summary>A text file written to the printer: Rewrite starts a document, Close prints it.</summary>
  class TPrinterText : Borland.Delphi.System.Text
  {
    public override void Rewrite()
    {
      Close();
      FWriter = new StringWriter();
    }

    public override void Close()
    {
      if (FWriter == null) return;
      TPrinter p = Unit.Printer();
      p.Documents.Add(new TPrintedDocument { Title = p.Title, Text = FWriter.ToString() });
      FWriter = null;
    }
  }

  public partial class Unit
  {
    static TPrinter FPrinter;

    /// <summary>The one printer object of the program.</summary>
    public static TPrinter Printer()
    {
      if (FPrinter == null) FPrinter = new TPrinter();
      return FPrinter;
    }

    /// <summary>Assigns a text file to the printer: what is written to it is printed.</summary>
    public static void AssignPrn(ref Borland.Delphi.System.Text F)
    {
      F = new TPrinterText();
    }
  }
}
