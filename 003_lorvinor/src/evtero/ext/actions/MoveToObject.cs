/*
 * Interval action that tweens a node's position toward another node. Begin takes the start value
 * from the source's current position. Each Update recomputes the end value from the destination's
 * world position, mapped into the source parent's space, so a moving destination is followed. The
 * interpolated values arrive through ValueChange and are written to the source's position.
 */
using System;

namespace evtero.ext.actions {
	using Evtero;

	using Evtero.Actions.Interval;

	using Evtero.Components;

	using Evtero.Graphics;

	using Evtero.MVC;

	using Evtero.Models;

	using Evtero.Scene.V3;

	using evtero.ext.actions;

	public class MoveToObject : InterpolateIntervalAction<Evtero.Vector2D> {
		
		public MoveToObject(Evtero.Scene.V3.AbstractNode source,Evtero.Scene.V3.AbstractNode dest) {
			this._source = source;
			this._dest = dest;
			{
				this.ValueChange += this.changeHandler;
			}
			
		}
		
		public Evtero.Scene.V3.AbstractNode _source;
		
		public Evtero.Scene.V3.AbstractNode _dest;
		
		public virtual void changeHandler(Evtero.Vector2D obj) {
			// A value equal to default(Vector2D) is not written, so the position stays as it was
			// for that step.
			if (!obj.Equals(default(global::Evtero.Vector2D))) {
				this._source.TransformModel.Position = obj;
			}
			
		}
		
		public override void Begin() {
			Evtero.Vector2D pos = default(Evtero.Vector2D);
			pos = this._source.TransformModel.Position;
			this.StartValue = pos;
			base.Begin();
		}
		
		protected override bool Update(float elapsedtime,float lastupdatetime) {
			Evtero.Vector2D pos = default(Evtero.Vector2D);
			pos = this._source.Parent.TransformWorldToLocal(this._dest.TransformModel.WorldPosition);
			this.EndValue = pos;
			return base.Update(elapsedtime, lastupdatetime);
		}
	}
	
}
