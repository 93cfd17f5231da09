/*
 * Adapts a V3 AbstractNode to INodeWrapper. A frame pulse and a state exist only when the node is
 * a ControlNode. FramePulse and State cast without checking, so callers must test HasFramePulse or
 * HasState first, or an InvalidCastException follows.
 */
using System;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Scene.V3;
using Evtero.Utils;
using Evtero.Fsm;

namespace Evtero.Scene.V2ToV3Migration
{
	public class NodeWrapper : INodeWrapper
	{
		private readonly AbstractNode _node;

		public NodeWrapper (AbstractNode node)
		{
			this._node = node;
		}

		public TransformModel TransformModel {
			get { return _node.TransformModel; }
		}

		public Boolean HasFramePulse {
			get { return (_node is ControlNode); }
		}

		public IFramePulse FramePulse {
			get { return ((ControlNode)_node).FramePulse; }
		}

		public Boolean HasState {
			get { return (_node is ControlNode); }
		}

		public BaseState State {
			get { return ((ControlNode)_node).StateMachine; }
		}

		public Rectangle BoundingRect {
			get { return _node.BoundingRect; }
		}
	}
}
