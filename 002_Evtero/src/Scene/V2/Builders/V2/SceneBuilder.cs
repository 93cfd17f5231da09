/*
 * Builds scene object trees from scene resources. A type string picks a constructor from a shared
 * factory table, then properties from the object's resource and its template are applied. Work
 * that needs the finished tree is queued in four instance dictionaries while the tree is built
 * recursively: named actions, state machines and texture producer/consumer links. BuildSceneObject
 * resolves that queued work after the root exists and then empties the dictionaries. GPU states
 * come from a second factory table keyed by resource class.
 */
using System;
using System.Collections.Generic;
using Evtero.Dev;
using Evtero.Components;
using Evtero.Content;
using Evtero.Graphics;
using Evtero.Resource.Scene.V2;
using Evtero.Scene.Outputs;
using Evtero.Scene.V2.Widgets;

namespace Evtero.Scene.V2.Builders.V2
{
    /// <summary>
    /// The pending-work dictionaries are instance fields, so they only hold entries between the
    /// start and the end of one BuildSceneObject call.
    /// </summary>
    public class SceneBuilder
    {
        public SceneBuilder(Game game, IContentManager cm, ActionBuilder actionBuilder, Scene.Builders.V2.EffectBuilder effectBuilder, StateMachineBuilder stateMachineBuilder)
        {
            _game = game;
            _actionBuilder = actionBuilder;
            _effectBuilder = effectBuilder;
            _stateMachineBuilder = stateMachineBuilder;

            ContentManager = cm;

            _stateMachines = new Dictionary<SceneObject, StateMachineResource>();
            _actions = new Dictionary<SceneObject, ActionsResource>();
            _outputs = new Dictionary<string, List<TextureRendererSceneObject>>();
            _textureSourceHolders = new Dictionary<string, ITextureSourceHolder>();
        }

        /// <summary>
        /// Builds default collaborators. The state machine builder gets its own ActionBuilder
        /// instance, separate from the one this class uses for object actions.
        /// </summary>
        public SceneBuilder(Game game, IContentManager cm)
            : this(game, cm, new ActionBuilder(), new Scene.Builders.V2.EffectBuilder(game.RenderSupport.EffectFactory), new StateMachineBuilder(new ActionBuilder()))
        {
        }

        /// <summary>
        /// ContentManager stays null until the property is set, and every path that loads animation
        /// or state machine files goes through it.
        /// </summary>
        public SceneBuilder(Game game)
            : this(game, null)
        {
        }

        /// <summary>
        /// Both factory tables are static, so registrations made through RegisterObjectFunction and
        /// RegisterSceneObjectFunction apply to every SceneBuilder.
        /// </summary>
        private static readonly Dictionary<Type, Func<Game, object, object>> ObjectBuildFuncs = CreateObjectBuildFunctions();
        /// <summary>
        /// Maps the type string found in a resource, such as "sprite" or "button", to a constructor
        /// taking the game and content manager.
        /// </summary>
        private static readonly Dictionary<string, Func<Game, IContentManager, SceneObject>> SceneObjectBuildFuncs = CreateSceneObjectsBuildFunctions();

        private static Dictionary<Type, Func<Game, object, object>> CreateObjectBuildFunctions()
        {
            var dict = new Dictionary<Type, Func<Game, object, object>>();
            dict.Add(typeof(BlendDescriptionResource), BuildBlendState);
            dict.Add(typeof(StencilDescriptionResource), BuildStencilState);
            dict.Add(typeof(SamplerDescriptionResource), BuildSamplerState);
            return dict;
        }

        private static Dictionary<string, Func<Game, IContentManager, SceneObject>> CreateSceneObjectsBuildFunctions()
        {
            var dict = new Dictionary<string, Func<Game, IContentManager, SceneObject>>();
            dict.Add("scene", (g, cmng) => new SceneObject(g));
            dict.Add("sceneObject", (g, cmng) => new SceneObject(g));
            dict.Add("sprite", (g, cmng) => new SpriteSceneObject(g, cmng));
            dict.Add("ninePatch", (g, cmng) => new NinePatchSceneObject(g, cmng));
            dict.Add("tile", (g, cmng) => new TileSceneObject(g, cmng));
            dict.Add("mask", (g, cmng) => new MaskTextureSceneObject(g, cmng));
            dict.Add("text", (g, cmng) => new BitmapTextSceneObject(g, cmng));
            dict.Add("multilineText", (g, cmng) => new MultilineBitmapTextSceneObject(g, cmng));
            dict.Add("multilineTtf", (g, cmng) => new MultilineTtfTextSceneObject(g, cmng));
            dict.Add("ttf", (g, cmng) => new TtfTextSceneObject(g, cmng));
            dict.Add("particles", (g, cmng) => new ParticleSceneObject(g, cmng));
            dict.Add("videoSprite", (g, cmng) => new VideoSpriteSceneObject(g, cmng));
            dict.Add("button", (g, cmng) => new Button(g));
            dict.Add("checkbox", (g, cmng) => new CheckBox(g));
            dict.Add("progressBar", (g, cmng) => new ProgressBar(g));
            dict.Add("texture", (g, cmng) => new TextureSceneObject(g, cmng));
            dict.Add("textEdit", (g, cmng) => new BitmapTextEdit(g, cmng));
            dict.Add("ttfTextEdit", (g, cmng) => new TtfTextEdit(g, cmng));

            dict.Add("baseSound", (g, cmng) => new SoundModelSceneObject(g));
            dict.Add("song", (g, cmng) => new StreamingSceneObject(g, cmng, ComponentLifeMode.Auto));
            dict.Add("sound", (g, cmng) => new SoundSceneObject(g, cmng, ComponentLifeMode.Auto));

            dict.Add("renderTarget", (g, cmng) => new RenderTargetSceneObject(g));

            dict.Add("culling", (g, cmng) => new CullingSceneObject(g));
            dict.Add("screenObject", (g, cmng) => new ScreenSceneObject(g));

            dict.Add("blur", (g, cmng) => new BlurSceneObject(g));
            dict.Add("glow", (g, cmng) => new GlowSceneObject(g));

            return dict;
        }

        public IContentManager ContentManager { get; set; }

        /// <summary>
        /// Indexer assignment replaces an existing entry for the same type instead of throwing, so
        /// built-in builders can be overridden.
        /// </summary>
        public static void RegisterObjectFunction(Type type, Func<Game, object, object> func)
        {
            ObjectBuildFuncs[type] = func;
        }

        public static void RegisterSceneObjectFunction(string type, Func<Game, IContentManager, SceneObject> func)
        {
            SceneObjectBuildFuncs[type] = func;
        }

        /// <summary>
        /// Entry point for a whole tree. After the recursive build, queued actions are built and
        /// stored on their objects, state machines are built against the finished root, and texture
        /// outputs are wired. The finally block empties all queues even if building throws.
        /// </summary>
        public T BuildSceneObject<T>(SceneObjectResource sor, SceneResource sr) where T : SceneObject
        {
            T obj = null;
            try
            {
                obj = BuildSceneObjectInternal<T>(sor, sr);

                if (obj != null)
                {
                    foreach (var key in _actions.Keys)
                    {
                        var actionsResource = _actions[key];
                        foreach (var actionName in actionsResource.Actions.Keys)
                        {
                            // A null result leaves any action already stored under that name
                            // unchanged.
                            var action = _actionBuilder.BuildAction(actionName, key, actionsResource);
                            if (action != null)
                            {
                                key.Actions[actionName] = action;
                            }
                        }
                    }

                    foreach (var key in _stateMachines.Keys)
                    {
                        // The root object is passed in along with the owner, so the state machine
                        // builder can reach objects anywhere in the tree.
                        var fsm = _stateMachineBuilder.BuildStateMachine(key, _stateMachines[key], obj);
                        key.StateMachine = fsm;
                    }

                    // Producers are matched to consumers by object Id. A ProducerId with no
                    // registered producer of that Id is dropped without wiring anything.
                    foreach (var outputKey in _outputs.Keys)
                    {
                        ITextureSourceHolder textureSourceHolder;
                        if (_textureSourceHolders.TryGetValue(outputKey, out textureSourceHolder))
                        {
                            List<TextureRendererSceneObject> curList = _outputs[outputKey];
                            IOutput<Texture2D> output;
                            // Example: two renderers listing producer "a" are grouped into an
                            // OutputGroup of two outputs, so each texture "a" produces is set on
                            // both. A single renderer gets its output directly.
                            if (curList.Count > 1)
                            {
                                var outArray = new IOutput<Texture2D>[curList.Count];
                                for (int i = 0; i < curList.Count; i++)
                                {
                                    outArray[i] = new Scene.V2.Outputs.TextureRendererSceneObjectOutput(curList[i]);
                                }
                                output = new Scene.Outputs.OutputGroup<Texture2D>(outArray);
                            }
                            else
                            {
                                output = new Scene.V2.Outputs.TextureRendererSceneObjectOutput(curList[0]);
                            }
                            // The lambda captures this output, so every later TextureReady event
                            // from the producer pushes the texture to the consumers collected
                            // here.
                            textureSourceHolder.TextureSource.TextureReady += t => output.SetData(t);
                        }
                    }
                }
                else
                {
                    Log.WriteLine("ERROR building scene");
                }
            }
            finally
            {
                _outputs.Clear();
                _textureSourceHolders.Clear();
                _stateMachines.Clear();
                _actions.Clear();
            }
            return obj;
        }

        /// <summary>
        /// Returns null when the scene has no object table or no entry by that name. Otherwise it
        /// returns the built tree cast to T.
        /// </summary>
        public T BuildSceneObject<T>(String name, SceneResource sr) where T : SceneObject
        {
            object instance = null;
            if (sr.Objects != null && sr.Objects.TryGetValue(name, out instance))
            {
                instance = BuildSceneObject<T>(instance as SceneObjectResource, sr);
            }
            return (T)instance;
        }

        /// <summary>
        /// Picks the builder by the exact runtime class of the resource. An unregistered class, or
        /// a result that is not a T, yields null.
        /// </summary>
        public T BuildObject<T>(object sor) where T : class
        {
            T obj = null;

            Func<Game, object, object> curFunc;
            ObjectBuildFuncs.TryGetValue(sor.GetType(), out curFunc);

            if (curFunc != null)
            {
                obj = curFunc(_game, sor) as T;
            }

            return obj;
        }

        /// <summary>
        /// Returns null when the name is missing. A found entry is replaced by what BuildObject
        /// produces from it.
        /// </summary>
        public T BuildObject<T>(String name, SceneResource sr) where T : class
        {
            object instance = null;
            if (sr.Objects != null && sr.Objects.TryGetValue(name, out instance))
            {
                instance = BuildObject<T>(instance);
            }
            return (T)instance;
        }

        /// <summary>
        /// Unlike the queue used during tree building, these overloads build and store actions
        /// right away.
        /// </summary>
        public void LoadActions(SceneObject so, ActionsResource actions)
        {
            if (actions != null)
            {
                foreach (var actionName in actions.Actions.Keys)
                {
                    var action = _actionBuilder.BuildAction(actionName, so, actions);
                    if (action != null)
                    {
                        so.Actions[actionName] = action;
                    }
                }
            }
        }

        public void LoadActions(SceneObject so, String fileName)
        {
            if (!string.IsNullOrEmpty(fileName))
            {
                var actions = ContentManager.Load<ActionsResource>(fileName);
                LoadActions(so, actions);
            }
        }

        /// <summary>
        /// Forwards the resource's Animation file name to the file-loading overload.
        /// </summary>
        public void LoadActions(SceneObject so, SceneObjectResource sor)
        {
            if (sor != null)
            {
                LoadActions(so, sor.Animation);
            }
        }

        protected T BuildSceneObjectInternal<T>(String name, SceneResource sr) where T : SceneObject
        {
            T obj = null;
            object instance;
            if (sr.Objects != null && sr.Objects.TryGetValue(name, out instance))
            {
                obj = BuildSceneObjectInternal<T>(instance as SceneObjectResource, sr);
            }
            return obj;
        }

        /// <summary>
        /// When a Template name is set, the type comes only from the template, and the object's own
        /// Type is ignored. If no template resource is found under that name, the type stays null
        /// and nothing is built.
        /// </summary>
        protected T BuildSceneObjectInternal<T>(SceneObjectResource gcr, SceneResource sr) where T : SceneObject
        {
            SceneObject obj = null;
            String type = null;

            SceneObjectResource template = null;

            if (!string.IsNullOrEmpty(gcr.Template))
            {
                object templateInstance;
                sr.Objects.TryGetValue(gcr.Template, out templateInstance);

                template = templateInstance as SceneObjectResource;
                if (template != null)
                {
                    type = template.Type;
                }
            }
            else
            {
                type = gcr.Type;
            }

            if (type != null)
            {
                var curGcr = gcr;
                var curTemplate = template;

                // For children, effect and GPU states, the object's own list is used when it is
                // non-null, and the template's list is used otherwise. The two are never merged.
                var objInstance = BuildSceneObjectInternal<SceneObject>(type, curGcr, curTemplate, sr);
                if (objInstance != null)
                {
                    //Children
                    BuildChildren(objInstance, (curGcr.Children == null) ? curTemplate : curGcr, sr);
                    BuildEffects(objInstance, (curGcr.Effect == null) ? curTemplate : curGcr, sr);
                    BuildGpuStates(objInstance, (curGcr.GpuStates == null) ? curTemplate : curGcr, sr);

                    //Fsm
                    var fsm = curGcr.StateMachine ?? ((curTemplate != null) ? curTemplate.StateMachine : null);
                    // The state machine file name comes from the object, falling back to the
                    // template. The loaded resource is only queued here and is built later against
                    // the finished root.
                    if (!string.IsNullOrEmpty(fsm))
                    {
                        var stateMachine = ContentManager.Load<StateMachineResource>(fsm);
                        if (stateMachine != null)
                        {
                            _stateMachines.Add(objInstance, stateMachine);
                        }
                    }

                    //Output
                    var texSrcHolder = objInstance as ITextureSourceHolder;
                    // The first object registered with a given Id becomes the producer for that
                    // Id. Later objects with the same Id are ignored.
                    if (texSrcHolder != null && objInstance.Id != null)
                    {
                        if (!_textureSourceHolders.ContainsKey(objInstance.Id))
                        {
                            _textureSourceHolders.Add(objInstance.Id, texSrcHolder);
                        }
                    }

                    var texturedRenderer = objInstance as TextureRendererSceneObject;
                    if (texturedRenderer != null && curGcr.ProducerId != null)
                    {
                        List<TextureRendererSceneObject> tmpSceneObjectList;

                        // Only the first entry of ProducerId is used to link this renderer to a
                        // producer.
                        string curProducerId = curGcr.ProducerId[0];
                        if (!_outputs.TryGetValue(curProducerId, out tmpSceneObjectList))
                        {
                            tmpSceneObjectList = new List<TextureRendererSceneObject>();
                            _outputs.Add(curProducerId, tmpSceneObjectList);
                        }
                        tmpSceneObjectList.Add(texturedRenderer);
                    }

                    obj = objInstance;
                }
            }

            return obj as T;
        }

        /// <summary>
        /// Creates the object from the factory table and applies properties, then queues its
        /// animation file. An unknown type string yields null.
        /// </summary>
        protected T BuildSceneObjectInternal<T>(String type, SceneObjectResource sor, SceneObjectResource template, SceneResource sr)
            where T : SceneObject
        {

            T sceneObj = null;
            if (type != null)
            {
                Func<Game, IContentManager, SceneObject> creatorFunc = null;
                SceneObjectBuildFuncs.TryGetValue(type, out creatorFunc);
                if (creatorFunc != null)
                {
                    // BuildSceneObject
                    sceneObj = creatorFunc(_game, ContentManager) as T;
                    // Keys with no matching property holder in the object's property map are
                    // skipped without error.
                    if (sor.Properties != null)
                    {
                        var propMap = sceneObj.GetPropertyMap();

                        var keys = sor.Properties.Keys;
                        foreach (var key in keys)
                        {
                            var curProp = propMap.GetPropertyHolder(key);
                            if (curProp != null)
                            {
                                Scene.Builders.V2.ResourceConverter.SetObject(sceneObj, curProp, sor.Properties[key]);
                            }
                        }
                    }

                    if (template != null && template.Properties != null)
                    {
                        var propMap = sceneObj.GetPropertyMap();

                        var keys = template.Properties.Keys;
                        foreach (var key in keys)
                        {
                            // Template values are applied only for keys the object's own resource
                            // lacks, so the object's own values win. Example: if both set "color",
                            // the object's value stays.
                            if (sor.Properties == null || !sor.Properties.ContainsKey(key))
                            {
                                var curProp = propMap.GetPropertyHolder(key);
                                if (curProp != null)
                                {
                                    Scene.Builders.V2.ResourceConverter.SetObject(sceneObj, curProp,
                                                                                  template.Properties[key]);
                                }
                            }
                        }
                    }

                    // Animation is only queued when a scene resource is given. A non-empty file
                    // name on the object is preferred over the template's.
                    if (sceneObj != null && sr != null)
                    {
                        string animationFile = null;
                        if (!string.IsNullOrEmpty(sor.Animation))
                        {
                            animationFile = sor.Animation;
                        }
                        else if (template != null)
                        {
                            animationFile = template.Animation;
                        }

                        if (!string.IsNullOrEmpty(animationFile))
                        {
                            var actions = ContentManager.Load<ActionsResource>(animationFile);

                            if (actions != null)
                            {
                                _actions.Add(sceneObj, actions);
                            }
                        }
                    }
                }
            }
            return sceneObj;
        }

        /// <summary>
        /// Each child entry is either a string naming an object in the scene's table or an inline
        /// resource. Children that fail to build are skipped, and built children queue their own
        /// pending work into the same dictionaries.
        /// </summary>
        public void BuildChildren(SceneObject so, SceneObjectResource sor, SceneResource sr)
        {
            if (sor != null)
            {
                if (sor.Children != null)
                {
                    foreach (var children in sor.Children)
                    {
                        var name = children as string;
                        var child = (name != null)
                                        ? BuildSceneObjectInternal<SceneObject>(name, sr)
                                        : BuildSceneObjectInternal<SceneObject>(children as SceneObjectResource, sr);
                        if (child != null)
                        {
                            so.AddChild(child);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts from an opaque blend description and lets the resource's values overlay it. The
        /// manager then returns the state object for the combined description.
        /// </summary>
        protected static object BuildBlendState(Game game, object resource)
        {
            var blendDescription = resource as BlendDescriptionResource;

            // The defaults here, and in the stencil and sampler builders below, decide every field
            // the resource leaves unset.
            var des = Graphics.States.BlendDescription.Opaque;
            des = Scene.Builders.V2.ResourceConverter.Convert(blendDescription, des);

            return game.RenderSupport.BlendStatesManager.GetResource(des);
        }

        protected static object BuildStencilState(Game game, object resource)
        {
            var stencilDescription = resource as StencilDescriptionResource;

            var des = Graphics.States.StencilDescription.Disabled;
            des = Scene.Builders.V2.ResourceConverter.Convert(stencilDescription, des);

            return game.RenderSupport.StencilStatesManager.GetResource(des);
        }

        protected static object BuildSamplerState(Game game, object resource)
        {
            var samplerDescription = resource as SamplerDescriptionResource;

            var des = Graphics.States.SamplerDescription.LinearClamp;
            des = Scene.Builders.V2.ResourceConverter.Convert(samplerDescription, des);

            return game.RenderSupport.SamplerStatesManager.GetResource(des);
        }

        /// <summary>
        /// Each entry is a name in the scene's table or an inline resource.
        /// </summary>
        public void BuildGpuStates(SceneObject so, SceneObjectResource sor, SceneResource sr)
        {
            if (sor != null)
            {
                if (sor.GpuStates != null)
                {
                    foreach (var gpuStateRes in sor.GpuStates)
                    {
                        var name = gpuStateRes as string;
                        var gpuState = name != null
                                        ? BuildObject<object>(name, sr)
                                        : BuildObject<object>(gpuStateRes);
                        // Each assignment replaces the previous one, so only the last entry in the
                        // list remains on the object.
                        so.SpriteBatchStates = gpuState;
                    }
                }
            }
        }

        /// <summary>
        /// A string is resolved as a named effect within the scene resource, and any other value is
        /// passed to the builder as an EffectsResource.
        /// </summary>
        public void BuildEffects(SceneObject so, SceneObjectResource sor, SceneResource sr)
        {
            if (sor != null)
            {
                if (sor.Effect != null)
                {
                    var res = sor.Effect;
                    var str = res as string;
                    so.Effect = (str != null)
                        ? _effectBuilder.BuildEffect(str, sr)
                        : _effectBuilder.BuildEffect(res as EffectsResource);
                }
            }
        }

        private readonly Game _game;
        private readonly ActionBuilder _actionBuilder;
        private readonly Scene.Builders.V2.EffectBuilder _effectBuilder;
        private readonly StateMachineBuilder _stateMachineBuilder;

        /// <summary>
        /// Objects whose state machine resource was loaded, waiting to be built once the root
        /// exists.
        /// </summary>
        private readonly Dictionary<SceneObject, StateMachineResource> _stateMachines;
        private readonly Dictionary<SceneObject, ActionsResource> _actions;
        /// <summary>
        /// Consumer renderers grouped by the producer Id they listed, waiting to be matched against
        /// the producers collected by Id.
        /// </summary>
        private readonly Dictionary<String, List<TextureRendererSceneObject>> _outputs;
        private readonly Dictionary<String, ITextureSourceHolder> _textureSourceHolders;
    }
}
