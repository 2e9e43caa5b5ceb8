using System.Collections.Generic;

namespace NbLab.U3D.Common
{
	/// <summary>
	/// Priority queue on a binary min-heap: ExtractMin returns the item with the smallest key, and
	/// items with equal keys come out in the order they were inserted. Empty gives null.
	/// </summary>
	public class MinHeapQueue<T> where T : class
	{
		private struct Entry
		{
			public T item;
			public int key;
			public long order;
		}

		private readonly List<Entry> heap = new List<Entry>();
		private long inserted;

		public void HeapInsert(T item, int key)
		{
			Entry entry = new Entry();
			entry.item = item;
			entry.key = key;
			entry.order = inserted++;
			heap.Add(entry);
			int i = heap.Count - 1;
			while (i > 0)
			{
				int parent = (i - 1) / 2;
				if (!Less(heap[i], heap[parent]))
				{
					break;
				}
				Swap(i, parent);
				i = parent;
			}
		}

		public T ExtractMin()
		{
			if (heap.Count == 0)
			{
				return null;
			}
			T min = heap[0].item;
			int last = heap.Count - 1;
			heap[0] = heap[last];
			heap.RemoveAt(last);
			int i = 0;
			while (true)
			{
				int left = i * 2 + 1;
				if (left >= heap.Count)
				{
					break;
				}
				int smallest = left;
				int right = left + 1;
				if (right < heap.Count && Less(heap[right], heap[left]))
				{
					smallest = right;
				}
				if (!Less(heap[smallest], heap[i]))
				{
					break;
				}
				Swap(i, smallest);
				i = smallest;
			}
			return min;
		}

		private static bool Less(Entry a, Entry b)
		{
			if (a.key != b.key)
			{
				return a.key < b.key;
			}
			return a.order < b.order;
		}

		private void Swap(int a, int b)
		{
			Entry t = heap[a];
			heap[a] = heap[b];
			heap[b] = t;
		}
	}
}
