using haxe.lang;
namespace lorvinor.utils {
	/// <summary>
	/// Plays pushed actions one after another on a frame pulse: an action pushed while another
	/// plays waits its turn. onComplete, when a function, is called as its action ends. clear
	/// stops the playing action where it is and drops the waiting ones. With withLogs, each
	/// start and end goes to the game's log under the player's name.
	/// </summary>
	public class ActionPlayer : global::haxe.lang.HxObject {
		public ActionPlayer(global::Evtero.IFramePulse framePulse) {
			this._framePulse = framePulse;
			this._queue = new global::System.Collections.Generic.Queue<global::System.Tuple<global::Evtero.Actions.AbstractAction, object>>();
		}
		
		public global::Evtero.IFramePulse _framePulse;
		
		public global::System.Collections.Generic.Queue<global::System.Tuple<global::Evtero.Actions.AbstractAction, object>> _queue;
		
		public global::Evtero.Actions.ActionActivator _activator;
		
		public global::Evtero.Actions.AbstractAction _current;
		
		public object _currentOnComplete;
		
		public bool withLogs;
		
		public string name;
		
		public virtual void push(global::Evtero.Actions.AbstractAction action, object onComplete) {
			this._queue.Enqueue(global::System.Tuple.Create<global::Evtero.Actions.AbstractAction, object>(action, onComplete));
			if (this._current == null) {
				this.playNext();
			}
			
		}
		
		public virtual void playNext() {
			if (this._queue.Count == 0) {
				return;
			}
			
			global::System.Tuple<global::Evtero.Actions.AbstractAction, object> next = this._queue.Dequeue();
			this._current = next.Item1;
			this._currentOnComplete = next.Item2;
			this._current.Done += this.onActionDone;
			this.log("PLAY", this._current);
			// Each action gets its own activator, so the next one can start from the ending
			// one's Done while that activator is still inside its pulse.
			this._activator = new global::Evtero.Actions.ActionActivator(this._framePulse);
			this._activator.Action = this._current;
			this._activator.Start();
		}
		
		public virtual void onActionDone() {
			global::Evtero.Actions.AbstractAction done = this._current;
			object onComplete = this._currentOnComplete;
			done.Done -= this.onActionDone;
			this.log("DONE", done);
			this._current = null;
			this._currentOnComplete = null;
			if (onComplete is global::haxe.lang.Function) {
				((global::haxe.lang.Function) (onComplete) ).__hx_invoke0_o();
			}
			
			if (this._current == null) {
				this.playNext();
			}
			
		}
		
		public virtual void clear() {
			this.log("CLEAR", this._current);
			this._queue.Clear();
			if (this._current != null) {
				this._current.Done -= this.onActionDone;
				this._activator.Stop();
				this._current = null;
				this._currentOnComplete = null;
			}
			
		}
		
		public virtual void log(string what, global::Evtero.Actions.AbstractAction action) {
			if (this.withLogs) {
				global::lorvinor.log.PFLog.LOGS.push(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[TalleNo] ", this.name), " "), what), " "), ((action == null) ? "-" : action.GetType().Name)));
				if (global::lorvinor.log.PFLog.LOGS.length > 150) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				
			}
			
		}
	}
}
