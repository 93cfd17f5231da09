/*
 * Draws a single line of text by wrapping an ITextLineRenderer in a scene object, with its
 * editable settings exposed through a static PropertyMap. Text flows one way: the EditedLine holds
 * text, number and format, and the handler attached in the constructor copies every new visual
 * text into the renderer. Each draw copies the current bounding size into the renderer and then
 * draws it with the world position, origin, transform and colour into the render support's quad
 * batch. Property registration is chained, with derived classes registering their own entries
 * first and ending in SceneObject.RegisterProperties.
 */
using System;
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Renderers;
using Evtero.Scene;
using Evtero.Utils;

namespace Evtero.Scene.V2
{
    public class TextRendererSceneObject : SceneObject
    {
        /// <summary>
        /// Built once, when the type is first used, by running this class's registration chain on a
        /// fresh map; the new modifier hides the base map, so GetPropertyMap must return this field
        /// for lookups to see these entries.
        /// </summary>
        new public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public readonly EditedLine EditedLine;

        public readonly ITextLineRenderer TextLineRenderer;

        public TextRendererSceneObject(Game game, ITextLineRenderer renderer)
            : base(game)
        {
            this.TextLineRenderer = renderer;
            this.EditedLine = new EditedLine();
            // This handler is the only route from EditedLine to the renderer, so a value written
            // straight to the renderer's Text is replaced the next time VisualTextChanged fires.
            this.EditedLine.VisualTextChanged += (t => TextLineRenderer.Text = t);
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            // Integer view of the letter spacing; reading truncates the float, so a spacing of 2.7
            // reads back as 2, while SpacingF below reads and writes the exact value.
            map.Register<TextRendererSceneObject, int>(
                "Spacing",
                (o, v) => o.TextLineRenderer.LetterSpacing = v,
                o => (int)o.TextLineRenderer.LetterSpacing,
                0);
            map.Register<TextRendererSceneObject, float>(
                "SpacingF",
                (o, v) => o.TextLineRenderer.LetterSpacing = v,
                o => o.TextLineRenderer.LetterSpacing,
                0);
            map.Register<TextRendererSceneObject, bool>(
                "Clip",
                (o, v) => o.TextLineRenderer.Clip = v,
                o => o.TextLineRenderer.Clip,
                false);
            map.Register<TextRendererSceneObject, bool>(
                "UseKerning",
                (o, v) => o.TextLineRenderer.UseKerning = v,
                o => o.TextLineRenderer.UseKerning,
                false);
            map.Register<TextRendererSceneObject, bool>(
                "UseAdvance",
                (o, v) => o.TextLineRenderer.UseAdvance = v,
                o => o.TextLineRenderer.UseAdvance,
                false);

            map.Register<TextRendererSceneObject, StretchMode>(
                "DimensionSource",
                (o, v) => o.TextLineRenderer.StretchMode = v,
                o => o.TextLineRenderer.StretchMode,
                StretchMode.None);
            map.Register<TextRendererSceneObject, StretchDirection>(
                "DimensionSourceScale",
                (o, v) => o.TextLineRenderer.StretchDirection = v,
                o => o.TextLineRenderer.StretchDirection,
                StretchDirection.Both);
            // Integer alias of DimensionSource; the int is cast to the enum without a range check,
            // so any value is stored as given, and the default is given as 0 rather than as an
            // enum member.
            map.Register<TextRendererSceneObject, int>(
                "DimensionSource2",
                (o, v) => o.TextLineRenderer.StretchMode = (StretchMode)v,
                o => (int)o.TextLineRenderer.StretchMode,
                0);
            map.Register<TextRendererSceneObject, int>(
                "DimensionSourceScale2",
                (o, v) => o.TextLineRenderer.StretchDirection = (StretchDirection)v,
                o => (int)o.TextLineRenderer.StretchDirection,
                0);

            map.Register<TextRendererSceneObject, HAlignment>(
                "HAlignment",
                (o, v) => o.TextLineRenderer.HorizontalAlignment = v,
                o => o.TextLineRenderer.HorizontalAlignment,
                HAlignment.None);
            map.Register<TextRendererSceneObject, VAlignment>(
                "VAlignment",
                (o, v) => o.TextLineRenderer.VerticalAlignment = v,
                o => o.TextLineRenderer.VerticalAlignment,
                VAlignment.None);
            // Integer aliases of the alignment properties, cast without range checks in the same
            // way as the DimensionSource2 pair.
            map.Register<TextRendererSceneObject, int>(
                "HAlignment2",
                (o, v) => o.TextLineRenderer.HorizontalAlignment = (HAlignment)v,
                o => (int)o.TextLineRenderer.HorizontalAlignment,
                0);
            map.Register<TextRendererSceneObject, int>(
                "VAlignment2",
                (o, v) => o.TextLineRenderer.VerticalAlignment = (VAlignment)v,
                o => (int)o.TextLineRenderer.VerticalAlignment,
                0);

            // Text, Num and Format are stored on the EditedLine rather than the renderer, and
            // reach the renderer through VisualTextChanged.
            map.Register<TextRendererSceneObject, string>(
                "Text",
                (o, v) => o.EditedLine.Text = v,
                o => o.EditedLine.Text,
                null);
            map.Register<TextRendererSceneObject, int>(
                "Num",
                (o, v) => o.EditedLine.Number = v,
                o => o.EditedLine.Number,
                0);
            // Default format string has a single placeholder, so with no other setting only the
            // first formatting argument appears.
            map.Register<TextRendererSceneObject, string>(
                "Format",
                (o, v) => o.EditedLine.Format = v,
                o => o.EditedLine.Format,
                "{0}");

            // Base registration runs after this class's entries, so every map built through this
            // chain also holds the SceneObject properties.
            return SceneObject.RegisterProperties(map);
        }

        /// <summary>
        /// Takes the size from BoundingRect here, and does so on every draw instead of during
        /// Update.
        /// </summary>
        protected override void DrawSelf(GameTime time, Evtero.Graphics.RenderSupport renderSupport)
        {
            // Update the text with the latest size. The size changes
            // seemingly without any notification, so we cannot expect
            // the text renderer to notice the change and compensate
            // accordingly. We need to do this constantly ourselves.
            TextLineRenderer.Size = this.BoundingRect.Size;

            TextLineRenderer.Draw(
                TransformModel.worldPosition,
                TransformModel.origin,
                TransformModel.worldTransform,
                TransformModel.worldColor,
                renderSupport.QuadBatch);
        }

        /// <summary>
        /// Kept as a forwarder so older callers still go through EditedLine and its change event.
        /// </summary>
        [Obsolete("Use EditedLine.Text")]
        public string Text
        {
            get { return EditedLine.Text; }
            set { EditedLine.Text = value; }
        }
    }
}
