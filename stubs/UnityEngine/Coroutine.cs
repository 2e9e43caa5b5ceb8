// Stand-in for UnityEngine.Coroutine and the yield instructions. A coroutine runs at once up to
// its first yield, then once a frame: `yield return null` waits a frame, WaitForSeconds waits
// game time, a WWW waits until done, a nested IEnumerator or Coroutine runs to its end first.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal static readonly List<Coroutine> running = new List<Coroutine>();

		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		readonly MonoBehaviour owner;
		readonly string name;
		object waitingOn;
		float waitUntil;
		internal bool done;

		Coroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			this.owner = owner;
			this.name = name;
			stack.Push(routine);
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string name)
		{
			Coroutine c = new Coroutine(owner, routine, name);
			running.Add(c);
			c.Step();
			return c;
		}

		internal static void Stop(MonoBehaviour owner, string name)
		{
			foreach (Coroutine c in running.ToArray())
				if (ReferenceEquals(c.owner, owner) && c.name == name) c.Finish();
		}

		internal static void StopAll(Component owner)
		{
			foreach (Coroutine c in running.ToArray())
				if (ReferenceEquals(c.owner, owner)) c.Finish();
		}

		internal static void StepAll()
		{
			foreach (Coroutine c in running.ToArray())
				if (!c.done && c.Ready()) c.Step();
		}

		void Finish() { done = true; running.Remove(this); }

		bool Ready()
		{
			if (owner.destroyed) { Finish(); return false; }
			if (waitingOn is WaitForSeconds) return Time.time >= waitUntil;
			if (waitingOn is WWW www) return www.isDone;
			if (waitingOn is Coroutine inner) return inner.done;
			// Any other value resumes on the next frame in this stub, including an AsyncOperation.
			// Unity instead waits until the AsyncOperation is done.
			return true;
		}

		void Step()
		{
			waitingOn = null;
			while (stack.Count > 0)
			{
				IEnumerator top = stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					Finish();
					return;
				}
				if (!more) { stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { stack.Push(nested); continue; }
				if (y is WaitForSeconds wait) waitUntil = Time.time + wait.seconds;
				waitingOn = y;
				return;
			}
			Finish();
		}
	}
}
