/*
 * Defines the passes a frame loop runs through Do(GameTime). AbstractPass holds Active and
 * PassOrder and raises their events only on a real change. AbstractPass<T> keeps the items that
 * DoPass serves. The concrete passes forward to Game, pulse items, render targets, or run queued
 * actions once.
 */
using System;
using System.Collections.Generic;

namespace Evtero
{
	public abstract class AbstractPass
	{
		private bool _active;
		private int  _order;
		
		public abstract void Do (GameTime time);
		
		public event Action OrderChanged;
		public event Action ActiveChanged;
		
		protected AbstractPass ()
		{
			// _active starts false, so this is a real change, but no handler can be attached yet,
			// so ActiveChanged is not raised.
			Active = true;
		}
		
		public int PassOrder {
			get {
				return _order;
			}
			set {
				if (_order != value)
				{
				    _order = value;
				    if (OrderChanged != null)
						OrderChanged();
				}
			}
		}
		
		public bool Active {
			get {
				return _active;
			}
			set {
				if (_active != value)
				{
				    _active = value;
				    if (ActiveChanged != null)
						ActiveChanged();
				}
			}
		}
	}
	
	public abstract class AbstractPass<T> : AbstractPass
		where T : class
	{
		protected readonly List<T> ItemsInternal;

		public PassMode Mode;

		protected abstract void DoPass (GameTime time);

		protected AbstractPass (int capacity)
		{
			ItemsInternal = new List<T> (capacity);
		}

		public void Add (T item)
		{
			// Null items are ignored. Duplicates are kept, and Remove takes out only the first
			// match.
			if (item != null)
				ItemsInternal.Add (item);
		}

		public void Remove (T item)
		{
			if (item != null)
				ItemsInternal.Remove (item);
		}

		public override void Do (GameTime time)
		{
			DoPass (time);

			// In OneFrame mode, items are served by a single Do and then dropped, so they must be
			// added again to run again.
			if (Mode == PassMode.OneFrame && ItemsInternal.Count > 0)
				ItemsInternal.Clear ();
		}
	}

	public class GameUpdatePass : AbstractPass
	{
		private readonly Game _game;
		
		public GameUpdatePass(Game game)
		{
			_game = game;
		}
		
		public override void Do(GameTime time)
		{
			_game.Update(time);
		}
	}
	
	public class GameRenderPass : AbstractPass
	{
		private readonly Game _game;
		
		public GameRenderPass(Game game)
		{
			_game = game;
		}
		
		public override void Do(GameTime time)
		{
			_game.Render(time);
		}
	}
	
	public class PulserPass : AbstractPass<IManualFramePulse>
	{
		public uint FrameUid;
		
		public PulserPass (int capacity)
			: base (capacity)
		{
		}

		protected override void DoPass (GameTime time)
		{
			// Each item gets FrameUid and the frame's elapsed time in milliseconds.
			var frames = (float)time.ElapsedTime.TotalMilliseconds;
			for (var i = 0; i < ItemsInternal.Count; i++)
			{
				ItemsInternal [i].Pulsate (this.FrameUid, frames);
			}
		}
	}

	public class RenderTargetPass : AbstractPass<Evtero.Renderers.RenderTargetRenderer>
	{
		public RenderTargetPass (int capacity)
			: base (capacity)
		{
		}
		
		protected override void DoPass (GameTime time)
		{
			for (var i = 0; i < ItemsInternal.Count; i++)
			{
				ItemsInternal [i].Render (time);
			}
		}
	}

	public class ActionPass : AbstractPass
	{
		private List<Action> _list1;
		private List<Action> _list2;
		private readonly object _sync = new object ();

		public ActionPass (int capacity)
		{
			_list1 = new List<Action> (capacity);
			_list2 = new List<Action> (capacity);
		}

		public void Add (Action action)
		{
			lock (_sync)
			{
				_list1.Add (action);
			}
		}

		public void Remove (Action action)
		{
			lock (_sync)
			{
				_list1.Remove (action);
			}
		}

		public override void Do (GameTime time)
		{
			lock (_sync)
			{
				// Swapping under the lock lets other threads, or the actions themselves, call Add
				// while this batch runs outside the lock. Those actions land in the fresh list and
				// run on the next Do, and Remove cannot reach a batch already swapped out.
				var tmp = _list1;
				_list1  = _list2;
				_list2  = tmp;
			}

			for (var i = 0; i < _list2.Count; i++)
				_list2 [i] ();
			_list2.Clear ();
		}
	}
}
