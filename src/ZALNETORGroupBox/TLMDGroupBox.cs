using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using ZALNETOR.Vcl.ZALNETORCustomGroupBox;
using ZALNETOR.Vcl.ZALNETORCustomImageList;

namespace ZALNETOR.Vcl.ZALNETORGroupBox
{
	/// <summary>
	/// The group box: TLMDCustomGroupBox with its image-list background published. It frames its
	/// children with the bevel (or a standard inset frame) and draws its caption on the frame at
	/// the side Alignment names.
	/// </summary>
	public class TLMDGroupBox : TLMDCustomGroupBox
	{
		/// <summary>
		/// Class reference of TLMDGroupBox.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TLMDGroupBoxFactory : ComponentClass
		{
			public static TLMDGroupBoxFactory Instance;

			public TLMDGroupBoxFactory()
			{
				FInstanceTypeHandle = typeof(TLMDGroupBox).TypeHandle;
			}

			static TLMDGroupBoxFactory()
			{
				Instance = new TLMDGroupBoxFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDGroupBox).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDGroupBox(AOwner);
			}
		}

		public TLMDGroupBox(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[Browsable(true)]
		public new TLMDCustomImageList ImageList
		{
			get { return base.ImageList; }
			set { base.ImageList = value; }
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public new int ImageIndex
		{
			get { return base.ImageIndex; }
			set { base.ImageIndex = value; }
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public new int ListIndex
		{
			get { return base.ListIndex; }
			set { base.ListIndex = value; }
		}

		static TLMDGroupBox()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
