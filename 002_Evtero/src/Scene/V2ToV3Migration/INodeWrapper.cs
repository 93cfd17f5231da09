using System;
using Evtero.Fsm;
using Evtero.Models;
using Evtero.Utils;

namespace Evtero.Scene.V2ToV3Migration
{
	/// <summary>
	/// A scene object or a node seen the same way: its transform, frame pulse, state machine and
	/// bounds. FramePulse and State are only there when HasFramePulse and HasState say so.
	/// </summary>
	public interface INodeWrapper
	{
		TransformModel TransformModel { get; }
		Boolean HasFramePulse { get; }
		IFramePulse FramePulse { get; }
		Boolean HasState { get; }
		BaseState State { get; }
		Rectangle BoundingRect { get; }
	}
}
