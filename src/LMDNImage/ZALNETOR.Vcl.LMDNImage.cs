using System.ComponentModel;
using Borland.Vcl.Graphics;
namespace ZALNETOR.Vcl.LMDNImage
{
	/// <summary>
	/// Makes Bitmap and Control browsable; all behaviour comes from TLMDCustomNImage.
	/// </summary>
	public class TLMDNImage : ZALNETORCustomNImage.TLMDCustomNImage
	{
		public class NImageFactory : Borland.Delphi.System.ComponentClass
		{
			public static NImageFactory Instance;

			public NImageFactory()
			{
				FInstanceTypeHandle = typeof(TLMDNImage).TypeHandle;
			}

			static NImageFactory()
			{
				Instance = new NImageFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDNImage).TypeHandle);
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TLMDNImage(AOwner);
			}
		}

		/// <summary>
		/// (Inherited from TLMDNImage)
		/// <para>The <see cref="Bitmap"/> property contains the internal bitmap of the control. </para>
		/// </summary>
		[Browsable(true)]
		public new TBitmap Bitmap
		{
			get
			{ 
				return base.Bitmap;
			}		
		
			// Copies the given bitmap; the caller still owns it.
			set
			{ 
				base.Bitmap = value;
			}
		
		}
		/// <summary>
		/// (Inherited from TLMDNImage)
		/// <para><see cref="Control"/> specifies a graphic control on the form, which image may be used as a source for the 
		/// TLMDNImage display.</para>
		/// </summary>
		[Browsable(true)]
		public new ZALNETORCustomNImage.TLMDCustomNImage Control
		{
			get
			{ 
				return base.Control;
			}		
		
			// Setting the control to itself or to the current value does nothing.
			set
			{ 
				base.Control = value;
			}
		
		}

		public TLMDNImage(Component AOwner): base(AOwner)
		{}
	}
}
