// Stand-in for Borland.Vcl.Classes: reading a text form file (.dfm): `object Name: TClass`,
// `Prop = value` lines, nested objects and `end`. Components are created by class name, their
// properties set by name (dotted paths reach sub-objects), events bound to the root's methods,
// component references fixed up once all are read, menu items put into their menu or parent item,
// and DefineProperties data handed to the component's own reader procedures. Values: integers, floats, 'strings' (with #nn and +),
// identifiers, [sets], (lists), {hex binary} and <collections>.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace Borland.Vcl.Classes
{
  public partial class Unit
  {
    static readonly Dictionary<string, Type> Classes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

    /// <summary>Makes a class known to the form-file reader by its name.</summary>
    public static void RegisterClass(Borland.Delphi.System.TClass AClass)
    {
      Register(AClass.InstanceType());
    }

    /// <summary>Makes each class known to the form-file reader by its name.</summary>
    public static void RegisterClasses(Borland.Delphi.System.ComponentClass[] AClasses)
    {
      foreach (Borland.Delphi.System.ComponentClass c in AClasses) RegisterClass(c);
    }

    static void Register(Type AClass)
    {
      lock (Classes) Classes[AClass.Name] = AClass;
    }

    /// <summary>The class of that name: a registered one, else a component class of a loaded assembly.</summary>
    public static Type FindClass(string Name)
    {
      lock (Classes)
      {
        Type t;
        if (Classes.TryGetValue(Name, out t)) return t;
      }
      // When the class is not registered, this falls back to a case-sensitive search of all loaded
      // assemblies for a Component type of that name and registers it; Delphi's FindClass raises
      // EClassNotFound for any class that has not been registered.
      foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
      {
        Type[] types;
        try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
        foreach (Type t in types)
          if (t != null && t.Name == Name && typeof(Component).IsAssignableFrom(t))
          {
            Register(t);
            return t;
          }
      }
      throw new EClassNotFound("Class " + Name + " not found");
    }
  }

  public class EClassNotFound : EFilerError { public EClassNotFound(string message) : base(message) { } }

  public partial class TReader
  {
    internal class DfmValue
    {
      public TValueType Kind;
      public object Data;        // long, double, string, byte[], List<DfmValue>, List<List<DfmProp>>
    }

    internal class DfmProp
    {
      public string Path;
      public DfmValue Value;
    }

    internal class DfmObject
    {
      public string Name = "", ClassName = "";
      public readonly List<DfmProp> Props = new List<DfmProp>();
      public readonly List<DfmObject> Children = new List<DfmObject>();
    }

    readonly DfmObject FText;
    DfmObject FCurrent;
    Component FRoot;
    readonly List<TComponent> FLoaded = new List<TComponent>();
    readonly List<Action> FFixups = new List<Action>();

    /// <summary>A reader of a text form file.</summary>
    public TReader(string FormFile) : base(null)
    {
      // This parses the text form file directly; Delphi's TReader reads only the binary form
      // format from a stream, so text must first be converted with ObjectTextToBinary.
      var p = new Parser(FormFile);
      FText = p.ReadObject();
    }

    /// <summary>Reads the form file into Root and creates its components.</summary>
    public void ReadRootComponent(TComponent Root)
    {
      FRoot = Root;
      Root.SetState(TComponentState.csLoading | TComponentState.csReading, true);
      ReadComponentData(Root, FText);
      foreach (Action fix in FFixups) fix();
      foreach (TComponent c in FLoaded)
      {
        c.SetState(TComponentState.csReading, false);
        c.Loaded();
      }
    }

    void ReadComponentData(TComponent c, DfmObject obj)
    {
      if (obj.Name.Length > 0) c.Name = obj.Name;
      FLoaded.Add(c);
      DfmObject saved = FCurrent;
      FCurrent = obj;
      try { c.ReadState(this); }
      finally { FCurrent = saved; }
    }

    void ReadTextData(object Instance)
    {
      DfmObject obj = FCurrent;
      foreach (DfmProp prop in obj.Props)
        if (!ReadDefined(Instance, prop.Path, prop.Value))
          SetProperty(Instance, prop.Path, prop.Value);
      foreach (DfmObject child in obj.Children)
      {
        Type t = Unit.FindClass(child.ClassName);
        var comp = (TComponent)Activator.CreateInstance(t, new object[] { FRoot });
        comp.SetState(TComponentState.csLoading | TComponentState.csReading, true);
        if (comp is Borland.Vcl.Controls.TControl ctl && Instance is Borland.Vcl.Controls.TWinControl parent)
          ctl.Parent = parent;
        else if (comp is Borland.Vcl.Menus.TMenuItem item)
          item.SetParentComponent(Instance as Component);   // into its menu, or its parent item
        SetRootField(child.Name, comp);
        Borland.Vcl.Controls.TWinControl savedParent = FParent;
        FParent = Instance as Borland.Vcl.Controls.TWinControl;
        try { ReadComponentData(comp, child); }
        finally { FParent = savedParent; }
      }
    }

    /// <summary>A form-file value in the binary value format the Read methods take.</summary>
    static byte[] EncodeText(object Value)
    {
      var ms = new MemoryStream();
      Encode(ms, (DfmValue)Value);
      return ms.ToArray();
    }

    /// <summary>The bytes of a {hex} form-file value.</summary>
    static byte[] BinaryOfText(object Value)
    {
      var v = (DfmValue)Value;
      if (v.Kind != TValueType.vaBinary)
        throw new EReadError("Invalid property value");
      return (byte[])v.Data;
    }

    void SetRootField(string name, object value)
    {
      if (name.Length == 0) return;
      const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
      for (Type t = FRoot.GetType(); t != null; t = t.BaseType)
      {
        FieldInfo f = t.GetField(name, all | BindingFlags.DeclaredOnly);
        if (f != null && f.FieldType.IsInstanceOfType(value)) { f.SetValue(FRoot, value); return; }
      }
    }

    /// <summary>The component of that name owned by the root, or the root itself.</summary>
    Component FindComponent(string name)
    {
      if (FRoot is TComponent r)
      {
        if (string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase)) return r;
        for (int i = 0; i < r.ComponentCount; i++)
          if (r.get_Components(i) is TComponent c && string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase))
            return c;
      }
      return null;
    }

    void SetProperty(object target, string path, DfmValue value)
    {
      string[] parts = path.Split('.');
      for (int i = 0; i < parts.Length - 1; i++)
      {
        target = GetMember(target, parts[i]);
        if (target == null) throw new EReadError("Error reading " + path + ": property does not exist");
      }
      string name = parts[parts.Length - 1];
      // A collection's items are read into the collection the object holds, setter or not.
      if (value.Kind == TValueType.vaCollection && GetMember(target, name) is TCollection coll)
      {
        coll.Clear();
        foreach (List<DfmProp> item in (List<List<DfmProp>>)value.Data)
        {
          TCollectionItem ci = coll.Add();
          foreach (DfmProp ip in item) SetProperty(ci, ip.Path, ip.Value);
        }
        return;
      }
      Type memberType;
      Action<object> set = Setter(target, name, out memberType);
      if (set == null)
      {
        object list = target is TStrings && name == "Strings" ? target : GetMember(target, name);   // `Lines.Strings = (...)`
        if (list is TStrings strings && value.Kind == TValueType.vaList)
        {
          strings.Clear();
          foreach (DfmValue v in (List<DfmValue>)value.Data) strings.Add(Convert.ToString(v.Data, CultureInfo.InvariantCulture));
          return;
        }
        throw new EReadError("Error reading " + path + ": property does not exist");
      }
      if (typeof(Delegate).IsAssignableFrom(memberType))
      {
        set(Delegate.CreateDelegate(memberType, FRoot, (string)value.Data, true, true));
        return;
      }
      if (typeof(Component).IsAssignableFrom(memberType) && value.Kind == TValueType.vaIdent)
      {
        string refName = (string)value.Data;
        // This only resolves the root itself or a component the root owns, so any other name,
        // including a dotted OtherForm.Comp reference, sets null; Delphi keeps such references
        // pending in its global fixup list until the named root is loaded.
        FFixups.Add(() => set(FindComponent(refName)));
        return;
      }
      set(ConvertValue(value, memberType, path));
    }

    static object GetMember(object target, string name)
    {
      const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase;
      PropertyInfo p = target.GetType().GetProperty(name, all);
      if (p != null && p.GetIndexParameters().Length == 0 && p.CanRead) return p.GetValue(target, null);
      FieldInfo f = target.GetType().GetField(name, all);
      return f?.GetValue(target);
    }

    static Action<object> Setter(object target, string name, out Type type)
    {
      const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase;
      for (Type t = target.GetType(); t != null; t = t.BaseType)
      {
        PropertyInfo p = t.GetProperty(name, all | BindingFlags.DeclaredOnly);
        if (p != null && p.CanWrite && p.GetIndexParameters().Length == 0)
        {
          type = p.PropertyType;
          return v => p.SetValue(target, v, null);
        }
        FieldInfo f = t.GetField(name, all | BindingFlags.DeclaredOnly);
        if (f != null && !f.IsInitOnly)
        {
          type = f.FieldType;
          return v => f.SetValue(target, v);
        }
        EventInfo e = t.GetEvent(name, all | BindingFlags.DeclaredOnly);
        if (e != null)
        {
          type = e.EventHandlerType;
          MethodInfo add = e.GetAddMethod(true);
          return v => add.Invoke(target, new[] { v });
        }
      }
      type = null;
      return null;
    }

    static object ConvertValue(DfmValue v, Type type, string path)
    {
      if (type.IsEnum)
      {
        if (v.Kind == TValueType.vaSet)
        {
          long bits = 0;
          foreach (string name in (List<string>)v.Data) bits |= Convert.ToInt64(Enum.Parse(type, name, true));
          return Enum.ToObject(type, bits);
        }
        if (v.Kind == TValueType.vaIdent) return Enum.Parse(type, (string)v.Data, true);
        return Enum.ToObject(type, Convert.ToInt64(v.Data));
      }
      if (type == typeof(bool)) return v.Kind == TValueType.vaTrue;
      if (type == typeof(string)) return Convert.ToString(v.Data, CultureInfo.InvariantCulture);
      if (type == typeof(char)) return Convert.ToString(v.Data, CultureInfo.InvariantCulture)[0];
      if (v.Data is IConvertible) return Convert.ChangeType(v.Data, type, CultureInfo.InvariantCulture);
      throw new EReadError("Invalid property value: " + path);
    }

    /// <summary>Writes a form-file value in the binary value format that the Read methods take.</summary>
    static void Encode(Stream s, DfmValue v)
    {
      switch (v.Kind)
      {
        case TValueType.vaInt32:
          // This always writes a four-byte vaInt32 from the low 32 bits of the number, while
          // Delphi's writer picks vaInt8, vaInt16, vaInt32 or vaInt64 by the value's size.
          s.WriteByte((byte)TValueType.vaInt32); s.Write(BitConverter.GetBytes((int)(long)v.Data), 0, 4); break;
        case TValueType.vaExtended:
          s.WriteByte((byte)TValueType.vaExtended); s.Write(BitConverter.GetBytes((double)v.Data), 0, 8); break;
        case TValueType.vaString:
        case TValueType.vaIdent:
          s.WriteByte((byte)v.Kind); TFiler.WriteRaw(s, (string)v.Data); break;
        case TValueType.vaTrue:
        case TValueType.vaFalse:
          s.WriteByte((byte)v.Kind); break;
        case TValueType.vaList:
          s.WriteByte((byte)TValueType.vaList);
          foreach (DfmValue item in (List<DfmValue>)v.Data) Encode(s, item);
          s.WriteByte((byte)TValueType.vaNull);
          break;
        case TValueType.vaBinary:
          byte[] b = (byte[])v.Data;
          s.WriteByte((byte)TValueType.vaBinary); s.Write(BitConverter.GetBytes(b.Length), 0, 4); s.Write(b, 0, b.Length);
          break;
        default:
          // Sets and collections end up here and raise EReadError, although Delphi's binary format
          // has vaSet and vaCollection for them.
          throw new EReadError("Invalid property value");
      }
    }

    /// <summary>The parser of the form-file text.</summary>
    class Parser
    {
      readonly string s;
      int i;

      public Parser(string text) { s = text; }

      void Skip()
      {
        while (i < s.Length)
        {
          if (char.IsWhiteSpace(s[i])) i++;
          else if (s[i] == '/' && i + 1 < s.Length && s[i + 1] == '/') { while (i < s.Length && s[i] != '\n') i++; }
          else break;
        }
      }

      string Word()
      {
        Skip();
        int start = i;
        while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '.')) i++;
        if (start == i) throw new EReadError("Form file syntax error at " + i);
        return s.Substring(start, i - start);
      }

      bool Peek(char c) { Skip(); return i < s.Length && s[i] == c; }

      void Expect(char c)
      {
        if (!Peek(c)) throw new EReadError("Form file: '" + c + "' expected at " + i);
        i++;
      }

      public DfmObject ReadObject()
      {
        string kw = Word();
        if (!kw.Equals("object", StringComparison.OrdinalIgnoreCase) && !kw.Equals("inherited", StringComparison.OrdinalIgnoreCase))
          throw new EReadError("Form file: object expected");
        var obj = new DfmObject();
        string first = Word();
        if (Peek(':')) { i++; obj.Name = first; obj.ClassName = Word(); }
        else obj.ClassName = first;
        while (true)
        {
          Skip();
          int save = i;
          string w = Word();
          if (w.Equals("end", StringComparison.OrdinalIgnoreCase)) return obj;
          // An inherited child is created anew here, just like an object child; Delphi instead
          // finds the component the ancestor form already made and reads only the stored
          // properties into it. The inline keyword used for frames is not accepted.
          if (w.Equals("object", StringComparison.OrdinalIgnoreCase) || w.Equals("inherited", StringComparison.OrdinalIgnoreCase))
          {
            i = save;
            obj.Children.Add(ReadObject());
            continue;
          }
          Expect('=');
          obj.Props.Add(new DfmProp { Path = w, Value = ReadValue() });
        }
      }

      DfmValue ReadValue()
      {
        Skip();
        char c = s[i];
        if (c == '\'' || c == '#')
        {
          var sb = new StringBuilder();
          while (true)   // parts of one string touch ('a'#13'b') or are joined by +; a space ends it (list items)
          {
            if (i < s.Length && s[i] == '\'')
            {
              i++;
              while (true)
              {
                if (s[i] == '\'') { if (i + 1 < s.Length && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                sb.Append(s[i++]);
              }
            }
            else if (i < s.Length && s[i] == '#')
            {
              i++;
              int st = i;
              while (i < s.Length && char.IsDigit(s[i])) i++;
              sb.Append((char)int.Parse(s.Substring(st, i - st)));
            }
            else if (Peek('+')) { i++; Skip(); }
            else break;
          }
          return new DfmValue { Kind = TValueType.vaString, Data = sb.ToString() };
        }
        // Only decimal numbers are taken here: a $-prefixed hex integer, which Delphi's TParser
        // accepts, falls through to Word and raises a syntax error.
        if (c == '-' || char.IsDigit(c))
        {
          int st = i++;
          while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.' || s[i] == 'E' || s[i] == 'e' || ((s[i] == '-' || s[i] == '+') && (s[i - 1] == 'E' || s[i - 1] == 'e')))) i++;
          string num = s.Substring(st, i - st);
          if (num.IndexOfAny(new[] { '.', 'E', 'e' }) >= 0)
            return new DfmValue { Kind = TValueType.vaExtended, Data = double.Parse(num, CultureInfo.InvariantCulture) };
          return new DfmValue { Kind = TValueType.vaInt32, Data = long.Parse(num, CultureInfo.InvariantCulture) };
        }
        if (c == '[')
        {
          i++;
          var names = new List<string>();
          while (!Peek(']')) { names.Add(Word()); if (Peek(',')) i++; }
          i++;
          return new DfmValue { Kind = TValueType.vaSet, Data = names };
        }
        if (c == '(')
        {
          i++;
          var items = new List<DfmValue>();
          while (!Peek(')')) items.Add(ReadValue());
          i++;
          return new DfmValue { Kind = TValueType.vaList, Data = items };
        }
        if (c == '{')
        {
          i++;
          var hex = new StringBuilder();
          while (s[i] != '}') { if (!char.IsWhiteSpace(s[i])) hex.Append(s[i]); i++; }
          i++;
          byte[] b = new byte[hex.Length / 2];
          for (int k = 0; k < b.Length; k++) b[k] = byte.Parse(hex.ToString(k * 2, 2), NumberStyles.HexNumber);
          return new DfmValue { Kind = TValueType.vaBinary, Data = b };
        }
        if (c == '<')
        {
          i++;
          var items = new List<List<DfmProp>>();
          while (!Peek('>'))
          {
            string item = Word();
            if (!item.Equals("item", StringComparison.OrdinalIgnoreCase)) throw new EReadError("Form file: item expected");
            var props = new List<DfmProp>();
            while (true)
            {
              string w = Word();
              if (w.Equals("end", StringComparison.OrdinalIgnoreCase)) break;
              Expect('=');
              props.Add(new DfmProp { Path = w, Value = ReadValue() });
            }
            items.Add(props);
          }
          i++;
          return new DfmValue { Kind = TValueType.vaCollection, Data = items };
        }
        string ident = Word();
        if (ident.Equals("True", StringComparison.OrdinalIgnoreCase)) return new DfmValue { Kind = TValueType.vaTrue, Data = true };
        if (ident.Equals("False", StringComparison.OrdinalIgnoreCase)) return new DfmValue { Kind = TValueType.vaFalse, Data = false };
        return new DfmValue { Kind = TValueType.vaIdent, Data = ident };
      }
    }
  }
}
