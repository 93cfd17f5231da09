/*
 * Queues package names in _packages and loads them one at a time through the content manager
 * resolver. Each finished load builds that package in the resource manager and starts the next
 * index, and _packagesLoaded marks the next package to load. Neither the counter nor the queue is
 * ever cleared, so a later batch continues where the previous one stopped. The splash polls
 * getLoadingProgress for its bar.
 */
using System;
using haxe.lang;
namespace lorvinor.controllers
{
    /// <summary>
    /// Keeps the splash screen with its music on the root scene while the game starts and loads
    /// the packages it is given one after another; the result completes once the last queued
    /// package is built. resetResult starts a new result for the next batch.
    /// </summary>
    public class PreloaderController : global::sm.shared.UIControllerWithResultBase
    {
        public PreloaderController(global::sm.shared.UIFactory uiFactory, global::sydenor.common.resources.ResourceManager resourceManager) : base(uiFactory, null)
        {
            this._curProgress = 0.0;
            this._packagesLoaded = 0;
            this._loading = false;
            // Holds every package name ever queued, as strings boxed as objects; indices into it
            // never shift.
            this._packages = new global::Array<object>(new object[]{});
            this._resourceManager = resourceManager;
        }
        public global::lorvinor.presenters.SplashScreen _splash;
        public global::sydenor.common.resources.ContentManagerResolver _contentResolver;
        public global::sydenor.common.resources.ResourceManager _resourceManager;
        public global::Array<object> _packages;
        public int _packagesLoaded;
        /// <summary>
        /// True from the first queued package until the queue is drained; it keeps
        /// addResourceToLoad from starting a second load in parallel.
        /// </summary>
        public bool _loading;
        public double _curProgress;
        public override void onInitialize()
        {
            this._splash = this._uiFactory.createAndInitialize<global::lorvinor.presenters.SplashScreen>(typeof(global::lorvinor.presenters.SplashScreen));
            this._splash.progressGetter = new global::haxe.lang.Closure(this, "getLoadingProgress", 1291976275);
            this._contentResolver = global::sydenor.common.resources.ContentManagerResolver.instance;
        }
        public override void onDispose()
        {
            ((global::Evtero.Components.GameComponent) (this._splash) ).Dispose();
        }
        public override void onStart()
        {
            this._canvas.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._splash) ));
            global::wrappers.Timer.delay(new global::haxe.lang.Closure(this._splash, "startBGMusic", 1673672830), 100);
        }
        public override void onStop()
        {
            this._splash.stopBGMusic();
            this._canvas.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this._splash) ), global::Evtero.Components.ComponentRemoveMode.Dispose);
        }
        /// <summary>
        /// Queues a package; loading starts at once when nothing is loading.
        /// </summary>
        public virtual void addResourceToLoad(string packageName)
        {
            this._packages.push(packageName);
            if (( ! (this._loading) ))
            {
                this._loading = true;
                // When a new batch is queued after the previous one finished, _packagesLoaded
                // already points at the first new entry, so loading resumes there.
                this.loadResAtIndex(this._packagesLoaded);
            }
        }
        public virtual void resetResult()
        {
            // A fresh source gives the next batch its own result; onLoadComplete completes
            // whichever source is current when the queue drains.
            this._resultSource = new global::hxasync.TaskCompletionSource<global::Unit>(((global::hxasync.cancellation.CancellationTokenSource) (null) ));
        }
        public virtual void loadResAtIndex(int i)
        {
            this._contentResolver.load(global::haxe.lang.Runtime.toString(this._packages[i]), new global::haxe.lang.Closure(this, "onLoadComplete", 1663061182), default(global::Array<object>), default(global::Array<object>));
        }
        public virtual void onLoadComplete()
        {
            // _packagesLoaded still indexes the package whose load just ended, since it is only
            // advanced after the build.
            this._resourceManager.buildPackage(global::haxe.lang.Runtime.toString(this._packages[this._packagesLoaded]));
            this._packagesLoaded++;
            // Packages queued during this load lengthen _packages, so the result waits for them
            // too.
            if (( this._packagesLoaded == this._packages.length ))
            {
                this._loading = false;
                this.complete(Unit.NOTHING);
            }
            else
            {
                this.loadResAtIndex(this._packagesLoaded);
            }
        }
        /// <summary>
        /// Each queued package is an equal share of the bar.
        /// </summary>
        public virtual double getLoadingProgress()
        {
            if (( this._loading && this._contentResolver.traceProgress() ))
            {
                // Example: with 4 packages queued, 2 already built and the resolver at 0.5, the
                // bar is (2 + 0.5) / 4 = 0.625. The value is cached, so when nothing is loading or
                // the resolver is not tracing progress, the last figure is returned.
                this._curProgress = ( (( this._packagesLoaded + this._contentResolver.getProgress() )) / this._packages.length );
            }
            return this._curProgress;
        }
    }
}
