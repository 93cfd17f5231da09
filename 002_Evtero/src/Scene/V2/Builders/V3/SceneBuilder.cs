/*
 * Turns a SceneV2Resource into a live SceneObject tree and returns its root. BuildScene first
 * fills a per-type reflection cache, then has the node, action, state and rule builders create
 * their objects. It then builds transitions and GPU state objects, binds everything to nodes,
 * wires action connectors, texture outputs and enter/transition actions, and last registers signal
 * translators. Every cross-reference in the resource is an integer index into an array built
 * earlier in the same call, so the step order matters. Static tables indexed by node type code or
 * parameter type code are shared by all instances, while the reflect-info cache belongs to one
 * builder and is reused between calls.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using Evtero.Actions.Interval;
using Evtero.Components;
using Evtero.Content;
using Evtero.Dev;
using Evtero.Events;
using Evtero.Fsm;
using Evtero.Graphics;
using Evtero.Graphics.States;
using Evtero.Layouts;
using Evtero.Resource.Package;
using Evtero.Resource.Scene.V3;
using Evtero.Rules;
using Evtero.Scene.Builders.V3;
using Evtero.Scene.Outputs;
using Evtero.Scene.V2.Layout;
using SpriteLayoutElement = Evtero.Scene.V2.Layout.SpriteLayoutElement;
using TextLayoutElement = Evtero.Scene.V2.Layout.TextLayoutElement;
using Evtero.Scene.V2.Outputs;
using Evtero.Scene.V2.Widgets;
using Evtero.Utils;

namespace Evtero.Scene.V2.Builders.V3
{
    /// <summary>
    /// Holds sub-builders and a reflection cache that are created once and reused by every
    /// BuildScene call on the same instance.
    /// </summary>
    public sealed class SceneBuilder
    {
        // ReSharper disable once ArrangeTypeModifiers
        private readonly static Action<object, string, IEventListener[]>[] TranslatorFunc = GetTranslatorsFunc();

        /// <summary>
        /// Indexed by the node type code from NodeTypeResource.Type (0 to 59); several codes may
        /// share one map, for example 33 and 34 both use AbstractButton's.
        /// </summary>
        private readonly static PropertyMap[] PropertyMaps = GetPropertyMaps();
        /// <summary>
        /// Same indexing as PropertyMaps but filled for fewer codes; a node type that declares
        /// methods and has no entry here gets only a log line in ConstructReflectInfoCache.
        /// </summary>
        private readonly static MethodMap[] MethodMaps = GetMethodMaps();

        private readonly Game _game;
        /// <summary>
        /// Receives the content manager; it is the only sub-builder here that gets one.
        /// </summary>
        private readonly NodeBuilder _nodeBuilder;
        
        /// <summary>
        /// Bound to the render support's effect factory at construction, so every effect built by
        /// BindEffects comes from that factory.
        /// </summary>
        private readonly Evtero.Scene.Builders.V3.EffectBuilder _effectBuilder;
        private readonly Evtero.Scene.Builders.V3.ActionBuilder _actionBuilder;
        private readonly Evtero.Scene.Builders.V3.StateBuilder _stateBuilder;
        private readonly Evtero.Scene.Builders.V3.RuleBuilder _ruleBuilder;

        /// <summary>
        /// Sized 60 to match the map tables and indexed by node type code. Slots are overwritten
        /// only for types present in the current resource, so entries from an earlier scene remain
        /// until replaced.
        /// </summary>
        private readonly NodeReflectInfo[] _reflectInfos = new NodeReflectInfo[60];
      
        /// <summary>
        /// All sub-builders are created here once; BuildScene reuses them for each scene.
        /// </summary>
        public SceneBuilder(Game game, IContentManager manager)
        {
            this._game = game;
            this._nodeBuilder = new NodeBuilder(game,manager);
            this._effectBuilder = new Evtero.Scene.Builders.V3.EffectBuilder(game.RenderSupport.EffectFactory);
            this._actionBuilder=new Evtero.Scene.Builders.V3.ActionBuilder();
            this._stateBuilder=new Evtero.Scene.Builders.V3.StateBuilder();
            this._ruleBuilder =new Evtero.Scene.Builders.V3.RuleBuilder();
        }

        /// <summary>
        /// Each slot holds a closed generic method group, so the chosen overload is fixed at
        /// startup and TranslateSignals only has to pick a slot by code.
        /// </summary>
        private static Action<object, string, IEventListener[]>[] GetTranslatorsFunc()
        {
            Action<object, string, IEventListener[]>[] funcs =new Action<object, string, IEventListener[]>[13];
            funcs[0] = SignalEventTranslator.Register<bool>;
            funcs[1] = SignalEventTranslator.Register<int>;
            funcs[7] = SignalEventTranslator.Register<string>;
            return funcs;
        }

        /// <summary>
        /// The array index is the node type code stored in the scene resource, so a type's position
        /// here must match the code the resource writes for that type.
        /// </summary>
        private static  PropertyMap[] GetPropertyMaps()
        {
            PropertyMap[] maps = new PropertyMap[60];
          
            maps[16] = SceneObject.PropertyMap;
            maps[1] = SoundSceneObject.PropertyMap;
            maps[2] = StreamingSceneObject.PropertyMap;
            maps[12] = MultilineBitmapTextSceneObject.PropertyMap;
            maps[13] = MultilineTtfTextSceneObject.PropertyMap;
            maps[5] = SpriteSceneObject.PropertyMap;
            maps[6] = TileSceneObject.PropertyMap;
            maps[7] = NinePatchSceneObject.PropertyMap;
            maps[9] = VideoSpriteSceneObject.PropertyMap;
            maps[14] = ParticleSceneObject.PropertyMap;
            maps[18] = ScreenSceneObject.PropertyMap;
            maps[8] = TextureRendererSceneObject.PropertyMap;
            maps[10] = BitmapTextSceneObject.PropertyMap;
            maps[11] = TtfTextSceneObject.PropertyMap;
            maps[28] = RenderTargetSceneObject.PropertyMap;
            maps[25] = MaskTextureSceneObject.PropertyMap;
            maps[43] = MultiMaskTextureSceneObject.PropertyMap;
            maps[33] = AbstractButton.PropertyMap;
            maps[34] = AbstractButton.PropertyMap;
            maps[35] = TtfTextEdit.PropertyMap;
            maps[36] = BitmapTextEdit.PropertyMap;
            maps[38] = ProgressBar.PropertyMap;
            maps[30] = GlowSceneObject.PropertyMap;
            maps[29] = BlurSceneObject.PropertyMap;
            maps[51] = Glow2SceneObject.PropertyMap;
            maps[50] = Blur2SceneObject.PropertyMap;
            maps[3] = TexturedMeshSceneObject.PropertyMap;
            maps[41] = LayeredBitmap2TextSceneObject.PropertyMap;
            maps[42] = LayeredBitmap3TextSceneObject.PropertyMap;
            maps[44] = LinearLayoutGroupSceneObject.PropertyMap;
            maps[53] = LayoutGroupSceneObject.PropertyMap;
            maps[45] = LayoutElementSceneObject<SpriteLayoutElement>.PropertyMap;
            maps[46] = LayoutElementSceneObject<TextLayoutElement>.PropertyMap;
            maps[59] = TextBlockLayoutElementSceneObject.PropertyMap;
            maps[47] = SizeLayoutElementSceneObject.PropertyMap;
            maps[48] = BoundsLayoutElementSceneObject.PropertyMap;
            maps[52] = MeshSceneObject.PropertyMap;
            maps[54] = RasterizerSceneObject.PropertyMap;
            maps[58] = VertexColorModelSceneObject.PropertyMap;
            return maps;
        }

        /// <summary>
        /// Codes 1 and 2 share SoundPlayerSceneObject's method map even though their property maps
        /// come from different classes; the button and text-edit codes 33 to 36 reuse the base
        /// SceneObject map.
        /// </summary>
        private static MethodMap[] GetMethodMaps()
        {
            MethodMap[] maps = new MethodMap[60];
            maps[16] = SceneObject.MethodMap;
            maps[1] = SoundPlayerSceneObject.MethodMap;
            maps[2] = SoundPlayerSceneObject.MethodMap;
            maps[14] = ParticleSceneObject.MethodMap;
            maps[33] = SceneObject.MethodMap;
            maps[34] = SceneObject.MethodMap;
            maps[35] = SceneObject.MethodMap;
            maps[36] = SceneObject.MethodMap;
            maps[28] = RenderTargetSceneObject.MethodMap;
            return maps;
        }

        /// <summary>
        /// Casts the root produced by BuildScene; the cast throws InvalidCastException when the
        /// root is not a T.
        /// </summary>
        public T BuildScene<T>(SceneV2Resource sceneV2Resource) where T : SceneObject
        {
            return (T)BuildScene(sceneV2Resource);
        }

        /// <summary>
        /// Step order is required: reflection info before nodes and connectors, states and rules
        /// before transitions, and every object array before the Bind, Connect and Translate steps
        /// that index into it.
        /// </summary>
        public SceneObject BuildScene(SceneV2Resource sceneV2Resource)
        {
            //set reflection info
            this.ConstructReflectInfoCache(sceneV2Resource.NodeTypes);

            //build all resources
            NodeBuilderResult nodeBuilderResult = _nodeBuilder.BuildNodes(this._reflectInfos, sceneV2Resource.NodesIndices, sceneV2Resource.Nodes);
            // Actions are built without reference to nodes; they are attached to node members
            // later by ConnectActions and BindActions.
            ActionBuilderResult actionBuilderResult = this._actionBuilder.BuildActions(sceneV2Resource.ActionIndices, sceneV2Resource.Actions);
            StateBuilderResult stateBuilderResult = this._stateBuilder.BuildStates(sceneV2Resource.StatesIndices, sceneV2Resource.States);
            RuleBuilderResult ruleBuilderResult = this._ruleBuilder.BuildRules(sceneV2Resource.RulesIndices, sceneV2Resource.Rules);
            // Needs the state and rule arrays already built, and registers each transition on its
            // source state as a side effect.
            AbstractTransition[] transitions = BuildTransitions(stateBuilderResult.States, ruleBuilderResult.Rules, sceneV2Resource.TransitionIndices, sceneV2Resource.Transitions);
            
            // GPU state objects are resolved through the render support managers or the graphics
            // device; each array is ordered by the resource's index list, and the binding steps
            // below refer to positions in it.
            BlendState[] blendStates = BuildBlendStates(sceneV2Resource.BlendIndices,sceneV2Resource.BlendDescriptions);
            SamplerState[] samplerStates = BuildSamplerStates(sceneV2Resource.SamplerIndices,sceneV2Resource.SamplerDescriptions);
            RasterizerContext[] rasterizerContexts = BuildRasterizerContexts(sceneV2Resource.RasterizerIndices,sceneV2Resource.RasterizerContextDescriptions);
            StencilState[] stencilStates = BuildStencilStates(sceneV2Resource.StencilIndices,sceneV2Resource.StencilDescriptions);
            ProjectionState[] projectionStates = BuildProjectionStates(sceneV2Resource.ProjectionIndices,sceneV2Resource.ProjectionDescriptions);

            //bind resources
            BindBlendStates(nodeBuilderResult.Nodes, blendStates, sceneV2Resource.BlendBindingIndices, sceneV2Resource.BlendStateBindingResources);
            // Each Bind step assigns one node property per binding record; a node that appears in
            // several records of the same kind keeps the last one.
            BindSamplerStates(nodeBuilderResult.Nodes, samplerStates, sceneV2Resource.SamplerBindingIndices, sceneV2Resource.SamplerStateBindingResources);
            BindRasterizerContexts(nodeBuilderResult.Nodes, rasterizerContexts,sceneV2Resource.RasterizerBindingIndices, sceneV2Resource.RasterizerStateBindingResources);
            BindStencilStates(nodeBuilderResult.Nodes, stencilStates, sceneV2Resource.StencilBindingIndices, sceneV2Resource.StencilStateBindingResources);
            BindProjectionStates(nodeBuilderResult.Nodes, projectionStates, sceneV2Resource.ProjectionBindingIndices, sceneV2Resource.ProjectionStateBindingResources);
            // Effects are built per binding record here instead of being prebuilt and shared like
            // the GPU states.
            BindEffects(nodeBuilderResult.Nodes, sceneV2Resource.EffectIndices, sceneV2Resource.EffectResources);
            // Attaches the root state of a state machine to its node before actions and signals
            // refer to those states.
            BindStates(nodeBuilderResult.Nodes, stateBuilderResult.States, sceneV2Resource.StateBindingsIndices, sceneV2Resource.StateBindings);
            // Action names come from the shared Strings table through each binding's NameIndex.
            BindActions(nodeBuilderResult.Nodes, actionBuilderResult.Actions, sceneV2Resource.Strings, sceneV2Resource.ActionBindingIndices, sceneV2Resource.ActionBindings);
            // Content is attached to layout elements before the elements are added to their
            // groups.
            BindLayoutContentToLayoutElement(nodeBuilderResult.Nodes,  sceneV2Resource.LayoutContentBindingIndices, sceneV2Resource.LayoutContentBindingResources);
            BindLayoutElementsToLayoutGroup(nodeBuilderResult.Nodes, sceneV2Resource.LayoutElementBindingIndices, sceneV2Resource.LayoutElementBindingResources);

            // Reads _reflectInfos, which ConstructReflectInfoCache filled at the start of this
            // call.
            ConnectActions(sceneV2Resource, nodeBuilderResult.Nodes, actionBuilderResult);
            // Only subscribes to TextureReady events; no texture data moves until a renderer
            // raises one.
            ConnectOutputs(nodeBuilderResult.Nodes, sceneV2Resource.OutputsIndices, sceneV2Resource.Outputs);
            // OnEnter connections index the states array, while OnTransition connections index the
            // transitions array returned above.
            ConnectOnEnter(stateBuilderResult.States, actionBuilderResult.Actions, sceneV2Resource.OnEnterConnectionIndices, sceneV2Resource.OnEnterConnections);
            ConnectOnTransition(transitions, actionBuilderResult.Actions, sceneV2Resource.OnTransitionConnectionIndices, sceneV2Resource.OnTransitionConnections);

            
            //translate signal
            this.TranslateSignals(nodeBuilderResult.Nodes, stateBuilderResult.States, ruleBuilderResult.Rules, sceneV2Resource.NodeSignalTranslatorIndices, sceneV2Resource.NodeSignalTranslators);
            // The second pass uses states as signal sources, which is why TranslateSignals is
            // generic over the source array type.
            this.TranslateSignals(stateBuilderResult.States, stateBuilderResult.States, ruleBuilderResult.Rules, sceneV2Resource.StateSignalTranslatorIndices, sceneV2Resource.StateSignalTranslators);
            
            // The root is chosen by NodeBuilder; everything else reaches it only through the
            // bindings made above.
            return nodeBuilderResult.Root;
        }

 

        /// <summary>
        /// Calls to this method are compiled only when the PROFILE symbol is defined. It walks the
        /// same connection records as ConnectActions and builds a readable text for each action
        /// type: for example, node Id "panel", property "Alpha" and values 0 and 1 give
        /// "panel.Alpha=0  --&gt;  1", and a null Id prints as "[]".
        /// </summary>
        [Conditional("PROFILE")]
        private void CollectActionDescriptions(SceneV2Resource sceneV2Resource,  SceneObject[] nodes, ActionBuilderResult actionBuilderResult)
        {
            for (int i = 0; i < sceneV2Resource.ConnectionIndices.Length; ++i)
            {
                int connectionIndex = sceneV2Resource.ConnectionIndices[i];
                ActionConnectionData connectionResource = sceneV2Resource.Connections[connectionIndex];
                SceneObject target = nodes[connectionResource.NodeIndex];

                // NodeIndex is a position in the built nodes array; NodesIndices maps it to the
                // NodeResource slot that holds the node's type description.
                NodeResource nodeTypeResource = sceneV2Resource.Nodes[sceneV2Resource.NodesIndices[connectionResource.NodeIndex]];

                AbstractIntervalAction action = actionBuilderResult.Actions[connectionResource.ActionIndex];
                ActionResource res =
                    sceneV2Resource.Actions[sceneV2Resource.ActionIndices[connectionResource.ActionIndex]];
                switch (res.ActionType)
                {
                    // Types 0 and 1 only look up the property name; type 2 also reads StartValue
                    // and EndValue by reflection from the concrete action class.
                    case 0:
                    case 1:
                        {
                            string propertyName = nodeTypeResource.NodeType.PropertyTypes[connectionResource.MemberIndex].Name;
                            break;
                        }
                    case 2:
                        {
                            string propertyName = nodeTypeResource.NodeType.PropertyTypes[connectionResource.MemberIndex].Name;
                            FieldInfo startValueField = action.GetType().GetRuntimeField(@"StartValue");
                            FieldInfo endValueField = action.GetType().GetRuntimeField(@"EndValue");
                            string description = string.Format(@"{0}.{1}={2}  -->  {3}", target.Id ?? "[]", propertyName,
                                startValueField.GetValue(action), endValueField.GetValue(action));
                            break;
                        }
                    case 7:
                        {
                            RepeatInterval repeatInterval = (RepeatInterval)action;
                            break;
                        }
                    // Method actions take their member name from MethodTypes instead of
                    // PropertyTypes, because MemberIndex refers to a different list for this
                    // action type.
                    case 8:
                        {
                            string propertyName = nodeTypeResource.NodeType.MethodTypes[connectionResource.MemberIndex].Name;
                            MethodActionResource methodActionResource = (MethodActionResource)res;
                            string parameters = string.Join(@", ", methodActionResource.Parameters);
                            break;
                        }
                    case 3:
                    case 4:
                        break;
                    // Any action type other than 0, 1, 2, 3, 4, 7 and 8 stops the walk with
                    // NotSupportedException.
                    default:
                        throw new NotSupportedException(string.Format(@"Action type {0} is not supported", res.ActionType));
                }
            }
        }

        /// <summary>
        /// For each node type, fills holder arrays that run parallel to the type's member lists, so
        /// ConnectActions can turn a MemberIndex j straight into holder j. Names that the maps do
        /// not know leave a null slot and a log line instead of throwing.
        /// </summary>
        private void ConstructReflectInfoCache(NodeTypeResource[] nodeTypeResources)
        {
            for (int i = 0; i < nodeTypeResources.Length; ++i)
            {
                NodeTypeResource nodeTypeResource = nodeTypeResources[i];
                MemberTypeResource[] propertyTypeResources = nodeTypeResource.PropertyTypes;
                MemberTypeResource[] methodTypeResources = nodeTypeResource.MethodTypes;

                // Arrays are sized from the resource even when no map is found, so later
                // MemberIndex lookups stay in range but yield null holders.
                NodeReflectInfo info = new NodeReflectInfo
                {
                    MethodHolder = new IMethodHolder[methodTypeResources.Length],
                    PropertyHolder = new IPropertyHolder[propertyTypeResources.Length],
                };

                if (propertyTypeResources.Length > 0)
                {
                    // A type code of 60 or more throws IndexOutOfRangeException here, since the
                    // map table has 60 slots.
                    PropertyMap propertyMap = PropertyMaps[nodeTypeResource.Type];
                    if (propertyMap != null)
                    {
                        for (int j = 0; j < propertyTypeResources.Length; ++j)
                        {
                            // Lookup is by member name, so a name in the resource must match a
                            // name registered in the node class's map.
                            IPropertyHolder holder = propertyMap.GetPropertyHolder(propertyTypeResources[j].Name);
                            info.PropertyHolder[j] = holder;
                            if (holder == null)
                            {
                                Log.WriteLine(@"Property {0} not found for {1}", propertyTypeResources[j].Name, nodeTypeResource.Type);
                            }
                        }
                    }
                    else
                    {
                        Log.WriteLine(@"PropertyMap not found for {0}", nodeTypeResource.Type);
                    }
                }

                // Method lookup repeats the property lookup against MethodMaps; a node type with
                // no declared methods skips the table entirely.
                if (methodTypeResources.Length > 0)
                {
                    MethodMap methodMap = MethodMaps[nodeTypeResource.Type];
                    if (methodMap != null)
                    {
                        for (int j = 0; j < methodTypeResources.Length; ++j)
                        {
                            IMethodHolder holder = methodMap.GetMethodHolder(methodTypeResources[j].Name);
                            info.MethodHolder[j] = holder;
                            if (holder == null)
                            {
                                Log.WriteLine(@"Method {0} not found for {1}", methodTypeResources[j].Name, nodeTypeResource.Type);
                            }
                        }
                    }
                    else
                    {
                        Log.WriteLine(@"MethodMap not found for {0}", nodeTypeResource.Type);
                    }
                }

                // If two NodeTypeResources carry the same Type code, the later one replaces the
                // earlier info.
                this._reflectInfos[nodeTypeResource.Type] = info;
            }
        }

        /// <summary>
        /// For each translator resource, binds its source and signal name to each target
        /// SignalRule, collects the target states as listeners and registers a translator for them.
        /// The source is read as object, so node and state arrays both work.
        /// </summary>
        private void TranslateSignals<T>(T[] sources,AbstractState[] states, AbstractRule[] rules, UnsafeIntArray signalIndices, SignalEventTranslatorResource[] resources)
        {
            for (int i = 0; i < signalIndices.Length; ++i)
            {
                SignalEventTranslatorResource resource = resources[signalIndices[i]];
                object source = sources[resource.SourceIndex];
                UnsafeIntArray ruleIndices = resource.TargetRules;
                // Each target rule is cast to SignalRule, which throws InvalidCastException if the
                // rule built at that index is another kind.
                for (int j = 0; j < ruleIndices.Length; ++j)
                {
                    ((SignalRule)rules[ruleIndices[j]]).SetContext(source, resource.SignalName);
                }

                UnsafeIntArray stateIndices = resource.TargetStates;
                // A fresh listener array is built for each resource, so translators never share
                // listener lists.
                IEventListener[] targetListeners = new IEventListener[stateIndices.Length];
                for (int j = 0; j < stateIndices.Length; ++j)
                {
                    // States are cast to BaseState, the type that serves as IEventListener here.
                    targetListeners[j] = (BaseState)states[stateIndices[j]];
                }


                UnsafeIntArray parameterTypes = resource.ParameterTypes;
                // Without parameter types the non-generic Register is used; otherwise only the
                // first code picks the overload, for example ParameterTypes [1] calls
                // Register<int>.
                if (parameterTypes.Length == 0)
                {
                    SignalEventTranslator.Register(source, resource.SignalName, targetListeners);
                }
                else
                {
                    int parameterType = parameterTypes[0];
                    TranslatorFunc[parameterType](source, resource.SignalName, targetListeners);
                }
            }
        }

        /// <summary>
        /// Sets each bound node's StateMachine to a state from the built array; a later record for
        /// the same node overwrites the earlier one.
        /// </summary>
        private void BindStates(SceneObject[] nodes, AbstractState[] states, UnsafeIntArray bindIndices, UnsafeStateBindingArray resources)
        {
            for (int i = 0; i < bindIndices.Length; ++i)
            {
                StateBindingData resource = resources[bindIndices[i]];
                nodes[resource.NodeIndex].StateMachine = (BaseState)states[resource.StateIndex];
            }
        }

        /// <summary>
        /// Stores each action in the node's Actions collection under a name taken from the strings
        /// table.
        /// </summary>
        private void BindActions(SceneObject[] nodes, AbstractIntervalAction[] actions,string[] strings, UnsafeIntArray bindIndices, UnsafeActionBindingArray resources)
        {
            for (int i = 0; i < bindIndices.Length; ++i)
            {
                ActionBindingData resource = resources[bindIndices[i]];
                nodes[resource.NodeIndex].Actions.Add(strings[resource.NameIndex], actions[resource.ActionIndex]);
            }
        }

        /// <summary>
        /// Gives each connected state an action that is stored as its EnterAction; a later
        /// connection to the same state replaces it.
        /// </summary>
        private void ConnectOnEnter(AbstractState[] states,AbstractIntervalAction[] actions, UnsafeIntArray connectIndices, UnsafeOnEnterConnectionArray resources)
        {
            for (int i = 0; i < connectIndices.Length; ++i)
            {
                OnEnterConnectionData resource = resources[connectIndices[i]];
                states[resource.StateIndex].EnterAction = actions[resource.ActionIndex];
            }
        }

        /// <summary>
        /// Connects actions to transitions by their position in the array returned from
        /// BuildTransitions, which follows the order of transitionIndices.
        /// </summary>
        private void ConnectOnTransition(AbstractTransition[] transitions,AbstractIntervalAction[] actions, UnsafeIntArray connectIndices,  UnsafeOnTransitionConnectionArray resources)
        {
            for (int i = 0; i < connectIndices.Length; ++i)
            {
                OnTransitionConnectionData resource = resources[connectIndices[i]];
                transitions[resource.TransitionIndex].Action = actions[resource.ActionIndex];
            }
        }

        /// <summary>
        /// Builds one RuleTransition per record, stores it at the record's position in
        /// transitionIndices and adds it to its source state. Both ends must share the same
        /// ParentState, for example two children of one compound state; otherwise ArgumentException
        /// stops the whole build.
        /// </summary>
        private AbstractTransition[] BuildTransitions(AbstractState[] states, AbstractRule[] rules, UnsafeIntArray transitionIndices, UnsafeTransitionArray resources)
        {
            AbstractTransition[] transitions = new AbstractTransition[transitionIndices.Length];
            for (int i = 0; i < transitionIndices.Length; ++i)
            {
                TransitionData resource = resources[transitionIndices[i]];
                AbstractRule rule = rules[resource.RuleIndex];
                AbstractState sourceState= states[resource.SourceStateIndex];
                AbstractState targetState = states[resource.TargetStateIndex];
                // Two top-level states pass this check when both ParentState values are null.
                if (sourceState.ParentState == targetState.ParentState)
                {
                    RuleTransition transition = new RuleTransition(targetState) { Rule = rule};
                    transitions[i] = transition;
                    ((BaseState)sourceState).AddTransition(transition);
                }
                else
                {
                    throw new ArgumentException(@"source and target state parent not equal");
                }
            }
            return transitions;
        }


        /// <summary>
        /// For each connection, finds the connector built for the action, the target node and the
        /// reflect info for that node's type, then lets the connector attach the action to the
        /// member chosen by MemberIndex.
        /// </summary>
        private void ConnectActions(SceneV2Resource sceneV2Resource, SceneObject[] nodes, ActionBuilderResult action)
        {
            UnsafeIntArray indices = sceneV2Resource.ConnectionIndices;
            UnsafeActionConnectionArray connections = sceneV2Resource.Connections;
            UnsafeIntArray nodeIndices = sceneV2Resource.NodesIndices;
            NodeResource[] nodesResource = sceneV2Resource.Nodes;
            
            for (int i = 0; i < indices.Length; ++i)
            {
                ActionConnectionData connection = connections[indices[i]];
                IConnector connector = action.Connectors[connection.ActionIndex];


                // Maps the node's position in the built array back to its NodeResource so the node
                // type code can select the cached reflect info.
                NodeResource nodeResource = nodesResource[nodeIndices[connection.NodeIndex]];
                NodeReflectInfo reflectInfo = this._reflectInfos[nodeResource.NodeType.Type];
                connector.Connect(action.Actions[connection.ActionIndex], nodes[connection.NodeIndex], reflectInfo, connection.MemberIndex);             
            }
        }



        /// <summary>
        /// For each output resource, turns its listed targets into outputs and subscribes them to
        /// the renderer node's TextureReady event. More than one output type is wrapped in an
        /// OutputGroup; otherwise the single output at index 0 is used directly.
        /// </summary>
        private void ConnectOutputs(SceneObject[] nodes, UnsafeIntArray outputsIndices, TextureOutputResource[] outputResources)
        {
            for (int i = 0; i < outputsIndices.Length; ++i)
            {
                TextureOutputResource outputResource = outputResources[outputsIndices[i]];
                // The renderer node must implement ITextureSourceHolder, or the cast throws
                // InvalidCastException.
                ITextureSourceHolder rendererSceneObject = (ITextureSourceHolder)nodes[outputResource.TargetRendererNodeIndex];
                IOutput<Texture2D> output;
                if (outputResource.OutputTypes.Length > 1)
                {
                    IOutput<Texture2D>[] textureOutputs = new IOutput<Texture2D>[outputResource.OutputTypes.Length];
                    for (int j = 0; j < outputResource.OutputTypes.Length; ++j)
                    {
                        textureOutputs[j] = CreateTextureOutput(nodes, outputResource, j);
                    }
                    output = new OutputGroup<Texture2D>(textureOutputs);
                }
                else
                {
                    output = CreateTextureOutput(nodes, outputResource, 0);
                }
                // output is declared inside the loop, so each handler captures its own output and
                // not the last one built.
                rendererSceneObject.TextureSource.TextureReady+=t => output.SetData(t);
            }

        }

        /// <summary>
        /// Creates the output for type code 0 to 5, casting the target node to the matching class;
        /// an unknown code returns null, and a node of the wrong class throws InvalidCastException.
        /// </summary>
        static private IOutput<Texture2D> CreateTextureOutput(SceneObject[] nodes, TextureOutputResource resource, int outputIndex)
        {
            IOutput<Texture2D> outputObject=null;
            int type = resource.OutputTypes[outputIndex];
            SceneObject target = nodes[resource.OutputNodeIndices[outputIndex]];
            switch (type)
            {
                case 0:
                    outputObject = new TextureRendererSceneObjectOutput((TextureRendererSceneObject)target);
                    break;
                case 1:
                    outputObject = new MaskModelSceneObjectOutput((MaskModelSceneObject)target);
                    break;
                case 2:
                    outputObject = new BlurSceneObjectOutput((Blur2SceneObject)target);
                    break;
                case 3:
                    outputObject = new GlowSceneObjectOutput((Glow2SceneObject)target);
                    break;
                case 4:
                    outputObject = new MeshSceneObjectOutput((MeshRendererSceneObject)target);
                    break;
                case 5:
                    outputObject = new SkinnedMeshSceneObjectOutput((SkinnedMeshRendererSceneObject)target);
                    break;
            }
            return outputObject;
        }

        /// <summary>
        /// Position i in the result matches position i in blendIndices, which is what
        /// GpuStateBindingData.StateIndex refers to; the four builders below follow the same
        /// pattern.
        /// </summary>
        public BlendState[] BuildBlendStates(UnsafeIntArray blendIndices, BlendDescription[] descriptions)
        {
            BlendState[] states = new BlendState[blendIndices.Length];
            for (int i = 0; i < blendIndices.Length; ++i)
            {
                states[i] = _game.RenderSupport.BlendStatesManager.GetResource(descriptions[blendIndices[i]]);
            }
            return states;
        }

        public SamplerState[] BuildSamplerStates(UnsafeIntArray samplerIndices, SamplerDescription[] descriptions)
        {
            SamplerState[] states = new SamplerState[samplerIndices.Length];
            for (int i = 0; i < samplerIndices.Length; ++i)
            {
                states[i] = _game.RenderSupport.SamplerStatesManager.GetResource(descriptions[samplerIndices[i]]);
            }
            return states;
        }

        public RasterizerContext[] BuildRasterizerContexts(UnsafeIntArray rasterizerIndices, RasterizerContextDescription[] descriptions)
        {
            RasterizerContext[] states = new RasterizerContext[rasterizerIndices.Length];
            for (int i = 0; i < rasterizerIndices.Length; ++i)
            {
                // Rasterizer contexts are built through a builder instead of looked up through a
                // manager like the blend, sampler and stencil states.
                states[i] = _game.RenderSupport.RasterizerContextBuilder.Build(descriptions[rasterizerIndices[i]]);
            }
            return states;
        }

        public StencilState[] BuildStencilStates(UnsafeIntArray stencilIndices, StencilDescription[] descriptions)
        {
            StencilState[] states = new StencilState[stencilIndices.Length];
            for (int i = 0; i < stencilIndices.Length; ++i)
            {
                states[i] = _game.RenderSupport.StencilStatesManager.GetResource(descriptions[stencilIndices[i]]);
            }
            return states;
        }

        public ProjectionState[] BuildProjectionStates(UnsafeIntArray projectionIndices, ProjectionDescription[] descriptions)
        {
            ProjectionState[] states = new ProjectionState[projectionIndices.Length];
            for (int i = 0; i < projectionIndices.Length; ++i)
            {
                // Projection states are created directly on the graphics device from their
                // descriptions.
                states[i] = _game.GraphicsDevice.CreateState<ProjectionState>(descriptions[projectionIndices[i]]);
            }
            return states;
        }

        /// <summary>
        /// Assigns blend states to nodes by binding record; the sampler, rasterizer, stencil and
        /// projection binders below work the same way on their own node properties.
        /// </summary>
        public void BindBlendStates(SceneObject[] nodes, BlendState[] states, UnsafeIntArray blendBindingIndices, UnsafeGpuStateBindingArray resources)
        {
            for (int i = 0; i < blendBindingIndices.Length; ++i)
            {
                GpuStateBindingData resource = resources[blendBindingIndices[i]];
                nodes[resource.NodeIndex].BlendState = states[resource.StateIndex];
            }
        }

        public void BindSamplerStates(SceneObject[] nodes, SamplerState[] states, UnsafeIntArray samplerBindingIndices, UnsafeGpuStateBindingArray resources)
        {
            for (int i = 0; i < samplerBindingIndices.Length; ++i)
            {
                GpuStateBindingData resource = resources[samplerBindingIndices[i]];
                nodes[resource.NodeIndex].SamplerState = states[resource.StateIndex];
            }
        }

        public void BindRasterizerContexts(SceneObject[] nodes, RasterizerContext[] contexts, UnsafeIntArray rasterizerBindingIndices, UnsafeGpuStateBindingArray resources)
        {
            for (int i = 0; i < rasterizerBindingIndices.Length; ++i)
            {
                GpuStateBindingData resource = resources[rasterizerBindingIndices[i]];
                nodes[resource.NodeIndex].RasterizerContext = contexts[resource.StateIndex];
            }
        }

        public void BindStencilStates(SceneObject[] nodes, StencilState[] states, UnsafeIntArray stencilBindingIndices, UnsafeGpuStateBindingArray resources)
        {
            for (int i = 0; i < stencilBindingIndices.Length; ++i)
            {
                GpuStateBindingData resource = resources[stencilBindingIndices[i]];
                nodes[resource.NodeIndex].StencilState = states[resource.StateIndex];
            }
        }

        public void BindProjectionStates(SceneObject[] nodes, ProjectionState[] states, UnsafeIntArray projectionBindingIndices, UnsafeGpuStateBindingArray resources)
        {
            for (int i = 0; i < projectionBindingIndices.Length; ++i)
            {
                GpuStateBindingData resource = resources[projectionBindingIndices[i]];
                nodes[resource.NodeIndex].ProjectionState = states[resource.StateIndex];
            }
        }

        /// <summary>
        /// Builds a new effect from each record's effect list and assigns it, replacing any effect
        /// set by an earlier record for the same node.
        /// </summary>
        public void BindEffects(SceneObject[] nodes, UnsafeIntArray effectIndices, EffectResource[] resources)
        {
            for (int i=0;i<effectIndices.Length;++i)
            {
                EffectResource resource = resources[effectIndices[i]];
                nodes[resource.NodeIndex].Effect = _effectBuilder.BuildEffect(resource.Effects);
            }
        }

        /// <summary>
        /// Adds each element to its group in binding-record order; the group node must be an
        /// AbstractLayoutGroupSceneObject and the element node an ILayoutElementHolder, or a cast
        /// throws.
        /// </summary>
        public void BindLayoutElementsToLayoutGroup(SceneObject[] nodes, UnsafeIntArray layoutElementBindingIndices,UnsafeLayoutElementBindingArray resources)
        {
            for (int i = 0; i < layoutElementBindingIndices.Length; ++i)
            {
                LayoutElementBindingData resource = resources[layoutElementBindingIndices[i]];
                AbstractLayoutGroupSceneObject group = (AbstractLayoutGroupSceneObject)nodes[resource.LayoutGroupNodeIndex];
                ILayoutElementHolder holder= (ILayoutElementHolder)nodes[resource.LayoutElementNodeIndex];
                group.AbstractLayoutGroup.AddElement(holder.LayoutElementInterface);
            }
        }

        /// <summary>
        /// Passes the content node to the element node's SetContent; the element node must
        /// implement ILayoutElementContentHolder, or the cast throws.
        /// </summary>
        public void BindLayoutContentToLayoutElement(SceneObject[] nodes, UnsafeIntArray layoutContentBindingIndices, UnsafeLayoutContentBindingArray resources)
        {
            for (int i=0;i<layoutContentBindingIndices.Length;++i)
            {
                LayoutContentBindingData resource = resources[layoutContentBindingIndices[i]];
                ILayoutElementContentHolder holder = (ILayoutElementContentHolder)nodes[resource.LayoutElementNodeIndex];
                holder.SetContent(nodes[resource.LayoutContentNodeIndex]);
            }
        }
    }
}
