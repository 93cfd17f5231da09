/*
 * Builds and caches a wrapped glyph block from the provider's text. The text is tokenized, each
 * token becomes glyphs and then a measured GlyphLine, MarkupCreator wraps those lines within
 * Bounds, and GlyphBlockCreator flattens the result. Glyph lookup runs again only when the Glyphs
 * flag is set; any flag reruns measuring, wrapping and justification.
 */
namespace Evtero.Text
{
	public class GlyphBlockProvider : BaseGlyphProvider
	{
		/// <summary>
		/// Template for newline tokens; its return-caret glyph is what MarkupCreator treats as a
		/// forced line break.
		/// </summary>
		private static readonly GlyphArray NewLine = new GlyphArray
		{
			Glyphs = new Glyph[] { Glyph.ReturnCarretGlyph },
			Count = 1,
			SubGlyphs = new SubGlyph[0, 0],
		};

		private readonly IMarkupCreator _markupCreator;
		private readonly IGlyphBlockCreator _glyphBlockCreator;
		private readonly StringTokenizer _tokenizer;

		private GlyphArray[] _glyphs;

		private GlyphBlock _glyphBlock;

		private Size _bounds;
		private bool _verticalJustify;

		public GlyphBlockProvider(
			IMarkupCreator markupCreator,
			IGlyphBlockCreator glyphBlockCreator,
			StringTokenizer tokenizer)
		{
			_markupCreator = markupCreator;
			_glyphBlockCreator = glyphBlockCreator;
			_tokenizer = tokenizer;

			// Advance only: tokens are measured without kerning.
			_parameters.Apply = GlyphLineParameters.Flags.Advance;
		}

		public GlyphBlock GetGlyphBlock()
		{
			if (_dirtyFlags != DirtyFlags.None)
			{
				var subLayers = _glyphMap != null ? _glyphMap.SubLayersCount : 0;

				if ((_dirtyFlags & DirtyFlags.Glyphs) != 0)
				{
					var newLine = NewLine;
					// NewLine is a struct, so this copy gets its own sub-glyph grid sized to the
					// current layer count while the static template is unchanged; the Glyphs array
					// is still shared.
					newLine.SubGlyphs = new SubGlyph[subLayers, 1];

					var tokens = _tokenizer.Tokenize(_text);

					_glyphs = new GlyphArray[tokens.Length];
					for (var i = 0; i < tokens.Length; i++)
					{
						var token = tokens[i];
						// Line-break tokens skip the glyph map and all reuse the same newline
						// array.
						if (string.Equals(token, "\r\n") || string.Equals(token, "\n"))
						{
							_glyphs[i] = newLine;
							continue;
						}

						_glyphs[i] = new GlyphArray
						{
							Glyphs = new Glyph[token.Length],
							SubGlyphs = new SubGlyph[subLayers, token.Length],
						};

						TextUtils.StringToGlyphArray(token, _glyphMap, ref _glyphs[i]);
					}
				}

				var tokenGlyphLines = new GlyphLine[_glyphs.Length];
				for (var i = 0; i < _glyphs.Length; i++)
				{
					var glyphArray = _glyphs[i];
					var glyphLine = new GlyphLine
					{
						Glyphs = new GlyphCharacter[glyphArray.Count],
						SubGlyphs = new SubGlyph[subLayers, glyphArray.Count],
					};

					TextUtils.GlyphsToGlyphLine(_glyphMap, ref glyphArray, ref _parameters, ref glyphLine);
					tokenGlyphLines[i] = glyphLine;
				}

				var markup = _markupCreator.CreateMarkup(tokenGlyphLines, _bounds, 0, tokenGlyphLines.Length);

				_glyphBlock = _glyphBlockCreator.CreateGlyphBlock(markup, 0, markup.Map.Count);

				// apply the vertical justification and maximize the height bounds
				var glyphBlockLinesCount = _glyphBlock.GlyphsLines.Length;
				if (_verticalJustify && glyphBlockLinesCount > 1)
				{
					// Spreads the spare height over the gaps between lines: Bounds height 100,
					// block height 70 and 4 lines give 10 per gap. A block taller than Bounds
					// gives a negative value.
					_glyphBlock.VerticalJustify = (_bounds.Height - _glyphBlock.Bounds.Height) / (glyphBlockLinesCount - 1);
					_glyphBlock.Bounds.Height = _bounds.Height;
				}

				_dirtyFlags = DirtyFlags.None;
			}

			return _glyphBlock;
		}

		public bool VerticalJustify
		{
			get { return _verticalJustify; }
			set
			{
				if (_verticalJustify != value)
				{
					_verticalJustify = value;
					OnParamsChanged();
				}
			}
		}
		public Size Bounds
		{
			get { return _bounds; }
			set
			{
				if (!_bounds.Equals(value))
				{
					_bounds = value;
					OnParamsChanged();
				}
			}
		}
	}
}
