// Stand-in for the Unity engine (UnityEngine): MonoBehaviour, the base of the game's scripts, with its
// coroutines (Coroutine, WaitForSeconds). The player loop (PlayerLoop/Engine.cs) calls the scripts'
// messages. Written from the game's calls, not Unity's code.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		public bool useGUILayout = true;

		/// <summary>Starts a coroutine: it runs at once up to its first yield, then resumes in the player
		/// loop after Update when what it waits for is over.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			// The stub throws here if the method is unknown or is not a coroutine; Unity logs an
			// error instead of throwing.
			if (routine == null) throw new NullReferenceException("StartCoroutine: routine is null");
			return Engine.StartCoroutine(this, routine);
		}

		/// <summary>Unity 4 name of StartCoroutine(IEnumerator).</summary>
		public Coroutine StartCoroutine_Auto(IEnumerator routine)
		{
			return StartCoroutine(routine);
		}

		/// <summary>Starts the coroutine method of this script with the given name.</summary>
		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine(methodName, null);
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName, value == null ? 0 : 1);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
				throw new ArgumentException("Coroutine '" + methodName + "' couldn't be started");
			IEnumerator routine = (IEnumerator)m.Invoke(this, value == null ? null : new object[] { value });
			Coroutine c = StartCoroutine(routine);
			c.MethodName = methodName;
			return c;
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null) routine.Stop();
		}

		public void StopCoroutine(IEnumerator routine)
		{
			Engine.StopCoroutines(this, c => ReferenceEquals(c.Routine, routine));
		}

		public void StopCoroutine(string methodName)
		{
			Engine.StopCoroutines(this, c => c.MethodName == methodName);
		}

		public void StopAllCoroutines()
		{
			Engine.StopCoroutines(this, c => true);
		}

		/// <summary>Writes a line to stdout, like Debug.Log.</summary>
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class YieldInstruction
	{
	}

	/// <summary>Suspends a coroutine for the given seconds of scaled game time.</summary>
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float Seconds;

		public WaitForSeconds(float seconds)
		{
			Seconds = seconds;
		}
	}

	/// <summary>Resumes the coroutine at the end of the frame (here: after the frame's OnGUI).</summary>
	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	/// <summary>A running coroutine; yield it from another coroutine to wait until it finishes.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour Owner;
		internal readonly IEnumerator Routine;
		internal string MethodName;
		internal object Waiting;
		internal float WaitUntil;
		internal bool Finished;
		internal int LastStepFrame = -1;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Owner = owner;
			Routine = routine;
		}

		internal void Stop()
		{
			Finished = true;
		}
	}
}
