/*
 * Holds two flags, Transparent and CtlXP, behind one indexed getter and setter pair, where index 0
 * maps to FTransparent and index 1 to FCtlXP. A new object starts with CtlXP true and Transparent
 * false. Setting a flag to its current value returns before Change, while Assign copies both flags
 * from another settings object and calls Change once.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using ZALNETOR.Vcl.ZALNETORObject;

namespace ZALNETOR.Vcl.LMDCFCSettingObject
{
    public partial class TLMDCtlSettings : TLMDObject
	{
    	internal bool FTransparent;
    	internal bool FCtlXP;

		#region IMPLEMENTATION
		
		/// <summary>
		/// An index other than 0 or 1 skips the switch and still calls Change.
		/// </summary>
		internal void SetBoolean(int Index, [In()] System.Boolean Value)
		{
			switch (Index)
			{
				case 0:
					if (Value == FTransparent)
						return;
					FTransparent = Value;
					break;
				case 1:
					if (Value == FCtlXP)
						return;
					FCtlXP = Value;
					break;
			}
			Change();
		}
		
		/// <summary>
		/// An index other than 0 or 1 yields false.
		/// </summary>
		internal System.Boolean GetBoolean(int Index)
		{
			System.Boolean result = false;
			switch (Index)
			{
				case 0:
					result = FTransparent;
					break;
				case 1:
					result = FCtlXP;
					break;
			}
			return result;
		}
		
		protected internal override void Change()
		{
			base.Change();
		}

        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool Transparent
        {
            get { return GetBoolean(0); }
            set { SetBoolean(0, value); }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool CtlXP
        {
            get { return GetBoolean(1); }
            set { SetBoolean(1, value); }
        }

		public TLMDCtlSettings()
		{
            FCtlXP = true;
		}

        public override void Assign(MarshalByRefObject Source)
        {
            if (!ReferenceEquals(Source, this))
                if (Source is TLMDCtlSettings)
                {
                    FTransparent = (Source as TLMDCtlSettings).Transparent;
                    FCtlXP = (Source as TLMDCtlSettings).CtlXP;
                    Change();
                }
                else
                    base.Assign(Source);
        }

        /// <summary>
        /// Each flag picks entry 1 of BoolStrings.BoolStr when true and entry 0 when false, so the
        /// defaults read "Transp.: " + BoolStr[0] + ", CtlXP: " + BoolStr[1].
        /// </summary>
        public override string GetSetStr()
        {
            return "Transp.: " + BoolStrings.BoolStr[Transparent ? 1: 0] + 
                    ", CtlXP: " + BoolStrings.BoolStr[CtlXP ? 1: 0];
        }
        #endregion
	}
}
