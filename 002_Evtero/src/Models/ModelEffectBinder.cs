/*
 * Copies model data into rendering effects. A table indexed by an effect's integer type holds a
 * setter, and each setter takes the models it needs from a collection indexed by model IntType and
 * writes their world values onto the effect. ApplyModelsToEffect picks the setter by
 * effect.InstanceIntType and does nothing for effect types without one. Setters read only world
 * fields, so models must have had their world parameters calculated before binding. An empty
 * (null) model slot leaves the matching effect parameters unchanged, except that the mask setters
 * first reset the mask flags to None.
 */
namespace Evtero.Models
{
    using System;
    using Evtero.Graphics;

    public class ModelEffectBinder
    {
        /// <summary>
        /// A shared instance. The field is static and not readonly, so it can be replaced.
        /// </summary>
        public static ModelEffectBinder DefaultModelEffectBinder = new ModelEffectBinder();
        /// <summary>
        /// Indexed by effect int type, with one entry per type registered in EffectRegistrator.
        /// </summary>
        private readonly Action<AbstractModel[], Effect>[] _functions;

        public ModelEffectBinder()
        {
            this._functions = SetParamsFunctions();
        }

        private static Action<AbstractModel[], Effect>[] SetParamsFunctions()
        {
            // Slots not assigned below stay null, just like the explicit nulls. An effect IntType
            // at or beyond IntTypesCount would throw IndexOutOfRangeException here.
            var result = new Action<AbstractModel[], Effect>[EffectRegistrator.DefaultEffectRegistrator.IntTypesCount];

            // These effect types take no model data, so ApplyModelsToEffect skips them.
            result[NullEffect.IntType] = null;
            result[VertexColor.IntType] = SetVertexColorParams;
            result[YuvConversion.IntType] = null;
            result[Blur.IntType] = null;
            result[MultiTexture.IntType] = null;
            result[Brightness.IntType] = SetBrightnessParams;
            result[Contrast.IntType] = SetContrastParams;
            result[Saturation.IntType] = SetSaturationParams;
            result[Hue.IntType] = SetHueParams;
            result[ColorOffset.IntType] = SetColorOffsetParams;
            result[Mask.IntType] = SetMaskParams;
            result[MultiMask.IntType] = SetMultiMaskParams;
            result[Joint.IntType] = SetJointParams;
            result[Joint2.IntType] = SetJoint2Params;
            result[Light.IntType] = SetLightParams;

            return result;
        }

        /// <summary>
        /// The collection is indexed by model IntType, and a slot is null when the node has no
        /// model of that kind. The casts throw InvalidCastException if the slot or effect is of
        /// another type.
        /// </summary>
        private static void SetVertexColorParams(AbstractModel[] collection, Effect effect)
        {
            var model = (VertexColorModel)collection[VertexColorModel.IntType];

            if (model != null)
            {
                ((VertexColor)effect).TextureFunction = model.TextureFunction;
            }
        }

        /// <summary>
        /// The five color setters each read the same ColorCorrectionModel slot and copy one world
        /// value onto their effect.
        /// </summary>
        private static void SetBrightnessParams(AbstractModel[] collection, Effect effect)
        {
            var model = (ColorCorrectionModel)collection[ColorCorrectionModel.IntType];

            if (model != null)
            {
                ((Brightness)effect).BrightnessFactor = model.worldBrightness;
            }
        }

        private static void SetContrastParams(AbstractModel[] collection, Effect effect)
        {
            var model = (ColorCorrectionModel)collection[ColorCorrectionModel.IntType];

            if (model != null)
            {
                ((Contrast)effect).ContrastScale = model.worldContrast;
            }
        }

        private static void SetSaturationParams(AbstractModel[] collection, Effect effect)
        {
            var model = (ColorCorrectionModel)collection[ColorCorrectionModel.IntType];

            if (model != null)
            {
                ((Saturation)effect).SaturationScale = model.worldSaturation;
            }
        }

        private static void SetHueParams(AbstractModel[] collection, Effect effect)
        {
            var model = (ColorCorrectionModel)collection[ColorCorrectionModel.IntType];

            if (model != null)
            {
                ((Hue)effect).HueAngle = model.worldHue;
            }
        }

        private static void SetColorOffsetParams(AbstractModel[] collection, Effect effect)
        {
            var model = (ColorCorrectionModel)collection[ColorCorrectionModel.IntType];

            if (model != null)
            {
                ((ColorOffset)effect).SetColor(ref model.worldColorOffset);
            }
        }

        private static void SetMaskParams(AbstractModel[] collection, Effect effect)
        {
            var maskEffect = (Mask)effect;
            // Only the flags are reset. Texture, position and transform keep whatever an earlier
            // binding wrote until a MaskModel is present.
            maskEffect.MaskFlags = MaskFlags.None;

            var model = (MaskModel)collection[MaskModel.IntType];

            if (model != null)
            {
                // The cast carries the raw MaskModelFlags bits, including Dirty if it is still
                // set.
                maskEffect.MaskFlags = (MaskFlags)model.Flags;
                maskEffect.Texture = model.MaskTexture;
                maskEffect.Position = model.worldPosition;
                // Origin is the local value, while position and transform are world values from
                // CalculateWorldParams.
                maskEffect.Origin = model.origin;
                maskEffect.Transform = model.worldTransform;
                maskEffect.SourcePosition = model.SourcePosition;
            }
        }

        private static void SetMultiMaskParams(AbstractModel[] collection, Effect effect)
        {
            var multiMask = (MultiMask)effect;
            multiMask.MaskFlags = MultiMaskFlags.None;

            var model = (MultiMaskModel)collection[MultiMaskModel.IntType];

            if (model != null)
            {
                // Mode is copied even when ModelsCount is 0, in which case the flags stay None.
                multiMask.Mode = model.MaskMode;

                // The nested checks fill effect slots 1 to 4 from MaskModels[0..3]. Each mask
                // contributes only its Enable and Nearest bits, shifted left by 2 × index (0, 2,
                // 4, 6), so the third mask's bits are shifted by 4. Slots at or beyond ModelsCount
                // keep their old textures and transforms but have no flag bits set. SourcePosition
                // is not passed in this path.
                if (model.ModelsCount > 0)
                {
                    var maskModel = model.MaskModels[0];
                    multiMask.MaskFlags |= (MultiMaskFlags)(maskModel.Flags & (MaskModelFlags.Enable | MaskModelFlags.Nearest));
                    multiMask.Texture1 = maskModel.MaskTexture;
                    multiMask.Position1 = maskModel.worldPosition;
                    multiMask.Origin1 = maskModel.origin;
                    multiMask.Transform1 = maskModel.worldTransform;

                    if (model.ModelsCount > 1)
                    {
                        maskModel = model.MaskModels[1];
                        multiMask.MaskFlags |= (MultiMaskFlags)((int)(maskModel.Flags & (MaskModelFlags.Enable | MaskModelFlags.Nearest)) << 2);
                        multiMask.Texture2 = maskModel.MaskTexture;
                        multiMask.Position2 = maskModel.worldPosition;
                        multiMask.Origin2 = maskModel.origin;
                        multiMask.Transform2 = maskModel.worldTransform;

                        if (model.ModelsCount > 2)
                        {
                            maskModel = model.MaskModels[2];
                            multiMask.MaskFlags |= (MultiMaskFlags)((int)(maskModel.Flags & (MaskModelFlags.Enable | MaskModelFlags.Nearest)) << 4);
                            multiMask.Texture3 = maskModel.MaskTexture;
                            multiMask.Position3 = maskModel.worldPosition;
                            multiMask.Origin3 = maskModel.origin;
                            multiMask.Transform3 = maskModel.worldTransform;

                            if (model.ModelsCount > 3)
                            {
                                maskModel = model.MaskModels[3];
                                multiMask.MaskFlags |= (MultiMaskFlags)((int)(maskModel.Flags & (MaskModelFlags.Enable | MaskModelFlags.Nearest)) << 6);
                                multiMask.Texture4 = maskModel.MaskTexture;
                                multiMask.Position4 = maskModel.worldPosition;
                                multiMask.Origin4 = maskModel.origin;
                                multiMask.Transform4 = maskModel.worldTransform;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Feeds one combined effect from three independent sources: vertex color, color correction
        /// and a single mask. Each is applied only if its model slot is filled, and the mask flags
        /// are reset first just as in SetMaskParams.
        /// </summary>
        private static void SetJointParams(AbstractModel[] collection, Effect effect)
        {
            var joint = (Joint)effect;
            joint.MaskFlags = MaskFlags.None;

            var model = (VertexColorModel)collection[VertexColorModel.IntType];

            if (model != null)
            {
                joint.TextureFunction = model.TextureFunction;
            }

            var colorModel = (ColorCorrectionModel)collection[ColorCorrectionModel.IntType];

            if (colorModel != null)
            {
                joint.BrightnessFactor = colorModel.worldBrightness;
                joint.ContrastScale = colorModel.worldContrast;
                joint.SaturationScale = colorModel.worldSaturation;
                joint.HueAngle = colorModel.worldHue;
                joint.SetColor(ref colorModel.worldColorOffset);
            }

            var maskModel = (MaskModel)collection[MaskModel.IntType];

            if (maskModel != null)
            {
                joint.MaskFlags = (MaskFlags)maskModel.Flags;
                joint.Texture = maskModel.MaskTexture;
                joint.Position = maskModel.worldPosition;
                joint.Origin = maskModel.origin;
                joint.Transform = maskModel.worldTransform;
                joint.SourcePosition = maskModel.SourcePosition;
            }
        }

        /// <summary>
        /// The same as SetJointParams, but the mask part comes from a MultiMaskModel and uses the
        /// same per-slot bit packing as SetMultiMaskParams.
        /// </summary>
        private static void SetJoint2Params(AbstractModel[] collection, Effect effect)
        {
            var joint = (Joint2)effect;
            joint.MaskFlags = MultiMaskFlags.None;

            var model = (VertexColorModel)collection[VertexColorModel.IntType];

            if (model != null)
            {
                joint.TextureFunction = model.TextureFunction;
            }

            var colorModel = (ColorCorrectionModel)collection[ColorCorrectionModel.IntType];

            if (colorModel != null)
            {
                joint.BrightnessFactor = colorModel.worldBrightness;
                joint.ContrastScale = colorModel.worldContrast;
                joint.SaturationScale = colorModel.worldSaturation;
                joint.HueAngle = colorModel.worldHue;
                joint.SetColor(ref colorModel.worldColorOffset);
            }

            var maskModel = (MultiMaskModel)collection[MultiMaskModel.IntType];

            if (maskModel != null)
            {
                joint.Mode = maskModel.MaskMode;

                if (maskModel.ModelsCount > 0)
                {
                    var tmpMaskModel = maskModel.MaskModels[0];
                    joint.MaskFlags |= (MultiMaskFlags)(tmpMaskModel.Flags & (MaskModelFlags.Enable | MaskModelFlags.Nearest));
                    joint.Texture1 = tmpMaskModel.MaskTexture;
                    joint.Position1 = tmpMaskModel.worldPosition;
                    joint.Origin1 = tmpMaskModel.origin;
                    joint.Transform1 = tmpMaskModel.worldTransform;

                    if (maskModel.ModelsCount > 1)
                    {
                        tmpMaskModel = maskModel.MaskModels[1];
                        joint.MaskFlags |= (MultiMaskFlags)((int)(tmpMaskModel.Flags & (MaskModelFlags.Enable | MaskModelFlags.Nearest)) << 2);
                        joint.Texture2 = tmpMaskModel.MaskTexture;
                        joint.Position2 = tmpMaskModel.worldPosition;
                        joint.Origin2 = tmpMaskModel.origin;
                        joint.Transform2 = tmpMaskModel.worldTransform;

                        if (maskModel.ModelsCount > 2)
                        {
                            tmpMaskModel = maskModel.MaskModels[2];
                            joint.MaskFlags |= (MultiMaskFlags)((int)(tmpMaskModel.Flags & (MaskModelFlags.Enable | MaskModelFlags.Nearest)) << 4);
                            joint.Texture3 = tmpMaskModel.MaskTexture;
                            joint.Position3 = tmpMaskModel.worldPosition;
                            joint.Origin3 = tmpMaskModel.origin;
                            joint.Transform3 = tmpMaskModel.worldTransform;

                            if (maskModel.ModelsCount > 3)
                            {
                                tmpMaskModel = maskModel.MaskModels[3];
                                joint.MaskFlags |= (MultiMaskFlags)((int)(tmpMaskModel.Flags & (MaskModelFlags.Enable | MaskModelFlags.Nearest)) << 6);
                                joint.Texture4 = tmpMaskModel.MaskTexture;
                                joint.Position4 = tmpMaskModel.worldPosition;
                                joint.Origin4 = tmpMaskModel.origin;
                                joint.Transform4 = tmpMaskModel.worldTransform;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// There is no reset here, so without a LightModel the effect keeps the values from its
        /// previous binding.
        /// </summary>
        private static void SetLightParams(AbstractModel[] collection, Effect effect)
        {
            var lightModel = (LightModel)collection[LightModel.IntType];

            if (lightModel != null)
            {
                var lightEffect = (Light)effect;
                lightEffect.Normal = lightModel.Normal;
                lightEffect.SpecularAo = lightModel.SpecularAo;
                // WorldHeight becomes the Z component of the effect's 3D light position.
                lightEffect.Position = new Vector3D(
                    lightModel.WorldPosition.X,
                    lightModel.WorldPosition.Y,
                    lightModel.WorldHeight);
                lightEffect.Reflect = lightModel.Reflect;
                lightEffect.AmbientStrength = lightModel.AmbientStrength;
                lightEffect.DiffuseStrength = lightModel.DiffuseStrength;
                lightEffect.SpecularStrength = lightModel.SpecularStrength;
                lightEffect.AmbientColor = lightModel.AmbientColor;
                lightEffect.DiffuseColor = lightModel.DiffuseColor;
                lightEffect.SpecularColor = lightModel.SpecularColor;
                lightEffect.DiffuseSpot = lightModel.DiffuseSpot;
                lightEffect.SpecularSpot = lightModel.SpecularSpot;
            }
        }

        /// <summary>
        /// An InstanceIntType outside the table throws IndexOutOfRangeException, and a null entry
        /// makes this a no-op.
        /// </summary>
        public void ApplyModelsToEffect(AbstractModel[] collection, Effect effect)
        {
            var setParamsFunction = this._functions[effect.InstanceIntType];

            if (setParamsFunction != null)
            {
                setParamsFunction(collection, effect);
            }
        }
    }
}
