using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Classes;
using Borland.Vcl.Messages;
using Borland.Vcl.Types;
using ZALNETOR.Vcl.ZALNETORWndProcComponent;

namespace ZALNETOR.Vcl.ZALNETORFormA
{
	/// <summary>
	/// Settings of its owner form: whether it takes files dropped from the shell, its maximized
	/// place and size, and its smallest and largest size while the user resizes it (answered to
	/// WM_GETMINMAXINFO). Values left 0 keep the system's.
	/// </summary>
	public partial class TLMDForm : TLMDWndProcComponent
	{
		private const int StateDesigning = 16;

		internal bool FAcceptFiles;
		/// <summary>
		/// Left, Top, Width and Height of the maximized form, as the editor stores them.
		/// </summary>
		internal TRect FMaximizedRect;
		internal TPoint FTrackMax;
		internal TPoint FTrackMin;

		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class FormFactory : TLMDWndProcComponent.WndProcComponentFactory
		{
			public static new FormFactory Instance;
			public FormFactory()
			{
				FInstanceTypeHandle = typeof(TLMDForm).TypeHandle;
				FClassParent = TLMDWndProcComponent.WndProcComponentFactory.Instance;
			}
			static FormFactory()
			{
				Instance = new TLMDForm.FormFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDForm).TypeHandle);
			}
			public override object CreateInstance(Component AOwner)
			{
				return new TLMDForm(AOwner);
			}
		}

		public TLMDForm(Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Tells the shell whether the owner form takes dropped files; only at run time and once
		/// the form has a window.
		/// </summary>
		internal void UpdateAcceptFiles()
		{
			if ((((int)TComponentHelper.get_ComponentState(this) & StateDesigning) == 0) && WndHandle != 0)
				Borland.Vcl.ShellAPI.Unit.DragAcceptFiles(WndHandle, FAcceptFiles && Enabled);
		}

		protected internal override void Init()
		{
			base.Init();
			UpdateAcceptFiles();
		}

		protected internal override void EnabledChanged()
		{
			base.EnabledChanged();
			UpdateAcceptFiles();
		}

		/// <summary>
		/// Fills the form's WM_GETMINMAXINFO answer with the values that are set.
		/// </summary>
		protected internal override void WndProc(ref TMessage Message)
		{
			base.WndProc(ref Message);
			if (Message.Msg == Borland.Vcl.Messages.Unit.WM_GETMINMAXINFO && Enabled && Message.Data is Borland.Vcl.Windows.TMinMaxInfo)
			{
				Borland.Vcl.Windows.TMinMaxInfo info = (Borland.Vcl.Windows.TMinMaxInfo)Message.Data;
				if (FMaximizedRect.Right > 0 && FMaximizedRect.Bottom > 0)
				{
					info.ptMaxPosition = new TPoint(FMaximizedRect.Left, FMaximizedRect.Top);
					info.ptMaxSize = new TPoint(FMaximizedRect.Right, FMaximizedRect.Bottom);
				}
				if (FTrackMax.X > 0 && FTrackMax.Y > 0)
					info.ptMaxTrackSize = FTrackMax;
				if (FTrackMin.X > 0 && FTrackMin.Y > 0)
					info.ptMinTrackSize = FTrackMin;
				Message.Result = 0;
			}
		}

		/// <summary>
		/// aValue holds Left, Top, Width and Height; all 0 gives the system's maximized place back.
		/// </summary>
		public void SetMaximizedRect(TRect aValue)
		{
			FMaximizedRect = aValue;
		}

		public void SetTrackMaxValues(TPoint aValue)
		{
			FTrackMax = aValue;
		}

		public void SetTrackMinValues(TPoint aValue)
		{
			FTrackMin = aValue;
		}

		[DefaultValue(false)]
		[Browsable(true)]
		public bool AcceptFiles
		{
			get { return FAcceptFiles; }
			set
			{
				if (value != FAcceptFiles)
				{
					FAcceptFiles = value;
					UpdateAcceptFiles();
				}
			}
		}

		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public new bool Enabled
		{
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}

		static TLMDForm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
		}
	}
}
