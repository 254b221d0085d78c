/*
 * Runs a file grep on a worker thread with the settings of its owning TLMDFileGrep, and passes
 * each result back to the main thread: a Sync method stores the string in FToBeAdded, then
 * Synchronize runs SAddS or SAddF to append it to the owner's output or found list.
 */
using ZALNETOR.Vcl.ZALNETORFileGrep;

namespace ZALNETOR.Vcl.ZALNETORFileGrep
{
	public partial class TLMDSearchThread : Borland.Vcl.Classes.TThread
	{
		internal TLMDFileGrep FOwner;
		/// <summary>
		/// Holds one string between a Sync call and the synchronized method that reads it.
		/// </summary>
		internal string FToBeAdded;
		protected bool Disposed_;

		internal void StartGrep()
		{
		    TLMDFileGrep a = FOwner;
		    a.GrepFiles(a.Dirs, a.FileMasks, a.RecurseSubDirs, a.MinSize, a.MaxSize, 
		            a.lfDate(TLMDLookFor.lfCreateAfter), a.lfDate(TLMDLookFor.lfCreateBefore), 
		            a.lfDate(TLMDLookFor.lfAccessedAfter), a.lfDate(TLMDLookFor.lfAccessedBefore), 
		            a.lfDate(TLMDLookFor.lfModifiedAfter), a.lfDate(TLMDLookFor.lfModifiedBefore), a.getAttr(), 
		            a.FCaseSensitiveContent, a.Content, a.FOnErrorOpenFile);
		}
		
		protected internal void SAddS()
		{
		    FOwner.FOutStringList.Items.Add(FToBeAdded);
		}
		
		protected internal void SAddF()
		{
		    FOwner.FFound.Add(FToBeAdded);
		}
		
		protected override void Execute()
		{
		    StartGrep();
		}
		
		public TLMDSearchThread(TLMDFileGrep aOwner, bool CreateSuspended) : 
		        base(CreateSuspended)
		{
		    FOwner = aOwner;
		    // The thread frees itself once Execute returns, so callers must not free or reuse it
		    // afterwards.
		    FreeOnTerminate = true;
		}
		
		public override void Destroy()
		{
		    // Disposed_ makes any later Destroy call do nothing.
		    if (!Disposed_)
		    {
		        FOwner = null;
		        base.Destroy();
		        Disposed_ = true;
		    }
		}
		
		public void SyncAddStringList(string s)
		{
		    FToBeAdded = s;
		    Synchronize(new Borland.Vcl.Classes.TThreadMethod(SAddS));
		}
		
		public void SyncAddFound(string s)
		{
		    FToBeAdded = s;
		    Synchronize(new Borland.Vcl.Classes.TThreadMethod(SAddF));
		}
	}
}
