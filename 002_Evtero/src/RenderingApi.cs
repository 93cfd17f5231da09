namespace Evtero
{
	/// <summary>
	/// The native API a graphics or audio device renders through.
	/// </summary>
	public enum RenderingApi
	{
		Null,
		OpenGlEs,
		DirectX11,
		OpenSl
	}
}
