/*
 * Holds the shared settings for modal dialogs: caption text, an optional extra button with its
 * click handler, placement, opening effect, caption fill colours, background image and the
 * themed-control flag. It applies them to a supplied form when BaseExecute is called. BaseExecute
 * records the form as the open dialog, then configures caption, button, position, effect, form
 * styler and background, and fires OnCustomize. It then shows the form modally and clears the
 * record when ShowModal returns. While a dialog is open, changing CaptionTitle updates it live. A
 * nested factory creates instances for an owner.
 */
namespace ZALNETOR.Vcl.ZALNETORBaseDialog
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.ComponentModel;

	using Borland.Vcl.Types;
	using Borland.Vcl.Classes;
	using Borland.Vcl.Graphics;
	using Borland.Vcl.Controls;
	using Borland.Vcl.Windows;
	using Borland.Vcl.StdCtrls;
	using Borland.Vcl.Forms;
	using Borland.Vcl.Menus;

	using ZALNETOR.Vcl.ZALNETORBase;
	using ZALNETOR.Vcl.ZALNETORClass;
	using ZALNETOR.Vcl.ZALNETORObject;
	using ZALNETOR.Vcl.ZALNETORContainerComponent;
	using ZALNETOR.Vcl.ZALNETORUtils;
	using ZALNETOR.Vcl.ZALNETORGraph;
	using ZALNETOR.Vcl.ZALNETORCustomImageList;
	using ZALNETOR.Vcl.ZALNETORFormStyler;
	using ZALNETOR.Vcl.ZALNETORBack;
	using ZALNETOR.Vcl.intfZALNETORThemes;

	#region ZALNETORBaseDialog

	public partial class TLMDBaseDialog : TLMDContainerComponent
	{
		/// <summary>
		/// FOpenedDlg is set at the start of BaseExecute and cleared after ShowModal returns. Dlg
		/// exposes it, and SetCaptionTitle uses it to reach the live form.
		/// </summary>
		internal string FCaptionTitle;
		internal TCustomForm FOpenedDlg;
		internal TStrings FHints;
		internal bool FCtlXP;
		internal string FCustomButton;
		internal TNotifyEvent FOnCustomClick;
		internal TLMDDlgPosRel FDlgPosRel;
		internal TLMDDlgPosition FPosition;
		internal TLMDDlgEffect FEffect;
		internal bool FFillCaption;
		internal byte FColors;
		internal bool FShowHint;
		internal TNotifyEvent FOnCustomize;

		internal void SetCaptionTitle(string aValue)
		{
			FCaptionTitle = aValue;
		// With a dialog open, the new caption is pushed to the form. The first TLMDFormStyler
		// among its components is then told to repaint its non-client area, and the loop stops
		// after that one.
		if (FOpenedDlg != null)
		{
			FOpenedDlg.Caption = aValue;
			int k;
			for (k = 0;
				k <= TComponentHelper.get_ComponentCount(FOpenedDlg)- 1;
				k++)
				if (TComponentHelper.get_Components(FOpenedDlg, k) is TLMDFormStyler)
				{
					((TLMDFormStyler)(object)TComponentHelper.get_Components(FOpenedDlg, k)).ForceNCPaint();
					break;
				}
		}
		}

		/// <summary>
		/// The setter copies the lines into the existing FHints list with Assign instead of keeping
		/// the caller's list; that list is freed in Dispose.
		/// </summary>
		internal void SetHints(TStrings aValue)
		{
			FHints.Assign(aValue);
		}

		internal void SetCtlXP([In] bool Value)
		{
			FCtlXP = Value;
		}

		internal TStrings GetHints()
		{
			return FHints;
		}

		internal bool GetCtlXP()
		{
			return FCtlXP;
		}

		protected internal TModalResult BaseExecute(TCustomForm aForm,TCustomForm aParentForm,TButton Custom,TLMDFormStyler fs, TLMDBack b, string defCaption)
		{
			FOpenedDlg = aForm;
			TModalResult Result;
			TRect R;
			string S = FCaptionTitle;
			// A null or empty CaptionTitle falls back to defCaption; for example, with
			// FCaptionTitle null the form shows defCaption.
			if ( (S?.Length ?? 0) > 0 )	aForm.Caption = FCaptionTitle; else aForm.Caption = defCaption;
			// The extra button is shown only when CustomButton has text. Its OnClick is replaced
			// only if a handler is set, so otherwise the button keeps whatever OnClick it already
			// had.
			if ( !string.IsNullOrEmpty(FCustomButton))
			{
				Custom.Caption = FCustomButton;
				Custom.Visible = true;
				if ( FOnCustomClick != null)
					Custom.OnClick = FOnCustomClick;
			}
			else Custom.Visible = false;
			// Placement target: at design time it is always the screen work area. Otherwise it is
			// the parent form's bounds if one is given, or else the rectangle chosen by RelatePos.
			if (((int)TComponentHelper.get_ComponentState(this) & (int)Borland.Vcl.Classes.TComponentState.csDesigning) != 0)
				R = ZALNETORUtils.Unit.ZALNETORDlgGetTargetRect(TLMDDlgPosRel.brScreenWorkArea);
			else
				if (aParentForm != null)
					R = aParentForm.BoundsRect;
				else
					R = ZALNETORUtils.Unit.ZALNETORDlgGetTargetRect(FDlgPosRel);
			// poDesigned keeps the form where it is placed, so the position applied by
			// ZALNETORPositionWindow on the next line is the one that holds.
			if (aForm is TForm)
				((TForm)aForm).Position = TPosition.poDesigned;
			ZALNETORUtils.Unit.ZALNETORPositionWindow(aForm.Handle,R,FPosition,false);
			// deNone and any other value skip the opening effect.
			switch(FEffect)
			{
				case TLMDDlgEffect.deExplode:
					ZALNETORUtils.Unit.ZALNETORExplodeForm(aForm);
					break;
				case TLMDDlgEffect.deExplodeExt:
					ZALNETORUtils.Unit.ZALNETORExplodeForm2(aForm);
					break;
			}
			// The form styler is enabled only for caption fill, and Colors is copied to it only in
			// that case; the system gradient check option is added either way.
			fs.Enabled = FFillCaption;
			if (FFillCaption)
				fs.Colors = (TLMDColorCount)Colors;
			fs.Options = fs.Options | TLMDFormStyleOptions.fsCheckSystemGradient;
			// Without an image list the background component keeps its own settings; with one, the
			// list and both indexes are copied and the background is switched on.
			if (this.ImageList!=null)
			{
				b.ImageList = this.ImageList;
				b.ListIndex = this.ListIndex;
				b.ImageIndex = this.ImageIndex;
				b.Enabled = true;
			}
			intfZALNETORThemes.Unit.ZALNETORSetCtlXP(aForm,FCtlXP);
			// OnCustomize runs after every setting above is applied and before the form is shown,
			// so a handler sees the final configuration and can still change it.
			DoCustomize(aForm);
			// ShowModal blocks until the dialog closes; its modal result is returned after the
			// open-dialog reference is cleared.
			Result = (TModalResult)aForm.ShowModal();
			FOpenedDlg = null;
			return Result;
		}

		/// <summary>
		/// True only when application themes are enabled, the system supports them, and CtlXP is
		/// set: the dialogs' controls then take the themed look.
		/// </summary>
		protected internal bool UseXP()
		{
			bool Result = false;
			if (ZALNETORClass.Unit.ZALNETORApplication.UseXPThemes && ZALNETORClass.Unit.XPThemesAvailable)
				Result = FCtlXP;
			return Result;
		}

		protected internal virtual void DoCustomize(object Sender)
		{
			if (FOnCustomize != null)
				FOnCustomize(Sender);
		}

		protected internal bool CaptionFill
		{
			get
			{
				return FFillCaption;
			}

			set
			{
				FFillCaption = value;
			}
		}

		protected internal string CaptionTitle
		{
			get
			{
				return FCaptionTitle;
			}

			set
			{
				SetCaptionTitle(value);
			}
		}

		protected internal string CustomButton
		{
			get
			{
				return FCustomButton;
			}

			set
			{
				FCustomButton = value;
			}
		}

		protected internal TLMDDlgEffect Effect
		{
			get
			{
				return FEffect;
			}

			set
			{
				FEffect = value;
			}
		}

		protected internal byte Colors
		{
			get
			{
				return FColors;
			}

			set
			{
				FColors = value;
			}
		}

		protected internal TStrings Hints
		{
			get
			{
				return GetHints();
			}

			set
			{
				SetHints(value);
			}
		}

		protected internal bool ShowHints
		{
			get
			{
				return FShowHint;
			}

			set
			{
				FShowHint = value;
			}
		}

		protected internal bool CtlXP
		{
			get
			{
				return GetCtlXP();
			}

			set
			{
				SetCtlXP(value);
			}
		}

		/// <summary>
		/// The accessors and event handlers are synchronized on the instance. The event holds one
		/// handler: add replaces whatever is stored, and remove clears it only when the same
		/// delegate is passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal TNotifyEvent get_OnCustomize()
		{
			return FOnCustomize;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal void set_OnCustomize(TNotifyEvent Value)
		{
			FOnCustomize = Value;
		}

		[System.ComponentModel.Browsable(false)]
		protected internal event TNotifyEvent OnCustomize
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnCustomize( value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if ( (object)get_OnCustomize() == (object)value)
					set_OnCustomize(null);
			}
		}

		/// <summary>
		/// OnCustomClick follows the same single-handler rule; BaseExecute copies it to the custom
		/// button's OnClick.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal TNotifyEvent get_OnCustomClick()
		{
			return FOnCustomClick;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		protected internal void set_OnCustomClick(TNotifyEvent Value)
		{
			FOnCustomClick = Value;
		}

		[System.ComponentModel.Browsable(false)]
		protected internal event TNotifyEvent OnCustomClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnCustomClick( value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if ( (object)get_OnCustomClick() == (object)value)
					set_OnCustomClick(null);
			}
		}
		/// <summary>
		/// Defaults: no effect, hints shown, no caption fill, Colors 32, centred relative to the
		/// screen, themed controls on. The hint list created here is freed in Dispose.
		/// </summary>
		public TLMDBaseDialog(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FHints = new TStringList();
			FEffect = TLMDDlgEffect.deNone;
			FShowHint = true;
			FFillCaption = false;
			FColors = 32;
			FPosition = TLMDDlgPosition.bpCenter;
			FDlgPosRel = TLMDDlgPosRel.brScreen;
			FOpenedDlg = null;
			FCtlXP = true;
		}

		/// <summary>
		/// Disposed_ makes a second Dispose call do nothing, so the hint list is freed only once.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				FHints.Free();
				base.Dispose ();
				Disposed_ = true;
			}
		}

		public bool ControlSupportsXP()
		{
			return true;
		}

		/// <summary>
		/// Returns false here and shows nothing; the method is virtual, so descendants may override
		/// it.
		/// </summary>
		public virtual bool Execute()
		{
			return false;
		}

		public new TLMDCustomImageList ImageList
		{
			get { return base.ImageList; }
			set { base.ImageList = value; }
		}
		public new bool stored_ImageList()
		{
			return base.stored_ImageList();
		}

		[System.ComponentModel.Browsable(false)]
		public new int ImageIndex
		{
			get { return base.ImageIndex; }
			set { base.ImageIndex = value; }
		}

		[System.ComponentModel.Browsable(false)]
		public new int ListIndex
		{
			get { return base.ListIndex; }
			set { base.ListIndex = value; }
		}

		[System.ComponentModel.Browsable(false)]
		public TCustomForm Dlg
		{
			get
			{
				return FOpenedDlg;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TLMDDlgPosition Position
		{
			get
			{
				return FPosition;
			}

			set
			{
				FPosition = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TLMDDlgPosRel RelatePos
		{
			get
			{
				return FDlgPosRel;
			}

			set
			{
				FDlgPosRel = value;
			}
		}

		[ComVisible(false), CLSCompliant(false)]
		public partial class BaseDialogClassInfo : ZALNETOR.Vcl.ZALNETORContainerComponent.TLMDContainerComponent.ContainerComponentFactory
		{
			public static BaseDialogClassInfo Prototype;

			public BaseDialogClassInfo() : base()
			{
				FInstanceTypeHandle = typeof(ZALNETOR.Vcl.ZALNETORBaseDialog.TLMDBaseDialog).TypeHandle;
				FClassParent = ZALNETOR.Vcl.ZALNETORContainerComponent.TLMDContainerComponent.ContainerComponentFactory.Instance;
			}
			/// <summary>
			/// Creates the single Prototype and forces TLMDBaseDialog's static initialization when
			/// this factory type is first used.
			/// </summary>
			static BaseDialogClassInfo()
			{
				Prototype = new TLMDBaseDialog.BaseDialogClassInfo();
				RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORBaseDialog.TLMDBaseDialog).TypeHandle);
			}

			/// <summary>
			/// Each call builds a new dialog component owned by AOwner.
			/// </summary>
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new ZALNETOR.Vcl.ZALNETORBaseDialog.TLMDBaseDialog( AOwner);
			}
		}
	}
	#endregion  // TLMDBaseDialog
}
