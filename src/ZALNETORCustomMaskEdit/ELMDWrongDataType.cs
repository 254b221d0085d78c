using System;

namespace ZALNETOR.Vcl.ZALNETORCustomMaskEdit
{
	/// <summary>
	/// Raised when a mask edit's value is read as a type its mask does not hold (AsInteger of a
	/// date edit, for example).
	/// </summary>
	public class ELMDWrongDataType : Exception
	{
		public ELMDWrongDataType(string Msg) : base(Msg)
		{
		}
	}
}
