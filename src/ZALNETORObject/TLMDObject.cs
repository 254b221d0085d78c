using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl.Classes;

namespace ZALNETOR.Vcl.ZALNETORObject
{
  /// <summary>
  ///  The base of the library's persistent settings objects (bevel, fill, shadow, caption...):
  ///  a change is reported through OnChange, which the owning control links to, and
  ///  GetSetStr gives the short text that stands for the settings.
  /// </summary>
  public class TLMDObject : TPersistent, IDisposable
  {
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class ObjectFactory : TClass
    {
      public static ObjectFactory Instance;

      public ObjectFactory()
      {
        FInstanceTypeHandle = typeof(TLMDObject).TypeHandle;
      }

      static ObjectFactory()
      {
        Instance = new ObjectFactory();
        RuntimeHelpers.RunClassConstructor(typeof(TLMDObject).TypeHandle);
      }

      public override object CreateInstance()
      {
        return new TLMDObject();
      }
    }

    protected bool Disposed_;
    internal int FUpdateCount;

    /// <summary>Called when the settings change; callers set it directly or through set_OnChange.</summary>
    [Browsable(false)]
    public TNotifyEvent OnChange;

    public TLMDObject()
    {
    }

    public virtual void Dispose()
    {
      Disposed_ = true;
    }

    /// <summary>Reports a change of the settings through OnChange; inside BeginUpdate/EndUpdate nothing is reported.</summary>
    protected internal virtual void Change()
    {
      if (FUpdateCount > 0)
        return;
      if (OnChange != null)
        OnChange(this);
    }

    /// <summary>Starts a batch of changes; they are reported once, by EndUpdate(true).</summary>
    public void BeginUpdate()
    {
      FUpdateCount++;
    }

    /// <summary>Ends a batch of changes; the outermost EndUpdate reports one change when aChange is set.</summary>
    public void EndUpdate(bool aChange)
    {
      if (FUpdateCount > 0)
        FUpdateCount--;
      if (FUpdateCount == 0 && aChange)
        Change();
    }

    /// <summary>Called when a contained settings object changed; reports it as this object's change.</summary>
    protected internal virtual void GetChange(object Sender)
    {
      Change();
    }

    /// <summary>The short text that stands for the settings; empty here.</summary>
    public virtual string GetSetStr()
    {
      return "";
    }

    /// <summary>The name of the class a class reference refers to.</summary>
    public static string ClassName(object AClass)
    {
      return TObjectHelper.ClassName(AClass);
    }

    public TNotifyEvent get_OnChange()
    {
      return OnChange;
    }

    public void set_OnChange(TNotifyEvent Value)
    {
      OnChange = Value;
    }
  }
}
