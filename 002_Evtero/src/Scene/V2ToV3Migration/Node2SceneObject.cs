/*
 * Hosts a V2 SceneObject inside the V3 node tree. After doing its own container work, this node
 * forwards events, state-machine restarts, update, draw and dispose to the wrapped object.
 * Initialization runs the base first and the wrapped object second; deinitialization runs in the
 * reverse order. Update turns the V3 arguments into the V2 ones, taking color correction out of
 * the custom model array.
 */
using Evtero.Events;
using Evtero.Fsm;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Scene.V3;
using Evtero.Utils;

namespace Evtero.Scene.V2ToV3Migration
{
	public class Node2SceneObject : ContainerNode
	{
		private readonly AbstractModel[] _customModels;

		public readonly V2.SceneObject SceneObject;

		public Node2SceneObject(Game game, V2.SceneObject sceneObject) : base(game, 0) {
			// The buffer is sized to the registered model count and reused on every Update.
			this._customModels = new AbstractModel[ModelsRegistrator.DefaultModelsRegistrator.ModelsCount];
			this.SceneObject = sceneObject;
		}

		protected override void ProceedToChildren (Event e)
		{
			base.ProceedToChildren (e);
			SceneObject.SendEvent (e);
		}

		public override void RestartStateMachine ()
		{
			base.RestartStateMachine ();
			SceneObject.RestartStateMachine ();
		}

		override protected void OnInitialize ()
		{
			base.OnInitialize ();
			SceneObject.Initialize ();
		}

		override protected void OnDeinitialize ()
		{
			SceneObject.Deinitialize ();
			base.OnDeinitialize ();
		}

		override public void Update (GameTime time, TransformModel transformModel, AbstractModel[] customModels)
		{
			base.Update (time, transformModel, customModels);

			// The color correction is read from slot ColorCorrectionModel.IntType. When that slot
			// is null, Identity is used.
			var colorModel = (ColorCorrectionModel)customModels[ColorCorrectionModel.IntType] ?? ColorCorrectionModel.Identity;

			// The wrapped object receives this node's own buffer, filled by CopyFrom, rather than
			// the caller's array.
			_customModels.CopyFrom (customModels);
			SceneObject.Update (time, transformModel, colorModel, _customModels);
		}

		public override void Draw (GameTime time, RenderSupport renderSupport)
		{
			base.Draw (time, renderSupport);
			SceneObject.Draw (time, renderSupport);
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing) {
				SceneObject.Dispose ();
			}

			base.Dispose (disposing);
		}
	}
}
