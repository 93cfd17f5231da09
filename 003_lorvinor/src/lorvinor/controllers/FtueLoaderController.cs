/*
 * Shows a splash screen while loading a list of content packages one after another, then completes
 * with Unit.NOTHING. onInitialize creates the splash and hands it getLoadingProgress as its
 * progress getter. onStart adds the splash to the canvas, starts its music after a delay and
 * begins loading the single package "Ftue". Each load callback builds the finished package through
 * the resource manager and requests the next, so _packages, _packagesLoaded and _curProgress are
 * shared between the loading chain and the progress getter. onStop stops the music and removes the
 * splash.
 */
using System;

using haxe.lang;

namespace lorvinor.controllers
{
    public class FtueLoaderController : global::sm.shared.UIControllerWithResultBase
    {
        /// <summary>
        /// The base receives null as its second argument; progress starts at 0 and is scaled by a
        /// progressLimit of 1.0.
        /// </summary>
        public FtueLoaderController(global::sm.shared.UIFactory uiFactory, global::sydenor.common.resources.ResourceManager resourceManager) : base(uiFactory, null)
        {
            this.progressLimit = 1.0;
            this._curProgress = 0.0;
            this._packagesLoaded = 0;
            this._packages = null;
            this._resourceManager = resourceManager;
        }
        
        
        public global::lorvinor.presenters.SplashScreen _splash;
        
        public global::sydenor.common.resources.ContentManagerResolver _contentResolver;
        
        public global::sydenor.common.resources.ResourceManager _resourceManager;
        
        public global::Array<object> _packages;
        
        public int _packagesLoaded;
        
        public double _curProgress;
        
        /// <summary>
        /// Multiplier applied to the computed fraction, so reported progress tops out at this
        /// value.
        /// </summary>
        public double progressLimit;
        
        public override void onInitialize()
        {
            this._splash = this._uiFactory.createAndInitialize<global::lorvinor.presenters.SplashScreen>(typeof(global::lorvinor.presenters.SplashScreen));
            this._splash.progressGetter = new global::haxe.lang.Closure(this, "getLoadingProgress", 1291976275);
            // onStart and getLoadingProgress rely on this resolver and the splash, so
            // initialization must come first.
            this._contentResolver = global::sydenor.common.resources.ContentManagerResolver.instance;
        }
        
        
        public override void onDispose()
        {
            ((global::Evtero.Components.GameComponent) (this._splash) ).Dispose();
        }
        
        
        public override void onStart()
        {
            global::lorvinor.controllers.FtueLoaderController_onStart_534__Fun cachedSave;
            if (global::lorvinor.controllers.FtueLoaderController_onStart_534__Fun.__hx_current != null)
            {
                cachedSave = global::lorvinor.controllers.FtueLoaderController_onStart_534__Fun.__hx_current;
            }
            else
            {
                cachedSave = new global::lorvinor.controllers.FtueLoaderController_onStart_534__Fun();
                global::lorvinor.controllers.FtueLoaderController_onStart_534__Fun.__hx_current = cachedSave;
            }
            
            global::haxe.lang.Function save = cachedSave;
            global::haxe.lang.Function faultHandler = new global::lorvinor.controllers.FtueLoaderController_onStart_365__Fun(((global::haxe.lang.Function) (save) ));
            try
            {
                this._canvas.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._splash) ));
                // startBGMusic runs on the splash after a delay of 100 passed to Timer.delay.
                global::wrappers.Timer.delay(new global::haxe.lang.Closure(this._splash, "startBGMusic", 1673672830), 100);
                this.startLoadingResources(new global::Array<object>(new object[]{"Ftue"}));
            }
            
            catch (global::System.Exception caughtException){
                global::haxe.lang.Exceptions.exception = caughtException;
                global::haxe.lang.Function runFault = faultHandler;
                object e = ( (( caughtException is global::haxe.lang.HaxeException )) ? (( (global::haxe.lang.HaxeException) (caughtException) )).obj : caughtException );
                {
                    // Exceptions from adding the splash, scheduling the music or starting the load
                    // reach the fault function, unwrapped from HaxeException.
                    runFault.__hx_invoke1_o(0.0, e);
                }
                
            }
            
        }
        
        
        public override void onStop()
        {
            this._splash.stopBGMusic();
            // Removing with Dispose disposes the splash here as well as in onDispose.
            this._canvas.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this._splash) ), global::Evtero.Components.ComponentRemoveMode.Dispose);
        }
        
        
        public virtual void startLoadingResources(global::Array<object> resNames)
        {
            // Resets the counter so loading starts at index 0; later packages are requested from
            // onLoadComplete, one at a time.
            this._packages = resNames;
            this._packagesLoaded = 0;
            this.loadResAtIndex(new global::haxe.lang.Null<int>(this._packagesLoaded, true));
        }
        
        
        public virtual void loadResAtIndex(global::haxe.lang.Null<int> index)
        {
            // An index without a value falls back to 0.
            int i = ( ( ! (index.hasValue) ) ? (0) : (index.@value) );
            this._contentResolver.load(global::haxe.lang.Runtime.toString(this._packages[i]), new global::haxe.lang.Closure(this, "onLoadComplete", 1663061182), default(global::Array<object>), default(global::Array<object>));
        }
        
        
        public virtual void onLoadComplete()
        {
            // _packagesLoaded still equals the index just loaded because loads run one at a time.
            // With ["Ftue"] it builds "Ftue", the count becomes 1, equals the length, and the
            // controller completes.
            this._resourceManager.buildPackage(global::haxe.lang.Runtime.toString(this._packages[this._packagesLoaded]));
            this._packagesLoaded++;
            if (( this._packagesLoaded == this._packages.length ))
            {
                this.complete(Unit.NOTHING);
            }
            else
            {
                this.loadResAtIndex(new global::haxe.lang.Null<int>(this._packagesLoaded, true));
            }
            
        }
        
        
        public virtual double getLoadingProgress()
        {
            // Progress is recomputed only while traceProgress is true; otherwise the last value is
            // returned. With 2 packages, 1 done and a resolver progress of 0.5, it gives (1 + 0.5)
            // * 0.5 = 0.75, times 1.0.
            if (this._contentResolver.traceProgress())
            {
                double perPackageShare = ( 1.0 / this._packages.length );
                double perResPercent = ( (( this._packagesLoaded + this._contentResolver.getProgress() )) * perPackageShare );
                this._curProgress = ( this.progressLimit * perResPercent );
            }
            
            return this._curProgress;
        }
        
        
    }
}
