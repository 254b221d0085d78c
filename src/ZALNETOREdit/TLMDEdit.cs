/*
 * Publishes an edit control for a designer by re-declaring properties and an event inherited from
 * TLMDCustomEdit with Browsable and DefaultValue attributes. Every accessor forwards to the base
 * member, so behaviour and storage stay in the base class. Font, ImageList and Text are exposed as
 * get_/set_ method pairs plus a stored_ predicate, again forwarding to the base. The nested
 * factory is the class reference through which instances are created for an owner, and the static
 * constructors make sure the unit's class initialization runs before the control type is used.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using ZALNETOR.Vcl.ZALNETOR3DCaption;
using ZALNETOR.Vcl.ZALNETORBase;
using ZALNETOR.Vcl.ZALNETORBevel;
using ZALNETOR.Vcl.ZALNETORButtonBase;
using ZALNETOR.Vcl.ZALNETORCaret;
using ZALNETOR.Vcl.ZALNETORCustomEdit;
using ZALNETOR.Vcl.ZALNETORCustomImageList;
using ZALNETOR.Vcl.ZALNETOREditAutoComplete;
using ZALNETOR.Vcl.LMDSBtn;
using ZALNETOR.Vcl.ZALNETORBaseEdit;

namespace ZALNETOR.Vcl.ZALNETOREdit {
/// <summary>
/// Adds no fields or logic of its own; a DefaultValue attribute only tells the designer what counts
/// as default, it does not set the value the base class starts with.
/// </summary>
public class TLMDEdit : TLMDCustomEdit
{
	/// <summary>Class reference of TLMDEdit (the designer's palette entry).</summary>
	public class EditFactory : Borland.Delphi.System.ComponentClass
	{
		/// <summary>
		/// Single shared factory, created once by the static constructor below.
		/// </summary>
		public static EditFactory Instance;

		public EditFactory()
		{
			// Records which type this class reference stands for in the FInstanceTypeHandle field
			// inherited from ComponentClass.
			FInstanceTypeHandle = typeof(TLMDEdit).TypeHandle;
		}

		static EditFactory()
		{
			Instance = new EditFactory();
			// Forces TLMDEdit's static constructor, and through it Unit's class constructor, to
			// run when the factory type is initialized, before CreateInstance can build a control.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDEdit).TypeHandle);
		}

		/// <summary>
		/// Builds a new TLMDEdit for AOwner, which is passed straight to the base constructor.
		/// </summary>
		public override object CreateInstance(System.ComponentModel.Component AOwner)
		{
			return new TLMDEdit(AOwner);
		}
	}

	/// <summary>
	/// TLMDAboutVar is repeated on the property, the getter's return value and the setter's
	/// parameter; the value itself lives in the base.
	/// </summary>
	[Browsable(true)]
	[TLMDAboutVar]
	public string About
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

	[Browsable(true)]
	public TLMDEditAutoComplete AutoComplete
	{
		get
		{
			return base.AutoComplete;
		}
		set
		{
			base.AutoComplete = value;
		}
	}

	[DefaultValue((short)0)]
	[Browsable(true)]
	public bool AutoSelect
	{
		get
		{
			return base.AutoSelect;
		}
		set
		{
			base.AutoSelect = value;
		}
	}

	[DefaultValue((short)0)]
	[Browsable(true)]
	public bool AutoSize
	{
		get
		{
			return base.AutoSize;
		}
		set
		{
			base.AutoSize = value;
		}
	}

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

	[Browsable(true)]
	public TLMDCaret Caret
	{
		get
		{
			return base.Caret;
		}
		set
		{
			base.Caret = value;
		}
	}

	[DefaultValue((short)0)]
	[Browsable(true)]
	public TEditCharCase CharCase
	{
		get
		{
			return base.CharCase;
		}
		set
		{
			base.CharCase = value;
		}
	}

	[Browsable(true)]
	[DefaultValue((short)0)]
	public TAlignment Alignment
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

	[Browsable(true)]
	public TLMDSpecialButtons CustomButtons
	{
		get
		{
			return base.CustomButtons;
		}
		set
		{
			base.CustomButtons = value;
		}
	}

	[DefaultValue((short)9)]
	[Browsable(true)]
	public TLMDUserButtonStyle CustomButtonsStyle
	{
		get
		{
			return base.CustomButtonsStyle;
		}
		set
		{
			base.CustomButtonsStyle = value;
		}
	}

	[Browsable(true)]
	[DefaultValue(16)]
	public int CustomButtonWidth
	{
		get
		{
			return base.CustomButtonWidth;
		}
		set
		{
			base.CustomButtonWidth = value;
		}
	}

	[DefaultValue((short)0)]
	[Browsable(true)]
	public bool CustomButtonParentCtlXP
	{
		get
		{
			return base.CustomButtonParentCtlXP;
		}
		[param: In]
		set
		{
			base.CustomButtonParentCtlXP = value;
		}
	}

	[DefaultValue((short)0)]
	[Browsable(true)]
	public bool Flat
	{
		get
		{
			return base.Flat;
		}
		set
		{
			base.Flat = value;
		}
	}

	[Browsable(true)]
	[DefaultValue((short)0)]
	public bool FocusOnMouseAbove
	{
		get
		{
			return base.FocusOnMouseAbove;
		}
		set
		{
			base.FocusOnMouseAbove = value;
		}
	}

	/// <summary>
	/// Font is exposed as an explicit SpecialName accessor pair instead of a C# property, and
	/// stored_Font returns whatever the base predicate of the same name returns.
	/// </summary>
	[SpecialName]
	public TFont get_Font() => base.Font;
	[SpecialName]
	public void set_Font(TFont Value) => base.Font = Value;
	public bool stored_Font() => base.stored_Font();

	[Browsable(true)]
	public TLMD3DCaption Font3D
	{
		get
		{
			return base.Font3D;
		}
		set
		{
			base.Font3D = value;
		}
	}

	[DefaultValue((short)(-1))]
	[Browsable(true)]
	public bool HideSelection
	{
		get
		{
			return base.HideSelection;
		}
		set
		{
			base.HideSelection = value;
		}
	}

	[DefaultValue(-16777203)]
	[Browsable(true)]
	public TColor HighlightBack
	{
		get
		{
			return base.HighlightBack;
		}
		set
		{
			base.HighlightBack = value;
		}
	}

	[DefaultValue(-16777202)]
	[Browsable(true)]
	public TColor HighlightText
	{
		get
		{
			return base.HighlightText;
		}
		set
		{
			base.HighlightText = value;
		}
	}

	[DefaultValue(0)]
	[Browsable(true)]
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

	/// <summary>
	/// Same accessor-plus-stored_ pattern as Font, all forwarding to the base ImageList members.
	/// </summary>
	[SpecialName]
	public TLMDCustomImageList get_ImageList() => base.ImageList;
	[SpecialName]
	public void set_ImageList(TLMDCustomImageList aValue) => base.ImageList = aValue;
	public bool stored_ImageList() => base.stored_ImageList();

	[Browsable(true)]
	[DefaultValue(0)]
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

	[DefaultValue(0)]
	[Browsable(true)]
	public int MaxLength
	{
		get
		{
			return base.MaxLength;
		}
		set
		{
			base.MaxLength = value;
		}
	}

	[DefaultValue((short)0)]
	[Browsable(true)]
	public bool OEMConvert
	{
		get
		{
			return base.OEMConvert;
		}
		set
		{
			base.OEMConvert = value;
		}
	}

	[Browsable(true)]
	[DefaultValue((short)0)]
	public TLMDEditOptions Options
	{
		get
		{
			return base.Options;
		}
		set
		{
			base.Options = value;
		}
	}

	[Browsable(true)]
	public char PasswordChar
	{
		get
		{
			return base.PasswordChar;
		}
		set
		{
			base.PasswordChar = value;
		}
	}

	[Browsable(true)]
	[DefaultValue((short)0)]
	public bool ReadOnly
	{
		get
		{
			return base.ReadOnly;
		}
		set
		{
			base.ReadOnly = value;
		}
	}

	[Browsable(true)]
	[DefaultValue((short)0)]
	public bool TabOnEnter
	{
		get
		{
			return base.TabOnEnter;
		}
		set
		{
			base.TabOnEnter = value;
		}
	}

	[SpecialName]
	public string get_Text() => base.Text;
	[SpecialName]
	public void set_Text([In] string aValue) => base.Text = aValue;
	public bool stored_Text() => base.stored_Text();

	[DefaultValue((short)0)]
	[Browsable(true)]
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

	/// <summary>
	/// Synchronized makes each method lock on the control instance, so concurrent get and set calls
	/// on one control run one at a time.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public TLMDOnBtnClick get_OnBtnClick() => base.get_OnBtnClick();
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void set_OnBtnClick(TLMDOnBtnClick Value) => base.set_OnBtnClick(Value);

	/// <summary>
	/// Adding or removing a handler goes to the base OnBtnClick event under the same instance lock
	/// as the accessor methods above.
	/// </summary>
	public event TLMDOnBtnClick OnBtnClick
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			base.OnBtnClick += value;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			base.OnBtnClick -= value;
		}
	}

	/// <summary>
	/// Runs Unit's class constructor before TLMDEdit is first used, so unit-level setup is in place
	/// before any instance exists.
	/// </summary>
	static TLMDEdit()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
	}

	/// <summary>
	/// Adds nothing beyond the base constructor, so initial property values come from
	/// TLMDCustomEdit.
	/// </summary>
	public TLMDEdit(System.ComponentModel.Component aOwner) : base(aOwner)
	{
	}
}
}
