/*
 * Holds a caption's text, font, font effects, alignment and multi-line flag, and draws it onto a
 * canvas with DrawCaption. The font and effect objects are created by InitAttributes and report
 * their changes to FontChanged. FontChanged keeps a rotation angle from being combined with a
 * non-TrueType font, then forwards the change through GetChange. The plain setters store a value
 * and call Change only when it differs. Assign copies another caption's state between BeginUpdate
 * and EndUpdate. CaptionFactory creates instances, either empty or with initial text, font and
 * notify handler.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Types;
using Borland.Vcl.Windows;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORGraph;
using ZALNETOR.Vcl.ZALNETORObject;
using ZALNETOR.Vcl.ZALNETORUtils;
namespace ZALNETOR.Vcl.ZALNETORCaption
{
	public partial class TLMDCaption : ZALNETOR.Vcl.ZALNETORObject.TLMDObject, System.IDisposable
	{
		/// <summary>
		/// The font and effect objects are created once in InitAttributes and owned here. SetFont
		/// and SetFontFx copy into them with Assign instead of replacing them, so the OnChange
		/// hooks set on these instances stay attached.
		/// </summary>
		internal Borland.Vcl.Graphics.TFont FFont;
		internal ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption FFontFx;
		internal string FCaption;
		/// <summary>
		/// When true, DrawCaption uses FCaption if it is given a null or empty caption. Only the
		/// settings constructor and the Default property set it.
		/// </summary>
		internal bool FDefault;
		internal ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment FAlignment;
		internal bool FMultiLine;

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public partial class CaptionFactory : ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory
		{
			public static new CaptionFactory Instance;

			public CaptionFactory() : base()
			{
				FInstanceTypeHandle = typeof(TLMDCaption).TypeHandle;
				FClassParent = ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory.Instance;
			}

			/// <summary>
			/// Runs once per process. It publishes the shared factory and then forces the
			/// TLMDCaption class constructor to run, which in turn runs the class constructor of
			/// Unit.
			/// </summary>
			static CaptionFactory()
			{
				Instance = new ZALNETOR.Vcl.ZALNETORCaption.TLMDCaption.CaptionFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDCaption).TypeHandle);
			}

			public override object CreateInstance()
			{
				return new TLMDCaption();
			}

			public virtual object CreateWithSettings(string aValue, string aFontName, int aFontSize, Borland.Vcl.Graphics.TColor aFontColor, Borland.Vcl.Classes.TNotifyEvent aNotify, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue((CaptionOption)0)]CaptionOption option)
			{
				return new TLMDCaption(aValue, aFontName, aFontSize, aFontColor, aNotify, option);
			}
		}

		internal void SetAlignment(ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment aValue)
		{
			if (FAlignment != aValue)
			{
				FAlignment = aValue;
				Change();
			}
		}

		internal void SetCaption([Borland.Vcl.Controls.TCaption] string aValue)
		{
			// Null is coalesced to empty on both sides, so going from null to "" or back counts as
			// no change and does not call Change. A real difference such as "A" to "a" does call
			// it.
			if (string.CompareOrdinal(FCaption ?? "", aValue ?? "") != 0)
			{
				FCaption = aValue;
				Change();
			}
		}

		internal void SetFont(Borland.Vcl.Graphics.TFont aValue)
		{
			FFont.Assign(aValue);
		}

		internal void SetFontFx(ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption aValue)
		{
			FFontFx.Assign(aValue);
		}

		internal void SetMultiLine(bool aValue)
		{
			if (aValue != FMultiLine)
			{
				FMultiLine = aValue;
				Change();
			}
		}

		/// <summary>
		/// Both constructors call this first, because the setters, FontChanged and DrawCaption all
		/// dereference FFont and FFontFx. The alignment starts at agCenter and multi-line starts
		/// off.
		/// </summary>
		protected internal void InitAttributes()
		{
			FFont = new Borland.Vcl.Graphics.TFont();
			FFont.OnChange = FontChanged;
			FFontFx = new ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption();
			FFontFx.OnChange = FontChanged;
			FAlignment = ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agCenter;
			FMultiLine = false;
		}

		/// <summary>
		/// Handler for both the font and the effect object. A non-zero angle with a non-TrueType
		/// font is resolved by undoing whichever side did not trigger the call.
		/// </summary>
		protected internal void FontChanged(object Sender)
		{
			if (FontFX.Angle != 0)
			{
				if (!(ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORIsTrueTypeFont(Font)))
				{
					// If the font itself changed, the rotation is reset to TLMDAngle.MinValue. If
					// the effects changed, the font name is replaced with the library default font
					// instead. Either assignment may raise OnChange again and re-enter this
					// handler.
					if (object.Equals(Sender, FFont))
						FontFX.Angle = ZALNETOR.Vcl.ZALNETORGraph.TLMDAngle.MinValue;
					else
						FFont.Name = Borland.Delphi.System.Unit.ShortStringToString(ZALNETOR.Vcl.ZALNETORBase.Unit.ZALNETOR_DEFAULTFONT);
				}
			}

			// Runs on every font or effect change, whether or not the block above adjusted
			// anything.
			GetChange(Sender);
		}

		protected internal override void GetChange(object Sender)
		{
			base.GetChange(Sender);
		}

		public TLMDCaption()
		{
			InitAttributes();
		}

		/// <summary>
		/// An empty font name or a size of 0 or less leaves the TFont default in place, but the
		/// colour is always applied. aNotify is attached as OnChange only after the font fields
		/// have been set. The option argument is not read here.
		/// </summary>
		public TLMDCaption(string aValue, string aFontName, int aFontSize, Borland.Vcl.Graphics.TColor aFontColor, Borland.Vcl.Classes.TNotifyEvent aNotify, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue((CaptionOption)0)]CaptionOption option)
		{
			InitAttributes();
			FCaption = aValue;
			if (!string.IsNullOrEmpty(aFontName))
				FFont.Name = aFontName;
			if (aFontSize > 0)
				FFont.Size = aFontSize;
			FFont.Color = aFontColor;
			FDefault = true;
			OnChange = aNotify;
		}

		/// <summary>
		/// The OnChange handlers are detached before Free, so freeing the objects cannot call back
		/// into FontChanged. Disposed_ makes a second call do nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FFontFx.OnChange = null;
				FFont.OnChange = null;
				FFont.Free();
				FFontFx.Free();
				Disposed_ = true;
			}
		}

		public override void Assign(System.MarshalByRefObject Source)
		{
			if (!object.Equals(Source, this))
			{
				if (Source is TLMDCaption)
				{
					TLMDCaption altSrc = Source as TLMDCaption;
					// Fields are written directly instead of through the setters, so the per-field
					// Change calls are skipped. The font and effect assignments are wrapped by
					// BeginUpdate and EndUpdate(true).
					BeginUpdate();
					FFont.Assign(altSrc.Font);
					FFontFx.Assign(altSrc.FontFX);
					FAlignment = altSrc.Alignment;
					FCaption = altSrc.Caption;
					FMultiLine = altSrc.MultiLine;
					EndUpdate(true);
				}
				else
					base.Assign(Source);
			}
		}

		/// <summary>
		/// A null caption yields "{}".
		/// </summary>
		public override string GetSetStr()
		{
			return "{" + FCaption + "}";
		}

		/// <summary>
		/// pos packs a clip offset: the low word is the X shift and the high word the Y shift. For
		/// example, (5 &lt;&lt; 16) | 3 moves the clip rectangle 3 right and 5 down while keeping
		/// aRect's size. A pos of 0 clips to aRect itself.
		/// </summary>
		public void DrawCaption(Borland.Vcl.Graphics.TCanvas aCanvas, string aCaption, Borland.Vcl.Types.TRect aRect, ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyles extflags, Borland.Vcl.Graphics.TColor BackColor, int pos)
		{
			if (string.IsNullOrEmpty(aCaption) && Default)
				aCaption = FCaption;
			Borland.Vcl.Types.TRect rv = new Borland.Vcl.Types.TRect();
			// Without dtClip, rv stays an empty TRect and is passed as such.
			if ((extflags & ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyles.dtClip) != 0)
			{
				if (pos == 0)
					rv = aRect;
				else
					rv = Borland.Vcl.Types.TRect.Bounds(unchecked((ushort)pos) + aRect.Left, Borland.Vcl.Windows.Unit.HiWord((uint)pos) + aRect.Top, aRect.Right - aRect.Left, aRect.Bottom - aRect.Top);
			}

			// The base flags expand tabs and allow word breaks. The horizontal and vertical
			// alignment bits come from TLMDALIGNFLAGS, indexed by the alignment's ordinal.
			ushort flags = (ushort)(Borland.Vcl.Windows.Unit.DT_EXPANDTABS | Borland.Vcl.Windows.Unit.DT_WORDBREAK | ZALNETOR.Vcl.ZALNETORGraph.Unit.TLMDALIGNFLAGS[(int)FAlignment]);
			// Unless dtAccelChar is requested, DT_NOPREFIX makes DrawText print '&' literally
			// instead of treating it as an accelerator marker.
			if ((extflags & ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyles.dtAccelChar) == 0)
				flags = (ushort)(flags | Borland.Vcl.Windows.Unit.DT_NOPREFIX);
			// Rotated text is always drawn as a single line. Only top-left alignment skips the
			// rectangle adjustment, because ZALNETORAlignTextRect computes the position for the
			// other alignments.
			if (FFontFx.Angle > 0)
			{
				flags = (ushort)(flags | Borland.Vcl.Windows.Unit.DT_SINGLELINE);
				if (FAlignment != ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agTL)
					aRect = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORAlignTextRect(FAlignment, aCaption, FFontFx, aRect, FFont, FMultiLine, (extflags & ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyles.dtAccelChar) != 0, flags);
			}
			else
			{
				if (!FMultiLine)
					flags = (ushort)(flags | Borland.Vcl.Windows.Unit.DT_SINGLELINE);
				else
				{
					// For multi-line text, the top row alignments (agTL, agTC, agTR) use aRect
					// unchanged. Middle and bottom alignments need the rectangle recomputed from
					// the text height.
					ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment tmpVar = FAlignment;
					if (tmpVar != ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agTL && tmpVar != ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agTC && tmpVar != ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment.agTR)
						aRect = ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORAlignTextRect(FAlignment, aCaption, FFontFx, aRect, FFont, FMultiLine, (extflags & ZALNETOR.Vcl.ZALNETORGraph.TLMDDrawTextStyles.dtAccelChar) != 0, flags);
				}

			}

			// bsClear keeps the background unpainted, even though BackColor is still stored in the
			// brush.
			aCanvas.Brush.Style = Borland.Vcl.Graphics.TBrushStyle.bsClear;
			aCanvas.Brush.Color = BackColor;
			aCanvas.Font = FFont;
			ZALNETOR.Vcl.ZALNETORUtils.Unit.ZALNETORDrawTextExt(aCanvas, aCaption, (ZALNETOR.Vcl.ZALNETOR3DCaption.TLMD3DCaption)FFontFx, aRect, flags, extflags, ref rv);
		}

		[System.ComponentModel.Browsable(false)]
		public bool Default
		{
			get
			{
				return FDefault;
			}

			set
			{
				FDefault = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)4)]
		[System.ComponentModel.Browsable(true)]
		public ZALNETOR.Vcl.ZALNETORGraph.TLMDAlignment Alignment
		{
			get
			{
				return FAlignment;
			}

			set
			{
				SetAlignment(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		[Borland.Vcl.Controls.TCaption]
		public string Caption
		{
			[return: Borland.Vcl.Controls.TCaption]
			get
			{
				return FCaption;
			}

			[param: Borland.Vcl.Controls.TCaption]
			set
			{
				SetCaption(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public Borland.Vcl.Graphics.TFont Font
		{
			get
			{
				return FFont;
			}

			set
			{
				SetFont(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public ZALNETOR.Vcl.LMDFXCaption.TLMDFxCaption FontFX
		{
			get
			{
				return FFontFx;
			}

			set
			{
				SetFontFx(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public bool MultiLine
		{
			get
			{
				return FMultiLine;
			}

			set
			{
				SetMultiLine(value);
			}
		}

		static TLMDCaption()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

	}
}
