// Stand-in for Borland.Vcl.Printers.TPrinter and Printer(), the VCL's printer list: there are no
// printers here, so the list is empty and no printer is selected.
using Borland.Vcl.Classes;

namespace Borland.Vcl.Printers
{
  public class TPrinter
  {
    readonly TStringList FPrinters = new TStringList();
    int FPrinterIndex = -1;

    /// <summary>The names of the installed printers: none here.</summary>
    public TStrings Printers { get { return FPrinters; } }

    /// <summary>The selected printer, -1 for none; an index outside the list selects none.</summary>
    public int PrinterIndex
    {
      get { return FPrinterIndex; }
      set { FPrinterIndex = value >= 0 && value < FPrinters.Count ? value : -1; }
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
  }
}
