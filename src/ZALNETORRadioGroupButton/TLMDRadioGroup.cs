namespace ZALNETOR.Vcl.ZALNETORRadioGroup {
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using Borland.Delphi.System;
	using ZALNETOR.Vcl.ZALNETORCustomRadioGroup;

	/// <summary>
	/// Radio group that makes ItemIndex and Columns visible at design time; -1 (nothing chosen)
	/// and one column are their defaults.
	/// </summary>
	public class TLMDRadioGroup : TLMDCustomRadioGroup {
	    /// <summary>
	    /// Class reference of TLMDRadioGroup.
	    /// </summary>
	    public class RadioGroupFactory : ComponentClass {
	      public static RadioGroupFactory Instance;

	      public RadioGroupFactory() {
	        FInstanceTypeHandle = typeof(TLMDRadioGroup).TypeHandle;
	      }

	      static RadioGroupFactory() {
	        Instance = new RadioGroupFactory();
	        RuntimeHelpers.RunClassConstructor(typeof(TLMDRadioGroup).TypeHandle);
	      }

	      public override object CreateInstance(Component AOwner) {
	        return new TLMDRadioGroup(AOwner);
	      }
	    }

	    static TLMDRadioGroup() {
	      RuntimeHelpers.RunClassConstructor(typeof(Unit).TypeHandle);
	    }

	    [
	      DefaultValue(-1),
	      Browsable(true)
	    ]
	    public new int ItemIndex {
	      get { return base.ItemIndex; }
	      set { base.ItemIndex = value; }
	    }

	    [
	      DefaultValue(1),
	      Browsable(true)
	    ]
	    public new int Columns {
	      get { return base.Columns; }
	      set { base.Columns = value; }
	    }

	    public TLMDRadioGroup(Component aOwner) : base(aOwner) {}
	}

	/// <summary>
	/// Start-up of the radio group unit: the custom radio group unit is initialized first.
	/// </summary>
	public class Unit {
	    static Unit() {
	      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.System.Unit).TypeHandle);
	      RuntimeHelpers.RunClassConstructor(typeof(ZALNETOR.Vcl.ZALNETORCustomRadioGroup.Unit).TypeHandle);
	    }
	}
}
