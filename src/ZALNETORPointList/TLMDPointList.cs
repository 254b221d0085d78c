/*
 * Keeps points in order in a list and calls OnChange once after each add, replace, delete or
 * clear, so a listener hears of every edit.
 */
using System.Collections.Generic;
using Borland.Vcl.Classes;
using Borland.Vcl.Types;

namespace ZALNETOR.Vcl.ZALNETORPointList
{
	/// <summary>
	/// A list of points (shape outlines, region polygons); each change is reported through OnChange.
	/// </summary>
	public class TLMDPointList : TPersistent
	{
		internal List<TPoint> FList = new List<TPoint>();

		public TNotifyEvent OnChange;

		public int Count
		{
			get
			{
				return FList.Count;
			}
		}

		/// <summary>
		/// Both read and write index the list directly, so an index outside 0..Count-1 throws; a
		/// write goes through PutPoint and is reported.
		/// </summary>
		public TPoint this[int Index]
		{
			get
			{
				return FList[Index];
			}
			set
			{
				PutPoint(Index, value);
			}
		}

		protected internal virtual void Change()
		{
			if (OnChange != null)
				OnChange(this);
		}

		public void AddPoint(TPoint aPoint)
		{
			FList.Add(aPoint);
			Change();
		}

		public void AddPoint(int X, int Y)
		{
			AddPoint(Borland.Vcl.Types.Unit.Point(X, Y));
		}

		public void PutPoint(int Index, TPoint aPoint)
		{
			FList[Index] = aPoint;
			Change();
		}

		public void Delete(int Index)
		{
			// Later points move down one index.
			FList.RemoveAt(Index);
			Change();
		}

		public void Clear()
		{
			FList.Clear();
			Change();
		}
	}
}
