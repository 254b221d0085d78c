/*
 * Exposes a 3D effect button component that adds nothing to TLMDCustom3DButton's drawing, but
 * makes the inherited face, layout, glyph, image-list, grouping and drawing options visible to the
 * designer again. The nested factory lets code that holds only the class reference create buttons,
 * and its static constructor makes sure the static constructors run in a fixed order. Every
 * property and every get_, set_ and stored_ method passes straight through to the base, so all
 * state stays in the base class.
 */
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Messages;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Menus;
using ZALNETOR.Vcl.ZALNETORCustom3DButton;
using ZALNETOR.Vcl.ZALNETORGlyph;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETORButtonBase;
using ZALNETOR.Vcl.ZALNETORButtonLayout;
using ZALNETOR.Vcl.ZALNETORGraph;

namespace ZALNETOR.Vcl.ZALNETOR3DEffectButton {
	public class TLMD3DEffectButton : TLMDCustom3DButton {
		/// <summary>
		/// Class reference of TLMD3DEffectButton.
		/// </summary>
		public class EffectButton3DFactory : Borland.Delphi.System.ComponentClass {
			public static EffectButton3DFactory Instance;

			public EffectButton3DFactory() {
				FInstanceTypeHandle = typeof(TLMD3DEffectButton).TypeHandle;
			}

			/// <summary>
			/// Creates the shared Instance, then forces the button's static constructor to run, and
			/// that one runs Unit's, so both are initialised before the factory is first used.
			/// </summary>
			static EffectButton3DFactory() {
				Instance = new EffectButton3DFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMD3DEffectButton).TypeHandle);
			}

			public override object CreateInstance(Component AOwner) {
				return new TLMD3DEffectButton(AOwner);
			}
		}

		static TLMD3DEffectButton() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}

		/// <summary>
		/// Both assignments run after the base constructor, so a new button starts with FQuickDraw
		/// false and FKind set to ekNormal, whatever values base construction left there.
		/// </summary>
		public TLMD3DEffectButton(Component AOwner)
			: base(AOwner) {
			this.FQuickDraw = false;
			this.FKind = TLMD3DEffectButtonKind.ekNormal;
		}

		/// <summary>
		/// The new modifier only hides the base member by name: reads and writes still reach
		/// base.ButtonFace, so code that holds the button as its base type sees the same value.
		/// </summary>
		[Browsable(true)]
		public new TLMDButtonFace ButtonFace {
			get { return base.ButtonFace; }
			set { base.ButtonFace = value; }
		}

		[Browsable(true)]
		public new TLMDButtonLayout ButtonLayout {
			get { return base.ButtonLayout; }
			set { base.ButtonLayout = value; }
		}

		/// <summary>
		/// The get_, set_ and stored_ triple keeps accessor-method form for DropDownMenu and
		/// changes nothing, as it forwards each call to the base.
		/// </summary>
		public TPopupMenu get_DropDownMenu() {
			return base.DropDownMenu;
		}

		public void set_DropDownMenu(TPopupMenu aValue) {
			base.DropDownMenu = aValue;
		}

		public bool stored_DropDownMenu() {
			return base.stored_DropDownMenu();
		}

		/// <summary>
		/// The attribute value is left exactly as the base default expects, and changing it affects
		/// only what designers treat as the default, not the stored colour.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(-16777207)]
		public new TColor EnterColor {
			get { return base.EnterColor; }
			set { base.EnterColor = value; }
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool EnterColorChange {
			get { return base.EnterColorChange; }
			set { base.EnterColorChange = value; }
		}

		public TBitmap get_Glyph() {
			return base.Glyph;
		}

		public void set_Glyph(TBitmap aValue) {
			base.Glyph = aValue;
		}

		public bool stored_Glyph() {
			return base.stored_Glyph();
		}

		[Browsable(true)]
		[DefaultValue((short)1)]
		public new TLMDNumGlyphs NumGlyphs {
			get { return base.NumGlyphs; }
			set { base.NumGlyphs = value; }
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public new int ImageIndex {
			get { return base.ImageIndex; }
			set { base.ImageIndex = value; }
		}

		public TLMDCustomImageList get_ImageList() {
			return base.ImageList;
		}

		public void set_ImageList(TLMDCustomImageList aValue) {
			base.ImageList = aValue;
		}

		public bool stored_ImageList() {
			return base.stored_ImageList();
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public new int ListIndex {
			get { return base.ListIndex; }
			set { base.ListIndex = value; }
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool Transparent {
			get { return base.Transparent; }
			set { base.Transparent = value; }
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public new int GroupIndex {
			get { return base.GroupIndex; }
			set { base.GroupIndex = value; }
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool AllowAllUp {
			get { return base.AllowAllUp; }
			set { base.AllowAllUp = value; }
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool Compressed {
			get { return base.Compressed; }
			set { base.Compressed = value; }
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public new TLMDSavePixelFormat PixelFormat {
			get { return base.PixelFormat; }
			set { base.PixelFormat = value; }
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool QuickDraw {
			get { return base.QuickDraw; }
			set { base.QuickDraw = value; }
		}
	}
}
