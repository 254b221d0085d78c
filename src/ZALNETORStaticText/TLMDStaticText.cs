/*
 * Implements a static-text control on top of TLMDCustomPanelFill. It paints its Caption and, when
 * AutoSize is on, resizes itself to fit that text. Setting AutoSize, MultiLine, ShowAccelChar or
 * Options all lead to CorrectBounds, as do a text-change message, Loaded and GetChange.
 * CorrectBounds measures the text with the same option mask that DrawCaption later uses for
 * painting. GetOptionsFlag turns the FOptions set into that mask through the LabelOptionFlags
 * table. A dialog-character message moves focus to FocusControl when the caption's accelerator
 * matches, and Notification clears that reference when the target is removed. Most other members
 * forward to the base class to publish inherited properties and events.
 */
namespace ZALNETOR.Vcl.ZALNETORStaticText
{
	/// <summary>
	/// Class TLMDStaticText
	/// </summary>
	public class TLMDStaticText : ZALNETOR.Vcl.ZALNETORCustomPanelFill.TLMDCustomPanelFill
	{
		/// <summary>
		/// Class reference of TLMDStaticText.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class TLMDStaticTextFactory : Borland.Delphi.System.ComponentClass
		{
			/// <summary>
			/// Single shared factory, created by the static constructor below.
			/// </summary>
			public static TLMDStaticTextFactory Instance;

			public TLMDStaticTextFactory()
			{
				FInstanceTypeHandle = typeof(TLMDStaticText).TypeHandle;
			}

			static TLMDStaticTextFactory()
			{
				Instance = new TLMDStaticTextFactory();
				// Forces TLMDStaticText's static initialization to run as soon as the factory type
				// is initialized, so it is done before Instance creates any control.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDStaticText).TypeHandle);
			}

			/// <summary>
			/// Creates a new control and passes AOwner straight to the TLMDStaticText constructor.
			/// </summary>
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDStaticText(AOwner);
			}
		}

		/// <summary>
		/// The control that CMDialogChar focuses. Set through FocusControl, which asks the target
		/// for a free notification so Notification can clear this field when the target is removed.
		/// </summary>
		internal Borland.Vcl.Controls.TWinControl FFocusControl;
		/// <summary>
		/// Backing field of ShowAccelChar (SetBoolean index 2). When false, DrawCaption adds bit
		/// 2048 to the mask and CMDialogChar ignores accelerators.
		/// </summary>
		internal bool FShowAccelChar;
		/// <summary>
		/// Backing field of MultiLine (SetBoolean index 1). When false, DrawCaption adds bit 32 to
		/// the mask.
		/// </summary>
		internal bool FMultiLine;
		/// <summary>
		/// Backing field of AutoSize (SetBoolean index 0). CorrectBounds reads it through the
		/// AutoSize property and does nothing while it is false.
		/// </summary>
		internal bool FAutoSize;
		/// <summary>
		/// Option set that GetOptionsFlag reads bit by bit. It starts empty and changes only
		/// through SetOptions.
		/// </summary>
		internal ZALNETOR.Vcl.ZALNETORBaseLabel.TLMDLabelOptions FOptions;
		
		/// <summary>
		/// Shared setter for the three boolean properties, chosen by index: 0 is AutoSize, 1 is
		/// MultiLine, 2 is ShowAccelChar, and any other index is ignored. The field is written and
		/// CorrectBounds is run only when the new value differs, so assigning the current value
		/// causes no remeasure.
		/// </summary>
		internal void SetBoolean(int index, bool aValue)
		{
			switch (index) 
			{
				case 0 :
					if (aValue != FAutoSize)
					{
						FAutoSize = aValue;
						// Turning AutoSize on resizes the control at once. Turning it off keeps
						// the current size, because CorrectBounds then returns without changing
						// anything.
						CorrectBounds();
					}
				break;
				case 1 :
					if (aValue != FMultiLine)
					{
						FMultiLine = aValue;
						// MultiLine is passed to the text measurement, so the bounds are
						// recomputed.
						CorrectBounds();
					}
				break;
				case 2 :
					if (aValue != FShowAccelChar)
					{
						FShowAccelChar = aValue;
						// FShowAccelChar is also passed to the measurement, so the bounds follow
						// its change.
						CorrectBounds();
					}
				break;
			}
		}
		
		/// <summary>
		/// Stores a new option set only if it differs. It then goes through GetChange, which
		/// recomputes the bounds before the base class handles the change.
		/// </summary>
		internal void SetOptions(ZALNETOR.Vcl.ZALNETORBaseLabel.TLMDLabelOptions aValue)
		{
			if (aValue != FOptions)
			{
				FOptions = aValue;
				GetChange(null);
			}
		}
		
		/// <summary>
		/// Registered through MessageMethodAttribute for message number 45074. It refits the
		/// control to the new Caption.
		/// </summary>
		[Borland.Delphi.System.MessageMethodAttribute(45074)]
		public virtual void CMTextChanged(ref Borland.Vcl.Messages.TMessage Message)
		{
			CorrectBounds();
			// With AutoSize on, CorrectBounds may already resize the control through SetBounds, but
			// the size can stay the same, so the text is always repainted.
			Invalidate();
		}
		
		/// <summary>
		/// Handles message number 45062 for a typed character. Focus moves only if all of these
		/// hold: ShowAccelChar is on, a target is set, this control is enabled, Forms.IsAccel
		/// matches the character to Caption, and the target can take focus. The result is then set
		/// to 1; otherwise the message is left untouched.
		/// </summary>
		[Borland.Delphi.System.MessageMethodAttribute(45062)]
		public virtual void CMDialogChar(ref Borland.Vcl.Messages.TWMKey Message)
		{
			if ((FShowAccelChar) && FFocusControl != null && Enabled && Borland.Vcl.Forms.Unit.IsAccel(Message.CharCode, Caption) && FFocusControl.CanFocus())
			{
					FFocusControl.SetFocus();
					((Borland.Vcl.Messages.TWMNoParams) Message).Result = 1;
			}
		}
		
		/// <summary>
		/// Refits the bounds before passing the change on to the base class. SetOptions calls this
		/// with a null Sender.
		/// </summary>
		protected internal override void GetChange(object Sender)
		{
			CorrectBounds();
			base.GetChange(Sender);
		}
		
		/// <summary>
		/// Paints the caption into aRect. The mask starts from GetOptionsFlag passed through
		/// DrawTextBiDiModeFlags. Conditional bits 32 and 2048, the fixed bit 64 and the alignment
		/// entry are ORed in, then the text goes to ZALNETORDrawTextExt.
		/// </summary>
		protected internal override void DrawCaption(Borland.Vcl.Types.TRect aRect, ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment aAlignment)
		{
			int vOptionsFlag;
			
			// A clear brush draws the text without filling its background; the brush color is
			// still copied from the control.
			Canvas.Brush.Style = Borland.Vcl.Graphics.TBrushStyle.bsClear;
			Canvas.Brush.Color = Color;
			Canvas.Font = Font;
			vOptionsFlag = GetOptionsFlag();
			// Here the bidi result replaces the mask, while CorrectBounds ORs the bidi result into
			// the mask instead.
			vOptionsFlag = DrawTextBiDiModeFlags(vOptionsFlag);
			// The rectangle is recomputed by ZALNETORAlignTextRect only for rotated text (Angle
			// above 0) whose alignment is not daLeftTop. This test reads the Alignment property,
			// while the flags below use the aAlignment argument.
			if ((ushort) FontFX.Angle > (ushort) 0 && Alignment != ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.daLeftTop)
				aRect = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORAlignTextRect(Alignment, GetLabelText(), FontFX, aRect, Font, FShowAccelChar, FMultiLine, vOptionsFlag);
			// Example: GetOptionsFlag and the bidi step both give 0, ShowAccelChar is on and
			// MultiLine is off. The mask before the alignment entry is then 32 | 64 = 96.
			if (!FMultiLine)
				vOptionsFlag = vOptionsFlag | 32;
			// With ShowAccelChar off as well, the example above becomes 96 | 2048 = 2144.
			if (!FShowAccelChar)
				vOptionsFlag = vOptionsFlag | 2048;
			// The ordinal of aAlignment indexes TLMDALIGNFLAGS, so it must lie within that table.
			vOptionsFlag = vOptionsFlag | 64 | ZALNETOR.Vcl.ZALNETORGraph.Unit.TLMDALIGNFLAGS[(int) aAlignment];
			// The style argument is 8 | 2 = 10 when Enabled and 8 | 1 = 9 when disabled, because
			// the shift is by 1 or 0. Caption is drawn directly here; measurement uses
			// GetLabelText, which returns the same Caption.
			ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextExt(Canvas, Caption, FontFX, aRect, vOptionsFlag, (ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyles) (ushort) (8 | (1 << (Enabled ? 1 : 0))), System.IntPtr.Zero);
		}
		
		/// <summary>
		/// Calls the base first, then drops FFocusControl if that component is being removed, so
		/// CMDialogChar does not keep using it. This pairs with the FreeNotification request in the
		/// FocusControl setter.
		/// </summary>
		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.Classes.TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (Operation == Borland.Vcl.Classes.TOperation.opRemove && Equals(AComponent, FFocusControl))
				FFocusControl = null;
		}
		
		/// <summary>
		/// CorrectBounds skips its work while csLoading is set. base.Loaded runs first and clears
		/// that state in the VCL, so the size is then fitted to the loaded caption and options.
		/// </summary>
		protected internal override void Loaded()
		{
			base.Loaded();
			CorrectBounds();
		}
		
		/// <summary>
		/// Constructor for TLMDStaticText
		/// </summary>
		public TLMDStaticText(System.ComponentModel.Component aOwner) : base(aOwner)
		{
			// Clears the ControlStyle flag whose value is 1 and keeps all other flags.
			ControlStyle &= unchecked((Borland.Vcl.Controls.TControlStyle) ~1);
			// A CorrectBounds call would do nothing here, since Parent is still unset. Fitting
			// happens on later calls such as Loaded or a text change.
			FAutoSize = true;
			FFocusControl = null;
			FShowAccelChar = true;
			FMultiLine = false;
			FOptions = (ZALNETOR.Vcl.ZALNETORBaseLabel.TLMDLabelOptions) 0;
		}
		
		/// <summary>
		/// Calculate correct control size
		/// </summary>
		public virtual void CorrectBounds()
		{
			Borland.Vcl.Types.TRect vRect;
			int vOptionsFlag;
			
			if (Parent != null && AutoSize && ((int) Borland.Vcl.Classes.TComponentHelper.get_ComponentState(this) & (int)Borland.Vcl.Classes.TComponentState.csLoading) == 0)
			{
				// Starts from ClientRect. The measuring call updates vRect through its ref
				// parameter, and its Right and Bottom are then given to SetBounds as width and
				// height.
				vRect = ClientRect;
				vOptionsFlag = GetOptionsFlag();
				vOptionsFlag = vOptionsFlag | DrawTextBiDiModeFlags(vOptionsFlag);
				ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextCalcExt(Canvas, GetLabelText(), FontFX, ref vRect, Font, MultiLine, FShowAccelChar, Bevel.BevelExtend, vOptionsFlag);
				// Left and Top stay unchanged. If the size equals the current one, nothing moves,
				// which is why CMTextChanged still calls Invalidate.
				SetBounds(Left, Top, vRect.Right, vRect.Bottom);
			}
		}
		
		/// <summary>
		/// Contatenation of the options
		/// </summary>
		public ushort GetOptionsFlag()
		{
			ZALNETOR.Vcl.ZALNETORBaseLabel.TLMDLabelOption vI;
			ushort vOptionsFlag;
			
			vOptionsFlag = 0;
			vI = ZALNETOR.Vcl.ZALNETORBaseLabel.TLMDLabelOption.loPathEllipsis;
			// The do-while tests the first ordinal before any comparison, so loPathEllipsis must
			// come before loMultiLine. The end ordinal itself is never checked.
			do {
				if ((byte) vI < 8 && ((byte) FOptions & (1 << (byte) vI)) != 0)
					vOptionsFlag = (ushort) (vOptionsFlag | LabelOptionFlags.OPTFLAGS[(int) vI]);
				vI =  (ZALNETOR.Vcl.ZALNETORBaseLabel.TLMDLabelOption) ((byte) vI + 1);
			} while (!(vI == ZALNETOR.Vcl.ZALNETORBaseLabel.TLMDLabelOption.loMultiLine));
			if (vOptionsFlag != (ushort) 0)
				vOptionsFlag = (ushort) (vOptionsFlag | 65536);
			return vOptionsFlag;
		}
		
		/// <summary>
		/// Text used for measuring and for aligning rotated text; it returns Caption.
		/// </summary>
		public string GetLabelText()
		{
			return Caption;
		}
		
		/// <summary>
		/// The remaining members mostly republish inherited properties and events by forwarding to
		/// the base. Attributes set designer visibility and default values; DockManager is hidden
		/// from the property browser.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.Controls.IDockManager DockManager
		{
			get
			{
				return base.DockManager;
			}
			set
			{
				base.DockManager = value;
			}
		}
		
		public Borland.Vcl.Controls.TAnchors Anchors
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
		
		/// <summary>
		/// Forwards the base stored_Anchors answer for Anchors. The other stored_ methods below do
		/// the same for their own properties.
		/// </summary>
		public bool stored_Anchors()
		{
			return base.stored_Anchors();
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.Controls.TSizeConstraints Constraints
		{
			get
			{
				return base.Constraints;
			}
			set
			{
					base.Constraints = value;
			}
		}
		
		/// <summary>
		/// Published with a DefaultValue of 0, like DockSite and DragKind below. Boolean defaults
		/// are written as short values 0 or -1.
		/// </summary>
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short) 0)]
		public bool UseDockManager
		{
			get
			{
				return base.UseDockManager;
			}
			set
			{
				base.UseDockManager = value;
			}
		}
		
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short) 0)]
		public bool DockSite
		{
			get
			{
				return base.DockSite;
			}
			set
			{
				base.DockSite = value;
			}
		}
		
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short) 0)]
		public Borland.Vcl.Controls.TDragKind DragKind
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
		
		public Borland.Vcl.Classes.TBiDiMode BiDiMode
		{
			get
			{
				return base.BiDiMode;
			}
			set
			{
				base.BiDiMode = value;
			}
		}
		
		public bool stored_BiDiMode()
		{
			return base.stored_BiDiMode();
		}
		
		[System.ComponentModel.DefaultValue((short) (-1)), System.ComponentModel.Browsable(true)]
		public bool ParentBiDiMode
		{
			get
			{
				return base.ParentBiDiMode;
			}
			set
			{
					base.ParentBiDiMode = value;
			}
		}
		
		/// <summary>
		/// Each event accessor is marked Synchronized, so it holds the lock on this instance while
		/// it reads or replaces the base handler.
		/// </summary>
		public Borland.Vcl.Controls.TCanResizeEvent OnCanResize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnCanResize;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnCanResize = value;
			}
		}
		
		public Borland.Vcl.Controls.TConstrainedResizeEvent OnConstrainedResize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnConstrainedResize;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnConstrainedResize = value;
			}
		}
		
		public Borland.Vcl.Controls.TDockDropEvent OnDockDrop
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnDockDrop;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnDockDrop = value;
			}
		}
		
		public Borland.Vcl.Controls.TDockOverEvent OnDockOver
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnDockOver;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnDockOver = value;
			}
		}
		
		public Borland.Vcl.Controls.TEndDragEvent OnEndDock
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnEndDock;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnEndDock = value;
			}
		}
		
		public Borland.Vcl.Controls.TGetSiteInfoEvent OnGetSiteInfo
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnGetSiteInfo;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnGetSiteInfo = value;
			}
		}
		
		public Borland.Vcl.Controls.TStartDockEvent OnStartDock
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnStartDock;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnStartDock = value;
			}
		}
		
		public Borland.Vcl.Controls.TUnDockEvent OnUnDock
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnUnDock;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnUnDock = value;
			}
		}
		
		/// <summary>
		/// Puts TLMDAboutVar on the property, on the getter's return and on the setter's parameter,
		/// then forwards to the base.
		/// </summary>
		[ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar()]
		[System.ComponentModel.Browsable(true)]
		public string About
		{
			[return: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar()]
			get
			{
				return base.About;
			}
			[param: ZALNETOR.Vcl.ZALNETORBase.TLMDAboutVar()]
			set
			{
				base.About = value;
			}
		}
		
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short) 4)]
		public ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment Alignment
		{
			get
			{
				return base.Alignment;
			}
			set
			{
				base.Alignment = value;
			}
		}
		
		/// <summary>
		/// Reads its own field instead of the base, and writes through SetBoolean index 0, so only
		/// a real change refits the bounds.
		/// </summary>
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short) (-1))]
		public bool AutoSize
		{
			get
			{
				return FAutoSize;
			}
			set
			{
				SetBoolean(0, value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public ZALNETOR.Vcl.ZALNETORBitmapEffectObject.TLMDBitmapEffectObject BackFX
		{
			get
			{
				return base.BackFX;
			}
			set
			{
				base.BackFX = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public ZALNETOR.Vcl.ZALNETORBevel.TLMDBevel Bevel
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
		
		public string Caption
		{
			[return: Borland.Vcl.Controls.TCaption()]
			get
			{
				return base.Caption;
			}
			[param: Borland.Vcl.Controls.TCaption()]
			set
			{
				base.Caption = value;
			}
		}
		
		public bool stored_Caption()
		{
			return base.stored_Caption();
		}
		
		public Borland.Vcl.Graphics.TColor Color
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
		
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short) 0)]
		public Borland.Vcl.Controls.TCursor Cursor
		{
			get
			{
				return base.Cursor;
			}
			set
			{
					base.Cursor = value;
			}
		}
		
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short) (-12))]
		public Borland.Vcl.Controls.TCursor DragCursor
		{
			get
			{
				return base.DragCursor;
			}
			set
			{
				base.DragCursor = value;
			}
		}
		
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short) 0)]
		public Borland.Vcl.Controls.TDragMode DragMode
		{
			get
			{
				return base.DragMode;
			}
			set
			{
				base.DragMode = value;
			}
		}
		
		public bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}
		
		public bool stored_Enabled()
		{
			return base.stored_Enabled();
		}
		
		[System.ComponentModel.Browsable(true)]
		public ZALNETOR.Vcl.ZALNETORFillObject.TLMDFillObject FillObject
		{
			get
			{
				return base.FillObject;
			}
			set
			{
				base.FillObject = value;
			}
		}
		
		/// <summary>
		/// Setting a non-null control asks it for a free notification, so Notification can clear
		/// this reference when the control is removed.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.Controls.TWinControl FocusControl
		{
			get
			{
				return FFocusControl;
			}
			set
			{
				FFocusControl = value;
				if (value != null)
					value.FreeNotification(this);
			}
		}
		
		public Borland.Vcl.Graphics.TFont Font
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
		
		/// <summary>
		/// DrawCaption checks FontFX's Angle to decide whether the rectangle is realigned. The same
		/// object is passed to both measuring and drawing.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption FontFX
		{
			get
			{
				return base.FontFX;
			}
			set
			{
				base.FontFX = value;
			}
		}
		
		public Borland.Vcl.Classes.THelpContext HelpContext
		{
			get
			{
				return base.HelpContext;
			}
			set
			{
				base.HelpContext = value;
			}
		}
		
		public bool stored_HelpContext()
		{
			return base.stored_HelpContext();
		}
		
		public string Hint
		{
			get
			{
				return base.Hint;
			}
			set
			{
				base.Hint = value;
			}
		}
		
		public bool stored_Hint()
		{
			return base.stored_Hint();
		}
		
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(0)]
		public int ImageIndex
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
		
		public ZALNETOR.Vcl.ZALNETORCustomImageList.TLMDCustomImageList ImageList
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
		
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(0)]
		public int ListIndex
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
		
		/// <summary>
		/// Backed by FMultiLine and written through SetBoolean index 1, which refits the bounds on
		/// change.
		/// </summary>
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short) 0)]
		public bool MultiLine
		{
			get
			{
				return FMultiLine;
			}
			set
			{
				SetBoolean(1, value);
			}
		}
		
		/// <summary>
		/// Writes go through SetOptions, which refits through GetChange only when the set differs.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public ZALNETOR.Vcl.ZALNETORBaseLabel.TLMDLabelOptions Options
		{
			get
			{
				return FOptions;
			}
			set
			{
				SetOptions(value);
			}
		}
		
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short) 0)]
		public bool ParentColor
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
		
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short) (-1))]
		public bool ParentFont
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
		
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short) (-1))]
		public bool ParentShowHint
		{
			get
			{
				return base.ParentShowHint;
			}
			set
			{
				base.ParentShowHint = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.Menus.TPopupMenu PopupMenu
		{
			get
			{
				return base.PopupMenu;
			}
			set
			{
				base.PopupMenu = value;
			}
		}
		
		/// <summary>
		/// Backed by FShowAccelChar and written through SetBoolean index 2. It affects measuring,
		/// the draw mask and accelerator focus.
		/// </summary>
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short) (-1))]
		public bool ShowAccelChar
		{
			get
			{
				return FShowAccelChar;
			}
			set
			{
				SetBoolean(2, value);
			}
		}
		
		public bool ShowHint
		{
			get
			{
				return base.ShowHint;
			}
			set
			{
				base.ShowHint = value;
			}
		}
		
		public bool stored_ShowHint()
		{
			return base.stored_ShowHint();
		}
		
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short) 0)]
		public bool Transparent
		{
			get
			{
				return base.Transparent;
			}
			set
			{
					base.Transparent = value;
			}
		}
		
		[System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short) 0)]
		public bool TransparentBorder
		{
			get
			{
				return base.TransparentBorder;
			}
			set
			{
				base.TransparentBorder = value;
			}
		}
		
		public Borland.Vcl.Classes.TNotifyEvent OnClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnClick;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
					base.OnClick = value;
			}
		}
		
		/// <summary>
		/// Marked Synchronized like the event accessors, and forwards to the base stored_OnClick.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public bool stored_OnClick()
		{
			return base.stored_OnClick();
		}
		
		public Borland.Vcl.Classes.TNotifyEvent OnDblClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnDblClick;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
					base.OnDblClick = value;
			}
		}
		
		public Borland.Vcl.Controls.TDragDropEvent OnDragDrop
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnDragDrop;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
					base.OnDragDrop = value;
			}
		}
		
		public Borland.Vcl.Controls.TDragOverEvent OnDragOver
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnDragOver;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
					base.OnDragOver = value;
			}
		}
		
		public Borland.Vcl.Controls.TEndDragEvent OnEndDrag
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnEndDrag;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
					base.OnEndDrag = value;
			}
		}
		
		public Borland.Vcl.Classes.TNotifyEvent OnEnter
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnEnter;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
					base.OnEnter = value;
			}
		}
		
		public Borland.Vcl.Classes.TNotifyEvent OnExit
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnExit;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
					base.OnExit = value;
			}
		}
		
		public Borland.Vcl.Controls.TMouseEvent OnMouseDown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnMouseDown;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
					base.OnMouseDown = value;
			}
		}
		
		/// <summary>
		/// OnMouseEnter is exposed both as explicit get and set methods and as an event. The
		/// event's add and remove combine handlers on the base event, and all of them hold the
		/// instance lock.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.Classes.TNotifyEvent get_OnMouseEnter()
		{
			return base.get_OnMouseEnter();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMouseEnter(Borland.Vcl.Classes.TNotifyEvent Value)
		{
			base.set_OnMouseEnter(Value);
		}
		
		public event Borland.Vcl.Classes.TNotifyEvent OnMouseEnter
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseEnter += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseEnter -= value;
			}
		}
		
		/// <summary>
		/// Same pattern as OnMouseEnter: explicit methods plus an event, all forwarding to the base
		/// under the instance lock.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.Classes.TNotifyEvent get_OnMouseExit()
		{
			return base.get_OnMouseExit();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMouseExit(Borland.Vcl.Classes.TNotifyEvent Value)
		{
			base.set_OnMouseExit(Value);
		}
		
		public event Borland.Vcl.Classes.TNotifyEvent OnMouseExit
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				base.OnMouseExit += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				base.OnMouseExit -= value;
			}
		}
		
		public Borland.Vcl.Controls.TMouseMoveEvent OnMouseMove
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnMouseMove;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
					base.OnMouseMove = value;
			}
		}
		
		public Borland.Vcl.Controls.TMouseEvent OnMouseUp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnMouseUp;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
					base.OnMouseUp = value;
			}
		}
		
		public Borland.Vcl.Classes.TNotifyEvent OnResize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnResize;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
					base.OnResize = value;
			}
		}
		
		/// <summary>
		/// Like the other event wrappers, this reads and writes the base handler while holding the
		/// instance lock.
		/// </summary>
		public Borland.Vcl.Controls.TStartDragEvent OnStartDrag
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				return base.OnStartDrag;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
					base.OnStartDrag = value;
			}
		}
	}
}
