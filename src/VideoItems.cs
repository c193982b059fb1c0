/*
 * Wraps a list of VideoInfo in a non-generic collection whose lookup and removal match items by
 * their VideoID string.
 */
using System;
using System.Collections.Generic;

namespace DesktopTube
{
	public class VideoItems : System.Collections.ICollection
	{
		private System.Collections.Generic.List<VideoInfo> lstArray = new System.Collections.Generic.List<VideoInfo>();

		public int Count
		{
			get { return lstArray.Count; }
		}

		public bool IsSynchronized
		{
			get { return false; }
		}

		public VideoInfo this[int index]
		{
			get { return lstArray[index]; }
		}

		public object SyncRoot
		{
			get { return this; }
		}

		public void Add(VideoInfo newInfo)
		{
			lstArray.Add(newInfo);
		}

		public void Clear()
		{
			lstArray.Clear();
		}

		public bool Contains(string video)
		{
			foreach (VideoInfo v in lstArray)
			{
				if (v.VideoID == video)
					return true;
			}

			return false;
		}

		public void CopyTo(Array a, int index)
		{
			// The cast requires the target to be a VideoInfo array; any other array type throws
			// InvalidCastException.
			lstArray.CopyTo((VideoInfo[]) a, index);
		}

		public int Find(string video)
		{
			// Scans in order and returns the first matching index, so IDs "a","b","a" searched for
			// "a" give 0; no match gives -1.
			for (int i = 0; i < lstArray.Count; i++)
			{
				if (lstArray[i].VideoID == video)
					return i;
			}

			return -1;
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			return lstArray.GetEnumerator();
		}

		public void Remove(string video)
		{
			// Only the first match is removed; later duplicates stay.
			if (Find(video) > -1)
			{
				lstArray.RemoveAt(Find(video));
			}
		}
	}
}
