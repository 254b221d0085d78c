using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Reflection;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;

namespace ZALNETOR.Vcl.ZALNETORUtils
{
  /// <summary>
  /// The library's utility unit: conversions of points, rectangles and fonts to and from the
  /// comma-separated text that settings files store.
  /// </summary>
  public partial class Unit
  {
    static Unit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Graphics.Unit).TypeHandle);
      InitializeZALNETORUtils();
    }

    /// <summary>The comma-separated whole numbers of a text; a missing or bad part counts as 0.</summary>
    private static int[] Numbers(string aValue, int aCount)
    {
      int[] result = new int[aCount];
      string[] parts = (aValue ?? "").Split(',');
      for (int i = 0; i < aCount && i < parts.Length; i++)
        int.TryParse(parts[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result[i]);
      return result;
    }

    /// <summary>"x,y" of a point.</summary>
    public static string ZALNETORPointToString(TPoint aValue)
    {
      return aValue.X.ToString(CultureInfo.InvariantCulture) + "," + aValue.Y.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>The point of an "x,y" text.</summary>
    public static TPoint ZALNETORStringToPoint(string aValue)
    {
      int[] n = Numbers(aValue, 2);
      return new TPoint(n[0], n[1]);
    }

    /// <summary>"x,y,width,height" of a rectangle.</summary>
    public static string ZALNETORRectToString(TRect aValue)
    {
      return string.Join(",", new[] { aValue.Left, aValue.Top, aValue.Right - aValue.Left, aValue.Bottom - aValue.Top }
        .Select(v => v.ToString(CultureInfo.InvariantCulture)));
    }

    /// <summary>The rectangle of an "x,y,width,height" text.</summary>
    public static TRect ZALNETORStringToRect(string aValue)
    {
      int[] n = Numbers(aValue, 4);
      return new TRect(n[0], n[1], n[0] + n[2], n[1] + n[3]);
    }

    /// <summary>"name,size,colour,style" of a font; the style is the set's bits.</summary>
    public static string ZALNETORFontToString(TFont aValue)
    {
      return aValue.Name + "," + aValue.Size.ToString(CultureInfo.InvariantCulture) + "," +
        ((int)aValue.Color).ToString(CultureInfo.InvariantCulture) + "," + ((int)aValue.Style).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>Applies a "name,size,colour,style" text to the font.</summary>
    public static void ZALNETORStringToFont(string aValue, TFont aFont)
    {
      string[] parts = (aValue ?? "").Split(',');
      int[] n = Numbers(aValue, 4);
      if (parts[0].Trim().Length > 0)
        aFont.Name = parts[0].Trim();
      if (parts.Length > 1)
        aFont.Size = n[1];
      if (parts.Length > 2)
        aFont.Color = (TColor)n[2];
      if (parts.Length > 3)
        aFont.Style = (TFontStyles)n[3];
    }

    /// <summary>The text with a..z turned into A..Z; other characters stay.</summary>
    public static string ZALNETORUpperCase(string aValue)
    {
      char[] c = (aValue ?? "").ToCharArray();
      for (int i = 0; i < c.Length; i++)
        if (c[i] >= 'a' && c[i] <= 'z')
          c[i] = (char)(c[i] - 32);
      return new string(c);
    }

    /// <summary>The path with a trailing separator.</summary>
    public static string ZALNETORAddSlash(string aValue)
    {
      return ZALNETOR.Vcl.ZALNETORStrings.Unit.ZALNETORSlashAdd(aValue);
    }

    /// <summary>The text as the null-terminated string an API takes (an empty one for null).</summary>
    public static string int_Ref(string aValue)
    {
      return aValue ?? "";
    }

    /// <summary>Brings the main window of the instance that runs already (titled like this one) to the front.</summary>
    public static void ZALNETORActivatePrevInstance()
    {
      int wnd = Borland.Vcl.Windows.Unit.FindWindow(null, Borland.Vcl.Forms.Unit.Application.Title);
      if (wnd != 0)
      {
        Borland.Vcl.Windows.Unit.ShowWindow(wnd, Borland.Vcl.Windows.Unit.SW_RESTORE);
        Borland.Vcl.Windows.Unit.SetForegroundWindow(wnd);
      }
    }

    /// <summary>
    /// Writes a record field by field: numbers and dates in their binary form, booleans as a byte,
    /// byte arrays and strings with an Int32 length first.
    /// </summary>
    public static void ZALNETORWriteStructToStream(TStream aStream, object aValue)
    {
      var w = new System.IO.BinaryWriter(new System.IO.MemoryStream());
      foreach (FieldInfo f in aValue.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
      {
        object v = f.GetValue(aValue);
        if (v is TDateTime d) w.Write((double)d);
        else if (v is double dbl) w.Write(dbl);
        else if (v is int i) w.Write(i);
        else if (v is bool b) w.Write(b);
        else if (v is byte by) w.Write(by);
        else if (v is string s) { byte[] t = System.Text.Encoding.UTF8.GetBytes(s); w.Write(t.Length); w.Write(t); }
        else if (f.FieldType == typeof(byte[])) { byte[] a = (byte[])v ?? new byte[0]; w.Write(a.Length); w.Write(a); }
        else throw new ArgumentException("Unsupported field " + f.Name);
      }
      byte[] data = ((System.IO.MemoryStream)w.BaseStream).ToArray();
      aStream.WriteBuffer(data, data.Length);
    }

    /// <summary>Reads a record of the given type written by ZALNETORWriteStructToStream.</summary>
    public static object ZALNETORReadStructFromStream(TStream aStream, Type aType)
    {
      object result = Activator.CreateInstance(aType);
      foreach (FieldInfo f in aType.GetFields(BindingFlags.Instance | BindingFlags.Public))
      {
        Type t = f.FieldType;
        object v;
        if (t == typeof(TDateTime)) v = (TDateTime)BitConverter.ToDouble(Read(aStream, 8), 0);
        else if (t == typeof(double)) v = BitConverter.ToDouble(Read(aStream, 8), 0);
        else if (t == typeof(int)) v = BitConverter.ToInt32(Read(aStream, 4), 0);
        else if (t == typeof(bool)) v = Read(aStream, 1)[0] != 0;
        else if (t == typeof(byte)) v = Read(aStream, 1)[0];
        else if (t == typeof(string)) v = System.Text.Encoding.UTF8.GetString(Read(aStream, BitConverter.ToInt32(Read(aStream, 4), 0)));
        else if (t == typeof(byte[])) v = Read(aStream, BitConverter.ToInt32(Read(aStream, 4), 0));
        else throw new ArgumentException("Unsupported field " + f.Name);
        f.SetValue(result, v);
      }
      return result;
    }

    private static byte[] Read(TStream aStream, int aCount)
    {
      byte[] b = new byte[aCount];
      aStream.ReadBuffer(b, aCount);
      return b;
    }

    public static void InitializeZALNETORUtils()
    {
    }
  }
}
