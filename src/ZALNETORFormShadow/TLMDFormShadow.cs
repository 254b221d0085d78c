/*
 * Gives the owning form a drop shadow made of two borderless alpha-blended forms, one strip along
 * the right edge and one along the bottom. WndProc reacts to the owner's messages: moves and size
 * changes reposition the strips, activation, showing and minimizing switch their alpha between 0
 * and ShadowAlpha, and destruction frees them. CreateShadow builds the strips from Init, or later
 * from ShowShadow once IsNoShadow reports that the form qualifies. DestroyShadow frees them, and
 * every other helper checks both strip fields for null first. Changes to the shadow settings
 * arrive through GetChange. The constructor accepts only a TForm owner that is not an MDI child
 * and allows one instance per owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Controls;
using Borland.Vcl.Graphics;
using Borland.Vcl.Messages;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORShadow;
using ZALNETOR.Vcl.ZALNETORWndProcComponent;
using ZALNETOR.Vcl.ZALNETORClass;
using ZALNETOR.Vcl;

namespace ZALNETOR.Vcl.ZALNETORFormShadow
{
	public partial class TLMDFormShadow : TLMDWndProcComponent
	{
		/// <summary>
		/// Bit tested against the component state; while it is set, strips are neither built nor
		/// updated, and RestoreState keeps them.
		/// </summary>
		private const int ComponentStateDesigning = 16;

		/// <summary>
		/// Created in the constructor with its OnChange wired to GetChange, and freed in Dispose.
		/// </summary>
		internal TLMDShadow FShadow;
		/// <summary>
		/// Both strips are created with the owner form as their owner, then freed and set to null
		/// by DestroyShadow.
		/// </summary>
		internal TForm FShadowFormRight;
		internal TForm FShadowFormBottom;
		/// <summary>
		/// Opacity that ShowShadow gives the strips; the constructor sets it to 200.
		/// </summary>
		internal byte FShadowAlpha;
		/// <summary>
		/// Backs ShowInActive: when false, deactivating the owner hides the shadow.
		/// </summary>
		internal bool FIAShadow;

		private const int WM_DESTROY = 0x0002;
		private const int WM_MOVE = 0x0003;
		private const int WM_SIZE = 0x0005;
		private const int WM_ACTIVATE = 0x0006;
		private const int WM_CLOSE = 0x0010;
		private const int WM_SHOWWINDOW = 0x0018;
		private const int WM_WINDOWPOSCHANGED = 0x0047;
		private const int WM_NCHITTEST = 0x0084;
		private const int WM_NCMOUSEMOVE = 0x00A0;
		private const int WM_NCLBUTTONDOWN = 0x00A1;
		private const int WM_NCLBUTTONUP = 0x00A2;
		private const int WM_MOUSEMOVE = 0x0200;
		private const int WM_LBUTTONUP = 0x0202;
		/// <summary>
		/// Handled in WndProc by rebuilding both strips after the base has processed the message.
		/// </summary>
		private const int ZALNETOR_SETSIZE = 0xB033;

		private const int SIZE_RESTORED = 0;
		private const int SIZE_MINIMIZED = 1;
		private const int SIZE_MAXIMIZED = 2;
		private const int SIZE_MAXSHOW = 3;
		private const int SIZE_MAXHIDE = 4;

		#region internal values

		internal void CreateShadow()
		{

            // Strips are built only when that bit is clear, Enabled is true, the owner is a TForm
            // and FShadow exists; existing strips are reused.
            if ((((int)TComponentHelper.get_ComponentState(this) & ComponentStateDesigning) == 0) && Enabled && TComponentHelper.get_Owner(this) is TForm && FShadow != null)
			{

                TForm Wnd = TComponentHelper.get_Owner(this) as TForm;

				if ( FShadowFormRight == null )
					FShadowFormRight = new TForm( Wnd );

				if ( FShadowFormBottom == null )
					FShadowFormBottom = new TForm( Wnd );

				FShadowFormRight.BorderStyle = TFormBorderStyle.bsNone;
				FShadowFormRight.AlphaBlend = true;

				FShadowFormBottom.BorderStyle = TFormBorderStyle.bsNone;
				FShadowFormBottom.AlphaBlend = true;

				// Each strip paints its shadow whenever it is painted.
				FShadowFormRight.OnPaint = new TNotifyEvent( ShadowPaint );
				FShadowFormBottom.OnPaint = new TNotifyEvent( ShadowPaint );

				// The strips are shown while still invisible, then positioned, then switched to the
				// shadow alpha and painted, and the owner is repainted last.
				HideShadow();
				FShadowFormBottom.Show();
				FShadowFormRight.Show();

				MoveShadow();
				ShowShadow();
				Wnd.Repaint();
			}
		}

		internal void DestroyShadow()
		{
			if ( FShadowFormRight != null )
			{
				FShadowFormRight.Free();
				FShadowFormRight = null;
			}

			if ( FShadowFormBottom != null )
			{
				FShadowFormBottom.Free();
				FShadowFormBottom = null;
			}
		}

		/// <summary>
		/// hssSolid fills the strip's client area with a solid brush, hssTracing fills it with a
		/// pattern made from the shadow color's brush bitmap, and other styles draw nothing.
		/// </summary>
		internal void DrawShadowPattern( TForm AShadowForm )
		{
			TRect Rect;
			TCanvas Canvas;

			if ( FShadow != null )
			{
				Rect = AShadowForm.ClientRect;

				switch ( FShadow.Style )
				{
					case ZALNETORGraph.TLMDShadowStyle.hssSolid:
						Canvas = AShadowForm.Canvas;

						Canvas.Brush.Style = TBrushStyle.bsSolid;
						Canvas.Brush.Color = FShadow.Color;
						Canvas.FillRect( Rect );
						break;
					case ZALNETORGraph.TLMDShadowStyle.hssTracing:
						ZALNETORUtils.Unit.ZALNETORFillPattern( AShadowForm.Canvas.Handle, Rect, 
							ZALNETORClass.Unit.ZALNETORApplication.GetBrushBitmap(FShadow.Color) );
						break;
				}
			}
		}

		internal void ShadowPaint( Object Sender )
		{
			DrawShadowPattern( Sender as TForm );
		}

		internal void HideShadow()
		{
			if ( FShadowFormRight != null && FShadowFormBottom != null )
			{
				// Hiding makes the strips fully transparent; ShowShadow then raises them to
				// FShadowAlpha and repaints the pattern.
				FShadowFormRight.AlphaBlendValue = 0;
				FShadowFormBottom.AlphaBlendValue = 0;
			}
		}

		/// <summary>
		/// Returns false only for a visible form that is neither minimized nor maximized and is
		/// either an MDI frame or active; a non-form owner always returns true.
		/// </summary>
		internal Boolean IsNoShadow()
		{
            if ( TComponentHelper.get_Owner(this) is TForm )
			{
	TForm Wnd = TComponentHelper.get_Owner(this) as TForm;

				if ( Wnd.Visible && Borland.Vcl.Windows.Unit.IsIconic( Wnd.Handle ) == false &&
					 Borland.Vcl.Windows.Unit.IsZoomed( Wnd.Handle ) == false &&
					( Wnd.FormStyle == TFormStyle.fsMDIForm || Wnd.Active ) )
					return false;
				
					return true;
			}
			else
				return true;
		}

		/// <summary>
		/// Uses screen coordinates from GetWindowRect. With a window at (100,100)-(500,400) and
		/// Depth 5, the right strip sits at 500,105 and is 5 by 295; the bottom strip sits at
		/// 105,400 and is 400 by 5, so it also covers the corner at 500..505.
		/// </summary>
		internal void MoveShadow()
		{
			if ( FShadowFormRight != null && FShadowFormBottom != null )
			{
				TLMDShadow Sh;
	TForm Wnd = TComponentHelper.get_Owner(this) as TForm;
				TRect Rect;

				Borland.Vcl.Windows.Unit.GetWindowRect( Wnd.Handle, out Rect );
				Sh = FShadow;

				FShadowFormRight.Left = Rect.Right;
				FShadowFormRight.Top = Rect.Top+(int)Sh.Depth;
				FShadowFormRight.Width = (int)Sh.Depth;
				FShadowFormRight.Height = Rect.Bottom-Rect.Top-(int)Sh.Depth;

				FShadowFormBottom.Left = Rect.Left+(int)Sh.Depth;
				FShadowFormBottom.Top = Rect.Bottom;
				FShadowFormBottom.Width = Rect.Right-Rect.Left;
				FShadowFormBottom.Height = (int)Sh.Depth;
			}
		}

		/// <summary>
		/// Copies into the owned settings object; its OnChange then reaches GetChange.
		/// </summary>
		internal void SetShadow( TLMDShadow aValue )
		{
			FShadow.Assign( aValue );
		}

		internal void ShowShadow()
		{
			// A shadow that started before its form was shown has no strips yet: they are made
			// when the form is shown and active.
			if ( FShadowFormRight == null && !IsNoShadow() )
			{
				CreateShadow();
				return;
			}
			// Raising the alpha makes the strips visible, and the pattern is redrawn directly
			// instead of waiting for a paint.
			if ( FShadowFormRight != null && FShadowFormBottom != null )
			{
				FShadowFormRight.AlphaBlendValue = FShadowAlpha;
				FShadowFormBottom.AlphaBlendValue = FShadowAlpha;
				DrawShadowPattern( FShadowFormRight );
				DrawShadowPattern( FShadowFormBottom );
			}
		}

		#endregion

		#region Message handlers

		protected internal override void Init() 
		{
			base.Init();

			// Builds the strips at once if the form already qualifies; otherwise ShowShadow builds
			// them later.
			if ( !IsNoShadow() )
				CreateShadow();
		}

		protected internal override void GetChange( Object Sender )	
		{	
			// Only a change from FShadow, at run time with both strips present, repositions and
			// repaints them; every other change goes to the base.
			if ( Equals( Sender, FShadow ) && (((int)TComponentHelper.get_ComponentState(this) & ComponentStateDesigning) == 0) &&
				FShadowFormRight != null && FShadowFormBottom != null )
			{
				MoveShadow();
				ShowShadow();
			}
			else
				base.GetChange( null );
		}

		protected internal override void RestoreState()	
		{
			base.RestoreState();
			// After the base restores its state, the strips are freed at run time.
			if ( (((int)TComponentHelper.get_ComponentState(this) & ComponentStateDesigning) == 0) )
				DestroyShadow();
		}

		protected internal override void WndProc( ref TMessage Message )
		{
			switch ( Message.Msg ) {
				// Mouse and hit-test messages go only to the base, so they never move or repaint
				// the strips.
				case WM_NCHITTEST:
				case WM_NCMOUSEMOVE:
				case WM_NCLBUTTONDOWN:
				case WM_NCLBUTTONUP:
				case WM_MOUSEMOVE:
				case WM_LBUTTONUP:
					base.WndProc( ref Message );
					return;
				case ZALNETOR_SETSIZE:
					base.WndProc( ref Message );
					DestroyShadow();
					CreateShadow();
                    return;
			}

			// All remaining messages reach the base first, and the strips then follow the form's
			// new state.
			base.WndProc( ref Message );

			switch ( Message.Msg )	{
				case WM_CLOSE:
					// Closing the owner also closes both strips.
					if ( FShadowFormRight != null )
						FShadowFormRight.Close();
					if ( FShadowFormBottom != null )
						FShadowFormBottom.Close();
					break;
				case WM_DESTROY:
					DestroyShadow();
					break;
				case WM_ACTIVATE:
                    TWMActivate WM_Activate = new TWMActivate(Message);
					
                    // Minimizing hides the shadow, and deactivating hides it unless ShowInActive
                    // is set. Activation shows it unless IsNoShadow objects, which can also create
                    // the strips for the first time.
                    if (WM_Activate.Minimized!=false)
						HideShadow();
					else if( WM_Activate.Active == 0 )	{
						if ( !FIAShadow )
							HideShadow();
					}
					else if ( IsNoShadow() )
						HideShadow();
					else
						ShowShadow();
					break;
				case WM_SHOWWINDOW:
					// A nonzero WParam means the window is being shown, and a zero WParam means it
					// is being hidden.
					if ( Message.WParam != 0 )	
						if ( !IsNoShadow() )
							ShowShadow();
						else
							HideShadow();
					else
						HideShadow();
					break;
				case WM_MOVE:
					// The strips are hidden while they are repositioned, then shown again at the
					// new place.
					HideShadow();
					MoveShadow();
					ShowShadow();
                    break;
                case WM_WINDOWPOSCHANGED:
					// Any window position change that leaves the form unqualified, such as losing
					// activation or becoming hidden, hides the shadow.
					if ( IsNoShadow() ) 
						HideShadow();
					break;
				case WM_SIZE:
					// Restoring moves and shows the strips, while minimizing and the maximize
					// notifications hide them. Any other WParam hides, moves and shows them again.
					switch ( Message.WParam )
					{
						case SIZE_RESTORED:
							MoveShadow();
							ShowShadow();
							break;
						case SIZE_MINIMIZED:
						case SIZE_MAXIMIZED:
						case SIZE_MAXSHOW:
						case SIZE_MAXHIDE:
							HideShadow();
							break;
						default:
							HideShadow();
							MoveShadow();
							ShowShadow();
							break;
					}
					break;

			}
		}

		#endregion

		#region Constructor/ destructor

        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public partial class FormShadowFactory: TLMDWndProcComponent.WndProcComponentFactory
        {
            public static new FormShadowFactory Instance;
            public FormShadowFactory()
            {
                FInstanceTypeHandle = typeof(TLMDFormShadow).TypeHandle;
                FClassParent = TLMDWndProcComponent.WndProcComponentFactory.Instance;
            }
            static FormShadowFactory(){ Instance = new TLMDFormShadow.FormShadowFactory() ; RuntimeHelpers.RunClassConstructor(typeof(TLMDFormShadow).TypeHandle); }
            public override System.Object CreateInstance(Component AOwner)
            {
                return new TLMDFormShadow( AOwner );
            }
        }
        public TLMDFormShadow(Component AOwner)
            : base(AOwner)
		{
            // The owner must be a TForm that is not an MDI child, and it may carry only one
            // instance of this class; each violation raises LMDEOneInstError.
            if (!(AOwner is TForm))
                throw new LMDEOneInstError(ZALNETORCustomComponent.TLMDCustomComponent.ClassName(Borland.Delphi.System.Unit.ClassOf(this) as FormShadowFactory) + ": AOwner is not TForm", 0);


            if ((TComponentHelper.get_Owner(this) as TForm).FormStyle == TFormStyle.fsMDIChild)
                throw new LMDEOneInstError(ZALNETORCustomComponent.TLMDCustomComponent.ClassName(Borland.Delphi.System.Unit.ClassOf(this) as FormShadowFactory) + ": owner form style cannot be fsMDIChild", 0);
			
			if ( ZALNETORClass.Unit.ZALNETORCheckForSameClass( TComponentHelper.get_Owner(this), FormShadowFactory.Instance, false ) )
				throw new LMDEOneInstError( ZALNETORCustomComponent.TLMDCustomComponent.ClassName(Borland.Delphi.System.Unit.ClassOf(this) as FormShadowFactory), 0 );

			// Defaults: strips at alpha 200, MDI handling on, and the shadow kept while the form
			// is inactive.
			FShadowAlpha = 200;
			FHandleMDI = true;
			FShadow = new TLMDShadow();
			FShadow.OnChange = new TNotifyEvent( GetChange );
			FIAShadow = true;
		}

		public override void Dispose() 
		{
			if ( !Disposed_ )
			{
				// The strips are freed before the settings object they paint from.
				DestroyShadow();

				FShadow.Free();
							
				base.Dispose();

				Disposed_ = true;
			}
		}

		#endregion

		[ZALNETORBase.TLMDAboutVar]
		[BrowsableAttribute(true)]
		public new string About
		{
			[return: ZALNETORBase.TLMDAboutVar] 
			get { return base.About; }
			[param: ZALNETORBase.TLMDAboutVar] 
			set { base.About = value; }
		}

		[BrowsableAttribute(true)]
		public TLMDShadow Shadow
		{
			get { return FShadow; }
			set { SetShadow( value ); }
		}

		[DefaultValue((short)(-1))]
		[BrowsableAttribute(true)]
		public new bool Enabled
		{
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}
		
		/// <summary>
		/// The setter only stores the value; it reaches the strips at the next ShowShadow.
		/// </summary>
		[BrowsableAttribute(true)]
		public byte ShadowAlpha
		{
			get { return FShadowAlpha; }
			set { FShadowAlpha = value; }
		}
		[DefaultValue((short)(-1))]
		[BrowsableAttribute(true)]
		public bool ShowInActive
		{
			get { return FIAShadow; }
			set { FIAShadow = value; }
		}
	}
}
