/*
 * Adapts a V2 SceneObject to INodeWrapper. Every V2 scene object has a frame pulse and a state
 * machine, so HasFramePulse and HasState always return true and the getters forward directly.
 */
using System;
using Evtero.Models;
using Evtero.Scene.V2;
using Evtero.Utils;
using Evtero.Fsm;

namespace Evtero.Scene.V2ToV3Migration
{
	public class SceneObjectWrapper : INodeWrapper
	{
		private readonly SceneObject _sceneObject;

		public SceneObjectWrapper (SceneObject sceneObject)
		{
			_sceneObject = sceneObject;
		}

		public TransformModel TransformModel {
			get { return _sceneObject.TransformModel; }
		}

		public Boolean HasFramePulse {
			get { return true; }
		}

		public IFramePulse FramePulse {
			get { return _sceneObject.FramePulse; }
		}

		public Boolean HasState {
			get { return true; }
		}

		public BaseState State {
			get { return _sceneObject.StateMachine; }
		}

		public Rectangle BoundingRect {
			get { return _sceneObject.BoundingRect; }
		}
	}
}
