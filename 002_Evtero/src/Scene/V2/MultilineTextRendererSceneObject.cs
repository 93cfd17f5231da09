/*
 * Wraps a TextBlockRenderer as a scene object so that multiline text can be placed in a scene,
 * animated and drawn. Each renderer setting is exposed by name through a static PropertyMap, with
 * setter and getter lambdas that write and read the renderer. Some settings are registered more
 * than once under different value types. At draw time the object's bounding size is copied into
 * the renderer just before the draw call, so layout follows the current bounds.
 */
using System.Drawing;
using Evtero.Graphics;
using Evtero.Components;
using Evtero.Renderers;

namespace Evtero.Scene.V2
{
    /// <summary>
    /// Scene object for rendering multiline strings.
    /// </summary>
    public class MultilineTextRendererSceneObject : SceneObject
    {
        /// <summary>
        /// Created once per object and never replaced. The property lambdas, Text and DrawSelf all
        /// read and write this same instance.
        /// </summary>
        public readonly TextBlockRenderer TextRenderer;

        public MultilineTextRendererSceneObject(Game game) : base(game)
        {
            TextRenderer = new TextBlockRenderer();
        }

        /// <summary>
        /// Returns this class's static map. By the time it is used, that map holds these text
        /// properties plus the ones added by SceneObject.RegisterProperties.
        /// </summary>
        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        /// <summary>
        /// Adds this class's properties to the given map, then hands the same map to
        /// SceneObject.RegisterProperties, so one map ends up holding the whole chain. Subclasses
        /// call this method the same way after adding their own entries. Each entry pairs a name
        /// with a setter and a getter that forward to TextRenderer.
        /// </summary>
        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<MultilineTextRendererSceneObject, StretchMode>(
                "DimensionSource",
                (o, v) => o.TextRenderer.StretchMode = v,
                (o) => o.TextRenderer.StretchMode);
            map.Register<MultilineTextRendererSceneObject, StretchDirection>(
                "DimensionSourceScale",
                (o, v) => o.TextRenderer.StretchDirection = v,
                (o) => o.TextRenderer.StretchDirection);
            // Int variant of DimensionSource. The int is cast straight to StretchMode, and C# does
            // no range check on such casts, so an int that matches no member is stored as is.
            map.Register<MultilineTextRendererSceneObject, int>(
                "DimensionSource2",
                (o, v) => o.TextRenderer.StretchMode = (StretchMode) v,
                (o) => (int) o.TextRenderer.StretchMode);
            map.Register<MultilineTextRendererSceneObject, int>(
                "DimensionSourceScale2",
                (o, v) => o.TextRenderer.StretchDirection = (StretchDirection)v,
                (o) => (int)o.TextRenderer.StretchDirection);
            // LineSpacing is read back through an int cast, which drops the fraction toward zero.
            // A spacing of 2.75 set through LineSpacingF therefore reads back as 2 under this
            // name.
            map.Register<MultilineTextRendererSceneObject, int>(
                "LineSpacing",
                (o, v) => o.TextRenderer.LineSpacing = v,
                (o) => (int) o.TextRenderer.LineSpacing);
            map.Register<MultilineTextRendererSceneObject, int>(
                "Spacing",
                (o, v) => o.TextRenderer.LetterSpacing = v,
                (o) => (int) o.TextRenderer.LetterSpacing);

            // Redundant because ^ these two (spacing and linespacing) can accomodate either ints or floats
            // anyway, but hey, if the animation interpolater is capably of interpolating strictly two types,
            // might as well add it anyway.
            map.Register<MultilineTextRendererSceneObject, float>(
                "LineSpacingF",
                (o, v) => o.TextRenderer.LineSpacing = v,
                (o) => o.TextRenderer.LineSpacing);
            map.Register<MultilineTextRendererSceneObject, float>(
                "SpacingF",
                (o, v) => o.TextRenderer.LetterSpacing = v,
                (o) => o.TextRenderer.LetterSpacing);

            map.Register<MultilineTextRendererSceneObject, bool>(
                "HorizontalClip",
                (o, v) => o.TextRenderer.HorizontalClip = v,
                (o) => o.TextRenderer.HorizontalClip);
            map.Register<MultilineTextRendererSceneObject, bool>(
                "VerticalClip",
                (o, v) => o.TextRenderer.VerticalClip = v,
                (o) => o.TextRenderer.VerticalClip);
            map.Register<MultilineTextRendererSceneObject, bool>(
                "UseKerning",
                (o, v) => o.TextRenderer.UseKerning = v,
                (o) => o.TextRenderer.UseKerning);
            map.Register<MultilineTextRendererSceneObject, bool>(
                "UseAdvance",
                (o, v) => o.TextRenderer.UseAdvance = v,
                (o) => o.TextRenderer.UseAdvance);
            map.Register<MultilineTextRendererSceneObject, HAlignment>(
                "HAlignment",
                (o, v) => o.TextRenderer.HorizontalAlignment = v,
                (o) => o.TextRenderer.HorizontalAlignment);
            map.Register<MultilineTextRendererSceneObject, VAlignment>(
                "VAlignment",
                (o, v) => o.TextRenderer.VerticalAlignment = v,
                (o) => o.TextRenderer.VerticalAlignment);

            // HAlignment and VAlignment System.Enum abiguity issues. There probably IS a way to 
            // automatically cast it so that integers (and heck strings) can be used, but until it is found,
            // just toss in a version that accepts and returns ints.
            map.Register<MultilineTextRendererSceneObject, int>(
                "HAlignment2",
                (o, v) => o.TextRenderer.HorizontalAlignment = (HAlignment) v,
                (o) => (int) o.TextRenderer.HorizontalAlignment);
            map.Register<MultilineTextRendererSceneObject, int>(
                "VAlignment2",
                (o, v) => o.TextRenderer.VerticalAlignment = (VAlignment)v,
                (o) => (int)o.TextRenderer.VerticalAlignment);

            map.Register<MultilineTextRendererSceneObject, bool>(
                "VerticalJustify", 
                (o, v) => o.TextRenderer.VerticalJustify = v, 
                (o) => o.TextRenderer.VerticalJustify);
            // Goes through the Text property below, which forwards to TextRenderer.Text.
            map.Register<MultilineTextRendererSceneObject, string>(
                "Text",
                (o, v) => o.Text = v,
                (o) => o.Text);

            // Base properties are appended after this class's own. The map returned is the same
            // instance that was passed in.
            return SceneObject.RegisterProperties(map);
        }

        /// <summary>
        /// The static initializer builds the map once per type. Derived classes hide
        /// RegisterProperties and keep their own PropertyMap field.
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        /// <summary>
        /// Get/Set the text string.
        /// </summary>
        public string Text
        {
            get { return TextRenderer.Text; }
            set {  TextRenderer.Text = value; }
        }

        /// <summary>
        /// Gives the size of the laid-out text. FormatBounds is set from the object's Size first,
        /// so the measurement uses the current layout area. Reading this property therefore also
        /// changes the renderer's FormatBounds.
        /// </summary>
        public SizeF TextBounds
        {
            get
            {
                TextRenderer.FormatBounds = Size;
                return TextRenderer.TextBounds;
            }
        }

        /// <summary>
        /// FormatBounds and Size are both refreshed from BoundingRect on every draw, so a change to
        /// the object's bounds takes effect on the next frame without any extra call. The world
        /// transform and color come from TransformModel, and the quads go into the shared
        /// QuadBatch.
        /// </summary>
        protected override void DrawSelf(GameTime time, RenderSupport renderSupport)
        {
            TextRenderer.FormatBounds = BoundingRect.Size;
            TextRenderer.Size = BoundingRect.Size;
            TextRenderer.Draw(
                TransformModel.worldPosition,
                TransformModel.origin,
                TransformModel.worldTransform,
                TransformModel.worldColor,
                renderSupport.QuadBatch);
        }
        
    }
}
