/*
 * Holds a single color setting that starts at clBtnFace and calls the inherited Change only when
 * the value actually differs. Assign copies the color from another color object, GetSetStr formats
 * it with ColorToString, and any other kind of source goes to the base Assign.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl.Graphics;
using ZALNETOR.Vcl.ZALNETORObject;

namespace ZALNETOR.Vcl.LMDCFCSettingObject
{
    public partial class TLMDColorObject : TLMDObject
	{
      internal TColor FColor;

		#region IMPLEMENTATION
		
		internal void SetColor([In()] TColor Value)
		{
			if (FColor != Value)
			{
				FColor = Value;
				Change();
			}
		}
		
		protected internal override void Change()
		{
			base.Change();
		}

        [DefaultValue(-16777201)]
        [Browsable(true)]
        public TColor Color
        {
            get { return FColor; }
            set { SetColor(value); }
        }

        public TLMDColorObject()
		{
			FColor = Borland.Vcl.Graphics.Unit.clBtnFace;
		}

        /// <summary>
        /// Reassigning the same instance does nothing; the field is written directly, so Change
        /// fires even when both colors already match.
        /// </summary>
        public override void Assign(MarshalByRefObject Source)
        {
            if (!ReferenceEquals(Source, this))
                if (Source is TLMDColorObject)
                {
                    FColor = (Source as TLMDColorObject).Color;
                    Change();
                }
                else
                    base.Assign(Source);
        }

        public override string GetSetStr()
        {
            return Borland.Vcl.Graphics.Unit.ColorToString(FColor);
        }

        #endregion
	}
}
