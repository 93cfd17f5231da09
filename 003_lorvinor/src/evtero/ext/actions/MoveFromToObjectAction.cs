/*
 * Works like MoveToObject, except that the moving node first jumps onto a third node's position.
 */
namespace evtero.ext.actions {
	using Evtero;

	using Evtero.Components;

	using Evtero.Graphics;

	using Evtero.MVC;

	using Evtero.Models;

	using Evtero.Scene.V3;

	using evtero.ext.actions;

	public class MoveFromToObjectAction : MoveToObject {
		
		public MoveFromToObjectAction(Evtero.Scene.V3.AbstractNode source,Evtero.Scene.V3.AbstractNode from,Evtero.Scene.V3.AbstractNode to) : base(source, to) {
			this._from = from;
			this._source = source;
		}
		
		
		public Evtero.Scene.V3.AbstractNode _from;
		
		public override void Begin() {
			// Maps the from node's local position to world space and then into the source parent's
			// space. It must run before base.Begin, which reads this position as the start value.
			this._source.TransformModel.Position = this._source.Parent.TransformWorldToLocal(this._from.TransformLocalToWorld(this._from.TransformModel.Position));
			base.Begin();
		}
	}
	
}
