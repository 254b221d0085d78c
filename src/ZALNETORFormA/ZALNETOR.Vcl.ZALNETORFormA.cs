using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;

namespace ZALNETOR.Vcl.ZALNETORFormA
{
	/// <summary>
	/// This class defines how TLMDFormA will behave when it is docking a main 
	/// form in a windows desktop.
	/// </summary>
	public partial class TLMDAutoDockObject : ZALNETOR.Vcl.ZALNETORObject.TLMDObject
	{
		internal bool FEnabled, FAfterMove;
		internal TLMDAutoDockSides FSides, FMoveOut;
		internal int FLeft, FRight, FTop, FBottom;

		/// <summary>
		/// Creates a new instance of the TLMDAutoDockObject class with default values.
		/// </summary>
		public TLMDAutoDockObject()
			: base()
		{
			// Auto-docking starts disabled; all four sides dock and release by default, matching
			// the DefaultValue of 15 on Sides and MoveOut.
			FEnabled = false;
			FSides = TLMDAutoDockSides.adLeft | TLMDAutoDockSides.adTop | TLMDAutoDockSides.adBottom | TLMDAutoDockSides.adRight;
			FMoveOut = TLMDAutoDockSides.adLeft | TLMDAutoDockSides.adTop | TLMDAutoDockSides.adBottom | TLMDAutoDockSides.adRight;
			// The four edge distances default to 40, matching the DefaultValue(40) attributes;
			// changing either one without the other would make the designer stream the wrong
			// values.
			FLeft = 40;
			FRight = 40;
			FTop = 40;
			FBottom = 40;
			FAfterMove = true;
		}
		
		/// <summary>
		/// The AfterMove property determines when the form will
		/// be snapped to the windows desktop.
		/// </summary>
		[Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool AfterMove
		{
			get
			{
				return FAfterMove;
			}
			
			set
			{
				FAfterMove = value;
			}
		}
		
		[Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public bool Enabled
		{
			get
			{
				return FEnabled;
			}
			
			set
			{
				FEnabled = value;
			}
		}
		
		/// <summary>
		/// Property Sides determines auto-docking sides.
		/// </summary>
		[Browsable(true)]
		[System.ComponentModel.DefaultValue((short)15)]
		public TLMDAutoDockSides Sides
		{
			get
			{
				return FSides;
			}
			
			set
			{
				FSides = value;
			}
		}
		
		/// <summary>
		/// Property MoveOut determines auto-releasing sides.
		/// </summary>
		[Browsable(true)]
		[System.ComponentModel.DefaultValue((short)15)]
		public TLMDAutoDockSides MoveOut
		{
			get
			{
				return FMoveOut;
			}
			
			set
			{
				FMoveOut = value;
			}
		}
		
		[Browsable(true)]
		[System.ComponentModel.DefaultValue(40)]
		public int Left
		{
			get
			{
				return FLeft;
			}
			
			set
			{
				FLeft = value;
			}
		}
		
		[Browsable(true)]
		[System.ComponentModel.DefaultValue(40)]
		public int Right
		{
			get
			{
				return FRight;
			}
			
			set
			{
				FRight = value;
			}
		}
		
		[Browsable(true)]
		[System.ComponentModel.DefaultValue(40)]
		public int Top
		{
			get
			{
				return FTop;
			}
			
			set
			{
				FTop = value;
			}
		}
		
		[Browsable(true)]
		[System.ComponentModel.DefaultValue(40)]
		public int Bottom
		{
			get
			{
				return FBottom;
			}
			
			set
			{
				FBottom = value;
			}
		}
		
		/// <summary>
		/// Forces the unit's static initialization to run before this class is used.
		/// </summary>
		static TLMDAutoDockObject()
		{
			RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORFormA.Unit).TypeHandle);
		}
		
		/// <summary>
		/// Class wrap.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class AutoDockObjectFactory : ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory
		{
			public static new AutoDockObjectFactory Instance;
			public AutoDockObjectFactory()
				: base()
			{
				FInstanceTypeHandle = typeof(TLMDAutoDockObject).TypeHandle;
				FClassParent = ZALNETOR.Vcl.ZALNETORObject.TLMDObject.ObjectFactory.Instance;
			}
			
			/// <summary>
			/// Creates the shared factory instance, then makes sure TLMDAutoDockObject is
			/// initialized.
			/// </summary>
			static AutoDockObjectFactory()
			{
				Instance = new TLMDAutoDockObject.AutoDockObjectFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TLMDAutoDockObject).TypeHandle);
			}
			
			public override object CreateInstance()
			{
				return new TLMDAutoDockObject();
			}
		}
	}
}
