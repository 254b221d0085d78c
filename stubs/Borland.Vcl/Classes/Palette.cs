// Stand-in for Borland.Vcl.Classes: the registration of components for the IDE's component
// palette. RegisterComponents puts classes on a palette page (and makes them known to the
// form-file reader); GroupDescendentsWith keeps a class's group. Both can be read back, as the
// IDE reads them.
using System.Collections.Generic;
using Borland.Delphi.System;

namespace Borland.Vcl.Classes
{
  public partial class Unit
  {
    static readonly List<string> PalettePages = new List<string>();
    static readonly Dictionary<string, List<ComponentClass>> Palette = new Dictionary<string, List<ComponentClass>>();
    static readonly Dictionary<System.Type, ComponentClass> ClassGroups = new Dictionary<System.Type, ComponentClass>();

    /// <summary>Puts the classes on the palette page Page, after those already there.</summary>
    public static void RegisterComponents(string Page, ComponentClass[] ComponentClasses)
    {
      if (!Palette.TryGetValue(Page, out List<ComponentClass> classes))
      {
        PalettePages.Add(Page);
        Palette[Page] = classes = new List<ComponentClass>();
      }
      classes.AddRange(ComponentClasses);
      RegisterClasses(ComponentClasses);
    }

    /// <summary>The palette pages, in the order they were first registered.</summary>
    public static string[] GetPalettePages() { return PalettePages.ToArray(); }

    /// <summary>The classes on the palette page Page (none for an unknown page).</summary>
    public static ComponentClass[] GetPaletteClasses(string Page)
    {
      return Palette.TryGetValue(Page, out List<ComponentClass> classes) ? classes.ToArray() : new ComponentClass[0];
    }

    /// <summary>Puts AClass and its descendants in the group of AClassGroup.</summary>
    public static void GroupDescendentsWith(ComponentClass AClass, ComponentClass AClassGroup)
    {
      ClassGroups[AClass.InstanceType()] = AClassGroup;
    }

    /// <summary>The group given to the class's nearest grouped class; null when none is grouped.</summary>
    public static ComponentClass ClassGroupOf(ComponentClass AClass)
    {
      for (System.Type t = AClass.InstanceType(); t != null; t = t.BaseType)
        if (ClassGroups.TryGetValue(t, out ComponentClass group)) return group;
      return null;
    }
  }
}
