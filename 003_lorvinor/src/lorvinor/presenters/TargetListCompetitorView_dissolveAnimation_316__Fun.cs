/*
 * Builds the blink animation for a competitor row when the view's current model and a given model
 * differ in any displayed field. If winning points, position, image URL, status or isYou differ,
 * it returns a Sequence that first runs the view's blink_BlinkShow and then a WaitAction. Before
 * that, a handler built with the same model and view is attached to the blink_show state action's
 * Done event. The wait's option is a function that hooks a listener onto the blink_hide state
 * action. If none of the fields differ, it returns an EmptyAction instead.
 */
using System;
using lorvinor.utils;

namespace lorvinor.presenters
{
	public class TargetListCompetitorView_dissolveAnimation_316__Fun : haxe.lang.Function
	{
		public TargetListCompetitorView_dissolveAnimation_316__Fun(lorvinor.models.CompetitorModel model, TargetListCompetitorView _g) : base(0, 0)
		{
			this.model = model;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			// The static string.Equals treats two null image URLs as equal, and a change in any
			// one of the five fields is enough to choose the blink branch.
			if ((((((this._g._model.winningPoints != this.model.winningPoints) || (this._g._model.position != this.model.position)) || ( ! (string.Equals(this._g._model.imageUrl, this.model.imageUrl)))) || (this._g._model.status != this.model.status)) || (this._g._model.isYou != this.model.isYou)))
			{
				Evtero.Actions.Interval.AbstractIntervalAction blink_show = lorvinor.utils.ControlNodeExtensions.stateEnterAction(this._g._blink, "blink_show");
				
				Evtero.Actions.Interval.AbstractIntervalAction blink_hide = lorvinor.utils.ControlNodeExtensions.stateEnterAction(this._g._blink, "blink_hide");
				
				Evtero.Actions.AbstractAction showAction = blink_show;
				haxe.lang.Function showListener = new TargetListCompetitorView_dissolveAnimation_325__Fun_0(this.model, this._g);
				// The array is created empty and filled after the handler object exists, so that
				// object holds the same delegate instance that is added to Done below.
				System.Action[] showHandler = new System.Action[]{default(System.Action)};
				showHandler[0] = new System.Action(new TargetListCompetitorView_dissolveAnimation_325__Fun(showAction, showListener, showHandler).Delegate);
				showAction.Done += showHandler[0];
				
				Evtero.Actions.FuncAction blinkShow = new Evtero.Actions.FuncAction(new System.Action(this._g.blink_BlinkShow), true);
				
				haxe.lang.Function onHide = new TargetListCompetitorView_dissolveAnimation_329__Fun(((Evtero.Actions.AbstractAction) (blink_hide) ));
				// The hide hook is the only field of the dynamic options object handed to the
				// WaitAction.
				object waitOptions = new haxe.lang.DynamicObject(new int[]{99598402}, new object[]{onHide}, new int[]{}, new double[]{});
				momo.ext.actions.WaitAction wait = new momo.ext.actions.WaitAction(waitOptions);
				
				Array<object> actions = new Array<object>(new object[]{blinkShow, wait});
				// The list is copied into a typed array, and each element is cast; an element that
				// is not an AbstractAction would throw InvalidCastException.
				Evtero.Actions.AbstractAction[] sequence = new Evtero.Actions.AbstractAction[actions.length];
				int index = 0;
				int count = actions.length;
				while (index < count)
				{
					int current = index++;
					sequence[current] = ((Evtero.Actions.AbstractAction) (actions[current]) );
				}
				
				// The order matters: blinkShow runs first and the wait follows it.
				return new Evtero.Actions.Sequence(sequence);
			}
			else
			{
				// Returning an action in both branches lets callers run the result the same way
				// whether or not a blink is needed.
				return new momo.ext.actions.EmptyAction();
			}
		}
		
		
		public  lorvinor.models.CompetitorModel model;
		
		public  TargetListCompetitorView _g;
	}
}
