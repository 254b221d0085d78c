// Stand-in for Borland.Studio.ToolsAPI, the IDE's open-tools services (the IDE is a host program
// that is not rebuilt). Its module services know no open module: FindModule finds none, so the
// editors that look for an open module first open the library's own dialogs.
using System;

namespace Borland.Studio.ToolsAPI
{
  public static class BorlandIDE
  {
    static readonly IOTAModuleServices ModuleServices = new TModuleServices();

    /// <summary>The IDE's service of that interface; null for one it does not offer here.</summary>
    public static object GetService(Type ServiceType)
    {
      return ServiceType == typeof(IOTAModuleServices) ? ModuleServices : null;
    }
  }

  /// <summary>The modules (open files) of the IDE.</summary>
  public interface IOTAModuleServices
  {
    /// <summary>The open module of that name; null when none is open.</summary>
    IOTAModule FindModule(string FileName);
  }

  public interface IOTAModule
  {
    int ModuleFileCount { get; }
    IOTAEditor ModuleFileEditors(int Index);
  }

  /// <summary>An editor of a module's file.</summary>
  public interface IOTAEditor
  {
    void Show();
  }

  class TModuleServices : IOTAModuleServices
  {
    public IOTAModule FindModule(string FileName) { return null; }
  }
}
