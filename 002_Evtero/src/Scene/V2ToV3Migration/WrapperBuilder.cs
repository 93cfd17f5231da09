/*
 * Chooses a wrapper by the component's runtime type: an AbstractNode gets a NodeWrapper, a V2
 * SceneObject gets a SceneObjectWrapper, and any other component, or null, gets null.
 */
using Evtero.Components;
using Evtero.Scene.V3;

namespace Evtero.Scene.V2ToV3Migration
{
	public static class WrapperBuilder
	{
		public static INodeWrapper BuildWrapper (GameComponent component)
		{
			var node = component as AbstractNode;
			if (node != null) {
				return new NodeWrapper (node);
			}

			var sceneObject = component as V2.SceneObject;
			if (sceneObject != null) {
				return new SceneObjectWrapper (sceneObject);
			}

			return null;
		}
	}
}
