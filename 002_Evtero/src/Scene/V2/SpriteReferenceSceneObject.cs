/*
 * Sprite node that holds its frame sheet through a Reference wrapper and also hands the sheet to
 * its sprite renderer. Disposing the node disposes the reference.
 */
namespace Evtero.Scene.V2;

using System;
using Utils;
using Graphics;
using Renderers;

public class SpriteReferenceSceneObject : SpriteRendererSceneObject
{
    private readonly Reference<SpriteFrameSheet> _reference;

    public SpriteReferenceSceneObject(Game game)
        : base(game, new SpriteRenderer())
    {
        _reference = new Reference<SpriteFrameSheet>();
    }

    public SpriteFrameSheet SpriteFrameSheetReference
    {
        get { return _reference.Value; }
        set
        {
            // Setting through this property keeps the reference and the renderer's sheet pointing
            // at the same value.
            _reference.ReAssign(value);

            NormalSpriteRenderer.SpriteFrameSheet = value;
        }
    }

    public SpriteRenderer NormalSpriteRenderer
    {
        get { return (SpriteRenderer)SpriteRenderer; }
    }

    protected override void Dispose(Boolean disposing)
    {
        if (disposing)
            _reference.Dispose();

        base.Dispose(disposing);
    }
}
