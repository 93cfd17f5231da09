/*
 * Stands in for every shader program of the null backend. A single class implements the default,
 * blur, brightness, contrast, hue, saturation and light program interfaces, so callers can set
 * parameters without a real GPU. All parameter setters discard their arguments, while the four
 * color properties only store what is assigned. NullProgramFactory returns this class for every
 * requested program type.
 */
using System;
using System.Collections.Generic;

namespace Evtero.Graphics.NullGraphics
{
    internal class NullDefaultProgram : AbstractProgram, IDefaultProgram, IBlurProgram, IBrightnessProgram, IContrastProgram, IHueProgram, ISaturationProgram, ILightProgram
    {
        public NullDefaultProgram(NullGraphicsDevice device, ulong defines)
            : base(device, defines)
        {
        }

        protected override void OnContextLost()
        {
            throw new NotImplementedException();
        }

        protected override void OnContextReady()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Auto-properties that keep the last assigned value; SetColorParams does not write them.
        /// </summary>
        public float Brightness { get; set; }
        public float Contrast { get; set; }
        public float Hue { get; set; }
        public float Saturation { get; set; }

        public void SetColor(ref ColorF color)
        {
        }

        public void SetColorParams(float brightness, float contrast, float saturation, float hue)
        {
        }

        public void SetMaskParameters(ref MaskParameters parameters)
        {
        }

        public void SetMaskUnit1Params(ref MaskUnitParameters parameters)
        {
        }

        public void SetMaskUnit2Params(ref MaskUnitParameters parameters)
        {
        }

        public void SetMaskUnit3Params(ref MaskUnitParameters parameters)
        {
        }

        public void SetMaskUnit4Params(ref MaskUnitParameters parameters)
        {
        }

        public void SetTexFixVector(ref Vector2D vector)
        {
        }

        public void SetParameters(ref BlurReplaceParameters parameters)
        {
        }

        public void SetSize(ref Vector2D blurSize)
        {
        }

        public void SetParameters(ref LightParameters parameters)
        {
        }

        /// <summary>
        /// Adds nothing to capsList, so the program reports no capabilities.
        /// </summary>
        public override void Capabilities(List<string> capsList)
        {
        }

        public override string VertexProgramName { get { return string.Empty; } }

        public override string FragmentProgramName { get { return string.Empty; } }
    }
}
