/*
 * Keeps an application to one running copy and allows one such component per process. The
 * constructor counts instances in a unit-level counter and refuses a second one with an exception,
 * and Dispose gives the count back. When loading finishes at run time, Loaded checks whether
 * another copy of the application is already running. If one is, it acts according to Mode, either
 * activating that copy, showing a message and then activating it, or calling the OnCustom handler.
 * It then terminates this application.
 */
namespace ZALNETOR.Vcl.ZALNETOROneInstance;

using System;
using Borland.Vcl;
using Borland.Vcl.Classes;

public class TLMDOneInstance : ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent, System.IDisposable
{
    /// <summary>
    /// Bit of ComponentState tested for design time. Loaded does nothing while this bit is set.
    /// </summary>
    private const int DesigningState = 16;

    private bool FEnabled;
    private ZALNETOR.Vcl.ZALNETOROneInstance.TLMDOneInstanceMode FMode;
    /// <summary>
    /// Single handler for OnCustom. Adding another handler replaces it.
    /// </summary>
    private TNotifyEvent FCustomEvent;

    public class OneInstanceFactory : ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent.ComponentClassFactory
    {
        public static new ZALNETOR.Vcl.ZALNETOROneInstance.TLMDOneInstance.OneInstanceFactory Instance;
        public OneInstanceFactory() : base()
        {
            this.FInstanceTypeHandle = typeof(ZALNETOR.Vcl.ZALNETOROneInstance.TLMDOneInstance).TypeHandle;
            this.FClassParent = ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent.ComponentClassFactory.Instance;
        }

        static OneInstanceFactory()
        {
            ZALNETOR.Vcl.ZALNETOROneInstance.TLMDOneInstance.OneInstanceFactory.Instance = new ZALNETOR.Vcl.ZALNETOROneInstance.TLMDOneInstance.OneInstanceFactory();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETOROneInstance.TLMDOneInstance).TypeHandle);
        }

        public override object CreateInstance(System.ComponentModel.Component AOwner)
        {
            return new ZALNETOR.Vcl.ZALNETOROneInstance.TLMDOneInstance(AOwner);
        }
    }

    static TLMDOneInstance()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETOROneInstance.Unit).TypeHandle);
    }

    /// <summary>
    /// Each guard returns before the mode switch: a disabled component, design time, code running
    /// in a library, or no earlier copy running. Once past them, Application.Terminate runs
    /// whatever value Mode holds, as long as a custom handler returns normally.
    /// </summary>
    protected internal override void Loaded()
    {
        base.Loaded();
        if (this.FEnabled == false) return;
        if (((int)Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & DesigningState) != 0)
            return;
        if (Borland.Delphi.System.Unit.IsLibrary())
            return;
        if (ZALNETOR.Vcl.ZALNETORClass.Unit.ZALNETORApplication.IsPrevRunning == false)
            return;
        switch (this.FMode)
        {
            case ZALNETOR.Vcl.ZALNETOROneInstance.TLMDOneInstanceMode.oiActivateOnly:
                {
                    ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORActivatePrevInstance();
                    break;
                }

            case ZALNETOR.Vcl.ZALNETOROneInstance.TLMDOneInstanceMode.oiDefaultMessage:
                {
                    // Shows the application title in quotes, followed by a resource text, with an
                    // OK-only button set built as the single bit for mbOK. The dialog is modal, so
                    // activation and termination wait until it is closed.
                    Borland.Vcl.Dialogs.Unit.MessageDlg("\"" + Borland.Vcl.Forms.Unit.Application.Title + "\" " + Borland.Delphi.System.Unit.LoadResString(typeof(ZALNETOR.Vcl.ZALNETORConst.Unit), "ZALNETOR.Vcl.ZALNETORConst:IDS_ALREADYSTARTED"), Borland.Vcl.Dialogs.TMsgDlgType.mtInformation, (Borland.Vcl.Dialogs.TMsgDlgButtons)(1 << (int)Borland.Vcl.Dialogs.TMsgDlgBtn.mbOK), 0);
                    ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORActivatePrevInstance();
                    break;
                }

            case ZALNETOR.Vcl.ZALNETOROneInstance.TLMDOneInstanceMode.oiCustom:
                {
                    // Without a handler, the custom mode falls back to activating the earlier
                    // copy.
                    if (this.FCustomEvent != null)
                        this.FCustomEvent(this);
                    else
                        ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORActivatePrevInstance();

                    break;
                }
        }

        Borland.Vcl.Forms.Unit.Application.Terminate();
    }

    public TLMDOneInstance(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
        // The counter is raised before the check, so a refused instance is counted too. For
        // example, the first instance brings it to 1 and is kept. A second brings it to 2, its
        // Dispose lowers it back to 1, and then it throws.
        ZALNETOR.Vcl.ZALNETOROneInstance.Unit.ZALNETORInstanceCounter++;

        if (ZALNETOR.Vcl.ZALNETOROneInstance.Unit.ZALNETORInstanceCounter > 1)
        {
            // As Delphi runs the destructor of a constructor that raises: the refused component
            // gives back its count and leaves its owner.
            this.Dispose();
            throw new ZALNETOR.Vcl.ZALNETORClass.LMDEOneInstError(ZALNETOR.Vcl.ZALNETORCustomComponent.TLMDCustomComponent.ClassName(Borland.Delphi.System.Unit.ClassOf(this) as ZALNETOR.Vcl.ZALNETOROneInstance.TLMDOneInstance.OneInstanceFactory), 1);
        }
        // Defaults are set only after the check passes: enabled, and activate-only mode.
        this.FEnabled = true;
        this.FMode = ZALNETOR.Vcl.ZALNETOROneInstance.TLMDOneInstanceMode.oiActivateOnly;
    }

    /// <summary>
    /// The Disposed_ check keeps the counter from being lowered twice when Dispose is called again.
    /// </summary>
    public virtual new void Dispose()
    {
        if (Disposed_ == false)
        {
            ZALNETOR.Vcl.ZALNETOROneInstance.Unit.ZALNETORInstanceCounter--;
            base.Dispose();
            Disposed_ = true;
        }
    }

    [ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
    [System.ComponentModel.BrowsableAttribute(true)]
    public new string About
    {
        [return: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
        get
        {
            string result;
            result = base.About;
            return result;
        }
        [param: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar]
        set
        {
            base.About = value;
        }
    }

    [System.ComponentModel.DefaultValueAttribute((short)(-1))]
    [System.ComponentModel.BrowsableAttribute(true)]
    public bool Enabled
    {
        get
        {
            bool result;
            result = this.FEnabled;
            return result;
        }
        set
        {
            this.FEnabled = value;
        }
    }

    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short)0)]
    public ZALNETOR.Vcl.ZALNETOROneInstance.TLMDOneInstanceMode Mode
    {
        get
        {
            ZALNETOR.Vcl.ZALNETOROneInstance.TLMDOneInstanceMode result;
            result = this.FMode;
            return result;
        }
        set
        {
            this.FMode = value;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnCustom()
    {
        TNotifyEvent result;
        result = this.FCustomEvent;
        return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnCustom(TNotifyEvent Value)
    {
        this.FCustomEvent = Value;
    }

    /// <summary>
    /// Holds at most one handler. Add overwrites the handler through set_OnCustom, and remove
    /// clears it only when the same delegate is passed.
    /// </summary>
    public event TNotifyEvent OnCustom
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            this.set_OnCustom(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            if (object.ReferenceEquals(this.get_OnCustom(), value))
                this.set_OnCustom(null);
        }
    }
}
