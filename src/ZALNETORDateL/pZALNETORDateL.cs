using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;

namespace ZALNETOR.Vcl.ZALNETORDateL
{
  using UtilsUnit = ZALNETOR.Vcl.ZALNETORUtils.Unit;
  using ClassesUnit = Borland.Vcl.Classes.Unit;
  using SysUtilsUnit = Borland.Vcl.SysUtils.Unit;

  /// <summary>
  /// TLMDDateListRecord
  /// </summary>
  /// <remarks>
  /// Record for TLMDDateList<br/>
  /// It holds informations about one date and the way to store it in TLMDDateList
  /// Fields : <br/>
  /// <b>Datefg</b> = TDateTime : date, in datetime format<br/>
  /// <b>Date</b> = TDateTime : date, in datetime format<br/>
  /// <b>DateString</b> = string : store optional date as a string<br/>
  /// <b>Active</b> = boolean : Activates the date <br/>
  /// <b>Calculated</b> = boolean : Activates/Deactivates the calculation of the date by other events in TLMDDateList<br/>
  /// By setting the calculated field to true, you can determine whether the date is relevant on the calculation of any
  /// other events (e. h. easter sunday).
  /// <seealso cref="TLMDDateList"/>
  /// </remarks>
  [StructLayout(LayoutKind.Sequential, Pack = 8)]
  public struct TLMDDateListRecord
  {
    public TDateTime Datefg;
    public TDateTime Date;
    public byte[]    DateString;
    public bool      Active;
    public bool      Calculated;

    public void CopyDateString()
    {
      // DateString is optional: a record without one stays without one.
      if (DateString != null)
        DateString = (byte[])DateString.Clone();
    }
  }

  /// <summary>TLMDDateList</summary>
  /// <remarks>
  /// TLMDDateList is a class derived from the TList class.
  /// so all members and methods of TList are valid for this class.
  /// TLMDDateList can hold as many DateLists as you wish.
  /// It offers very handy routines to create such lists. It can also save or load the
  /// whole list (all dates all details). <br/>
  /// <seealso cref="TLMDDateListRecord"/>
  /// </remarks>
  public class TLMDDateList : TList, IDisposable
  {
    // object variable for IDisposable
    protected internal bool Disposed_;

    /// <summary>Returns the date at Index</summary>
    /// <param name="Index">Index-Number of the Date</param>
    /// <returns>selected Date - a value of TLMDDateListRecord</returns>
    internal TLMDDateListRecord GetDate(int Index)
    {
      // If Index is past the end, an empty record with a 41-byte DateString is returned. Negative
      // indexes are not checked here. DateString is a Pascal string[40]: a length byte and up to
      // 40 characters, 41 bytes; a shorter or missing one reads as far as it goes.
      TLMDDateListRecord Result = default(TLMDDateListRecord);
      TLMDDateListRecord Date;

      Result.DateString = new byte[41];

      if (Index <= Count - 1)
      {
        Date = (TLMDDateListRecord)base[Index];
        // The stored record is a boxed copy, so cloning DateString keeps the caller's array apart
        // from the list's array.
        Date.CopyDateString();
        Result.Datefg = Date.Datefg;
        Result.Date = Date.Date;
        if (Date.DateString != null)
          System.Array.Copy(Date.DateString, Result.DateString, System.Math.Min(41, Date.DateString.Length));
        Result.Calculated = Date.Calculated;
        Result.Active = Date.Active;
      }
      return Result;
    }

    /// <summary>determines order of two records for sorting</summary>
    protected internal int Comp(object Item1, object Item2)
    {
      TLMDDateListRecord _it1;
      TLMDDateListRecord _it2;
      TLMDDateListRecord _Date1;
      TLMDDateListRecord _Date2;

      // Only Date decides the order, so equal dates return 0 and their relative order after Sort
      // is not defined.
      _it1 = (TLMDDateListRecord)Item1;
      _it1.CopyDateString();
      _it2 = (TLMDDateListRecord)Item2;
      _it2.CopyDateString();
      if (_it1.Date < _it2.Date)
        return -1;
      else
      {
        _Date1 = (TLMDDateListRecord)Item1;
        _Date1.CopyDateString();
        _Date2 = (TLMDDateListRecord)Item2;
        _Date2.CopyDateString();
        if (_Date1.Date > _Date2.Date)
          return 1;
        else
          return 0;
      }
    }

    /// <summary>IDisposable: Dispose routine</summary>
    public virtual void Dispose()
    {
      if (!Disposed_)
      {
        // Each item is freed once. Disposed_ makes later calls do nothing, but the list entries
        // themselves are not removed.
        for (int i = 0; i <= Count - 1; i++)
          TObjectHelper.Free(base[i]);
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Deletes one day identified by its index
    /// </summary>
    public void DeleteDate(int Index)
    {
      if ((Index < Count) && (Index >= 0))
      {
        // free the memory
        TObjectHelper.Free(base[Index]);
        // and delete the record from the list
        Delete(Index);
      }
    }

    /// <summary>Sets the date at Index</summary>
    /// <param name="Index">Index-Number of the Date</param>
    /// <param name="aValue">New value of the Date</param>
    public void PutDate(int Index, TLMDDateListRecord aValue)
    {
      // Unlike EditDate, this does not check for a negative Index and does not clone DateString,
      // so the caller's array is shared with the stored record.
      if (Index <= Count - 1) base[Index] = aValue;
    }

    /// <summary>
    /// Add new date at the end
    /// </summary>
    public void AddDate(TLMDDateListRecord aValue)
    {
      Add(aValue);
    }

    /// <summary>
    /// Sets parameters of aValue to a specific date
    /// </summary>
    /// <param name="Index">Index of a date, that should have new parameters</param>
    /// <param name="aValue">new parameters (see type TLMDDateListRecord in help section)</param>
    public void EditDate(int Index, TLMDDateListRecord aValue)
    {
      // Cloning DateString before storing means later changes to the caller's array do not reach
      // the list.
      aValue.CopyDateString();
      if ((Index >= 0) && (Index < Count))
        base[Index] = aValue;
    }

    /// <summary>
    /// Sorts all dates in this list (by date, low -> high)
    /// </summary>
    public void SortDates()
    {
      // Sorting runs from earliest to latest Date, using Comp.
      Sort(Comp);
    }

    /// <summary>
    /// Saves the datelist to a file
    /// </summary>
    public void SaveToFile(string Filename)
    {
      TFileStream Stream = new TFileStream(Filename, ClassesUnit.fmCreate);
      try
      {
        SaveToStream(Stream);
      }
      finally
      {
        Stream.Free();
      }
    }

    /// <summary>
    /// Loads the datelist from a file
    /// </summary>
    public void LoadFromFile(string Filename)
    {
      TFileStream Stream = new TFileStream(Filename, SysUtilsUnit.fmOpenRead);
      try
      {
        LoadFromStream(Stream);
      }
      finally
      {
        Stream.Free();
      }
    }

    /// <summary>
    /// Saves the datelist to a stream
    /// </summary>
    public void SaveToStream(TStream Stream)
    {
      byte y;

      y = 1;
      // The stream starts with one marker byte of value 1, followed by the records back to back
      // with no count.
      Stream.Write(y, 1);
      for (int i = 0; i <= Count - 1; i++)
        UtilsUnit.ZALNETORWriteStructToStream(Stream, (TLMDDateListRecord)base[i]);
    }

    /// <summary>
    /// Loads the datelist from a stream
    /// </summary>
    public void LoadFromStream(TStream Stream)
    {
      TLMDDateListRecord p;
      byte temp = 0;

      // The leading marker byte is read and ignored. Records are then read until the end of the
      // stream and appended, so loading adds to any existing entries rather than replacing them.
      Stream.Read(ref temp, 1);
      while (Stream.Position < Stream.Size)
      {
        p = (TLMDDateListRecord)UtilsUnit.ZALNETORReadStructFromStream(Stream, typeof(TLMDDateListRecord));
        AddDate(p);
      }
    }

    /// <summary>
    /// read, write a TLMDDateListRecord (see help)
    /// </summary>
    [IndexerName("Dates")]
    [Browsable(false)]
    public TLMDDateListRecord this[int Index]
    {
      get
      {
        TLMDDateListRecord Result = GetDate(Index);
        // The record returned by GetDate gets its own DateString copy, so changing it does not
        // alter list contents. Use the setter or EditDate to write back.
        Result.CopyDateString();
        return Result;
      }
      set { PutDate(Index, value); }
    }

    /// <summary>Creation</summary>
    public TLMDDateList()
    {
    }
  }
}
