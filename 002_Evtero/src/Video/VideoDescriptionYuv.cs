/*
 * Extends a video description with per-plane buffer sizes and a chroma texture-coordinate scale.
 */
using Evtero.Xml;
using Evtero.Graphics;
using Evtero.Video;

namespace Evtero.Video {
	public class VideoDescriptionYuv : VideoDescription {
		public Size UBufferSize, VBufferSize, ABufferSize;
		public Vector2D UvTexCoordScale;
	}
}
