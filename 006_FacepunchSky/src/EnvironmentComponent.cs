/*
 * Keeps each awakened EnvironmentComponent in a static doubly linked list, in Awake order. It
 * reports awake and destroy events to Environment. EnvironmentShutDown unlinks the component and
 * then runs the subclass hook.
 */
using UnityEngine;

namespace Facepunch.Sky
{
	public class EnvironmentComponent : MonoBehaviour
	{
		internal EnvironmentComponent() {}
		
		protected void Awake()
		{
			if ( last )
			{
				last.next = this;
				prev = last;
				last = this;
			}
			else
			{
				first = this;
				last = this;
			}
			
			Environment.ComponentAwake(this);
		}
		
		public EnvironmentComponent skyNext { get { return next; } }
		public EnvironmentComponent skyPrev { get { return prev; } }
		
		public void EnvironmentShutDown()
		{
			// Unity's bool conversion counts a destroyed neighbour as missing, so its links are
			// not followed.
			bool hasNext = next;
			bool hasPrev = prev;
			
			if ( hasNext )
			{
				next.prev = prev;
				
				if ( ! hasPrev )
					first = next;
			}
			else if ( last == this )
				last = prev;
			
			if ( hasPrev )
			{
				prev.next = next;
				
				if ( ! hasNext )
					last = prev;
			}
			else if ( first == this )
				first = next;
			
			// Clearing both links leaves skyNext and skyPrev null after shutdown.
			prev = null;
			next = null;
			
			OnEnvironmentShutDown();
		}
		
		protected virtual void OnEnvironmentShutDown() {}
		
		protected void OnDestroy()
		{
			Environment.ComponentDestroyed(this);
		}
		
		private static EnvironmentComponent first;
		private static EnvironmentComponent last;
		
		private EnvironmentComponent next;
		private EnvironmentComponent prev;
	}
}
