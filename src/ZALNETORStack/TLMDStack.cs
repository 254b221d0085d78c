/*
 * A LIFO stack on the inherited buffer: Push stores with Put, Pop hands the top item to clearItem,
 * ExtractTop returns it instead, and Top returns it while leaving it stacked.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.ImgList;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Variants;


namespace ZALNETOR.Vcl.ZALNETORStack
{
/// <summary>
/// Implements a Last In - First Out (LIFO) list of items.
/// </summary>
public class TLMDStack : Vcl.ZALNETORDynLIFOBuffer.TLMDDynLIFOBuffer
{
	public TLMDStack()
	{
	}

	public void Push(object item)
	{
		Put(item);
	}

	public void Pop()
	{
		object aObject = Get();
		clearItem(aObject);
	}

	public object Top()
	{
		// Top peeks by taking the item and putting it straight back.
		object aObject = Get();
		Put(aObject);
		return aObject;
	}

	public object ExtractTop()
	{
		object Result;
		Result = Get();
		return Result;
	}
}
}
