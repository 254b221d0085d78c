namespace ZALNETOR.Vcl.ZALNETORRadioButton {

  using System;
  using Borland.Delphi.System;
  using Borland.Vcl.Classes;
  using Borland.Vcl.Controls;
  using Borland.Vcl.Forms;
  using Borland.Vcl.Graphics;
  using Borland.Vcl.Menus;
  using Borland.Vcl.Messages;
  using Borland.Vcl.Types;
  using Borland.Vcl.UxTheme;
  using Borland.Vcl.Variants;
  using Borland.Vcl.Windows;
  using ZALNETOR.Vcl.ZALNETORBase;
  using ZALNETOR.Vcl.ZALNETOR3DCaption;
  using ZALNETOR.Vcl.ZALNETORCustomImageList;
  using ZALNETOR.Vcl.ZALNETORButtonControl;
  using ZALNETOR.Vcl.ZALNETORGlyphTextLayout;
  using ZALNETOR.Vcl.ZALNETORProcs;
  using ZALNETOR.Vcl.ZALNETORUtils;
  using ZALNETOR.Vcl.ZALNETORGraph;

  // TLMDRadioButton
  public class TLMDRadioButton : TLMDButtonControl
  {
    /// <summary>
    /// Class reference of TLMDRadioButton.
    /// </summary>
    public class TLMDRadioButtonFactory : Borland.Delphi.System.ComponentClass
    {
      public static TLMDRadioButtonFactory Instance;

      public TLMDRadioButtonFactory()
      {
        FInstanceTypeHandle = typeof(TLMDRadioButton).TypeHandle;
      }

      static TLMDRadioButtonFactory()
      {
        Instance = new TLMDRadioButtonFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDRadioButton).TypeHandle);
      }

      public override object CreateInstance( System.ComponentModel.Component AOwner )
      {
        return new TLMDRadioButton(AOwner);
      }
    }

    // Properties
    /// <summary>
    /// Display help window with information for this component.
    /// </summary>
    // Property About
    [TLMDAboutVar()]
    [System.ComponentModel.BrowsableAttribute(true)]
    public new string About
      {
        [return: TLMDAboutVar()]
        get { return base.About; }
        [param: TLMDAboutVar()]
        set { base.About = value; }
      }


    // Property Alignment
    /// <summary>
    /// Controls glyph and text alignment.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public new ZALNETOR.Vcl.ZALNETORGlyphTextLayout.TLMDGlyphTextLayout Alignment
      {
        get { return base.Alignment; }
        set { base.Alignment = value; }
      }


    // Property AutoSize
    /// <summary>
    /// Automatically resizes control based on its glyph and text.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short) (0))]
    public new bool AutoSize
      {
        get { return base.AutoSize; }
        set { base.AutoSize = value; }
      }


    // Property Caption
    /// <summary>
    /// Inherited. Contains text to display on a TLMDRadioButton object.
    /// </summary>
    public new string Caption
      {
        [return: TCaption()]
        get { return base.Caption; }
        [param: TCaption()]
        set { base.Caption = value; }
      }


    /// <summary>
    /// The stored_ methods forward to the base class, so the designer decides whether to stream
    /// these properties exactly as the base class does.
    /// </summary>
    public bool stored_Caption()
    {
      bool Result;
      Result = base.stored_Caption();
      return Result;
    }


    // Property Checked
    /// <summary>
    /// Indicates whether control is checked ("pressed").
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public bool Checked
      {
        get { return (bool) GetChecked(); }
        set { SetChecked((bool) value); }
      }


    // Property Color
    /// <summary>
    /// Inherited. Background color of the control's client area.
    /// </summary>
    public new Borland.Vcl.Graphics.TColor Color
      {
        get { return base.Color; }
        set { base.Color = (Borland.Vcl.Graphics.TColor) value; }
      }


    public bool stored_Color()
    {
      bool Result;
      Result = base.stored_Color();
      return Result;
    }


    // Property Ctl3D
    /// <summary>
    /// Determines whether the component has a 3D or 2D appearance.
    /// </summary>
    public new bool Ctl3D
      {
        get { return base.Ctl3D; }
        set { base.Ctl3D = (bool) value; }
      }


    public bool stored_Ctl3D()
    {
      bool Result;
      Result = base.stored_Ctl3D();
      return Result;
    }


    // Property Cursor
    /// <summary>
    /// Determines the cursor image that appears when the mouse pointer positions over a component.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute((short) (0))]
    [System.ComponentModel.BrowsableAttribute(true)]
    public new Borland.Vcl.Controls.TCursor Cursor
      {
        get { return base.Cursor; }
        set { base.Cursor = value; }
      }


    // Property DragCursor
    /// <summary>
    /// Determines the cursor image that appears when the component is dragged.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute((short) (-12))]
    [System.ComponentModel.BrowsableAttribute(true)]
    public new Borland.Vcl.Controls.TCursor DragCursor
      {
        get { return base.DragCursor; }
        set { base.DragCursor = value; }
      }


    // Property DragMode
    /// <summary>
    /// Determines how the control behaves when the user attempts to drag it.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short) (0))]
    public new Borland.Vcl.Controls.TDragMode DragMode
      {
        get { return base.DragMode; }
        set { base.DragMode = value; }
      }


    // Property Enabled
    /// <summary>
    /// Inherited. Indicates whether a control is available and responds to user events.
    /// </summary>
    public new bool Enabled
      {
        get { return base.Enabled; }
        set { base.Enabled = (bool) value; }
      }


    public bool stored_Enabled()
    {
      bool Result;
      Result = base.stored_Enabled();
      return Result;
    }


    // Property Flat
    /// <summary>
    /// Determines whether the button has 3D appearance.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short) (0))]
    public new bool Flat
      {
        get { return base.Flat; }
        set { base.Flat = (bool) value; }
      }


    // Property FocusColor
    /// <summary>
    /// Specifies the color used to draw button caption when the button gets focus.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((int) (0x808080))]
    public new Borland.Vcl.Graphics.TColor FocusColor
      {
        get { return base.FocusColor; }
        set { base.FocusColor = (Borland.Vcl.Graphics.TColor) value; }
      }


    // Property FocusStyle
    /// <summary>
    /// Determines which part of a control to draw focus.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short) (1))]
    public new TLMDGlyphTextFocusStyle FocusStyle
      {
        get { return base.FocusStyle; }
        set { base.FocusStyle = value; }
      }


    // Property Font
    /// <summary>
    /// Inherited. Font Attributes of text
    /// written on the control.
    /// </summary>
    public new Borland.Vcl.Graphics.TFont Font
      {
        get { return base.Font; }
        set { base.Font = (Borland.Vcl.Graphics.TFont) value; }
      }


    public bool stored_Font()
    {
      bool Result;
      Result = base.stored_Font();
      return Result;
    }


    // Property Font3D
    /// <summary>
    /// Services an Caption3D property in 3D style.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public new ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption Font3D
      {
        get { return base.Font3D; }
        set { base.Font3D = value; }
      }


    // Property GlyphTransparent
    /// <summary>
    /// Determines whether the button glyph override default transparent color.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short) (-1))]
    public new bool GlyphTransparent
      {
        get { return base.GlyphTransparent; }
        set { base.GlyphTransparent = (bool) value; }
      }


    // Property GlyphTransparentColor
    /// <summary>
    /// Defines transparent color of the button glyph.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute(32896)]
    [System.ComponentModel.BrowsableAttribute(true)]
    public new Borland.Vcl.Graphics.TColor GlyphTransparentColor
      {
        get { return base.GlyphTransparentColor; }
        set { base.GlyphTransparentColor = (Borland.Vcl.Graphics.TColor) value; }
      }


    // Property GlyphFlat
    /// <summary>
    /// Indicates whether
    /// button image has 3D appearance.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short) (0))]
    public new bool GlyphFlat
      {
        get { return base.GlyphFlat; }
        set { base.GlyphFlat = (bool) value; }
      }


    // Property GlyphSize
    /// <summary>
    /// Determines glyph size when button glyph is generated.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short) (13))]
    public new byte GlyphSize
      {
        get { return base.GlyphSize; }
        set { base.GlyphSize = (byte) value; }
      }


    // Property Height
    /// <summary>
    /// Inherited. Specifies the height of
    /// a control in pixels.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public new int Height
      {
        get { return base.Height; }
        set { base.Height = value; }
      }


    // Property HelpContext
    /// <summary>
    /// Specifies the Help context number for the control's Help.
    /// </summary>
    public new Borland.Vcl.Classes.THelpContext HelpContext
      {
        get { return base.HelpContext; }
        set { base.HelpContext = value; }
      }


    public bool stored_HelpContext()
    {
      bool Result;
      Result = base.stored_HelpContext();
      return Result;
    }


    // Property Hint
    /// <summary>
    /// Inherited. Contains hint text for this control.
    /// </summary>
    public new string Hint
      {
        get { return base.Hint; }
        set { base.Hint = value; }
      }


    public bool stored_Hint()
    {
      bool Result;
      Result = base.stored_Hint();
      return Result;
    }


    // Property ImageList
    /// <summary>
    /// Specifies ImageStudio ImageList component to use for drawing glyph.
    /// </summary>
    public new ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList ImageList
      {
        get { return base.ImageList; }
        set { base.ImageList = value; }
      }


    public bool stored_ImageList()
    {
      bool Result;
      Result = base.stored_ImageList();
      return Result;
    }


    // Property ImageIndex
    /// <summary>
    /// Specifies button glyph index in ImageStudio ImageList.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute(0)]
    [System.ComponentModel.BrowsableAttribute(true)]
    public new int ImageIndex
      {
        get { return base.ImageIndex; }
        set { base.ImageIndex = value; }
      }


    // Property Left
    /// <summary>
    /// Inherited. Specifies the horizontal position (in pixels) of a control's upper left corner when
    /// the control is displayed in its parent, or in the screen coordinates when the
    /// control doesn't have a parent.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public new int Left
      {
        get { return base.Left; }
        set { base.Left = value; }
      }


    // Property ListIndex
    /// <summary>
    /// Specifies the grid of elements within
    /// ImageStudio Imagelist.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute(0)]
    [System.ComponentModel.BrowsableAttribute(true)]
    public new int ListIndex
      {
        get { return base.ListIndex; }
        set { base.ListIndex = value; }
      }


    // Property ParentColor
    /// <summary>
    /// Determines if control is using
    /// the parent color.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute((short) (-1))]
    [System.ComponentModel.BrowsableAttribute(true)]
    public new bool ParentColor
      {
        get { return base.ParentColor; }
        set { base.ParentColor = (bool) value; }
      }


    // Property ParentCtl3D
    /// <summary>
    /// Specifies whether 3D effect should be used.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short) (-1))]
    public new bool ParentCtl3D
      {
        get { return base.ParentCtl3D; }
        set { base.ParentCtl3D = (bool) value; }
      }


    // Property ParentFont
    /// <summary>
    /// Determines if control is using
    /// the parent font.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute((short) (-1))]
    [System.ComponentModel.BrowsableAttribute(true)]
    public new bool ParentFont
      {
        get { return base.ParentFont; }
        set { base.ParentFont = (bool) value; }
      }


    // Property ParentShowHint
    /// <summary>
    /// Specifies whether to use hints from
    /// component's parent.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short) (-1))]
    public new bool ParentShowHint
      {
        get { return base.ParentShowHint; }
        set { base.ParentShowHint = (bool) value; }
      }


    // Property PopupMenu
    /// <summary>
    /// Indicates the pop-up menu associated with the control.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public new Borland.Vcl.Menus.TPopupMenu PopupMenu
      {
        get { return base.PopupMenu; }
        set { base.PopupMenu = value; }
      }


    // Property ReadOnly
    /// <summary>
    /// Tells program whether user can change the state of a TLMDRadioButton.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short) (0))]
    public new bool ReadOnly
      {
        get { return base.ReadOnly; }
        set { base.ReadOnly = (bool) value; }
      }


    // Property ShowHint
    /// <summary>
    /// Inherited. Specifies whether to display hints for the control.
    /// </summary>
    public new bool ShowHint
      {
        get { return base.ShowHint; }
        set { base.ShowHint = (bool) value; }
      }


    public bool stored_ShowHint()
    {
      bool Result;
      Result = base.stored_ShowHint();
      return Result;
    }


    // Property TabOrder
    /// <summary>
    /// Specifies control's position in the Tab order.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short) (-1))]
    public new Borland.Vcl.Controls.TTabOrder TabOrder
      {
        get { return base.TabOrder; }
        set { base.TabOrder = (Borland.Vcl.Controls.TTabOrder) value; }
      }


    // Property TabStop
    /// <summary>
    /// Determines whether TLMDRadioButton can be focused by pressing Tab key.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short) (0))]
    public new bool TabStop
      {
        get { return base.TabStop; }
        set { base.TabStop = (bool) value; }
      }


    // Property Tag
    /// <summary>
    /// Inherited. Available for the user to store an additional integer value. User tipically stores
    /// a string or a pointer in this property for object identification.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [Variant()]
    public new object Tag
      {
        [return: Variant()]
        get { return base.Tag; }
        [param: Variant()]
        set { base.Tag = System.Convert.ToInt32(value); }
      }


    // Property Top
    /// <summary>
    /// Inherited. Specifies the vertical position (in pixels) of a control's upper left corner when
    /// the control is displayed in its parent, or in screen coordinates when the control
    /// doesn't have a parent.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public new int Top
      {
        get { return base.Top; }
        set { base.Top = value; }
      }


    // Property Transparent
    /// <summary>
    /// Determines whether control draws as transparent.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short) (0))]
    public new bool Transparent
      {
        get { return base.Transparent; }
        set { base.Transparent = (bool) value; }
      }


    // Property UseBitmap
    /// <summary>
    /// Determines analyser to treat TImage.Bitmap as
    /// TLMDFastBitmap.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short) (0))]
    public new bool UseBitmap
      {
        get { return base.UseBitmap; }
        set { base.UseBitmap = (bool) value; }
      }


    // Property UseFocusColor
    /// <summary>
    /// Specifies whether button caption should be rendered using FocusColor
    /// when button gets input focus.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short) (0))]
    public new bool UseFocusColor
      {
        get { return base.UseFocusColor; }
        set { base.UseFocusColor = (bool) value; }
      }


    // Property Visible
    /// <summary>
    /// Inherited. Indicates whether the control is visible.
    /// </summary>
    public new bool Visible
      {
        get { return base.Visible; }
        set { base.Visible = (bool) value; }
      }


    public bool stored_Visible()
    {
      bool Result;
      Result = base.stored_Visible();
      return Result;
    }


    // Property Width
    /// <summary>
    /// Inherited. Specifies the width of a control in pixels.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public new int Width
      {
        get { return base.Width; }
        set { base.Width = value; }
      }


    // Events
    // Event OnClick
    // Occurs when left mouse button is pressed and released.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.Classes.TNotifyEvent get_OnClick()
    {
      return base.get_OnClick();
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnClick( Borland.Vcl.Classes.TNotifyEvent Value )
    {
      base.set_OnClick(Value);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public bool stored_OnClick()
    {
      bool Result;
      Result = base.stored_OnClick();
      return Result;
    }
    public new event Borland.Vcl.Classes.TNotifyEvent OnClick
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add { base.OnClick += value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove { base.OnClick -= value; }
      }


    // Event OnDragDrop
    // Occurs when the user releases the mouse button over the control as part of a drag and drop operation.
    public new Borland.Vcl.Controls.TDragDropEvent OnDragDrop
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnDragDrop; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnDragDrop = value; }
      }


    // Event OnDragOver
    // Occurs when a drag and drop operation moves over the control.
    public new Borland.Vcl.Controls.TDragOverEvent OnDragOver
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnDragOver; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnDragOver = value; }
      }


    // Event OnEndDrag
    // Occurs when ending any drag-and-drop operation, either by dropping the control on an accepting control or by canceling in midoperation.
    public new Borland.Vcl.Controls.TEndDragEvent OnEndDrag
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnEndDrag; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnEndDrag = value; }
      }


    // Event OnEnter
    // Occurs when a control receives focus either when the user tabs to the control or when the program directs input focus to the control with the ActiveControl property.
    public new Borland.Vcl.Classes.TNotifyEvent OnEnter
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnEnter; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnEnter = value; }
      }


    // Event OnExit
    // Occurs when the input focus shifts from one control on a form to another.
    public new Borland.Vcl.Classes.TNotifyEvent OnExit
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnExit; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnExit = value; }
      }


    // Event OnKeyDown
    // Allows a control to evaluate keyboard actions by the user when the control has the input focus.
    public new Borland.Vcl.Controls.TKeyEvent OnKeyDown
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnKeyDown; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnKeyDown = value; }
      }


    // Event OnKeyPress
    // Allows a control to evaluate keyboard actions by the user when the control has the input focus.
    public new Borland.Vcl.Controls.TKeyPressEvent OnKeyPress
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnKeyPress; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnKeyPress = value; }
      }


    // Event OnKeyUp
    // Allows a control to evaluate keyboard actions by the user when the control has the input focus.
    public new Borland.Vcl.Controls.TKeyEvent OnKeyUp
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnKeyUp; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnKeyUp = value; }
      }


    // Event OnMouseDown
    // Occurs when the user presses a mouse button while the cursor is over a control.
    public new Borland.Vcl.Controls.TMouseEvent OnMouseDown
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnMouseDown; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnMouseDown = value; }
      }


    // Event OnMouseMove
    // Occurs when the user moves the mouse.
    public new Borland.Vcl.Controls.TMouseMoveEvent OnMouseMove
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnMouseMove; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnMouseMove = value; }
      }


    // Event OnMouseUp
    // Occurs when the user releases a mouse button that was pressed while the cursor was over the control.
    public new Borland.Vcl.Controls.TMouseEvent OnMouseUp
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnMouseUp; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnMouseUp = value; }
      }


    // Event OnStartDrag
    // Occurs when a drag operation starts.
    public new Borland.Vcl.Controls.TStartDragEvent OnStartDrag
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnStartDrag; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnStartDrag = value; }
      }


    // Event OnMouseEnter
    // Event notified when mouse enters control area.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.Classes.TNotifyEvent get_OnMouseEnter()
    {
      return base.get_OnMouseEnter();
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnMouseEnter( Borland.Vcl.Classes.TNotifyEvent Value )
    {
      base.set_OnMouseEnter(Value);
    }


    public new event Borland.Vcl.Classes.TNotifyEvent OnMouseEnter
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add { base.OnMouseEnter += value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove { base.OnMouseEnter -= value; }
      }


    // Event OnMouseExit
    // Event notified when mouse leaves control area.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public Borland.Vcl.Classes.TNotifyEvent get_OnMouseExit()
    {
      return base.get_OnMouseExit();
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnMouseExit( Borland.Vcl.Classes.TNotifyEvent Value )
    {
      base.set_OnMouseExit(Value);
    }


    public new event Borland.Vcl.Classes.TNotifyEvent OnMouseExit
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add { base.OnMouseExit += value; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove { base.OnMouseExit -= value; }
      }


    // Property Action
    /// <summary>
    /// Action execeuted on various events.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(true)]
    public new Borland.Vcl.Classes.TBasicAction Action
      {
        get { return base.Action; }
        set { base.Action = value; }
      }


    // Property Anchors
    /// <summary>
    /// Indicates how the control is anchored to its parent.
    /// </summary>
    public new Borland.Vcl.Controls.TAnchors Anchors
      {
        get { return base.Anchors; }
        set { base.Anchors = (Borland.Vcl.Controls.TAnchors) value; }
      }


    public bool stored_Anchors()
    {
      bool Result;
      Result = base.stored_Anchors();
      return Result;
    }


    // Property BiDiMode
    public new Borland.Vcl.Classes.TBiDiMode BiDiMode
      {
        get { return base.BiDiMode; }
        set { base.BiDiMode = (Borland.Vcl.Classes.TBiDiMode) value; }
      }


    public bool stored_BiDiMode()
    {
      bool Result;
      Result = base.stored_BiDiMode();
      return Result;
    }


    // Property DragKind
    [System.ComponentModel.DefaultValueAttribute((short) (0))]
    [System.ComponentModel.BrowsableAttribute(true)]
    public new Borland.Vcl.Controls.TDragKind DragKind
      {
        get { return base.DragKind; }
        set { base.DragKind = (Borland.Vcl.Controls.TDragKind) value; }
      }


    // Property Constraints
    [System.ComponentModel.BrowsableAttribute(true)]
    public new Borland.Vcl.Controls.TSizeConstraints Constraints
      {
        get { return base.Constraints; }
        [param: System.Runtime.InteropServices.In()]
        set { base.Constraints = value; }
      }


    // Property ParentBiDiMode
    [System.ComponentModel.BrowsableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute((short) (-1))]
    public new bool ParentBiDiMode
      {
        get { return base.ParentBiDiMode; }
        set { base.ParentBiDiMode = (bool) value; }
      }


    // Event OnEndDock
    public new Borland.Vcl.Controls.TEndDragEvent OnEndDock
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnEndDock; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnEndDock = value; }
      }


    // Event OnStartDock
    public new Borland.Vcl.Controls.TStartDockEvent OnStartDock
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        get { return base.OnStartDock; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        set { base.OnStartDock = value; }
      }


    // Fields
    internal bool FTurnSibling = false;
    internal bool FChecked;

    private const uint DFC_BUTTON = 4;
    private const uint DFCS_BUTTONRADIO = 0x0004;
    private const uint DFCS_INACTIVE = 0x0100;
    private const uint DFCS_CHECKED = 0x0400;
    private const uint DFCS_FLAT = 0x4000;

    private const ushort RBS_UNCHECKEDNORMAL = 1;
    private const ushort RBS_UNCHECKEDHOT = 2;
    private const ushort RBS_UNCHECKEDPRESSED = 3;
    private const ushort RBS_UNCHECKEDDISABLED = 4;
    private const ushort RBS_CHECKEDNORMAL = 5;
    private const ushort RBS_CHECKEDHOT = 6;
    private const ushort RBS_CHECKEDPRESSED = 7;
    private const ushort RBS_CHECKEDDISABLED = 8;

    // Methods
    static TLMDRadioButton()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
    }

    /// <summary>
    /// Handles accelerator keys. When the key matches the caption's accelerator and the control can
    /// take focus, it only takes focus; the check itself follows from DoEnter. Result = 1 marks the
    /// message as handled, so it does not reach other controls.
    /// </summary>
    [MessageMethodAttribute(45062)]   // CM_DIALOGCHAR
    public virtual void CMDialogChar( ref Borland.Vcl.Messages.TWMKey Message )
    {
      if (Borland.Vcl.Forms.Unit.IsAccel(Message.CharCode, Caption) && CanFocus())
      {
        SetFocus();
        Message.Result = 1;
      }
      else
      {
        base.CMDialogChar(ref Message);
      }
    }

    /// <summary>
    /// Grouping rule: every other TLMDRadioButton on the same parent is a sibling, so the whole
    /// container forms one group. Other kinds of controls, and the button itself, are never
    /// siblings.
    /// </summary>
    protected internal virtual bool isSibling( Borland.Vcl.Controls.TControl aControl )
    {
      bool Result;
      Result = (object)aControl != (object)this && aControl is TLMDRadioButton;
      return Result;
    }

    /// <summary>
    /// Clears every sibling on the same parent. It does nothing when there is no parent. Each
    /// sibling goes through SetChecked(false), so already-unchecked siblings return at once, and no
    /// sibling fires Click.
    /// </summary>
    private static void UncheckSiblings( TLMDRadioButton Self )
    {
      if (!(Self.Parent == null))
      {
        TControl aControl;
        int i;
        int stop;
        TWinControl parentControl = Self.Parent;
        // With no child controls, stop is -1 and the loop body never runs.
        stop = parentControl.ControlCount - 1;
        i = 0;
        if (i <= stop)
        {
          do
          {
            aControl = parentControl.get_Controls(i);
            if (Self.isSibling(aControl))
            {
              ((aControl is null) ? null : ((TLMDRadioButton)aControl)).SetChecked(false);
            }
            i += 1;
          }
          while (!(i > stop));
        }
      }
    }

    /// <summary>
    /// Keeps the per-state cell width in step with the glyph strip's layout when Flat changes.
    /// Turning Flat on halves the width with integer division, so an odd width loses its remainder:
    /// 13 becomes 6, and turning Flat off again gives 12.
    /// </summary>
    protected internal override void DoFlatChanged()
    {
      if (Flat)
      {
        FInternal = FInternal / 2;
      }
      else
      {
        FInternal <<= 1;
      }
      // Only a glyph taken from the image list depends on this width, so only then is a repaint
      // needed.
      if (!IMLEmpty())
      {
        Invalidate();
      }
    }

    /// <summary>
    /// Rebuilds the glyph from scratch. The old one is removed first, so no stale bitmap or cell
    /// width survives a change of theme, image list or size.
    /// </summary>
    protected internal override void CreateGlyph()
    {
      RemoveGlyph();
      // The themed path creates no bitmap, so FGlyph can stay null. Callers handle that by sizing
      // the glyph from FInternal alone.
      if (UseXP())
      {
        CreateStandardGlyph();
      }
      else
      {
        FGlyph = new Borland.Vcl.Graphics.TBitmap();
        if (!IMLEmpty())
        {
          ImageList.GetBitmapItem(ListIndex, ImageIndex, ((Borland.Vcl.Graphics.TBitmap)FGlyph));
          // The image-list strip is read as four cells side by side. For example, a 64-pixel-wide
          // strip gives 16-pixel cells, or 8-pixel cells when Flat is set.
          FInternal = ((Borland.Vcl.Graphics.TGraphic)FGlyph).Width / 4;
          if (Flat)
          {
            FInternal = FInternal / 2;
          }
        }
        else
        {
          CreateStandardGlyph();
        }
      }
    }

    /// <summary>
    /// Sets FInternal, the width of one glyph cell, and when themes are off it also paints the
    /// standard radio images into FGlyph. FGlyph must already exist on that path; CreateGlyph
    /// creates it first.
    /// </summary>
    protected internal override void CreateStandardGlyph()
    {
      Borland.Vcl.Graphics.TBitmap Dest;
      uint DrawStyle = 0;
      int Cols;
      int Index;
      Borland.Vcl.Types.TRect frameRect;
      if (UseXP())
      {
        Borland.Vcl.Types.TSize z;
        // A return of 0 means the theme supplied a size for the radio part. Otherwise the glyph
        // falls back to a square of GlyphSize.
        if (Borland.Vcl.UxTheme.Unit.GetThemePartSize(FXPTheme, Canvas.Handle, 2, 1, IntPtr.Zero, (Borland.Vcl.UxTheme.THEMESIZE)1, out z) == 0)
        {
          FInternal = z.cx;
          FGlyphHeight = z.cy;
        }
        else
        {
          FInternal = FGlyphSize;
          FGlyphHeight = FInternal;
        }
      }
      else
      {
        if (GlyphFlat)
        {
          DrawStyle |= DFCS_FLAT;
        }
        // Non-flat strip: four cells, in the order unchecked, unchecked inactive, checked, checked
        // inactive. With GlyphSize 13 the bitmap is 52 x 13 and each cell is 13 wide.
        Cols = 4;
        Dest = FGlyph;
        {
          Dest.Width = (int)FGlyphSize << 2;
          // Flat doubles the strip to eight cells (104 x 13 for size 13). The extra four come
          // first, so the GetGlyphNumber offset of +4 selects the second set.
          if (Flat)
          {
            Dest.Width = Dest.Width + ((int)FGlyphSize << 2);
          }
          Dest.Height = (int)FGlyphSize;
          // Fills the whole strip with the transparent color, so the pixels around each round
          // glyph drop out when drawn transparently.
          Dest.Canvas.Brush.Color = FTransparentColor;
          Dest.Canvas.FillRect(Borland.Vcl.Types.Unit.Bounds(0, 0, Dest.Width, Dest.Height));
          Dest.Canvas.Brush.Style = Borland.Vcl.Graphics.TBrushStyle.bsClear;
          Dest.Canvas.Pen.Style = Borland.Vcl.Graphics.TPenStyle.psClear;
          Index = -1;
          if (Flat)
          {
            Cols = 8;
            frameRect = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref Index) * (int)FGlyphSize, 0, (int)FGlyphSize, (int)FGlyphSize);
            Borland.Vcl.Windows.Unit.DrawFrameControl(Dest.Canvas.Handle, ref frameRect, DFC_BUTTON, DFCS_BUTTONRADIO | DrawStyle);
            frameRect = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref Index) * (int)FGlyphSize, 0, (int)FGlyphSize, (int)FGlyphSize);
            Borland.Vcl.Windows.Unit.DrawFrameControl(Dest.Canvas.Handle, ref frameRect, DFC_BUTTON, DFCS_BUTTONRADIO | DrawStyle | DFCS_INACTIVE);
            frameRect = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref Index) * (int)FGlyphSize, 0, (int)FGlyphSize, (int)FGlyphSize);
            Borland.Vcl.Windows.Unit.DrawFrameControl(Dest.Canvas.Handle, ref frameRect, DFC_BUTTON, DFCS_BUTTONRADIO | DrawStyle | DFCS_CHECKED);
            frameRect = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref Index) * (int)FGlyphSize, 0, (int)FGlyphSize, (int)FGlyphSize);
            Borland.Vcl.Windows.Unit.DrawFrameControl(Dest.Canvas.Handle, ref frameRect, DFC_BUTTON, DFCS_BUTTONRADIO | DrawStyle | DFCS_CHECKED | DFCS_INACTIVE);
          }
          frameRect = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref Index) * (int)FGlyphSize, 0, (int)FGlyphSize, (int)FGlyphSize);
          Borland.Vcl.Windows.Unit.DrawFrameControl(Dest.Canvas.Handle, ref frameRect, DFC_BUTTON, DFCS_BUTTONRADIO | DrawStyle);
          frameRect = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref Index) * (int)FGlyphSize, 0, (int)FGlyphSize, (int)FGlyphSize);
          Borland.Vcl.Windows.Unit.DrawFrameControl(Dest.Canvas.Handle, ref frameRect, DFC_BUTTON, DFCS_BUTTONRADIO | DrawStyle | DFCS_INACTIVE);
          frameRect = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref Index) * (int)FGlyphSize, 0, (int)FGlyphSize, (int)FGlyphSize);
          Borland.Vcl.Windows.Unit.DrawFrameControl(Dest.Canvas.Handle, ref frameRect, DFC_BUTTON, DFCS_BUTTONRADIO | DrawStyle | DFCS_CHECKED);
          frameRect = Borland.Vcl.Types.Unit.Bounds(ZALNETOR.Vcl.ZALNETORProcs.Unit.ZALNETORInc(ref Index) * (int)FGlyphSize, 0, (int)FGlyphSize, (int)FGlyphSize);
          Borland.Vcl.Windows.Unit.DrawFrameControl(Dest.Canvas.Handle, ref frameRect, DFC_BUTTON, DFCS_BUTTONRADIO | DrawStyle | DFCS_CHECKED | DFCS_INACTIVE);
          // The cell width is derived back from the strip width: 52 / 4 = 13 and 104 / 8 = 13, so
          // it equals GlyphSize in both layouts.
          FInternal = ((Borland.Vcl.Graphics.TGraphic)FGlyph).Width / Cols;
        }
      }
    }

    /// <summary>
    /// Draws the themed radio part (part 2) in the given state into the glyph rectangle last
    /// computed by DrawFace.
    /// </summary>
    private static void DrawThemeGlyph( ref RadioCanvasHolder canvasHolder, TLMDRadioButton Self, ushort stateId )
    {
      Borland.Vcl.UxTheme.Unit.DrawThemeBackground(Self.FXPTheme, canvasHolder.tmpCanvas.Handle, 2, stateId, Self.FItemPositions.GlyphRect, IntPtr.Zero);
    }

    protected internal override bool GetChecked()
    {
      bool Result;
      Result = FChecked;
      return Result;
    }

    /// <summary>
    /// Runs only on a real change. The guard also stops the calls that reach siblings from
    /// spreading further.
    /// </summary>
    protected internal override void SetChecked( bool aValue )
    {
      if (FChecked != aValue)
      {
        FChecked = aValue;
        if (aValue)
        {
          // Siblings are cleared before Click fires, so a click handler already sees exactly one
          // checked button in the group.
          UncheckSiblings(this);
          if (!ClicksDisabled)
          {
            Click();
          }
        }
        else if (CanFocus() && Focused() && Borland.Vcl.Classes.TComponentHelper.get_Owner(this) is TCustomForm)
        {
          ((TCustomForm)Borland.Vcl.Classes.TComponentHelper.get_Owner(this)).ActiveControl = null;
        }
        // Redraws only the glyph, not the caption, because only the checked state changed.
        DrawGlyph(null);
      }
    }

    /// <summary>
    /// Standard radio behaviour: gaining focus checks the button, through Tab or an accelerator.
    /// When the button cannot be modified, focus only repaints it.
    /// </summary>
    protected internal override void DoEnter()
    {
      base.DoEnter();
      if (FChecked || !CanModify())
      {
        Paint();
      }
      else
      {
        SetChecked(true);
        Paint();
      }
    }

    /// <summary>
    /// Maps the current state to a glyph cell index. Base value: checked * 2 + disabled, giving 0
    /// to 3 (checked and disabled = 3). A non-zero flag replaces the checked part with (flag - 1) *
    /// 2.
    /// </summary>
    protected internal int GetGlyphNumber( ushort flag )
    {
      int Result;
      if (flag == 0)
      {
        Result = ((sbyte)((Checked ? 1 : 0)) << 1) + (sbyte)((Enabled ? 0 : 1));
      }
      else
      {
        Result = ((int) ((flag - 1))<<1) + (sbyte)((Enabled ? 0 : 1));
      }
      // Pressed state adds 4, and adds 4 more when Flat. For example, flat, pressed, checked and
      // enabled gives 2 + 8 = 10.
      if (Down && (IMLEmpty() && UseXP() || !IMLEmpty() && HasDown()))
      {
        Result += 4;
        if (Flat)
        {
          Result += 4;
        }
      }
      else
      {
        // Flat and idle (no hover, no focus) moves to the second cell set, which is +4.
        if (Flat && !MouseAbove && !Focused())
        {
          Result += 4;
        }
        // Themed and flat, with focus but no hover, also adds 4. DrawGlyph reads 4 to 7 as the
        // normal theme states.
        if (Flat && UseXP() && Focused() && !MouseAbove)
        {
          Result += 4;
        }
      }
      return Result;
    }

    /// <summary>
    /// Lays out and draws the caption and glyph, and stores the resulting rectangles in
    /// FItemPositions for later glyph-only redraws. srcRect is replaced only when drawing for real,
    /// not when measuring. If both rectangle flags are set, the glyph rectangle wins because it is
    /// assigned last.
    /// </summary>
    protected internal override void DrawFace( Borland.Vcl.Graphics.TCanvas aCanvas, [System.Runtime.InteropServices.In()] string aString, TLMD3DCaption Effects, Borland.Vcl.Types.TRect aDest, Borland.Vcl.Graphics.TCanvas srcCanvas, ref Borland.Vcl.Types.TRect srcRect, Borland.Vcl.Graphics.TCanvas aMaskCanvas, Borland.Vcl.Graphics.TColor TransColor, TLMDGlyphTextLayout aLayout, bool MultiLine, bool Accel, bool Transparent, TLMDDrawTextStyles ExtFlags, int flags )
    {
      FItemPositions = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextAndGlyphExt(aCanvas, aString, Effects, aDest, srcCanvas, ref srcRect, aMaskCanvas, TransColor, aLayout, MultiLine, Accel, Transparent, ExtFlags, flags);
      if ((ExtFlags & TLMDDrawTextStyles.dtCalculate) == 0)
      {
        if ((ExtFlags & TLMDDrawTextStyles.dtRectText) != 0)
        {
          srcRect = FItemPositions.TextRect;
        }
        if ((ExtFlags & TLMDDrawTextStyles.dtRectGlyph) != 0)
        {
          srcRect = FItemPositions.GlyphRect;
        }
      }
    }

    protected internal override Borland.Vcl.Types.TRect DrawItem( Borland.Vcl.Graphics.TCanvas target, bool toDraw, byte flag )
    {
      Borland.Vcl.Types.TRect Result;
      int index;
      TLMDDrawTextStyles flags;
      int glyphNumber = GetGlyphNumber(flag);
      Borland.Vcl.Types.TRect glyphRect;
      Borland.Vcl.Types.TRect textRect;
      target.Brush.Color = Color;
      target.Font = Font;
      // The glyph may have been dropped after the last paint (see SaveRes), so it is recreated on
      // demand.
      if (FGlyph == null)
      {
        CreateGlyph();
      }
      if (UseXP() || FGlyph == null)
      {
        glyphRect = Borland.Vcl.Types.Unit.Rect(0, 0, FInternal, FInternal);
      }
      else
      {
        // Source cell in the strip: for cell index 2 with width 13, the rectangle spans x = 26 to
        // 39 over the full strip height.
        glyphRect = Borland.Vcl.Types.Unit.Rect(((glyphNumber) * (FInternal)), 0, ((glyphNumber + 1)) * (FInternal), FGlyph.Height);
      }

      // The text area is the client area inset by 1 pixel on the left and right. A width of 100
      // gives the range 1 to 99.
      textRect = Borland.Vcl.Types.Unit.Rect(0, 0, Width, Height);
      textRect.Left = textRect.Left + 1;
      textRect.Right = textRect.Right - 1;
      if (toDraw)
      {
        // The last term evaluates to 2 when enabled and 1 when disabled.
        flags = ((TLMDDrawTextStyles)ZALNETOR.Vcl.ZALNETORGraph.Unit.ZALNETORConvertFocusStyle(FocusStyle)) | ((TLMDDrawTextStyles)4) | ((TLMDDrawTextStyles)(1 << (Enabled ? 1 : 0)));
      }
      else
      {
        flags = ((TLMDDrawTextStyles)516) | ((TLMDDrawTextStyles)(1 << (Enabled ? 1 : 0)));
      }
      index = 0;
      index = DrawTextBiDiModeFlags(index);

      if (UseXP())
      {
        // Themed: DrawFace lays out the text and reserves the glyph rectangle. DrawGlyph then
        // paints the theme part into it, which is why it must run after DrawFace.
        DrawFace(target, Caption, Font3D, textRect, (TCanvas)null, ref glyphRect, (TCanvas)null, FTransparentColor, Alignment, true, true, true, flags|TLMDDrawTextStyles.dtGhostGlyph, index);
        DrawGlyph(target);
      }
      else
      {
        DrawFace(target, Caption, Font3D, textRect, FGlyph.Canvas, ref glyphRect, (TCanvas)null, FTransparentColor, Alignment, true, true, FGlyphTransparent, flags, index);
      }

      if (toDraw && Focused() && (FocusStyle != TLMDGlyphTextFocusStyle.fcNone))
      {
        switch (FocusStyle)
        {
          case TLMDGlyphTextFocusStyle.fcControl:
            // fcControl frames the whole client area. fcText pulls the rectangle 2 pixels left and
            // 1 pixel up, which is why the top is clamped at 0 below.
            glyphRect = ClientRect;
            break;
          case TLMDGlyphTextFocusStyle.fcText:
            glyphRect.Left = glyphRect.Left - 2;
            glyphRect.Top = glyphRect.Top - 1;
            break;
        }
        target.Brush.Style = Borland.Vcl.Graphics.TBrushStyle.bsSolid;
        if (glyphRect.Top < 0)
        {
          glyphRect.Top = 0;
        }
        DrawFocus(target, glyphRect);
      }
      // With SaveRes set, the bitmap is released after each paint and rebuilt on the next one,
      // trading paint time for memory.
      if (SaveRes)
      {
        RemoveGlyph();
      }
      // Returns the rectangle after any focus adjustment, not the raw glyph rectangle.
      Result = glyphRect;
      return Result;
    }

    /// <summary>
    /// Repaints only the glyph. It draws into Target when one is given, and otherwise into the
    /// control's own canvas. It uses the glyph rectangle left by the last DrawFace, so a layout
    /// pass must have run first.
    /// </summary>
    protected internal override void DrawGlyph( [System.Runtime.InteropServices.DefaultParameterValue(null)] Borland.Vcl.Graphics.TCanvas Target )
    {
      RadioCanvasHolder canvasHolder;
      int glyphNumber;
      Borland.Vcl.Types.TRect r;
      if (Target != null)
      {
        canvasHolder.tmpCanvas = Target;
      }
      else
      {
        canvasHolder.tmpCanvas = Canvas;
      }
      // The background under the glyph is restored first. Otherwise the previous state would show
      // through the transparent pixels of the new glyph.
      if (CheckOptimized())
      {
        BackDrawArea(canvasHolder.tmpCanvas, FItemPositions.GlyphRect, Borland.Vcl.Types.Unit.Point(0, 0), 0);
      }
      else
      {
        canvasHolder.tmpCanvas.Brush.Color = Color;
        canvasHolder.tmpCanvas.Brush.Style = Borland.Vcl.Graphics.TBrushStyle.bsSolid;
        canvasHolder.tmpCanvas.FillRect(FItemPositions.GlyphRect);
      }

      glyphNumber = GetGlyphNumber(0);
      if (UseXP())
      {
        // Non-flat buttons shift into the 4 to 7 range, so that without hover or press they draw
        // in the normal theme states.
        if (!Flat)
        {
          glyphNumber += 4;
        }
        // Theme state mapping: 0 to 3 are hot states, 4 to 7 normal, 8 to 11 pressed. Each odd
        // index is a disabled state. Any other index draws no glyph.
        switch (glyphNumber)
        {
          case 0:
            DrawThemeGlyph(ref canvasHolder, this, ((ushort)(RBS_UNCHECKEDHOT)));
            break;
          case 1:
            DrawThemeGlyph(ref canvasHolder, this, ((ushort)(RBS_UNCHECKEDDISABLED)));
            break;
          case 2:
            DrawThemeGlyph(ref canvasHolder, this, ((ushort)(RBS_CHECKEDHOT)));
            break;
          case 3:
            DrawThemeGlyph(ref canvasHolder, this, ((ushort)(RBS_CHECKEDDISABLED)));
            break;
          case 4:
            DrawThemeGlyph(ref canvasHolder, this, ((ushort)(RBS_UNCHECKEDNORMAL)));
            break;
          case 5:
            DrawThemeGlyph(ref canvasHolder, this, ((ushort)(RBS_UNCHECKEDDISABLED)));
            break;
          case 6:
            DrawThemeGlyph(ref canvasHolder, this, ((ushort)(RBS_CHECKEDNORMAL)));
            break;
          case 7:
            DrawThemeGlyph(ref canvasHolder, this, ((ushort)(RBS_CHECKEDDISABLED)));
            break;
          case 8:
            DrawThemeGlyph(ref canvasHolder, this, ((ushort)(RBS_UNCHECKEDPRESSED)));
            break;
          case 9:
            DrawThemeGlyph(ref canvasHolder, this, ((ushort)(RBS_UNCHECKEDDISABLED)));
            break;
          case 10:
            DrawThemeGlyph(ref canvasHolder, this, ((ushort)(RBS_CHECKEDPRESSED)));
            break;
          case 11:
            DrawThemeGlyph(ref canvasHolder, this, ((ushort)(RBS_CHECKEDDISABLED)));
            break;
          default:
            break;
        }
      }
      else
      {
        if (FGlyph == null)
        {
          CreateGlyph();
        }
        // Same cell arithmetic as in DrawItem: index times the cell width, across the full bitmap
        // height.
        r = Borland.Vcl.Types.Unit.Rect(glyphNumber * FInternal, 0, ((glyphNumber + 1)) * (FInternal), FGlyph.Height);
        if (GlyphTransparent)
        {
          ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDrawExt(canvasHolder.tmpCanvas, FItemPositions.GlyphRect, FGlyph.Canvas, r, 64, FTransparentColor, 0, null);
        }
        else
        {
          ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpDrawExt(canvasHolder.tmpCanvas, FItemPositions.GlyphRect, FGlyph.Canvas, r, 0, FTransparentColor, 0, null);
        }
      }
      // Focus on the glyph alone is drawn here, because a glyph-only redraw does not pass through
      // DrawItem's focus code.
      if (FocusStyle == TLMDGlyphTextFocusStyle.fcGlyph && Focused())
      {
        DrawFocus(canvasHolder.tmpCanvas, GetFocusRect());
      }
      if (SaveRes)
      {
        RemoveGlyph();
      }
    }

    /// <summary>
    /// An image-list change can alter the strip size, so the glyph and its cell width are rebuilt
    /// before the change is published.
    /// </summary>
    protected internal override void GetIMLChange( System.Object Sender )
    {
      CreateGlyph();
      GetChange(null);
    }

    public TLMDRadioButton( System.ComponentModel.Component aOwner )
      : base(aOwner)
    {
      ControlStyle |= ((Borland.Vcl.Controls.TControlStyle)128);
      // These initial values match the designer defaults declared on GlyphSize (13) and
      // GlyphTransparent.
      FGlyphSize = 13;
      FGlyphTransparent = true;
      FTurnSibling = false;
    }

    /// <summary>
    /// Disposed_ makes repeated calls a no-op, so the base teardown runs once.
    /// </summary>
    public override void Destroy()
    {
      if (!Disposed_)
      {
        base.Destroy();
        Disposed_ = true;
      }
    }

    // Properties
    /// <summary>
    /// Determines whether siblings will follow when this control get ed
    /// checked.
    /// </summary>
    [System.ComponentModel.BrowsableAttribute(false)]
    public bool TurnSibling
      {
        get { return FTurnSibling; }
        set { FTurnSibling = value; }
      }


  }
  ;



}
