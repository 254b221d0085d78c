/*
 * Provides TLMDCheckGroup, the concrete check group that shows the inherited Value and IgnoreValue
 * in the property browser, together with a class-reference factory that creates the group for a
 * given owner.
 */
namespace ZALNETOR.Vcl.ZALNETORCheckGroup {
	using System.Drawing;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using ZALNETOR.Vcl.ZALNETORCustomCheckGroup;
	using ZALNETOR.Vcl.ZALNETORCheckGroupButton;
	using Borland.Vcl.Graphics;
	using static Borland.Vcl.Graphics.Unit;
	using static ZALNETOR.Vcl.ZALNETORCustomCheckGroup.Unit;
	using Borland.Vcl.Controls;
	using static Borland.Vcl.Controls.Unit;
	using static Borland.Vcl.Classes.Unit;
	using Borland.Delphi.System;

	public class TLMDCheckGroup : TLMDCustomCheckGroup {
	    /// <summary>
	    /// Class reference of TLMDCheckGroup.
	    /// </summary>
	    public class TLMDCheckGroupFactory : ComponentClass {
	      public static TLMDCheckGroupFactory Instance;

	      public TLMDCheckGroupFactory() {
	        FInstanceTypeHandle = typeof(TLMDCheckGroup).TypeHandle;
	      }

	      /// <summary>
	      /// Builds the single shared Instance and forces TLMDCheckGroup's own class constructor to
	      /// run, so the group type is set up before the factory is used.
	      /// </summary>
	      static TLMDCheckGroupFactory() {
	        Instance = new TLMDCheckGroupFactory();
	        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TLMDCheckGroup).TypeHandle);
	      }

	      public override object CreateInstance(Component AOwner) {
	        return new TLMDCheckGroup(AOwner);
	      }
	    }

	    [
	      DefaultValue(0),
	      Browsable(true)
	    ]
	    public int Value {
	      get { return base.Value; }
	      set { base.Value = value; }
	    }
	    
	    [
	      DefaultValue((short)0),
	      Browsable(true)
	    ]
	    public bool IgnoreValue {
	      get { return base.IgnoreValue; }
	      [param: In]
	      set { base.IgnoreValue = value; }
	    }
	    
	    public TLMDCheckGroup(Component aOwner) : base(aOwner) {}
	}
}
