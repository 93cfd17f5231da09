/*
 * Hosts a V3 AbstractNode inside a V2 SceneObject, in the opposite direction to Node2SceneObject.
 * Events, restarts, initialization, update, draw and dispose are forwarded to the node after the
 * base work. Deinitialization is the exception: it deinitializes the node first and the base
 * after.
 */
using Evtero.Events;
using Evtero.Fsm;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Scene.V3;
using Evtero.Utils;

namespace Evtero.Scene.V2ToV3Migration
{
	public class SceneObject2Node : V2.SceneObject
	{
		public readonly AbstractNode Node;

		public SceneObject2Node (Game game, AbstractNode node) : base(game)
		{
			this.Node = node;
		}

		protected override void ProceedToChildren (Event e)
		{
			base.ProceedToChildren (e);
			this.Node.SendEvent (e);
		}

		override protected void OnInitialize ()
		{
			base.OnInitialize ();
			Node.Initialize ();
		}

		override protected void OnDeinitialize ()
		{
			Node.Deinitialize ();
			base.OnDeinitialize ();
		}

		public override void RestartStateMachine ()
		{
			base.RestartStateMachine ();
			this.Node.RestartStateMachine ();
		}

		override public void Update (GameTime time, TransformModel transformModel, ColorCorrectionModel colorModel, AbstractModel[] customModels)
		{
			base.Update (time, transformModel, colorModel, customModels);
			// The V2 color model arrives as a separate argument, but the node expects it in the
			// custom model array. It is therefore stored in slot ColorCorrectionModel.IntType of
			// ProcessedCustomModels before the node's update.
			ProcessedCustomModels[ColorCorrectionModel.IntType] = colorModel;
			Node.Update (time, transformModel, ProcessedCustomModels);
		}

		protected override void DrawInOrder (GameTime time, RenderSupport renderSupport)
		{
			base.DrawInOrder (time, renderSupport);
			// The node draws after the base's ordered drawing has finished.
			Node.Draw (time, renderSupport);
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing) {
				Node.Dispose ();
			}

			base.Dispose (disposing);
		}
	}
}
