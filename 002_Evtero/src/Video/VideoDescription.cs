namespace Evtero.Video
{
	/// <summary>
	/// 视频文件描述
	/// </summary>
	public class VideoDescription
	{
		/// <summary>
		/// 帧数据类型
		/// </summary>
		public VideoFrameFormat FrameFormat;
		/// <summary>
		/// 视频宽度
		/// </summary>
		public uint FrameWidth;
		/// <summary>
		/// 视频高度
		/// </summary>
		public uint FrameHeight;
		/// <summary>
		/// 总帧数
		/// </summary>
		public uint TotalFrames;
		/// <summary>
		/// 帧速率
		/// </summary>
		public float FrameRate;
		/// <summary>
		/// true 表示包含Alpha通道
		/// </summary>
		public bool Alpha;
		/// <summary>
		/// 预乘Alpha值
		/// </summary>
		public bool PremultAlpha;
		/// <summary>
		/// 帧缓冲大小
		/// </summary>
		public Size FrameBufferSize;
	}
}
