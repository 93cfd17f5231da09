/*
 * Reads a RIFF WAVE header from the stream's current position, then walks the chunks until a PCM
 * format chunk and then a data chunk are found. On success it returns a decoder over the data's
 * byte range; any other layout gives null. The decoder tracks its own byte position within that
 * range and seeks the stream to it on every Read. Disposing the decoder disposes the stream.
 */
using System;
using System.IO;
using System.Text;
using Evtero.Audio;

namespace Evtero.Media
{
	/// <summary>
	/// Decodes PCM sound in RIFF WAVE files.
	/// </summary>
	public class WaveAudioDecoderProvider : IAudioDecoderProvider
	{
		public IAudioDecoder GetAudioDecoder(Stream stream)
		{
			return WaveAudioDecoder.Open(stream);
		}
	}

	public class WaveAudioDecoder : IAudioDecoder
	{
		readonly Stream _stream;
		readonly long _dataStart;
		readonly long _dataLength;
		long _position;

		WaveAudioDecoder(Stream stream, PcmFormat format, long dataStart, long dataLength)
		{
			_stream = stream;
			Format = format;
			_dataStart = dataStart;
			_dataLength = dataLength;
		}

		/// <summary>
		/// Null when the stream is no PCM WAVE file.
		/// </summary>
		public static WaveAudioDecoder Open(Stream stream)
		{
			// leaveOpen keeps the stream usable by the decoder that takes it over.
			var reader = new BinaryReader(stream, Encoding.ASCII, true);
			if (stream.Length - stream.Position < 12) return null;
			if (new string(reader.ReadChars(4)) != "RIFF") return null;
			// The RIFF size is skipped; the chunk walk is bounded by the stream's length instead.
			reader.ReadInt32();
			if (new string(reader.ReadChars(4)) != "WAVE") return null;

			PcmFormat? format = null;
			while (stream.Length - stream.Position >= 8)
			{
				var id = new string(reader.ReadChars(4));
				var size = reader.ReadUInt32();
				if (id == "fmt ")
				{
					var audioFormat = reader.ReadInt16();
					var channels = reader.ReadInt16();
					var sampleRate = reader.ReadInt32();
					reader.ReadInt32();
					reader.ReadInt16();
					var bits = reader.ReadInt16();
					if (audioFormat != 1) return null;
					format = new PcmFormat(bits, channels, sampleRate);
					// Skips any format bytes beyond the 16 read, plus the pad byte of an odd size:
					// size 18 skips 2, size 17 skips 1+1.
					stream.Seek(size - 16 + (size & 1), SeekOrigin.Current);
				}
				else if (id == "data")
				{
					if (format == null) return null;
					// A truncated file still plays what it holds.
					long length = Math.Min(size, stream.Length - stream.Position);
					return new WaveAudioDecoder(stream, format.Value, stream.Position, length);
				}
				else stream.Seek(size + (size & 1), SeekOrigin.Current);
			}
			return null;
		}

		public PcmFormat Format { get; private set; }

		public long PcmLength
		{
			get { return _dataLength; }
		}

		public int Read(byte[] buffer, int offset, int count)
		{
			count = (int)Math.Min(count, _dataLength - _position);
			if (count <= 0) return 0;
			_stream.Seek(_dataStart + _position, SeekOrigin.Begin);
			int total = 0;
			// Stream.Read may return fewer bytes than asked, so reading repeats until count is
			// reached or the stream ends.
			while (total < count)
			{
				int read = _stream.Read(buffer, offset + total, count - total);
				if (read <= 0) break;
				total += read;
			}
			_position += total;
			return total;
		}

		public void Seek(long pcmOffset)
		{
			// The offset is in bytes, clamped to 0 through the data length.
			_position = Math.Max(0, Math.Min(pcmOffset, _dataLength));
		}

		public void Dispose()
		{
			_stream.Dispose();
		}
	}
}
