// Stand-in for the Unity engine, which can't be had here: coroutines and the yield instructions they wait on.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public partial class YieldInstruction
	{
	}

	public sealed partial class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed partial class WaitForEndOfFrame : YieldInstruction
	{
	}

	/// <summary>A routine run by a MonoBehaviour; resumed by StandIn.Step after Update, or at the frame's end.</summary>
	public sealed partial class Coroutine : YieldInstruction
	{
		enum Wait { NextFrame, Seconds, EndOfFrame, Routine }

		static readonly List<Coroutine> running = new List<Coroutine>();

		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal bool done;
		Wait wait;
		int readyFrame;
		float resumeAt;
		List<Coroutine> waiters;

		Coroutine() { }

		/// <summary>Runs the routine to its first yield at once, as the engine does.</summary>
		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null) throw new NullReferenceException("routine is null");
			if (!owner || !owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!", owner);
				return null;
			}
			var co = new Coroutine { owner = owner, routine = routine, methodName = methodName };
			(owner.coroutines ?? (owner.coroutines = new List<Coroutine>())).Add(co);
			lock (running) running.Add(co);
			co.Advance();
			return co;
		}

		void Advance()
		{
			if (done) return;
			bool more;
			try { more = routine.MoveNext(); }
			catch (Exception e)
			{
				Debug.LogException(e, owner);
				more = false;
			}
			if (done) return;
			if (!more) { Stop(); return; }
			var y = routine.Current;
			readyFrame = Time.frameCount + 1;
			var other = y as Coroutine;
			var seconds = y as WaitForSeconds;
			if (y is WaitForEndOfFrame) { wait = Wait.EndOfFrame; readyFrame = Time.frameCount; }
			else if (seconds != null) { wait = Wait.Seconds; resumeAt = Time.time + seconds.seconds; }
			else if (other != null && !other.done)
			{
				wait = Wait.Routine;
				(other.waiters ?? (other.waiters = new List<Coroutine>())).Add(this);
			}
			else wait = Wait.NextFrame;
		}

		/// <summary>Ends the routine; whatever waited on it goes on at once.</summary>
		internal void Stop()
		{
			if (done) return;
			done = true;
			lock (running) running.Remove(this);
			if (owner.coroutines != null) owner.coroutines.Remove(this);
			if (waiters == null) return;
			foreach (var w in waiters.ToArray()) w.Advance();
			waiters = null;
		}

		static Coroutine[] Snapshot() { lock (running) return running.ToArray(); }

		/// <summary>Resumes the routines waiting a frame or for seconds (after Update).</summary>
		internal static void ResumeAfterUpdate()
		{
			foreach (var co in Snapshot())
				if (!co.done && co.readyFrame <= Time.frameCount
					&& (co.wait == Wait.NextFrame || (co.wait == Wait.Seconds && Time.time >= co.resumeAt)))
					co.Advance();
		}

		/// <summary>Resumes the routines waiting for the frame's end.</summary>
		internal static void ResumeEndOfFrame()
		{
			foreach (var co in Snapshot())
				if (!co.done && co.wait == Wait.EndOfFrame && co.readyFrame <= Time.frameCount)
					co.Advance();
		}

		internal static void Clear() { lock (running) running.Clear(); }
	}
}
