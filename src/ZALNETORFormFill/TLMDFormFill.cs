/*
 * Paints a form's client area from an owned fill object, optionally through a cached bitmap.
 * Changes to the fill object arrive at GetChange, which may discard the cache and recomputes
 * EraseBack before notifying the base class. Image-list changes first copy the selected bitmap
 * into the fill object and then take the same path. In control paint mode with a non-empty fill,
 * PaintClientArea draws the cached bitmap for gradients or when Buffered is on, rebuilding it as
 * needed, and otherwise fills the device context directly.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;



using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Controls;
using Borland.Delphi;
using Borland.Vcl.Graphics;
using Borland.Delphi.System;
using Borland.Vcl.Messages;
using Borland.Vcl.Classes;
using Borland.Vcl.Windows;
using Borland.Vcl.StdCtrls;
using ZALNETOR.Vcl;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl.ZALNETORFillObject;
using ZALNETOR.Vcl.ZALNETORCustomFormFill;
using ZALNETOR.Vcl.ZALNETORGraph;

namespace ZALNETOR.Vcl.ZALNETORFormFill
{
    public partial class TLMDFormFill : TLMDCustomFormFill
	{
		/// <summary>
		/// Bit tested against the component state in the constructor; while it is set, a second
		/// component of this class on the same owner raises an error.
		/// </summary>
		private const int ComponentStateDesigning = 16;

		/// <summary>
		/// Created in the constructor, updated through Assign by the FillObject setter, and freed
		/// in Dispose.
		/// </summary>
		internal TLMDFillObject FFillObject;

		/// <summary>
		/// Copies aValue's settings into the existing instance instead of storing aValue's
		/// reference, so Dispose frees only the instance this component created.
		/// </summary>
		internal void SetFillObject(TLMDFillObject aValue)
		{
			FFillObject.Assign( aValue );
		}

		/// <summary>
		/// Owner-draw mode always erases the background, control mode erases only for
		/// size-dependent fills, and other modes leave EraseBack unchanged.
		/// </summary>
		internal void SetEraseMode()
		{
			if ( PaintMode == ZALNETORCustomFormFill.TLMDPaintMode.pcOwnerDraw )
				EraseBack = true;
			else if ( PaintMode == ZALNETORCustomFormFill.TLMDPaintMode.pcControl )
				EraseBack = FFillObject.SizeDependent;
		}

		protected internal override void GetChange( Object Sender )
		{
			// Gradients keep their cached bitmap here because PaintClientArea rebuilds it on a
			// flag or size change; other fills discard a non-empty cache so a stale image is not
			// drawn.
			if ( PaintMode == ZALNETORCustomFormFill.TLMDPaintMode.pcControl && FFillObject.Style != ZALNETORGraph.TLMDFillStyle.sfGradient &&
				  FBack != null && !FBack.Empty )
				DestroyBuffer();
			
			// A fill change can alter SizeDependent, so the erase mode is recomputed on every
			// change.
			SetEraseMode();
			base.GetChange((Object)null);
		}

		protected internal override void GetIMLChange( Object Sender )
		{
			// With an image list, the image at ListIndex and ImageIndex is copied into the fill's
			// ListBitmap; without one, ListBitmap is cleared before the normal change path runs.
			if (!IMLEmpty() )
			ImageList.GetBitmapItem( ListIndex, ImageIndex, FFillObject.ListBitmap );
		else
			FFillObject.ListBitmap=null;

			GetChange(Sender);
		}

		protected internal override void Loaded()
		{
			base.Loaded();
			// Runs after the base has finished loading, so the erase mode reflects the final
			// PaintMode and fill.
			SetEraseMode();
		}

		protected internal override Boolean PaintClientArea( [HDC] uint DC )
		{
			// Other paint modes and empty fills use the base painting.
			if ( PaintMode != ZALNETORCustomFormFill.TLMDPaintMode.pcControl || FillObject.Empty )     
				return base.PaintClientArea( DC );
			else
			{
				Borland.Vcl.Forms.TForm Wnd = this.WndOwner;
                // Only this wrapper around DC is freed in the finally block.
                TCanvas Canvas = new TCanvas();
				try
				{
					Canvas.Handle = DC;

					// Gradients always go through the cached bitmap, even when Buffered is off.
					if ( FillObject.Style == ZALNETORGraph.TLMDFillStyle.sfGradient || Buffered )
					{
						if ( FBack == null )
							FBack = new TBitmap();

						// Rebuilt when FFlag is set or the size differs: a 300x200 cache after the
						// client grows to 320x200 is refilled at 320x200.
						if ( FFlag || !Borland.Vcl.Types.Unit.EqualRect( Borland.Vcl.Types.Unit.Rect( 0, 0, FBack.Width, FBack.Height ), WndOwner.ClientRect ) )
						{
							FBack.FreeImage();
							FBack.Width = Wnd.ClientWidth;
							FBack.Height = Wnd.ClientHeight;
							FillObject.FillCanvas( FBack.Canvas, Wnd.ClientRect, 0 );
						}

						// The gradient palette is realized on the target canvas before the bitmap
						// is drawn.
						FillObject.Gradient.SetRealPalette( Canvas );
						Canvas.Draw( 0, 0, FBack );
						return true;
					}
					else
						return FillObject.FillCanvas(Canvas, Borland.Vcl.Types.Unit.Rect( 0, 0, Wnd.ClientWidth+1, Wnd.ClientHeight+1 ),
							WndOwner.Color );
				}
				finally
				{
					Canvas.Free();
				}

			}
		}

		#region Constructor/ Destructor
        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public partial class FormFillFactory: TLMDCustomFormFill.FormFillFactory
        {
            public static new FormFillFactory Instance;
            public FormFillFactory()
            {
                FInstanceTypeHandle = typeof(TLMDFormFill).TypeHandle;
                FClassParent = TLMDCustomFormFill.FormFillFactory.Instance;
            }
            /// <summary>
            /// Creating the singleton factory also forces TLMDFormFill's own class constructor to
            /// run.
            /// </summary>
            static FormFillFactory(){ Instance = new TLMDFormFill.FormFillFactory() ; RuntimeHelpers.RunClassConstructor(typeof(TLMDFormFill).TypeHandle); }
			
            
			public override System.Object CreateInstance(Component AOwner)
            {
                return new TLMDFormFill( AOwner );
            }
        }
		public TLMDFormFill( Component AOwner )
			:base( AOwner )
		{
			FFillObject = new TLMDFillObject();
			FFillObject.OnChange = new TNotifyEvent( GetChange );
			// Buffered defaults to true, so by default every fill goes through the cached bitmap.
			Buffered = true;
			if ( ((int)TComponentHelper.get_ComponentState(this) & ComponentStateDesigning) != 0 && ZALNETORClass.Unit.ZALNETORCheckForSameClass( AOwner, this.ClassType(), false ) )
				throw  new LMDEOneInstError( ZALNETORCustomComponent.TLMDCustomComponent.ClassName( Borland.Delphi.System.Unit.ClassOf(this) as FormFillFactory ), 0 );
		}

		public override void Dispose()
		{
			// Disposed_ makes repeated calls do nothing; OnChange is cleared before the fill
			// object is freed.
			if ( !Disposed_ )
			{
				FFillObject.OnChange = null;
				Object __Temp = FFillObject;
				// FreeAndNil needs an Object reference, so a temporary is used and the field ends
				// up null.
				Borland.Vcl.SysUtils.Unit.FreeAndNil( ref __Temp );
				FFillObject = (TLMDFillObject)__Temp;

				base.Dispose();
				Disposed_ = true;
			}
		}

		#endregion
		
		public new ZALNETORCustomImageList.TLMDCustomImageList ImageList
		{
			get { return base.get_ImageList(); }
			set { base.set_ImageList(value); }
		}
		
		public new bool stored_ImageList()
		{	return base.stored_ImageList();
		}
		
		[DefaultValue(0)]
		[BrowsableAttribute(true)]
		public new int ImageIndex
		{
			get { return base.ImageIndex; }
			set { base.ImageIndex = value; }
		}
		
		[BrowsableAttribute(true)]
		public TLMDFillObject FillObject
		{
			get { return FFillObject; }
			set { SetFillObject( value ); }
		}
		
		[BrowsableAttribute(true)]
		[DefaultValue(0)]
		public new int ListIndex
		{
			get { return base.ListIndex; }
			set { base.ListIndex = value; }
		}
	}
}
