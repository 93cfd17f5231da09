/*
 * Collects profiling figures in static fields: memory counters for textures, video, audio buffers
 * and font allocations, per-frame node and particle counts, and millisecond timings of named
 * render passes and of a pulsate step. Every mutator is Conditional("PROFILE"), so without that
 * symbol its call sites are compiled away. The expected order is SetPasses once, then each frame
 * PassStart/PassEnd pairs in pass order, and finally EndFrame.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using Evtero.Renderers;

namespace Evtero.Utils
{
	public static class PerformanceCollector
	{
		public static string[] Passes;


		static readonly List<string> _loadedContentManagers = new List<string>();

		/// <summary>
		/// One stopwatch serves both pass and pulsate timing. A PulsateStart inside a pass restarts
		/// it, so the pass would record only the time after that; the two must not overlap.
		/// </summary>
		static readonly Stopwatch Watch = new Stopwatch();
		public static ConditionalWeakTable<AbstractSpriteRenderer, Container<int>> TransparentSpriteDrawCount =
			new ConditionalWeakTable<AbstractSpriteRenderer, Container<int>>();
		static double[] _passTimings;
		static double _pulsateDuration;
		static int _textureAlloc;
		static int _binkAlloc;
		static float _drawingPixels;
		static float _curDrawingPixels;
		static int _audioBufferAlloc;
		static int _freeTypeAlloc;
		static int _updatedNode;
		static int _spriteNode;
		static int _textNode;
		
		static int _maskNode;
		static int _renderTargetNode;

		static int _particles;
		/// <summary>
		/// Index of the pass being timed. It is -1 between frames, so the first PassStart of a
		/// frame fills slot 0.
		/// </summary>
		static int _passId = -1;

		public static float DrawnPixels
		{
			get { return _drawingPixels; }
		}

		public static int BinkMemory
		{
			get { return _binkAlloc; }
		}

		public static int AudioBufferMemory
		{
			get { return _audioBufferAlloc; }
		}

		public static int FreeTypeMemory
		{
			get { return _freeTypeAlloc; }
		}

		public static int TextureMemory
		{
			get { return _textureAlloc; }
		}

		public static double PulsateDuration
		{
			get { return _pulsateDuration; }
		}

		public static double[] PassTimings
		{
			get { return _passTimings; }
		}

		public static IReadOnlyList<string> LoadedContentManagers
		{
			get { return _loadedContentManagers; }
		}

		public static int UpdatedNode
		{
			get { return _updatedNode; }
		}

		public static int SpriteNode
		{
			get { return _spriteNode; }
		}

		public static int TextNode
		{
			get { return _textNode; }
		}

		public static int Particles
		{
			get { return _particles; }
		}

		public static int MaskNode
		{
			get { return _maskNode; }
		}

		public static int RenderTargetNode
		{
			get { return _renderTargetNode; }
		}

		/// <summary>
		/// Memory counters change through Interlocked.Add, so concurrent allocs and frees lose no
		/// updates. A free subtracts the same positive count, so Alloc(4096) then Free(4096) leaves
		/// 0.
		/// </summary>
		[Conditional("PROFILE")]
		public static void TextureAlloc(int bytes)
		{
			Interlocked.Add(ref _textureAlloc, bytes);
		}

		[Conditional("PROFILE")]
		public static void TextureFree(int bytes)
		{
			Interlocked.Add(ref _textureAlloc, -bytes);
		}

		[Conditional("PROFILE")]
		public static void EndFrame()
		{
			_passId = -1;
			// DrawnPixels reports the finished frame's sum while the running sum restarts at zero.
			_drawingPixels = _curDrawingPixels;
			_curDrawingPixels = 0f;
			_updatedNode = 0;
			_spriteNode = 0;
			_textNode = 0;
			_particles = 0;
			_maskNode = 0;
			_renderTargetNode = 0;
		}

		[Conditional("PROFILE")]
		public static void PassStart()
		{
			_passId++;
			Watch.Restart();
		}

		[Conditional("PROFILE")]
		public static void PassEnd()
		{
			Watch.Stop();
			// A frame with more passes than SetPasses named throws IndexOutOfRangeException here,
			// and PassEnd before any SetPasses throws on the null array.
			_passTimings[_passId] = Watch.Elapsed.TotalMilliseconds;
		}

		[Conditional("PROFILE")]
		public static void PulsateStart()
		{
			Watch.Restart();
		}

		[Conditional("PROFILE")]
		public static void PulsateEnd()
		{
			Watch.Stop();
			_pulsateDuration = Watch.Elapsed.TotalMilliseconds;
		}

		[Conditional("PROFILE")]
		public static void BinkAlloc(int bytes)
		{
			Interlocked.Add(ref _binkAlloc, bytes);
		}

		[Conditional("PROFILE")]
		public static void BinkFree(int bytes)
		{
			Interlocked.Add(ref _binkAlloc, -bytes);
		}

		[Conditional("PROFILE")]
		public static void AudioBufferAlloc(int bytes)
		{
			Interlocked.Add(ref _audioBufferAlloc, bytes);
		}

		[Conditional("PROFILE")]
		public static void AudioBufferFree(int bytes)
		{
			Interlocked.Add(ref _audioBufferAlloc, -bytes);
		}

		[Conditional("PROFILE")]
		public static void FreeTypeAlloc(int bytes)
		{
			Interlocked.Add(ref _freeTypeAlloc, bytes);
		}

		[Conditional("PROFILE")]
		public static void FreeTypeFree(int bytes)
		{
			Interlocked.Add(ref _freeTypeAlloc, -bytes);
		}

		[Conditional("PROFILE")]
		public static void SetPasses(params string[] passes)
		{
			_passTimings = new double[passes.Length];
			Passes = passes;
		}


		[Conditional("PROFILE")]
		public static void ContentManagerLoad(string tag)
		{
			_loadedContentManagers.Add(tag);
		}

		[Conditional("PROFILE")]
		public static void ContentManagerUnload(string tag)
		{
			// Remove drops one matching tag, so a tag loaded twice stays listed until it is
			// unloaded twice.
			_loadedContentManagers.Remove(tag);
		}

		/// <summary>
		/// Node and particle counters use plain increments and are zeroed in EndFrame, so each
		/// counts one frame.
		/// </summary>
		[Conditional("PROFILE")]
		public static void AddUpdatedNode()
		{
			_updatedNode++;
		}

		[Conditional("PROFILE")]
		public static void AddSpriteNode()
		{
			_spriteNode++;
		}

		[Conditional("PROFILE")]
		public static void AddTextNode()
		{
			_textNode++;
		}

		[Conditional("PROFILE")]
		public static void AddMaskNode()
		{
			_maskNode++;
		}

		[Conditional("PROFILE")]
		public static void AddRenderTargetNode()
		{
			_renderTargetNode++;
		}

		[Conditional("PROFILE")]
		public static void AddParticle()
		{
			_particles++;
		}
	}
}
