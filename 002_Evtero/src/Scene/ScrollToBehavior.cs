/*
 * Base for animated scrolling. Subclasses implement Begin and Cancel and report through the
 * protected helpers, which raise ChangePosition and ScrollFinished only when handlers are
 * attached.
 */
using System;
using Evtero.Components;
using Evtero.Graphics;

namespace Evtero.Scene
{
    public abstract class ScrollToBehavior
    {
        public event Action<Vector2D> ChangePosition;

        public abstract void Begin(Vector2D position, Vector2D offset);

        public abstract void Cancel();

        public event Action ScrollFinished;

        protected void OnChangePosition(Vector2D position)
        {
            this.ChangePosition?.Invoke(position);
        }

        protected void OnScrollFinished()
        {
            this.ScrollFinished?.Invoke();
        }
    }
}
