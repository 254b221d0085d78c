/*
 * Edits a file-dialog style filter string of the form name|pattern|name|pattern in a two-column
 * string grid. FormShow splits the Filter property into one grid row per name and pattern pair,
 * starting below the header row that FormCreate labels. OKBtnClick rebuilds Filter from the grid
 * rows, so the caller sets Filter before showing the form and reads it back after OK.
 */
namespace ZALNETOR.Vcl.pZALNETORFilterPropertyEditorDlg
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Classes;
    using Borland.Vcl.Dialogs;
    using Borland.Vcl.ExtCtrls;
    using Borland.Vcl.Forms;
    using Borland.Vcl.Graphics;
    using Borland.Vcl.Grids;
    using Borland.Vcl.Menus;
    using Borland.Vcl.StdCtrls;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public class TLMDFilterPropsDlg : TForm
    {
        public Borland.Vcl.StdCtrls.TButton OKBtn;
        public Borland.Vcl.StdCtrls.TButton CancelBtn;
        public Borland.Vcl.ExtCtrls.TBevel Bevel1;
        public Borland.Vcl.Grids.TStringGrid FilterGrid;
        public Borland.Vcl.Dialogs.TOpenDialog OpenDialog1;
        /// <summary>
        /// Backing store for the Filter property; it holds the joined string both before editing
        /// and after OK.
        /// </summary>
        internal string FFilter;

        static TLMDFilterPropsDlg()
        {
            // Forces the Dialogs unit's class constructor to run before this form type is first
            // used.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Dialogs.Unit).TypeHandle);
        }

        public TLMDFilterPropsDlg(Component AOwner) : 
            base(AOwner)
        {
        }

        public TLMDFilterPropsDlg(Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(default(CreateFlags)), In] CreateFlags a) : 
            base(AOwner, Dummy, a)
        {
        }

        public void FormCreate(object Sender)
        {
            // Row 0 is the header, so filter pairs always start at row 1.
            this.FilterGrid.set_Cells(0, 0, "Filter Name");
            this.FilterGrid.set_Cells(1, 0, "Filter");
        }

        public void FormShow(object Sender)
        {
            int i;
            int c;
            string s;
            // The appended bar means the first search always finds one, so the loop body runs at
            // least once, even for an empty Filter, which leaves row 1 with two empty cells.
            s = this.Filter + "|";
            i = s.IndexOf('|') + 1;
            c = 1;
            if (i != 0)
            {
                do
                {
                    // Takes the text before the bar as the name and drops it with the bar; for
                    // example "Text|*.txt|" gives "Text" and leaves "*.txt|".
                    this.FilterGrid.set_Cells(0, c, s.Substring(0, Math.Max(i - 1, 0)));
                    s = s.Substring(i);
                    i = s.IndexOf('|') + 1;
                    // If no bar remains, i is 0 and the length clamps to 0, so the pattern cell is
                    // blank and the leftover text is kept in s.
                    this.FilterGrid.set_Cells(1, c, s.Substring(0, Math.Max(i - 1, 0)));
                    s = s.Substring(i);
                    c++;
                    i = s.IndexOf('|') + 1;
                    if (this.FilterGrid.RowCount >= c)
                        this.FilterGrid.RowCount += 10;
                } while (i != 0);
            }
        }

        public void OKBtnClick(object Sender)
        {
            string a;
            string b;
            int c;
            int d;
            string s;
            int e;
            s = "";
            e = 1;
            // The loop visits rows 1 to RowCount - 1, which skips the header; with only the header
            // row, no row is read and Filter becomes empty.
            d = this.FilterGrid.RowCount - 1;
            c = e;
            if (d >= c)
            {
                d++;
                do
                {
                    a = this.FilterGrid.get_Cells(0, c);
                    b = this.FilterGrid.get_Cells(1, c);
                    // Rows with an empty name or an empty pattern are dropped from the result.
                    if ((!string.IsNullOrEmpty(a)) && (!string.IsNullOrEmpty(b)))
                    {
                        while ((a.Length > 0) && (a[0] == ' ')) a = a.Substring(1);
                        while ((b.Length > 0) && (b[0] == ' ')) b = b.Substring(1);
                        while ((a.Length > 0) && (a[a.Length - 1] == ' ')) a = a.Substring(0, a.Length - 1);
                        while ((b.Length > 0) && (b[b.Length - 1] == ' ')) b = b.Substring(0, b.Length - 1);
                        // Only space characters are trimmed from both ends, so "  Text " and
                        // "*.txt" add "Text|*.txt|".
                        s = s + a + "|" + b + "|";
                    }
                    c++;
                } while (c != d);
            }
            // Removes the trailing bar added after the last pair.
            if (s.Length > 0) s = s.Substring(0, s.Length - 1);
            this.Filter = s;
        }

        /// <summary>
        /// Hidden from property browsers; it is only set and read in code.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string Filter
        {
            get
            {
                return this.FFilter;
            }
            set
            {
                this.FFilter = value;
            }
        }
    }
}
