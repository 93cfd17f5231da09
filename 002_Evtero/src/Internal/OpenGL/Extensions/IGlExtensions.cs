namespace Evtero.Internal.OpenGL.Extensions
{
	/// <summary>
	/// Separate colour and alpha blend equations, in whatever form the context offers them.
	/// </summary>
	public interface IGlBlendEquation
	{
		void BlendEquation(int colorMode, int alphaMode);
	}

	/// <summary>
	/// Instanced drawing, from ES 3.0 or an extension.
	/// </summary>
	public interface IGlInstancedArrays
	{
		void DrawElementsInstanced(int primitiveType, int count, int type, System.IntPtr indices, int primcount);
		void VertexAttribDivisor(int location, int step);
	}

	/// <summary>
	/// Mapping a range of a buffer into memory, from ES 3.0 or an extension.
	/// </summary>
	public interface IGlMapBufferRange
	{
		System.IntPtr MapBufferRange(int target, int offset, int length, int accessMode);
		void UnMapBuffer(int target);
	}
}
