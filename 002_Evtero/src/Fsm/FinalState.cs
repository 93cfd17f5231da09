using Evtero.Events;

namespace Evtero.Fsm
{
	/// <summary>
	/// A leaf state that always reports finished and calls DoFinish as soon as it is entered, doing
	/// nothing on entering or exit.
	/// </summary>
	public class FinalState: AbstractState
	{
		public FinalState() : this(null)
		{

		}

		public FinalState(BaseState parent) : base(parent)
		{

		}

		public override bool IsFinished()
		{
			return true;
		}

		protected override void OnEntering(Event e)
		{

		}

		protected override void OnEntered(Event e)
		{
			DoFinish();
		}

		protected override void OnExit(Event e)
		{

		}
	}
}
