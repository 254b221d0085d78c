using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Forms;
using Borland.Vcl.Controls;
using Borland.Delphi.System;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORShapeHintWindow;
using ZALNETOR.Vcl.ZALNETORCustomShapeHint;

namespace ZALNETOR.Vcl
{
  namespace ZALNETORMessageHint
  {
  /// <summary>
  /// 	<para>
  /// The TLMDMessageHint makes it possible to generate and display one message window on the screen, but simplifies calling it.
  /// </para>
  /// <para>
  /// The Hide and Show message methods operate on a single message window on the screen. The TLMDMessageHint component is similar to Application.hint.
  /// </para>
  /// <para>
  /// The window with the message is actually a borderless window. This is similar to the attribute Shape, which one does not have to define.
  /// </para>
  /// <para>
  /// Setting the appearence of the message window should be done in the Shape property that is already defined. The previous window message is hidden if a new window message is created.
  /// </para>
  /// </summary>
  public class TLMDMessageHint : TLMDCustomShapeHint
  {
    internal bool FSetCapture;

    [CLSCompliant(false)]
    [ComVisible(false)]
    public class MessageHintFactory : TLMDCustomShapeHint.CustomShapeHintFactory
    {
      public static new MessageHintFactory Instance;
      public MessageHintFactory()
      {
        FInstanceTypeHandle = typeof(TLMDMessageHint).TypeHandle;
        FClassParent = TLMDCustomShapeHint.CustomShapeHintFactory.instance;
      }
      static MessageHintFactory()
      {
        Instance = new MessageHintFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDMessageHint).TypeHandle);
      }
      public override object CreateInstance(System.ComponentModel.Component AOwner)
      {
        return new TLMDMessageHint(AOwner);
      }
    }

    new internal bool GetState()
    {
      // A message is showing exactly when a hint window exists. HideMessage frees it and sets this
      // field back to null.
      return FControl != null;
    }

    /// <summary>
    /// Overriden 'SetEnabled' method. The child component does not support disabling.    
    /// </summary>
    protected internal override void SetEnabled(bool aValue)
    { }

    /// <summary>	
    /// Initialisations
    /// </summary>
    /// <param name="AOwner"> The owner component. </param>
    public TLMDMessageHint(System.ComponentModel.Component AOwner) : base(AOwner)
    {
      // Mouse capture is on by default, matching the DefaultValue of -1, meaning true, on
      // SetCapture.
      FSetCapture = true;
    }
     
    /// <summary>	
    /// Hides the message window.
    /// </summary>
    public void HideMessage()
    {
      if (FControl != null)
      {
        (FControl as TLMDShapeHintWindow).Free();
        FControl = null;
      }
    }
    
    
    /// <summary>	
    /// Show message window.
    /// </summary>
    /// <param name="Msg"> The message to be contained in the hint window.</param>
    /// <param name="x"> X coordinate of the hint window.</param>
    /// <param name="y"> Y coordinate of the hint window.</param>
    public void ShowMessage([In] String Msg, int x, int y)
    {
      // Only one window exists at a time: any window already shown is freed before a new one is
      // made.
      if (FControl != null) HideMessage();
       FControl = new TLMDShapeHintWindow(this);
       (FControl as TLMDShapeHintWindow).ActivateHintExt(Borland.Vcl.Types.Unit.Rect(x, y, -1, -1), Msg, this);
    }

    /// <summary>
    /// 	<para>
    /// Show the message for a control.
    /// </para>
    /// </summary>
    /// <param name="Msg"> The message to be displayed. If empty, the hint of the control is shown.</param>
    /// <param name="aControl"> The control where the message window has relation.</param>
    public void ShowControlMessage([In] String Msg, TControl aControl)
    {
      int x, y;
      if (FControl != null) HideMessage();
      // For a hidden or parentless control, nothing is shown, yet any earlier message has already
      // been hidden.
      if (aControl.Visible && aControl.Parent != null)
      {
        // The message is anchored at the centre of the control in screen coordinates. For example,
        // Left 20 and Width 100 inside a parent at screen x 200 give 270.
        x = aControl.Parent.ClientToScreen(Borland.Vcl.Types.Unit.Point(aControl.Left, aControl.Top)).X + aControl.Width / 2;
        y = aControl.Parent.ClientToScreen(Borland.Vcl.Types.Unit.Point(aControl.Left, aControl.Top)).Y + aControl.Height / 2;
        // An empty message falls back to the control's own Hint.
        if (string.IsNullOrEmpty(Msg)) ShowMessage(aControl.Hint, x, y);
        else ShowMessage(Msg, x, y);
      }
    }
  
    /// <summary>
    /// 	<para>
    /// Check if a hint message is showing up.
    /// </para>
    /// <para>
    /// This property can be used before executing the ShowMessage, to make a differense between showing message window or hide message window on the message screen. This is very useful for just one keyboard button, or other component, for switching between hide or show message on the screen.
    /// </para>
    /// </summary>
    [Browsable(false)]
    new public bool IsDisplaying
    {
      get { return GetState(); }
    }

    /// <summary>
    /// 	<para>
    /// The SetCapture indicates if the component capture the mouse.
    /// </para>
    /// </summary>
    [DefaultValue((short)(-1)), Browsable(true)]
    public bool SetCapture
    {
      get { return FSetCapture; }
      set { FSetCapture = value; }
    }
  }
}
}
