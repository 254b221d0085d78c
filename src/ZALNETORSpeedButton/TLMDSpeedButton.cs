using System.ComponentModel;
using Borland.Vcl.Controls;
using Borland.Vcl.Menus;

namespace ZALNETOR.Vcl.ZALNETORSpeedButton
{
    using ZALNETOR.Vcl.ZALNETORButtonBase;
    using ZALNETOR.Vcl.ZALNETORCustomSpeedButton;

	//
	// TLMDSpeedButton
	//

    ///<summary>
    /// TLMDSpeedButton - Multi-purpose, extensible button.
    ///</summary>
	public class TLMDSpeedButton : TLMDCustomSpeedButton
	{
		/// <summary>
		/// Class reference of TLMDSpeedButton.
		/// </summary>
		public class TLMDSpeedButtonFactory : Borland.Delphi.System.ComponentClass
		{
			public static TLMDSpeedButtonFactory Instance;

			public TLMDSpeedButtonFactory()
			{
				FInstanceTypeHandle = typeof(TLMDSpeedButton).TypeHandle;
			}

			static TLMDSpeedButtonFactory()
			{
				Instance = new TLMDSpeedButtonFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDSpeedButton).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDSpeedButton(AOwner);
			}
		}

		///<summary>Specifies if button is transparent.</summary> 
		[BrowsableAttribute(false)]
		public new bool Transparent
		{
			get { return base.Transparent; }
			set { base.Transparent = value; }
		}
		///<summary>Specifies how the button aligns itself relative to its parent.</summary> 
		[BrowsableAttribute(true)]
		[DefaultValueAttribute((short)0)]
		public new TAlign Align
		{
			get { return base.Align; }
			set { base.Align = value; }
		}
		///<summary>Defines button-style- this property should not be changed during design-phase.</summary> 
		[BrowsableAttribute(true)]
        [DefaultValueAttribute((short)1)]
		public new TLMDUserButtonStyle ButtonStyle
		{
			get { return base.ButtonStyle; }
			set { base.ButtonStyle = value; }
		}
		///<summary>If True when Group-Index of two buttons are equal, both buttons still can be pushed down</summary> 
        [DefaultValueAttribute((short)0)]
		[BrowsableAttribute(true)]
		public new bool AllowAllUp
		{
			get { return base.AllowAllUp; }
			set { base.AllowAllUp = value; }
		}
		///<summary>Defines groups of buttons. Avery button in a group has the same Group-index.</summary> 
        [DefaultValueAttribute(0)]
		[BrowsableAttribute(true)]
		public new int GroupIndex
		{
			get { return base.GroupIndex; }
			set { base.GroupIndex = value; }
		}
		///<summary>Specifies is more than one line - is allowed (if possible) in button-caption.</summary> 
        [DefaultValueAttribute((short)0)]
		[BrowsableAttribute(true)]
		public new bool MultiLine
		{
			get { return base.MultiLine; }
			set { base.MultiLine = value; }
		}
		///<summary>Shows if button is pressed down.</summary> 
        [DefaultValueAttribute((short)0)]
		[BrowsableAttribute(true)]
		public new bool Pressed
		{
			get { return base.Pressed; }
			set { base.Pressed = value; }
		}
		///<summary>Specifies a ComboBox appearance (at right side of the button).</summary> 
        [DefaultValueAttribute((short)0)]
		[BrowsableAttribute(true)]
		public new bool DropDownCombo
		{
			get { return base.DropDownCombo; }
			set { base.DropDownCombo = value; }
		}
		///<summary>Width (if DropDownCombo is set).</summary> 
        [DefaultValueAttribute(12)]
		[BrowsableAttribute(true)]
		public new int DropDownComboWidth
		{
			get { return base.DropDownComboWidth; }
			set { base.DropDownComboWidth = value; }
		}
		///<summary>Specifies the menu to be dropped when button is clicked.</summary> 
		public new TPopupMenu get_DropDownMenu() { return base.DropDownMenu; }
		public void set_DropDownMenu(TPopupMenu aValue) { base.DropDownMenu = aValue; }
		public bool stored_DropDownMenu() { return base.stored_DropDownMenu(); }
		///<summary>Specifies dock-indent of the menu.</summary> 
        [DefaultValueAttribute(0)]
		[BrowsableAttribute(true)]
		public new int DropDownIndent
		{
			get { return base.DropDownIndent; }
			set { base.DropDownIndent = value; }
		}
		///<summary>If True, menu is docked from right instead of from left.</summary> 
        [DefaultValueAttribute((short)0)]
		[BrowsableAttribute(true)]
		public new bool DropDownRight
		{
			get { return base.DropDownRight; }
			set { base.DropDownRight = value; }
		}
		/// <summary>
		/// Adds no state; every member forwards to the base speed button and only changes designer
		/// visibility and defaults.
		/// </summary>
		public TLMDSpeedButton(Component AOwner) : base(AOwner) { }
	}
}
