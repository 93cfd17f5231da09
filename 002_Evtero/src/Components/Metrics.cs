namespace Evtero.Components
{
	/// <summary>
	/// What the performance meter can show, one line each, in this order.
	/// </summary>
	public enum Metrics
	{
		Fps,
		Batches,
		GraphicsApi,
		AudioApi,
		Device,
		Capabilities,
		MaxTextureSize,
		MaxTextureUnits,
		ScreenSize,
		TotalFrames,
		TotalSeconds,
		AverageFps,
		UpdateTime,
		RenderTime,
		Overdraw,
		Vertices,
		ThreadsCount,
		TextureGeneralMemory,
		BinkGeneralMemory,
		AudioBufferGeneralMemory,
		FreeTypeGeneralMemory,
		UpdatedNodeCount,
		SpriteNodeCount,
		TextNodeCount,
		MaskNodeCount,
		RenderTargetNodeCount,
		ParticleCount,
		UsedVoices,
		ManagedVoices,
		__Total
	}
}
