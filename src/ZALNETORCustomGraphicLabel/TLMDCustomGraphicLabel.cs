using System;
using Borland.Delphi;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Drawing;
using Borland.Vcl;
using Borland.Delphi.System;
using Borland.Vcl.Controls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORCustomGraphicLabel;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORGrlf;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORGraphicControl;
using ZALNETOR.Vcl.ZALNETORFillObject;
using ZALNETOR.Vcl.LMDFXCaption;
using ZALNETOR.Vcl.ZALNETORGraph;
using Borland.Vcl.Windows;

namespace ZALNETOR.Vcl.ZALNETORCustomGraphicLabel
{
	/// <summary>TLMDCustomGraphicLabel</summary>
	/// <remarks>With the TLMDCustomGraphicLabel you can create very
	/// colorful labels with<br />
	/// effect controled transparency, toggle, and two transformation<br />
	/// modes to make
	/// your labels more interesting or more designable.
	/// </remarks>
	
	public class TLMDCustomGraphicLabel : TLMDGraphicControl
	{
		// used to find the right caption
		// transformation
		internal TLMDToggle FToggle;
		// depth of perspective
		internal int FPerspectiveDepth;
		// factor for wave
		internal int FFactor;
		// the transformation type to use
		internal TLMDTransLabelTypes FTransform;
		// the transformation attributes
		internal TLMDTransLabelAttr FTransAttr;
		// the transformation perspective
		internal TLMDPerspective FPerspective;
		// inverted caption
		internal bool FInvertCaption;
		// autosizing the component
		internal bool FAutoSize;
		// outer background brush
		internal TColor FBrushBack;
		// effects of the caption font
		internal TLMDFxCaption FFontFX;
		// fill shown through the caption
		internal TLMDFillObject FFillObject;
		internal void SetBrushBack(TColor aValue)
		{
			if (FBrushBack != aValue)
			{
				FBrushBack = aValue;
				GetChange(null);
			}
		}
		internal void SetToggle(TLMDToggle Value)
		{
			if (FToggle != Value)
			{
				FToggle = Value;
				// Toggle affects the drawing only when the attributes contain taToggled, so no
				// redraw is requested otherwise.
				if ((FTransAttr & TLMDTransLabelAttr.taToggled) != 0)
					GetChange(null);
			}
		}
		/// <summary>
		/// Index 2 selects Factor and index 4 selects PerspectiveDepth, matching the property
		/// setters below; any other index is ignored.
		/// </summary>
		internal void SetInteger(int Index, int Value)
		{
			switch (Index)
			{
				case 2:
					{
						if (FFactor != Value)
						{
							FFactor = Value;
							GetChange(null);
						} /* if */
						;
					}
					break;
				case 4:
					{
						if (FPerspectiveDepth != Value)
						{
							FPerspectiveDepth = Value;
							// The depth is stored in every case but triggers a redraw only in
							// perspective mode.
							if ((FTransAttr & TLMDTransLabelAttr.taPerspective) != 0)
								GetChange(null);
						} /* if */
					}
					break;
			} /* switch (Index) */;
		}
		/// <summary>
		/// Index 1 selects AutoSize and index 2 selects InvertCaption; any other index is ignored.
		/// </summary>
		internal void SetBoolean(int Index, bool Value)
		{
			switch (Index)
			{
				case 1:
					{
						if (FAutoSize != Value)
						{
							FAutoSize = Value;
							GetChange(null);
						} /* if */
						;
					}
					break;
				case 2:
					{
						if (FInvertCaption != Value)
						{
							FInvertCaption = Value;
							GetChange(null);
						} /* if */
					}
					break;
			} /* switch (Index) */;
		}
		/// <summary>
		/// The value's settings are copied into the owned object rather than replacing the
		/// reference, so the OnChange hook set in the constructor stays attached.
		/// </summary>
		internal void SetFontFX(TLMDFxCaption Value)
		{
			FFontFX.Assign(Value);
		}
		internal void SetTransform(TLMDTransLabelTypes Value)
		{
			if (Value != FTransform)
				{
				FTransform = Value;
				GetChange(null);
			} /* if */
		}
		internal void SetTransAttr(TLMDTransLabelAttr Value)
		{
			if (FTransAttr != Value)
				{
				FTransAttr = Value;
				GetChange(null);
			} /* if */
		}
		internal void SetPerspective(TLMDPerspective Value)
		{
			if (FPerspective != Value)
				{
				FPerspective = Value;
				GetChange(null);
			} /* if */
		}
		/// <summary>
		/// The settings are copied into the owned fill object for the same reason as FontFX,
		/// keeping its OnChange hook in place.
		/// </summary>
		internal void SetFillObject(TLMDFillObject Value)
		{
			FFillObject.Assign(Value);
		}
		[MessageMethod(Borland.Vcl.Controls.Unit.CM_FONTCHANGED)]
		public virtual void CMFontChanged(ref TMessage Message)
		{
			base.CMFontChanged(ref Message);
			// The font is passed as the sender so the change is traced to it; base handling runs
			// first so the new font is in effect before measuring.
			GetChange(Font);
		}
		[MessageMethod(Borland.Vcl.Controls.Unit.CM_TEXTCHANGED)]
		public virtual void CMTextChanged(ref TMessage Message)
		{
			GetChange(null);
		}
		/// <summary>
		/// This is the single change handler: property setters, font and text messages, and the
		/// OnChange events of FontFX and FillObject all route here.
		/// </summary>
		protected internal override void GetChange(object Sender)
		{
			TRect R = new TRect();
			// Nothing is recalculated while loading or before the control has a parent; both
			// autosizing and the base change notification are held back until then.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 && Parent != null)
			{
				if (FAutoSize)
				{
					// CalcSize receives the same parameters as SpecialTextOut in Paint, so the
					// measured size matches the drawn caption; keep the two argument lists in
					// step.
					ZALNETOR.Vcl.ZALNETORGrlf.Unit.CalcSize(this.Canvas, ref R, Font, FFontFX, Caption, FTransform, FToggle, FFactor, FInvertCaption, FPerspective, FPerspectiveDepth, FTransAttr);
					// The bevel width is added to both dimensions because the caption is drawn
					// inside the bevel's inner rectangle.
					SetBounds(Left, Top, R.Right + DblBevelExt(), R.Bottom + DblBevelExt());
      	} /* if */;
        base.GetChange(Sender);
			} /* if */;
		}
    protected internal override void GetIMLChange(object Sender)
		{
			// With no usable image list the fill loses its list bitmap; otherwise the selected
			// ListIndex/ImageIndex image is copied into the fill object.
			if (!IMLEmpty())
				ImageList.GetBitmapItem(ListIndex, ImageIndex, FFillObject.ListBitmap);
				else FFillObject.ListBitmap = null;
			// The list bitmap is updated during loading as well, but the change is passed on only
			// once loading has finished.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
				base.GetIMLChange(Sender);
		}
		/// <summary>
		/// Paint uses this text only on the fill path; the plain path draws Caption directly.
		/// </summary>
		protected internal virtual string GetLabelText()
		{
			return Caption;
		}
		[return: HPALETTE]
		protected internal override uint GetPalette()
		{
			return FFillObject.Palette;
		}
		protected internal override void Paint()
		{
      TRect R;
			string S;
			TBitmap BmpMask, BmpP;
			// Painting is skipped while the form is loading and while Painting is set, which the
			// constructor uses to change the font without a repaint.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 && !Painting)
			{
				// An empty caption still goes on to the background, bevel and text steps below;
				// base painting is only added in front of them.
				if (string.IsNullOrEmpty(Caption))
					base.Paint();
				// An opaque label fills its background first; a transparent one leaves the parent
				// showing.
				if (!Transparent)
					FillControl();
				// The bevel is drawn first, and the rectangle it returns is the inner area that
				// the caption is confined to.
				R = Bevel.PaintBevel(this.Canvas, ClientRect, !((Bevel.BorderColor != Color) && !Transparent));
				S = GetLabelText();
				if (!FillObject.Empty)
				{
					BmpMask = new TBitmap();
          try
					{
					  // The mask starts as the bevel's inner rectangle filled with FBrushBack, so
					  // any pixel that does not match the brush background is taken to be text.
					  ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORBmpCreateFromRect(BmpMask, R, FBrushBack);
					  BmpMask.PixelFormat = TPixelFormat.pf24bit;
					  // Rect1 is taken before SpecialTextOut changes R, so it covers the whole
					  // mask bitmap at its original size.
					  TRect Rect1 = Borland.Vcl.Types.Unit.Rect(0, 0, BmpMask.Width, BmpMask.Height);
					  ZALNETOR.Vcl.ZALNETORGrlf.Unit.SpecialTextOut(BmpMask.Canvas, ref R, Font, FFontFX, S, FTransform, FToggle,
                FFactor, FInvertCaption, FPerspective, FPerspectiveDepth,
                FTransAttr);
					  BmpP = new TBitmap();
            try 
					  {
              BmpP.Width = Rect1.Right;
					    // The pattern bitmap takes its width from the mask but its height from
					    // R.Bottom, which SpecialTextOut has just updated through its ref
					    // parameter, so this must stay after the text is drawn.
					    BmpP.Height = R.Bottom;
					    // With the sfBrush style the fill is keyed to the brush background colour;
					    // every other style is keyed to the font colour, which is the colour the
					    // mask bitmap is later combined against.
					    if (FFillObject.Style == TLMDFillStyle.sfBrush)
						    FFillObject.FillCanvas(BmpP.Canvas, Rect1, this.FBrushBack);
						  else FFillObject.FillCanvas(BmpP.Canvas, Rect1, this.Font.Color);
					    // The mask holds the transformed text drawn over FBrushBack, and BmpP
					    // holds the fill pattern; combining them paints the fill only where the
					    // text is, so the caption appears filled with the gradient, pattern or
					    // list image.
					    ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORMaskBmpDraw(this.Canvas, R, BmpMask, BmpP, this.Font.Color, FBrushBack);
					  } 
					  finally
					  {
					    BmpP.Free();
					  } 
					} 
          finally
					{
					  BmpMask.Free();
					} 
				}
				else
				{
				  // Without a fill the caption is drawn straight onto the control canvas in the
				  // current font.
				  Canvas.Font = Font;
          ZALNETOR.Vcl.ZALNETORGrlf.Unit.SpecialTextOut(Canvas, ref R, Font, FFontFX, Caption, FTransform, FToggle,
            FFactor, FInvertCaption, FPerspective, FPerspectiveDepth,
            FTransAttr);
				} 
      } /* if */
		}
		/// <summary>
		/// The defaults set here do not all match the DefaultValue attributes on Transform,
		/// Attributes and Perspective, so those properties are stored even when left at their
		/// initial values.
		/// </summary>
		public TLMDCustomGraphicLabel(Component aOwner)
      : base(aOwner)
		{	
			ControlStyle = ControlStyle | TControlStyle.csReplicatable;
      // Do not support TransparentMode property!
			DisableTransMode();
			FTransAttr = TLMDTransLabelAttr.taAutoToggled;
			FTransform = TLMDTransLabelTypes.tmWave;
			FPerspective = TLMDPerspective.tpBird;
			FPerspectiveDepth = 5;
			FFactor = 5;
			// Both owned objects report their own changes through GetChange, so editing a nested
			// property redraws or resizes the label.
			FFontFX = new TLMDFxCaption();
			FFontFX.set_OnChange(GetChange);
			FFillObject = new TLMDFillObject();
			FFillObject.set_OnChange(GetChange);
			FAutoSize = false;
			FInvertCaption = false;			
			FBrushBack = Borland.Vcl.Graphics.Unit.clBtnFace;
			// Painting is held true around the font changes so the font's own change notifications
			// do not cause a paint during construction.
			Painting = true;
			Font.Name = Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORBase.Unit.ZALNETOR_DEFAULTFONT);
			Font.Size = 24;
			Painting = false;
		}
		public override void Destroy()
		{
			// Disposed_ makes a repeated Destroy call do nothing.
			if (!Disposed_)
			{
				// The change handlers are detached before freeing, so freeing the objects cannot
				// call back into a label that is partly torn down.
				FFontFX.set_OnChange(null);
				FFontFX.Free();
				FFillObject.set_OnChange(null);
				FFillObject.Free();
				base.Destroy();
				Disposed_ = true;
      }
		}
		/// <summary>
		/// Assigning a label to itself does nothing; a source that is not a graphic label is passed
		/// to the base class.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (!object.Equals(Source, this))
			if (Source is TLMDCustomGraphicLabel)
			{
				TLMDCustomGraphicLabel aValue = (Source as TLMDCustomGraphicLabel);
				// AutoSize stays off while the other settings are copied and is set last, so at
				// most one resize takes place, in the closing GetChange.
				FAutoSize = false;
				FFontFX.Assign(aValue.FontFX);
				Font.Assign(aValue.Font);
				FFillObject.Assign(aValue.FillObject);
				FTransAttr = aValue.Attributes;
				FPerspective = aValue.Perspective;
				FTransform = aValue.Transform;
				FPerspectiveDepth = aValue.PerspectiveDepth;
				FToggle = aValue.Toggle;
				FFactor = aValue.Factor;
				FAutoSize = aValue.AutoSize;
				GetChange(null);
			}
			else
				base.Assign(Source);
		}
		/// <summary>Holds the 'about box' information</summary>
		/// <value>string </value>
		/// <remarks>This property contains some informations about the library.
		/// </remarks>
		[TLMDAboutVar]
		[Browsable(true)]
    public new string About
		{
      [return: TLMDAboutVar]
			get
			{
				return base.About;
			}
      [param: TLMDAboutVar]
			set
			{
				base.About = value;
			}
		}
    // Allow to align this control with de designer
		[DefaultValue(TAlign.alNone)]
		[Browsable(true)]
    public new TAlign Align
		{
			get
			{
				return base.Align;
			}
			set
			{
				base.Align = value;   
			}
		}
		/// <summary>Determines the appearance of the bevel, if one is open</summary>
		/// <value>TLMDBevel</value>
		/// <remarks><p>Determines the appearance of the bevel, if one is open</p>
		/// 
		/// <p>See also: <see cref="TLMDBevel"/> </p></remarks>
    [Browsable(true)]
		public TLMDBevel Bevel
		{
			get
			{
				return base.Bevel;
			}
			set
			{
				base.Bevel = value;
      }
    }
		[DefaultValue(Borland.Vcl.Graphics.Unit.clBtnFace)]
		/// <summary>Determines the background color for the brush</summary>
		/// <value>TColor</value>
		/// <remarks>The brush is a mask bitmap and a graphics bitmap.<br />
		/// You can change the back color with the BrushBackColor property
		/// and
		/// the result is hard edged monochrome text.
		/// </remarks>
		[Browsable(true)]
		public TColor BrushBackColor
		{
			get
			{
				return FBrushBack;
			}
			set
			{
				SetBrushBack(value);
			}
		}
    // Allow to change font size and family with the designer
		[Browsable(true)]
    public new TFont Font
		{
			get
			{
				return base.Font;
			}
			set
			{
				base.Font = value;
			}
		}
		public bool stored_Font()
		{
			return base.stored_Font();
		}
		[DefaultValue(TLMDToggle.tgNone)]
		/// <summary>Determines which transformed toggled caption is chosen</summary>
		/// <value>TLMDToggle</value>
		/// <remarks>You can toggle between two caption transformations<br />
		/// with this property manually or if the attributes contain<br />
		/// taAutoToggled the component can choose automatically<br />
		/// when toggling the Value.
		/// </remarks>
		[Browsable(true)]
		public TLMDToggle Toggle
		{
			get
			{
				return FToggle;
			}
			set
			{
				SetToggle(value);
			}
		}
		/// <summary>The TLMDFxCaption object with the caption effects</summary>
		/// <value>TLMDFxCaption</value>
		/// <remarks>The TLMDFxCaption object holds the parameters
		/// used for drawing the caption.
		/// </remarks>
		[Browsable(true)]
		public TLMDFxCaption FontFX
		{
			get
			{
				return FFontFX;
			}
			set
			{
				SetFontFX(value);
			}
		}
		[DefaultValue(5)]
		/// <summary>Holds the current wave factor</summary>
		/// <value>Integer</value>
		/// <remarks>This property is only valid in tmWave mode.
		/// </remarks>
		[Browsable(true)]
		public int Factor
		{
			get
			{
				return FFactor;
			}
			set
			{
				SetInteger(2, value);
			}
		}
		[DefaultValue(TLMDTransLabelTypes.tmNone)]
		/// <summary>Determines the kind of transformation</summary>
		/// <value>TLMDTransLabelTypes</value>
		/// <remarks>The Transform property determines which<br />
		/// transformation is invoked when caption is painted.
		/// </remarks>
		[Browsable(true)]
		public TLMDTransLabelTypes Transform
		{
			get
			{
				return FTransform;
			}
			set
			{
				SetTransform(value);
			}
		}
		[DefaultValue(TLMDTransLabelAttr.taPerspective)]
		/// <summary>Determines the Attributes of the transformation</summary>
		/// <value>TLMDTransLabelAttr</value>
		/// <remarks>You can toggle the caption with these attributes.
		/// See also: <see cref="TLMDCustomGraphicLabel.Toggle"/> 
		/// and Enum(TLMDToggle)
		/// </remarks>
		[Browsable(true)]
		public TLMDTransLabelAttr Attributes
		{
			get
			{
				return FTransAttr;
			}
			set
			{
				SetTransAttr(value);
			}
		}
		[DefaultValue(TLMDPerspective.tpTop)]
		/// <summary>Determines the perspective for perspective transformation</summary>
		/// <value>TLMDPerspective</value>
		/// <remarks>This value is only valid when attributes contains taPerspective.
		/// </remarks>
		[Browsable(true)]
		public TLMDPerspective Perspective
		{
			get
			{
				return FPerspective;
			}
			set
			{
				SetPerspective(value);
			}
		}
		/// <summary>Determines the depth for perspective mode</summary>
		/// <value>Integer</value>
		/// <remarks>This value is only valid when attributes contain taPerspective.
		/// </remarks>
		[DefaultValue(5)]
		[Browsable(true)]
		public int PerspectiveDepth
		{
			get
			{
				return FPerspectiveDepth;
			}
			set
			{
				SetInteger(4, value);
			}
		}
		[DefaultValue(false)]
		/// <summary>Determines the autosizing behaviour of the graphic label control</summary>
		/// <value>Boolean</value>
		/// <remarks>If the property is true the component recalculates the size
		/// and performs autosizing.</remarks>
		[Browsable(true)]
		public bool AutoSize
		{
			get
			{
				return FAutoSize;
			}
			set
			{
				SetBoolean(1, value);
			}
		}
		[DefaultValue(false)]
		/// <summary>Determines whether colors are inverted</summary>
		/// <value>Boolean</value>
		/// <remarks>If the property is true the color of the brush
		/// and the mask are switched.</remarks>
		[Browsable(true)]
		public bool InvertCaption
		{
			get
			{
				return FInvertCaption;
			}
			set
			{
				SetBoolean(2, value);
			}
		}
    // Allow to change the type of backgound of this control
		/// <summary>Determines the fill style and what kind of
		/// fill and gradients should be used</summary>
		/// <value>TLMDFillObject</value>
		/// <remarks>Sets all parameters required to decorate the 
		/// background with multiple and colorful stripes and gradients or patterns.</remarks>
		[Browsable(true)]
    public TLMDFillObject FillObject
		{
			get
			{
				return FFillObject;
			}
			set
			{
				SetFillObject(value);
      }
    }
		[Browsable(true)]
		/// <summary>Link to a TLMDImageList image list control</summary>
		/// <value>TLMDCustomImageList</value>
		/// <remarks>TLMDCustomImageList image list control holds a set of 
		/// images (glyphs) that can be displayed on the control surface.</remarks>
		public new TLMDCustomImageList ImageList
		{
			get
			{
				return base.ImageList;
			}
			set
			{
				base.ImageList = value;
			}
		}
		public bool stored_ImageList()
		{
			return base.stored_ImageList();
		}
		/// <summary>Points to a graphic in an image list</summary>
		/// <value>Integer</value>
		/// <remarks>The ImageList property must be set to a valid TLMDCustomImageList
		/// image list control before setting the value of ImageIndex. 
		/// </remarks>
		[DefaultValue(0)]
		[Browsable(true)]
		public new int ImageIndex
		{
			get
			{
				return base.ImageIndex;
			}
			set
			{
				base.ImageIndex = value;   
			}
		}
		/// <summary>Points to an item in a Radical image list</summary>
		/// <value>Integer</value>
		/// <remarks>The ImageList property must be set to a valid TLMDCustomImageList
		/// image list control before setting the value of <see cref="TLMDCustomGraphicLabel.ImageIndex"/>. 
		/// ListIndex chooses the virtual subimages within gradient and Radical image lists.
		/// </remarks>
		[DefaultValue(0)]
		[Browsable(true)]
		public new int ListIndex
		{
			get
			{
				return base.ListIndex;
			}
			set
			{
				base.ListIndex = value;   
			}
		}
    // Allow to change the background color with the designer
		[DefaultValue(Borland.Vcl.Graphics.Unit.clBtnFace)]
		[Browsable(true)]
    public new TColor Color
		{
			get
			{
				return base.Color;
			}
			set
			{
				base.Color = value;
			}
		}
		public bool stored_Color()
		{
			return base.stored_Color();
		}
		[DefaultValue(true)]
    // Does the control uses the color of its parent window?
		[Browsable(true)]
    public new bool ParentColor
		{
			get
			{
				return base.ParentColor;
			}
			set
			{
				base.ParentColor = value;
			}
		}
		[Browsable(true)]
		[DefaultValue(true)]
    // Does the control uses the font of its parent window?
		public new bool ParentFont
		{
			get
			{
				return base.ParentFont;
			}
			set
			{
				base.ParentFont = value;
			}
		}
		[DefaultValue(false)]
		[Browsable(true)]
		/// <summary>Returns or sets the transparency of the component.</summary>
		/// <value>Boolean</value>
		/// <remarks>The Transparent property indicates whether the component 
		/// should let its background show through or should draw its 
		/// background opaquely.</remarks>
		public new bool Transparent
		{
			get
			{
				return base.Transparent;
			}
			set
			{
				// This property do not support TransparentMode!
                base.Transparent = value;
			}
		}
		public new TNotifyEvent OnClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return base.OnClick;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				base.OnClick = value;
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new bool stored_OnClick()
		{
			return base.stored_OnClick();
		}
    #region Events

		public new TNotifyEvent OnDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return base.OnDblClick;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				base.OnDblClick = value;
			}
		}
		public new TDragDropEvent OnDragDrop
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return base.OnDragDrop;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				base.OnDragDrop = value;
			}
		}
		public new TDragOverEvent OnDragOver
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return base.OnDragOver;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				base.OnDragOver = value;
			}
		}
		public new TEndDragEvent OnEndDrag
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return base.OnEndDrag;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				base.OnEndDrag = value;
			}
		}
		public new TMouseEvent OnMouseDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return base.OnMouseDown;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseDown = value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnMouseEnter()
		{
			return base.get_OnMouseEnter();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnMouseEnter(TNotifyEvent Value)
		{
			base.set_OnMouseEnter(Value);
		}
		public new event TNotifyEvent OnMouseEnter
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseEnter += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseEnter -= value;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnMouseExit()
		{
			return base.get_OnMouseExit();
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnMouseExit(TNotifyEvent Value)
		{
			base.set_OnMouseExit(Value);
		}
		public new event TNotifyEvent OnMouseExit
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseExit += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseExit -= value;
			}
		}
		public new TMouseMoveEvent OnMouseMove
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return base.OnMouseMove;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseMove = value;
			}
		}
		public new TMouseEvent OnMouseUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return base.OnMouseUp;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseUp = value;
			}
		}
		public new TStartDragEvent OnStartDrag
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return base.OnStartDrag;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				base.OnStartDrag = value;
			}
		}

    // Allows to add sticking-to-parents-walls functionality to this control (the same as done in TForm)
		[Browsable(true)]
    public new TAnchors Anchors
		{
			get
			{
				return base.Anchors;
			}
			set
			{
				base.Anchors = value;
			}
		}
		public bool stored_Anchors()
		{
			return base.stored_Anchors();
		}

		[DefaultValue(TDragKind.dkDrag)]
		[Browsable(true)]
    public new TDragKind DragKind
		{
			get
			{
				return base.DragKind;
			}
			set
			{
				base.DragKind = value;
			}
		}
		[Browsable(true)]
		/// <summary>Determines the minimum and maximum size of a control</summary>
		/// <value>TSizeConstraints</value>
		/// <remarks>ZALNETOR Controls are resizable, TSizeConstraints gives a control 
		/// the ability to hold extra properties to allow the developer to define 
		/// minimum and maximum heights and widths for the control. 
		/// When values are assigned to these properties, the VCL will not allow 
		/// the control to be resized outside these bounds even when resizing via 
		/// user-interaction or through dynamic alterations.</remarks>
    public new TSizeConstraints Constraints
		{
			get
			{
				return base.Constraints;
			}
			set {
			      base.Constraints = value;
          }
		}
		public new TEndDragEvent OnEndDock
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return base.OnEndDock;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				base.OnEndDock = value;
			}
		}
		public new TStartDockEvent OnStartDock
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get
			{
				return base.OnStartDock;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				base.OnStartDock = value;
			}
		}
    #endregion
	}
}
