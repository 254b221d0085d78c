namespace ZALNETOR.Vcl.ZALNETORBaseEdit
{
	/// <summary>
	/// One edit as the undo and redo stacks keep it: the caret and selection before the edit, the
	/// length of the text put in, and the replaced and new text.
	/// </summary>
	public struct TLMDUndoRecord
	{
		public int current;
		public int selstart;
		public int sellength;
		public int newlength;
		public string oldText;
		public string newText;
	}
}
