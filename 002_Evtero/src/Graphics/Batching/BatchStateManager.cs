using System;
using System.Collections.Generic;
using Evtero.Graphics.States;

namespace Evtero.Graphics.Batching
{
	/// <summary>
	/// The render states in force: each null one falls back to what is under it on the stack.
	/// </summary>
	public struct StateContent
	{
		public BlendState BlendState;
		public SamplerState SamplerState;
		public RasterizerContext RasterizerContext;
		public StencilState StencilState;
		public ProjectionState ProjectionState;
		public Effect Effect;
	}

	/// <summary>
	/// A batch of draws that collects geometry and draws it when flushed.
	/// </summary>
	public interface IBatch
	{
		void Flush();
	}

	/// <summary>
	/// A stack of render states for the frame. Pushing or popping first flushes the batches, so
	/// what they collected is drawn with the states it was added under.
	/// </summary>
	public class BatchStateManager
	{
		readonly RenderSupport _renderSupport;
		readonly List<StateContent> _stack = new List<StateContent>(32);
		readonly List<IBatch> _batches = new List<IBatch>(2);

		public BatchStateManager(RenderSupport renderSupport)
		{
			_renderSupport = renderSupport;
		}

		/// <summary>
		/// The render support whose device and batches draw the frame.
		/// </summary>
		public RenderSupport RenderSupport
		{
			get { return _renderSupport; }
		}

		public void AddBatch(IBatch batch)
		{
			_batches.Add(batch);
		}

		/// <summary>
		/// Depth of the state stack.
		/// </summary>
		public int Count
		{
			get { return _stack.Count; }
		}

		/// <summary>
		/// Starts the frame with an empty stack.
		/// </summary>
		public void Begin()
		{
			_stack.Clear();
		}

		/// <summary>
		/// Draws what the batches hold.
		/// </summary>
		public void End()
		{
			Flush();
		}

		public void Flush()
		{
			for (int i = 0; i < _batches.Count; i++) _batches[i].Flush();
		}

		/// <summary>
		/// The states in force; fields no one set are null.
		/// </summary>
		public StateContent PeekStates()
		{
			return _stack.Count > 0 ? _stack[_stack.Count - 1] : default(StateContent);
		}

		public void PushStates(BlendState blendState)
		{
			PushStates(blendState, null, null, null, null, null);
		}

		public void PushStates(Effect effect)
		{
			PushStates(null, null, null, null, null, effect);
		}

		public void PushStates(BlendState blendState, SamplerState samplerState, RasterizerContext rasterizerContext,
			StencilState stencilState, ProjectionState projectionState, Effect effect)
		{
			Flush();
			var top = PeekStates();
			_stack.Add(new StateContent
			{
				BlendState = blendState ?? top.BlendState,
				SamplerState = samplerState ?? top.SamplerState,
				RasterizerContext = rasterizerContext ?? top.RasterizerContext,
				StencilState = stencilState ?? top.StencilState,
				ProjectionState = projectionState ?? top.ProjectionState,
				Effect = effect ?? top.Effect
			});
		}

		public void PopStates()
		{
			Flush();
			if (_stack.Count > 0) _stack.RemoveAt(_stack.Count - 1);
		}

		/// <summary>
		/// Sets the states in force on the device, the render support's defaults where none is
		/// set, and returns the effect to draw with (null for none).
		/// </summary>
		public Effect ApplyStates()
		{
			var device = _renderSupport.GraphicsDevice;
			var top = PeekStates();
			device.BlendState = top.BlendState ?? _renderSupport.BlendStatesManager.AlphaBlend;
			device.StencilState = top.StencilState ?? _renderSupport.DefaultStencilState;
			device.RasterizerContext = top.RasterizerContext ?? _renderSupport.DefaultRasterizerContext;
			device.ProjectionState = top.ProjectionState ?? _renderSupport.DefaultProjectionState;
			var samplers = device.SamplerStates;
			if (samplers.Length > 0) samplers[0] = top.SamplerState ?? _renderSupport.DefaultSamplerState;
			return top.Effect;
		}
	}
}
