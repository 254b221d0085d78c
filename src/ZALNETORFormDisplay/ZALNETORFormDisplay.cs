/*
 * Lists the ten places a form can be shown, from top-left to client, and callbacks for messages
 * and for a form change that a handler can cancel.
 */
using Borland.Vcl;
using Borland.Vcl.Forms;
using Borland.Vcl.Messages;
namespace ZALNETOR.Vcl.ZALNETORFormDisplay
{
	#region fields / properties

	public enum TLMDFormDisplayPosition : byte { fdpTopLeft, fdpTopCenter, fdpTopRight, fdpCenterLeft, fdpCenter, fdpCenterRight, fdpBottomLeft, fdpBottomCenter, fdpBottomRight, fdpClient };

	#endregion

	#region events

	public delegate void TLMDFDMessageEvent(object Sender, ref TMessage Message);
	public delegate void TLMDFormDisplayChangeEvent(object Sender, TCustomForm NewForm, ref bool Cancel);
	#endregion
}
