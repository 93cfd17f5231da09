/*
 * Turns a SceneV3Resource, a set of flat arrays linked by integer indices, into a working node
 * tree with its actions, state machine, rules, GPU states, effects, layouts and signal wiring, and
 * returns the root node. BuildScene first fills a per-type reflection cache from static property
 * and method maps. It then lets helper builders create nodes, actions, states and rules, and runs
 * a fixed series of Build, Bind and Connect passes over those arrays. Each pass walks an index
 * array whose entries select records in a resource array, and each record holds positions into
 * arrays built earlier. The reflection cache is instance state read by node building and by action
 * connection, so it is filled before both.
 */
using Evtero.Resource.Package;
using Evtero.Resource.Scene.V3;

namespace Evtero.Scene.V3.Builders.V3
{
	using System;
	using System.Diagnostics;
	using System.Reflection;

	using Evtero.Scene.Builders.V3;
	using Evtero.Scene.V3.Layout;
	using Evtero.Scene.V3.Widgets;

    using Evtero.Graphics.States;
    using Evtero.Rules;
    using Evtero.Actions.Interval;
    using Evtero.Fsm;
    using Evtero.Resource.Scene.V3;
    using Evtero.Events;
    using Evtero.Utils;
    using Evtero.Components;
    using Evtero.Dev;
    using Evtero.Content;
    using Evtero.Layouts;

	/// <summary>
    /// Provides functionality to build scene
    /// </summary>
    public sealed class SceneBuilder
	{
		/// <summary>
		/// Kept for its RenderSupport state managers and GraphicsDevice, which the BuildXxxStates
		/// methods use to create GPU state objects.
		/// </summary>
		Game _game;
		NodeBuilder _nodeBuilder;
		EffectBuilder _effectBuilder;
		ActionBuilder _actionBuilder;
		StateBuilder _stateBuilder;
		RuleBuilder _ruleBuilder;
		
		/// <summary>
		/// Reflection cache indexed by the numeric node type, filled by ConstructReflectInfoCache.
		/// Entries are overwritten per type on each BuildScene call and never cleared, so a type
		/// missing from the current resource keeps whatever an earlier call stored.
		/// </summary>
		readonly NodeReflectInfo[] _reflectInfos =
			new NodeReflectInfo[NodeType.TypeMax];

		/// <summary>
		/// Dispatch table indexed by ParameterType, used by TranslateSignals to pick the generic
		/// Register overload from a signal's first parameter type.
		/// </summary>
		static readonly Action<object, string, IEventListener[]>[] TranslatorFunc =
			GetTranslatorsFunc();

		/// <summary>
		/// Shared by all instances and indexed by node type; a slot left unassigned stays null, and
		/// ConstructReflectInfoCache only logs that case.
		/// </summary>
		static readonly PropertyMap[] PropertyMaps =
			GetPropertyMaps();

		/// <summary>
		/// Same layout as PropertyMaps, but only the node types that expose callable methods get an
		/// entry; every other slot is null.
		/// </summary>
		static readonly MethodMap[] MethodMaps =
			GetMethodMaps();

		/// <summary>
		/// The effect builder takes the game's effect factory, and the node builder also gets the
		/// content manager used to load what nodes reference.
		/// </summary>
		public SceneBuilder(Game game, IContentManager manager)
		{
			_game = game;
		
			_nodeBuilder = new NodeBuilder(game, manager);
			_effectBuilder = new EffectBuilder(game.RenderSupport.EffectFactory);
			_actionBuilder = new ActionBuilder();
			_stateBuilder = new StateBuilder();
			_ruleBuilder = new RuleBuilder();
		}

		/// <summary>
		/// Only the Bool, Int and String slots are filled, so only signals whose first parameter is
		/// one of these three types can be dispatched; the other slots stay null.
		/// </summary>
		static Action<object, string, IEventListener[]>[] GetTranslatorsFunc()
		{
			var translatorFunc =
				new Action<object, string, IEventListener[]>[(int)ParameterType.ValueMax];

			translatorFunc[(int)ParameterType.Bool] =
				SignalEventTranslator.Register<bool>;

			translatorFunc[(int)ParameterType.Int] =
				SignalEventTranslator.Register<int>;

			translatorFunc[(int)ParameterType.String] =
				SignalEventTranslator.Register<string>;

			return translatorFunc;
		}

		/// <summary>
		/// Maps each node type to the property table that resolves property names from the
		/// resource. Several types share one table, so a property name resolves the same way for
		/// each of them.
		/// </summary>
		static PropertyMap[] GetPropertyMaps()
		{
			var propertyMaps = new PropertyMap[NodeType.TypeMax];

			propertyMaps[NodeType.AbstractNode] = AbstractNode.PropertyMap;
			propertyMaps[NodeType.SoundNode] = Scene.V3.SoundNode.PropertyMap;
			propertyMaps[NodeType.StreamingNode] = Scene.V3.StreamingNode.PropertyMap;
			propertyMaps[NodeType.MultilineBitmapText] = MultilineBitmapTextNode.PropertyMap;
			propertyMaps[NodeType.MultilineTtfTextNode] = MultilineTtfTextNode.PropertyMap;
			propertyMaps[NodeType.SpriteNode] = Scene.V3.SpriteNode.PropertyMap;
			propertyMaps[NodeType.TileNode] = Scene.V3.TileNode.PropertyMap;
			propertyMaps[NodeType.NinePatchNode] = Scene.V3.NinePatchNode.PropertyMap;
			propertyMaps[NodeType.VideoSpriteNode] = Scene.V3.VideoSpriteNode.PropertyMap;
			propertyMaps[NodeType.ParticleNode] = Scene.V3.ParticleNode.PropertyMap;
			propertyMaps[NodeType.ScreenAlignmentNode] = Scene.V3.ScreenAlignmentNode.PropertyMap;
			// Camera, renderer and texture renderer nodes only expose the base node's properties.
			propertyMaps[NodeType.CameraNode] = AbstractNode.PropertyMap;
			propertyMaps[NodeType.RendererNode] = AbstractNode.PropertyMap;
			propertyMaps[NodeType.TextureRendererNode] = AbstractNode.PropertyMap;
			propertyMaps[NodeType.ColorCorrectionNode] = ColorCorrectionNode.PropertyMap;
			propertyMaps[NodeType.TextureNode] = Scene.V3.TextureNode.PropertyMap;
			propertyMaps[NodeType.BitmapTextNode] = Scene.V3.BitmapTextNode.PropertyMap;
			propertyMaps[NodeType.TtfTextNode] = Scene.V3.TtfTextNode.PropertyMap;
			propertyMaps[NodeType.RenderTargetNode] = Scene.V3.RenderTargetNode.PropertyMap;
			propertyMaps[NodeType.MaskTextureNode] = Scene.V3.MaskTextureNode.PropertyMap;
			propertyMaps[NodeType.WidgetsRootNode] = Widgets.WidgetNode.PropertyMap;
			propertyMaps[NodeType.SpriteButtonNode] = AbstractButtonNode.PropertyMap;
			propertyMaps[NodeType.TextButtonNode] = AbstractButtonNode.PropertyMap;
			propertyMaps[NodeType.TtfTextEditNode] = Widgets.TtfTextEditNode.PropertyMap;
			propertyMaps[NodeType.BitmapTextEditNode] = Widgets.BitmapTextEditNode.PropertyMap;
			propertyMaps[NodeType.TexturedMeshNode] = Scene.V3.TexturedMeshNode.PropertyMap;
			propertyMaps[NodeType.MotionNode] = AbstractNode.PropertyMap;
			propertyMaps[NodeType.ProgressBarNode] = Widgets.ProgressBarNode.PropertyMap;
			propertyMaps[NodeType.GlowNode] = Scene.V3.GlowNode.PropertyMap;
			// The glow output texture type reuses the glow node's table, and the blur texture
			// below reuses the blur node's table in the same way.
			propertyMaps[NodeType.GlowOutputTexture] = Scene.V3.GlowNode.PropertyMap;
			propertyMaps[NodeType.BlurNode] = Scene.V3.BlurNode.PropertyMap;
			propertyMaps[NodeType.BlurTexture] = Scene.V3.BlurNode.PropertyMap;
			// Content nodes resolve their properties through the texture node's table.
			propertyMaps[NodeType.ContentNode] = TextureNode.PropertyMap;
			propertyMaps[NodeType.LightContentNode] = Scene.V3.LightContentNode.PropertyMap;
			propertyMaps[NodeType.TextureOverlay2] = Scene.V3.LayeredBitmap2TextNode.PropertyMap;
			propertyMaps[NodeType.TextureOverlay3] = Scene.V3.LayeredBitmap3TextNode.PropertyMap;
			propertyMaps[NodeType.MultiMaskTexture] = Scene.V3.MultiMaskTextureNode.PropertyMap;
			propertyMaps[NodeType.LinearLayoutGroupNode] = Scene.V3.Layout.LinearLayoutGroupNode.PropertyMap;
			propertyMaps[NodeType.LayoutGroupNode] = Scene.V3.Layout.LayoutGroupNode.PropertyMap;
			propertyMaps[NodeType.LayoutElementWithSprite] = Scene.V3.Layout.LayoutElementNode<SpriteLayoutElement>.PropertyMap;
			propertyMaps[NodeType.LayoutElementWithText] = Scene.V3.Layout.LayoutElementNode<TextLayoutElement>.PropertyMap;
			propertyMaps[NodeType.LayoutElementWithTextBlock] = Scene.V3.Layout.TextBlockLayoutElementNode.PropertyMap;
			propertyMaps[NodeType.LayoutElementWithSize] = Scene.V3.Layout.SizeLayoutElementNode.PropertyMap;
			propertyMaps[NodeType.LayoutElementWithBounds] = Scene.V3.Layout.BoundsLayoutElementNode.PropertyMap;
			propertyMaps[NodeType.MeshNode] = Scene.V3.MeshNode.PropertyMap;
			propertyMaps[NodeType.RasterizerNode] = Scene.V3.RasterizerNode.PropertyMap;
			propertyMaps[NodeType.SpriteScrollerNode] = Scene.V3.Widgets.SpriteScrollBarNode.PropertyMap;
			propertyMaps[NodeType.SpriteContentScrollerNode] = Scene.V3.Widgets.SpriteContentScrollBarNode.PropertyMap;
			propertyMaps[NodeType.TileScrollerNode] = Scene.V3.Widgets.TileScrollBarNode.PropertyMap;
			propertyMaps[NodeType.SkinnerNode] = Scene.V3.SkinnerNode.PropertyMap;
			propertyMaps[NodeType.VertexColorModelNode] = Scene.V3.VertexColorModelNode.PropertyMap;

			return propertyMaps;
		}

		/// <summary>
		/// Sound and streaming nodes share one method table, and all widget and control types share
		/// ControlNode's table.
		/// </summary>
		static MethodMap[] GetMethodMaps()
		{
			var methodMaps = new MethodMap[NodeType.TypeMax];

			methodMaps[NodeType.SoundNode] = SoundPlayerNode.MethodMap;
			methodMaps[NodeType.StreamingNode] = SoundPlayerNode.MethodMap;
			methodMaps[NodeType.ParticleNode] = ParticleRendererNode.MethodMap;
			methodMaps[NodeType.RendererNode] = Scene.V3.ControlNode.MethodMap;
			methodMaps[NodeType.WidgetsRootNode] = Scene.V3.ControlNode.MethodMap;
			methodMaps[NodeType.SpriteButtonNode] = Scene.V3.ControlNode.MethodMap;
			methodMaps[NodeType.TextButtonNode] = Scene.V3.ControlNode.MethodMap;
			methodMaps[NodeType.TtfTextEditNode] = Scene.V3.ControlNode.MethodMap;
			methodMaps[NodeType.BitmapTextEditNode] = Scene.V3.ControlNode.MethodMap;
			methodMaps[NodeType.RenderTargetNode] = Scene.V3.RenderTargetNode.MethodMap;
			methodMaps[NodeType.CameraNode] = AbstractNode.MethodMap;
			methodMaps[NodeType.TextureRendererNode] = AbstractNode.MethodMap;

			return methodMaps;
		}

		/// <summary>
		/// Casts the root after the full build, so a root that is not a T throws
		/// InvalidCastException only once every pass has run.
		/// </summary>
		public T BuildScene<T>(SceneV3Resource sceneV3Resource)
			where T : AbstractNode
		{
			return (T)BuildScene(sceneV3Resource);
		}

		public AbstractNode BuildScene(SceneV3Resource sceneV3Resource)
		{
			// Must run before BuildNodes and ConnectActions, because both read _reflectInfos to
			// turn member indices into property or method holders.
			ConstructReflectInfoCache(sceneV3Resource.NodeTypes);

			// Nodes come back in resource order: later passes address them by their position in
			// NodesIndices, not by the raw index into Nodes.
			var nodeBuilderResult = _nodeBuilder.BuildNodes(this._reflectInfos,
				sceneV3Resource.NodesIndices, sceneV3Resource.Nodes);
			var actionBuilderResult = _actionBuilder.BuildActions(
				sceneV3Resource.ActionIndices, sceneV3Resource.Actions);
			var stateBuilderResult = _stateBuilder.BuildStates(
				sceneV3Resource.StatesIndices, sceneV3Resource.States);
			var ruleBuilderResult = _ruleBuilder.BuildRules(
				sceneV3Resource.RulesIndices, sceneV3Resource.Rules);
			// Transitions need both the built states and the built rules, and their array order is
			// what OnTransition connections refer to later.
			var transitions = BuildTransitions(stateBuilderResult.States, ruleBuilderResult.Rules,
				sceneV3Resource.TransitionIndices, sceneV3Resource.Transitions);

			// Graphics states must be bind before effects because of need to know ids
			// of texture samplers.
			var blendStates = BuildBlendStates(
				sceneV3Resource.BlendIndices, sceneV3Resource.BlendDescriptions);
			var samplerStates = BuildSamplerStates(
				sceneV3Resource.SamplerIndices, sceneV3Resource.SamplerDescriptions);
			var rasterizerStates = BuildRasterizerContexts(
				sceneV3Resource.RasterizerIndices, sceneV3Resource.RasterizerContextDescriptions);
			var stencilStates = BuildStencilStates(
				sceneV3Resource.StencilIndices, sceneV3Resource.StencilDescriptions);
			var projectionStates = BuildProjectionStates(
				sceneV3Resource.ProjectionIndices, sceneV3Resource.ProjectionDescriptions);

			// Every binding pass casts its target node to RenderStatesNode and assigns the state
			// at StateIndex, the position in the array built just above.
			BindBlendStates(nodeBuilderResult.Nodes,
				blendStates, sceneV3Resource.BlendBindingIndices, sceneV3Resource.BlendStateBindingResources);
			BindSamplerStates(nodeBuilderResult.Nodes,
				samplerStates, sceneV3Resource.SamplerBindingIndices, sceneV3Resource.SamplerStateBindingResources);
			BindRasterizerContexts(nodeBuilderResult.Nodes,
				rasterizerStates, sceneV3Resource.RasterizerBindingIndices, sceneV3Resource.RasterizerStateBindingResources);
			BindStencilStates(nodeBuilderResult.Nodes,
				stencilStates, sceneV3Resource.StencilBindingIndices, sceneV3Resource.StencilStateBindingResources);
			BindProjectionStates(nodeBuilderResult.Nodes,
				projectionStates, sceneV3Resource.ProjectionBindingIndices, sceneV3Resource.ProjectionStateBindingResources);

			// Each entry builds a new effect from its effect list and assigns it to the node.
			BindEffects(nodeBuilderResult.Nodes,
				sceneV3Resource.EffectIndices, sceneV3Resource.EffectResources);

			// End binding graphics states
			BindParentModel(nodeBuilderResult.Nodes,
				sceneV3Resource.ParentModelBindingIndices, sceneV3Resource.ParentModelBindingResources);
			BindLightNode(nodeBuilderResult.Nodes,
				sceneV3Resource.LightNodeBindingIndices, sceneV3Resource.LightNodeBindingResources);
			BindStates(nodeBuilderResult.Nodes,
				stateBuilderResult.States, sceneV3Resource.StateBindingsIndices, sceneV3Resource.StateBindings);
			BindActions(nodeBuilderResult.Nodes, actionBuilderResult.Actions,
				sceneV3Resource.Strings, sceneV3Resource.ActionBindingIndices, sceneV3Resource.ActionBindings);
			// Layout content is attached to its elements before the elements are added to their
			// groups.
			BindLayoutContentToLayoutElement(
				nodeBuilderResult.Nodes, sceneV3Resource.LayoutContentBindingIndices, sceneV3Resource.LayoutContentBindingResources);
			BindLayoutElementsToLayoutGroup(
				nodeBuilderResult.Nodes, sceneV3Resource.LayoutElementBindingIndices, sceneV3Resource.LayoutElementBindingResources);

			// Resolves each action's target member through the reflection cache filled at the
			// start of this method.
			ConnectActions(sceneV3Resource, nodeBuilderResult.Nodes, actionBuilderResult);
			ConnectOutputs(nodeBuilderResult.Nodes,
				sceneV3Resource.OutputsIndices, sceneV3Resource.Outputs);
			ConnectOnEnter(stateBuilderResult.States, actionBuilderResult.Actions,
				sceneV3Resource.OnEnterConnectionIndices, sceneV3Resource.OnEnterConnections);
			ConnectOnTransition(transitions, actionBuilderResult.Actions,
				sceneV3Resource.OnTransitionConnectionIndices, sceneV3Resource.OnTransitionConnections);

			// First pass: nodes are the signal sources and SourceIndex points into the node array.
			TranslateSignals(nodeBuilderResult.Nodes,
				stateBuilderResult.States, ruleBuilderResult.Rules, sceneV3Resource.NodeSignalTranslatorIndices,
				sceneV3Resource.NodeSignalTranslators);
			// Second pass: states are the signal sources, so SourceIndex here points into the
			// state array.
			TranslateSignals(stateBuilderResult.States,
				stateBuilderResult.States, ruleBuilderResult.Rules, sceneV3Resource.StateSignalTranslatorIndices,
				sceneV3Resource.StateSignalTranslators);

			// Only the root is returned; every other built object is reachable through the
			// bindings made above.
			return nodeBuilderResult.Root;
		}
		
		/// <summary>
		/// ConditionalAttribute drops every call to this method unless the PROFILE symbol is
		/// defined where the call is compiled. It builds a text description for each action
		/// connection and throws NotSupportedException for action types it does not know.
		/// </summary>
		[Conditional("PROFILE")]
		void CollectActionDescriptions(SceneV3Resource sceneV2Resource, AbstractNode[] nodes,
			ActionBuilderResult actionBuilderResult)
		{
			for (int i = 0; i < sceneV2Resource.ConnectionIndices.Length; ++i)
			{
				int index = sceneV2Resource.ConnectionIndices[i];
				ActionConnectionData connectionData = sceneV2Resource.Connections[index];

				AbstractNode node = nodes[connectionData.NodeIndex];
				// The NodeIndex is a position in the built node array, so the matching resource is
				// found through NodesIndices, not directly in Nodes.
				NodeResource nodeResource = sceneV2Resource.
					Nodes[sceneV2Resource.NodesIndices[connectionData.NodeIndex]];
				AbstractIntervalAction action = actionBuilderResult.Actions[connectionData.ActionIndex];
				ActionResource actionResource = sceneV2Resource.
					Actions[sceneV2Resource.ActionIndices[connectionData.ActionIndex]];

				switch (actionResource.ActionType)
				{
					case ActionType.Action:
					case ActionType.CurveAction:
						{
							string propName = nodeResource.NodeType.PropertyTypes
								[connectionData.MemberIndex].Name;
						}
						break;
					case ActionType.MathActionFloat:
						{
							string propName = nodeResource.NodeType.PropertyTypes
								[connectionData.MemberIndex].Name;
							// Reads StartValue and EndValue by field name through reflection, so
							// this only works for action classes that declare fields with exactly
							// these names.
							var startV = action.GetType().GetRuntimeField("StartValue");
							var endV = action.GetType().GetRuntimeField("EndValue");

							string description = String.Format("{0}.{1}={2}  -->  {3}",
								node.Id ?? "[]", propName, startV.GetValue(action), endV.GetValue(action));
						}
						break;
					case ActionType.RepeatFixedNumber:
						{
							RepeatInterval repeactInterval =
								(RepeatInterval)action;
						}
						break;
					case ActionType.MethodActionVoid:
						{
							string methodName = nodeResource.NodeType.MethodTypes
								[connectionData.MemberIndex].Name;
							string parameters = String.Join(", ",
								((MethodActionResource)actionResource).Parameters);
						}
						break;
					case ActionType.ParticleFinishingEffect:
					case ActionType.ParticleFinishedEffect:
						break;
					default:
						throw new NotSupportedException(
							String.Format("Action type {0} is not supported", actionResource.ActionType));
				}
			}
		}
		
		/// <summary>
		/// Builds one NodeReflectInfo per node type listed in the resource. Holder slot j lines up
		/// with PropertyTypes[j] or MethodTypes[j], which is what lets a connection's MemberIndex
		/// be used directly as an index into the holder arrays.
		/// </summary>
		void ConstructReflectInfoCache(NodeTypeResource[] nodeTypeResources)
		{
			for (int i = 0; i < nodeTypeResources.Length; ++i)
			{
				NodeTypeResource nodeType = nodeTypeResources[i];
				
				var propertyTypes = nodeType.PropertyTypes;
				var methodTypes = nodeType.MethodTypes;

				// Holder arrays are sized to the member counts even when no map exists, so lookups
				// by member index stay in range and return null for unresolved members.
				var reflectInfo = new NodeReflectInfo()
				{
					MethodHolder =
						new IMethodHolder[methodTypes.Length],
					PropertyHolder =
						new IPropertyHolder[propertyTypes.Length]
				};

				if (propertyTypes.Length > 0)
				{
					// Indexes by the numeric type; a Type value at or above NodeType.TypeMax
					// throws IndexOutOfRangeException.
					PropertyMap propertyMap = PropertyMaps[nodeType.Type];

					if (propertyMap != null)
					{
						for (int j = 0; j < propertyTypes.Length; ++j)
						{
							IPropertyHolder propertyHolder = 
								propertyMap.GetPropertyHolder(propertyTypes[j].Name);
						
							// A name the map does not know leaves a null in its slot and is only
							// logged, so the build continues.
							reflectInfo.PropertyHolder[j] = propertyHolder;
						
							if (propertyHolder == null)
							{
								Log.WriteLine("Property {0} not found for {1}",
									propertyTypes[j].Name, nodeType.Type);
							}
						}
					}
					else
					{
						Log.WriteLine("PropertyMap not found for {0}", nodeType.Type);
					}
				}			
			
				if (methodTypes.Length > 0)
				{
					MethodMap methodMap = MethodMaps[nodeType.Type];

					if (methodMap != null)
					{
						for (int j = 0; j < methodTypes.Length; ++j)
						{
							IMethodHolder methodHolder =
								methodMap.GetMethodHolder(methodTypes[j].Name);
						
							reflectInfo.MethodHolder[j] = methodHolder;
						
							if (methodHolder == null)
							{
								Log.WriteLine("Method {0} not found for {1}",
									methodTypes[j].Name, nodeType.Type);
							}
						}
					}
					else
					{
						Log.WriteLine("MethodMap not found for {0}", nodeType.Type);
					}
				}

				// If the same type appears twice in the list, the later entry replaces the earlier
				// one.
				this._reflectInfos[nodeType.Type] = reflectInfo;
			}
		}

		/// <summary>
		/// Generic over the source array so the same code serves node sources and state sources;
		/// each source is passed on as an object.
		/// </summary>
		void TranslateSignals<T>(T[] sources, AbstractState[] states, AbstractRule[] rules,
			UnsafeIntArray signalIndices, SignalEventTranslatorResource[] resources)
		{
			for (int i = 0; i < signalIndices.Length; ++i)
			{
				SignalEventTranslatorResource translatorData =
					resources[signalIndices[i]];
				
				// Each record names one source object and one signal, then lists the rules and
				// states that react to it.
				object source = sources[translatorData.SourceIndex];
				
				UnsafeIntArray targetRuleIndices = translatorData.TargetRules;
		
				// Target rules must be SignalRule instances; each one is told which source and
				// signal name it watches.
				for (int j = 0; j < targetRuleIndices.Length; ++j)
				{
					((SignalRule)rules[targetRuleIndices[j]]).SetContext(source,
						translatorData.SignalName);
				}
				
				UnsafeIntArray targetStateIndices = translatorData.TargetStates;

				IEventListener[] targetStates = new IEventListener[targetStateIndices.Length];

				for (int j = 0; j < targetStateIndices.Length; ++j)
				{
					// Target states are cast to BaseState to serve as event listeners for the
					// translator.
					targetStates[j] = (BaseState)states[targetStateIndices[j]];
				}

				UnsafeIntArray paramTypes = translatorData.ParameterTypes;

				// No parameter types means a signal without a payload, which uses the non-generic
				// Register overload.
				if (paramTypes.Length == 0) // Unit
				{
					SignalEventTranslator.Register(source,
						translatorData.SignalName, targetStates);
				}
				else
				{
					// Only the first parameter type is used. For example, ParameterTypes [Int]
					// selects the Int slot and calls Register<int> for this source and signal.
					TranslatorFunc[paramTypes[0]](source, translatorData.SignalName, targetStates);
				}
			}	
		}

		/// <summary>
		/// Makes a node's ParentTransformModel the TransformModel of another node, so the child
		/// follows that node's transform.
		/// </summary>
		void BindParentModel(AbstractNode[] nodes,
			UnsafeIntArray bindIndices, UnsafeParentModelBindingArray resources)
		{
			for (int i = 0; i < bindIndices.Length; ++i)
			{
				ParentModelBindingData resource = resources[bindIndices[i]];

				// A node index that is out of range throws and stops the whole scene build.
				nodes[resource.NodeIndex].ParentTransformModel = 
					nodes[resource.ParentModelNodeIndex].TransformModel;
			}
		}

		/// <summary>
		/// The light model node must be a LightModelNode; it takes its LightTransform from another
		/// node's TransformModel.
		/// </summary>
		void BindLightNode(AbstractNode[] nodes,
			UnsafeIntArray bindIndices, UnsafeLightModelBindingArray resources)
		{
			for (int i = 0; i < bindIndices.Length; ++i)
			{
				LightNodeBindingData resource = resources[bindIndices[i]];

				((LightModelNode)nodes[resource.LightModelNodeIndex]).LightTransform = 
					nodes[resource.LightTransformNodeIndex].TransformModel;
			}
		}

		/// <summary>
		/// Gives a ControlNode its state machine, the BaseState at StateIndex in the built state
		/// array.
		/// </summary>
		void BindStates(AbstractNode[] nodes, AbstractState[] states,
			UnsafeIntArray bindIndices, UnsafeStateBindingArray resources)
		{
			for (int i = 0; i < bindIndices.Length; ++i)
			{
				StateBindingData resource = resources[bindIndices[i]];
			
				((ControlNode)nodes[resource.NodeIndex]).StateMachine = (BaseState)states[resource.StateIndex];
			}
		}

		/// <summary>
		/// Registers each action on its ControlNode under a name taken from the resource's shared
		/// string table.
		/// </summary>
		void BindActions(AbstractNode[] nodes, AbstractIntervalAction[] actions,
			string[] strings, UnsafeIntArray bindIndices,
			UnsafeActionBindingArray resources)
		{
			for (int i = 0; i < bindIndices.Length; ++i)
			{
				ActionBindingData resource = resources[bindIndices[i]];
			
				((ControlNode)nodes[resource.NodeIndex]).Actions.Add(
					strings[resource.NameIndex],
					actions[resource.ActionIndex]);
			}
		}

		/// <summary>
		/// Sets the action that a state runs on entry; a later record for the same state replaces
		/// an earlier one.
		/// </summary>
		void ConnectOnEnter(AbstractState[] states, AbstractIntervalAction[] actions,
			UnsafeIntArray connectIndices, UnsafeOnEnterConnectionArray resources)
		{
			for (int i = 0; i < connectIndices.Length; ++i)
			{
				OnEnterConnectionData resource = resources[connectIndices[i]];
			
				states[resource.StateIndex].EnterAction = actions[resource.ActionIndex];
			}
		}

		/// <summary>
		/// TransitionIndex refers to positions in the array returned by BuildTransitions, not to
		/// raw resource indices.
		/// </summary>
		void ConnectOnTransition(AbstractTransition[] transitions,
			AbstractIntervalAction[] actions, UnsafeIntArray connectIndices,
			UnsafeOnTransitionConnectionArray resources)
		{
			for (int i = 0; i < connectIndices.Length; ++i)
			{
				OnTransitionConnectionData resource = resources[connectIndices[i]];
			
				transitions[resource.TransitionIndex].Action = actions[resource.ActionIndex];
			}
		}

		/// <summary>
		/// Creates one RuleTransition per record, guarded by its rule, targeting the target state
		/// and added to the source state's transition list.
		/// </summary>
		AbstractTransition[] BuildTransitions(AbstractState[] states, AbstractRule[] rules,
			UnsafeIntArray transitionIndices, UnsafeTransitionArray resources)
		{
			// Slot i matches the i-th entry of transitionIndices, which is the numbering that
			// OnTransition connections use.
			var transitions = new AbstractTransition[transitionIndices.Length];

			for (int i = 0; i < transitionIndices.Length; ++i)
			{
				TransitionData resource = resources[transitionIndices[i]];
				
				AbstractRule rule = rules[resource.RuleIndex];
				AbstractState sourceState = states[resource.SourceStateIndex];
				AbstractState targetState = states[resource.TargetStateIndex];

				// A transition may only join states with the same parent state, that is, siblings
				// within one level of the state machine.
				if(sourceState.ParentState == targetState.ParentState)
				{
					var transition = new RuleTransition(targetState)
					{
						Rule = rule
					};

					transitions[i] = transition;

					((BaseState)sourceState).AddTransition(transition);
				}
				else
				{
					// A single cross-level transition aborts the whole build with
					// ArgumentException.
					throw new ArgumentException("source and target state parent not equal");
				}
			}

			return transitions;
		}

		/// <summary>
		/// Links each built action to the node member it animates or calls, using the connector
		/// that the action builder produced for that action.
		/// </summary>
		void ConnectActions(SceneV3Resource sceneV3Resource, AbstractNode[] nodes,
			ActionBuilderResult action)
		{
			UnsafeIntArray connectionIndices = sceneV3Resource.ConnectionIndices;
			UnsafeActionConnectionArray connections = sceneV3Resource.Connections;
			UnsafeIntArray nodesIndices = sceneV3Resource.NodesIndices;
			NodeResource[] nodeResources = sceneV3Resource.Nodes;

			for (int i = 0; i < connectionIndices.Length; ++i)
			{
				var connectionData = connections[connectionIndices[i]];
				var connector = action.Connectors[connectionData.ActionIndex];
				// Example: if Connections[ConnectionIndices[i]] has NodeIndex 5, the node is
				// nodes[5] while its resource is Nodes[NodesIndices[5]], whose NodeType picks the
				// reflection entry.
				var nodeResource = nodeResources[nodesIndices[connectionData.NodeIndex]];
				var reflectInfo = this._reflectInfos[nodeResource.NodeType.Type];

				// MemberIndex indexes the holder arrays of the reflection entry, matching the
				// order of the type's PropertyTypes or MethodTypes.
				connector.Connect(action.Actions[connectionData.ActionIndex],
					nodes[connectionData.NodeIndex], reflectInfo, connectionData.MemberIndex);
			}
		}

		/// <summary>
		/// Forwards each texture produced by a renderer node to one or more consumer nodes when
		/// that texture becomes ready.
		/// </summary>
		void ConnectOutputs(AbstractNode[] nodes,
			UnsafeIntArray outputsIndices, TextureOutputResource[] outputResources)
		{
			for(int i = 0; i < outputsIndices.Length; ++i)
			{
				var resource = outputResources[outputsIndices[i]];
				
				// Declared inside the loop, so each handler added below captures its own output
				// and not one shared across iterations.
				Scene.Outputs.IOutput<Graphics.Texture2D> textureOutput = null;
				var targetNode = (Graphics.ITextureSourceHolder)nodes[resource.TargetRendererNodeIndex];
				
				// Several output types are wrapped in an OutputGroup so that one texture reaches
				// every consumer; a single type uses index 0 directly.
				if(resource.OutputTypes.Length > 1)
				{
					var textureOutputs =
						new Scene.Outputs.IOutput<Graphics.Texture2D>[resource.OutputTypes.Length];

					for(int j = 0; j < resource.OutputTypes.Length; ++j)
					{
						textureOutputs[j] = CreateTextureOutput(nodes, resource, j);
					}

					textureOutput = new Scene.Outputs.OutputGroup<Graphics.Texture2D>(textureOutputs);
				}
				else
				{
					textureOutput = CreateTextureOutput(nodes, resource, 0);
				}

				// Only subscribes here; the texture is pushed to the outputs later, each time the
				// source raises TextureReady.
				targetNode.TextureSource.TextureReady +=
					(Graphics.Texture2D t) => { textureOutput.SetData(t); };
			}
		}

		/// <summary>
		/// Wraps the node at OutputNodeIndices[outputIndex] in the output class that matches
		/// OutputTypes[outputIndex].
		/// </summary>
		static Scene.Outputs.IOutput<Graphics.Texture2D> CreateTextureOutput(AbstractNode[] nodes,
			TextureOutputResource resource, int outputIndex)
		{
			Scene.Outputs.IOutput<Graphics.Texture2D> textureOutput = null;
			var outputType = resource.OutputTypes[outputIndex];
			var node = nodes[resource.OutputNodeIndices[outputIndex]];

			// Each case casts the node to the class its output type expects, so a mismatched node
			// throws InvalidCastException.
			switch(outputType)
			{
				case TextureOutputType.RenderTarget:
					textureOutput = new Scene.V3.Outputs.TextureRendererNodeOutput((TextureRendererNode)node);
					break;
				case TextureOutputType.Mask:
					textureOutput = new Scene.V3.Outputs.MaskModelNodeOutput((MaskModelNode)node);
					break;
				case TextureOutputType.Blur:
					textureOutput = new Scene.V3.Outputs.BlurOutput((BlurNode)node);
					break;
				case TextureOutputType.Glow:
					textureOutput = new Scene.V3.Outputs.GlowOutput((GlowNode)node);
					break;
				case TextureOutputType.Mesh:
					textureOutput = new Scene.V3.Outputs.MeshOutput((MeshRendererNode)node);
					break;
				case TextureOutputType.SkinnedMesh:
					textureOutput = new Scene.V3.Outputs.SkinnedMeshOutput((SkinnedMeshRendererNode)node);
					break;
			}

			// Returns null for an output type that no case handles.
			return textureOutput;
		}

		/// <summary>
		/// Result slot i corresponds to the i-th entry of blendIndices, which is the StateIndex
		/// used by blend bindings; the state objects come from the render support's blend state
		/// manager.
		/// </summary>
		public BlendState[] BuildBlendStates(UnsafeIntArray blendIndices,
			BlendDescription[] descriptions)
		{
			var blendStates = new BlendState[blendIndices.Length];
		
			for(int i = 0; i < blendIndices.Length; ++i)
			{
				blendStates[i] = _game.RenderSupport.BlendStatesManager.
					GetResource(descriptions[blendIndices[i]]);
			}
			
			return blendStates;
		}
		
		public SamplerState[] BuildSamplerStates(UnsafeIntArray samplerIndices,
			SamplerDescription[] descriptions)
		{
			var samplerStates = new SamplerState[samplerIndices.Length];
		
			for(int i = 0; i < samplerIndices.Length; ++i)
			{
				samplerStates[i] = _game.RenderSupport.SamplerStatesManager.
					GetResource(descriptions[samplerIndices[i]]);
			}
			
			return samplerStates;
		}
		
		public RasterizerContext[] BuildRasterizerContexts(UnsafeIntArray rasterizerIndices,
			RasterizerContextDescription[] descriptions)
		{
			var rasterizerContexts =
				new RasterizerContext[rasterizerIndices.Length];
		
			for(int i = 0; i < rasterizerIndices.Length; ++i)
			{
				rasterizerContexts[i] = _game.RenderSupport.RasterizerContextBuilder.
					Build(descriptions[rasterizerIndices[i]]);
			}
			
			return rasterizerContexts;
		}
		
		public StencilState[] BuildStencilStates(UnsafeIntArray stencilIndices,
			StencilDescription[] descriptions)
		{
			var stencilStates =
				new StencilState[stencilIndices.Length];

			for (int i = 0; i < stencilIndices.Length; ++i)
			{
				stencilStates[i] = _game.RenderSupport.StencilStatesManager.
					GetResource(descriptions[stencilIndices[i]]);
			}

			return stencilStates;
		}

		/// <summary>
		/// Unlike the other state kinds, projection states are created directly on the graphics
		/// device from their descriptions.
		/// </summary>
		public ProjectionState[] BuildProjectionStates(UnsafeIntArray projectionIndices,
			ProjectionDescription[] descriptions)
		{
			var projectionStates =
				new ProjectionState[projectionIndices.Length];

			for (int i = 0; i < projectionIndices.Length; ++i)
			{
				projectionStates[i] = _game.GraphicsDevice.
					CreateState<ProjectionState>(descriptions[projectionIndices[i]]);
			}

			return projectionStates;
		}

		/// <summary>
		/// The target node must be a RenderStatesNode; the sampler, rasterizer, stencil and
		/// projection binders below follow the same pattern for their own state kinds.
		/// </summary>
		public void BindBlendStates(AbstractNode[] nodes, BlendState[] states,
			UnsafeIntArray blendBindingIndices,
			UnsafeGpuStateBindingArray resources)
		{
			for(int i = 0; i < blendBindingIndices.Length; ++i)
			{
				var resource = resources[blendBindingIndices[i]];
			
				((RenderStatesNode)nodes[resource.NodeIndex]).BlendState =
					states[resource.StateIndex];
			}
		}
		
		public void BindSamplerStates(AbstractNode[] nodes, SamplerState[] states,
			UnsafeIntArray samplerBindingIndices,
			UnsafeGpuStateBindingArray resources)
		{
			for(int i = 0; i < samplerBindingIndices.Length; ++i)
			{
				var resource = resources[samplerBindingIndices[i]];
			
				((RenderStatesNode)nodes[resource.NodeIndex]).SamplerState =
					states[resource.StateIndex];
			}
		}
		
		public void BindRasterizerContexts(AbstractNode[] nodes, RasterizerContext[] contexts,
			UnsafeIntArray rasterizerBindingIndices,
			UnsafeGpuStateBindingArray resources)
		{
			for(int i = 0; i < rasterizerBindingIndices.Length; ++i)
			{
				var resource = resources[rasterizerBindingIndices[i]];
			
				((RenderStatesNode)nodes[resource.NodeIndex]).RasterizerContext =
					contexts[resource.StateIndex];
			}
		}
		
		public void BindStencilStates(AbstractNode[] nodes, StencilState[] states,
			UnsafeIntArray stencilBindingIndices,
			UnsafeGpuStateBindingArray resources)
		{
			for (int i = 0; i < stencilBindingIndices.Length; ++i)
			{
				var resource = resources[stencilBindingIndices[i]];

				((RenderStatesNode)nodes[resource.NodeIndex]).StencilState =
					states[resource.StateIndex];
			}
		}

		public void BindProjectionStates(AbstractNode[] nodes, ProjectionState[] states,
			UnsafeIntArray projectionBindingIndices,
			UnsafeGpuStateBindingArray resources)
		{
			for (int i = 0; i < projectionBindingIndices.Length; ++i)
			{
				var resource = resources[projectionBindingIndices[i]];

				((RenderStatesNode)nodes[resource.NodeIndex]).ProjectionState =
					states[resource.StateIndex];
			}
		}

		/// <summary>
		/// Runs after every GPU state binding, as BuildScene requires, because building effects
		/// depends on the sampler ids already bound to the node.
		/// </summary>
		public void BindEffects(AbstractNode[] nodes, UnsafeIntArray effectIndices, EffectResource[] resources)
		{
			for(int i = 0; i < effectIndices.Length; ++i)
			{
				var resource = resources[effectIndices[i]];
				
				((RenderStatesNode)nodes[resource.NodeIndex]).Effect =
					_effectBuilder.BuildEffect(resource.Effects);
			}
		}

		/// <summary>
		/// Adds the layout element that a holder node exposes to the layout held by a group node;
		/// the element is added in record order.
		/// </summary>
		public void BindLayoutElementsToLayoutGroup(AbstractNode[] nodes, UnsafeIntArray layoutElementBindingIndices, UnsafeLayoutElementBindingArray resources)
		{
			for (int i = 0; i < layoutElementBindingIndices.Length; ++i)
			{
				LayoutElementBindingData resource = resources[layoutElementBindingIndices[i]];
				var layoutGroupNode = ((AbstractLayoutGroupNode)nodes[resource.LayoutGroupNodeIndex]);
				var layoutElementHolder = ((ILayoutElementHolder)nodes[resource.LayoutElementNodeIndex]);

				layoutGroupNode.AbstractLayoutGroup.AddElement(layoutElementHolder.LayoutElementInterface);
			}
		}

		/// <summary>
		/// The element node receives the content node itself, the node at LayoutContentNodeIndex,
		/// as its content.
		/// </summary>
		public void BindLayoutContentToLayoutElement(AbstractNode[] nodes, UnsafeIntArray layoutContentBindingIndices, UnsafeLayoutContentBindingArray resources)
		{
			for (int i = 0; i < layoutContentBindingIndices.Length; ++i)
			{
				var resource = resources[layoutContentBindingIndices[i]];
				var layoutElementNode = ((ILayoutElementContentHolder)nodes[resource.LayoutElementNodeIndex]);
				
				layoutElementNode.SetContent(nodes[resource.LayoutContentNodeIndex]);
			}
		}
	}
}
