/*
 * Closing and opening for LeagueInfoPopup. onClose runs a 0.1 delay sequence on FramePulse and,
 * when it finishes, emits an empty OperationResult on close. open only calls screenInitCallback.
 */
using core;
using Evtero.Actions;

namespace lorvinor.presenters.popup.leagueinfo
{
	public partial class LeagueInfoPopup {

		public virtual void onClose()
		{
			AbstractAction sequence = (AbstractAction) ((AbstractAction) ActionUtil.sequence())
				.addAction( ActionUtil.delayTime( 0.1, default(haxe.lang.Null<float>) ) );
			
			System.Action onDone = null;
			onDone = () => {
				close.emit( new OperationResult<Unit>( default(haxe.lang.Null<Unit>) ) );
				// The handler unhooks itself after its first run, so it emits close at most once.
				sequence.Done -= onDone;
			};
			sequence.Done += onDone;
			new ActionActivator(this.FramePulse) { Action = sequence }.Start();
		}
		
		public virtual void open()
		{		
			screenInitCallback();
		}
	}
}
