using Evtero.Graphics.States;
using Evtero.Resource.Package;
using Evtero.Utils;

namespace Evtero.Resource.Scene.V3
{
    /// <summary>
    /// Loaded contents of a version 2 scene. Most sections come in pairs, an index array and the
    /// data it points into.
    /// </summary>
    public class SceneV2Resource
    {
        public NodeTypeResource[] NodeTypes;

        /// <summary>
        /// Array of all the strings in the scene.
        /// </summary>
        public string[] Strings;

        /// <summary>
        /// Indices to the location of the nodes in the NodesBuffer.
        /// </summary>
        public UnsafeIntArray NodesIndices;

        /// <summary>
        /// An array of all the nodes in the scene.
        /// </summary>
        public NodeResource[] Nodes;

        /// <summary>
        /// Indices to the location of the texture outputs in the Outputs array.
        /// </summary>
        public UnsafeIntArray OutputsIndices;

        public TextureOutputResource[] Outputs;

        /// <summary>
        /// Indices to the locations of the action resources in the Resources array.
        /// </summary>
        public UnsafeIntArray ActionIndices;

        public ActionResource[] Actions;

        /// <summary>
        /// Indices to the connections between actions.
        /// </summary>
        public UnsafeIntArray ConnectionIndices;

        public UnsafeActionConnectionArray Connections;

        /// <summary>
        /// Indices to the locations of the state resources in the Resources array.
        /// </summary>
        public UnsafeIntArray StatesIndices;

        public StateResource[] States;

        /// <summary>
        /// Indices to the locations of the rule resources in the Resources array.
        /// </summary>
        public UnsafeIntArray RulesIndices;

        public RuleResource[] Rules;

        /// <summary>
        /// Indices of the state binding resources. These are resources which change the state
        /// of a node, action, etc as it gets bound. The full state class is held by the resource
        /// instead of only an index reference as these are usually bound and unbound multiple times.
        /// </summary>
        public UnsafeIntArray StateBindingsIndices;

        public UnsafeStateBindingArray StateBindings;

        /// <summary>
        /// Indices to the OnStateConnectionData resources. These are resources which provide the
        /// info on objects which is connected to an onStateEnter delegate.
        /// </summary>
        public UnsafeIntArray OnEnterConnectionIndices;

        public UnsafeOnEnterConnectionArray OnEnterConnections;

        /// <summary>
        /// Indices to the OnTransitionConnection resources.
        /// </summary>
        public UnsafeIntArray OnTransitionConnectionIndices;

        public UnsafeOnTransitionConnectionArray OnTransitionConnections;

        /// <summary>
        /// Indices to the action binding resources. These are resources which references actions
        /// and helps bind them to the data they work on.
        /// </summary>
        public UnsafeIntArray ActionBindingIndices;

        public UnsafeActionBindingArray ActionBindings;

        /// <summary>
        /// Indices to the transition resources. These are resources which connects a state instance
        /// to the event that triggers it.
        /// </summary>
        public UnsafeIntArray TransitionIndices;

        public UnsafeTransitionArray Transitions;

        /// <summary>
        /// Indices to the signal event translator instances. These are used to bind signal events
        /// translates them into new signal events which are sent to the state.
        /// </summary>
        public UnsafeIntArray NodeSignalTranslatorIndices;

        public SignalEventTranslatorResource[] NodeSignalTranslators;

        /// <summary>
        /// Indices to the signal event translator instances. These are used to bind signal events
        /// translates them into new signal events which are sent to the state.
        /// </summary>
        public UnsafeIntArray StateSignalTranslatorIndices;

        public SignalEventTranslatorResource[] StateSignalTranslators;

        /// <summary>
        /// Indices to the blend state resources referenced in this scene graph.
        /// </summary>
        public UnsafeIntArray BlendIndices;

        public BlendDescription[] BlendDescriptions;

        /// <summary>
        /// Indices to the blend state binding instances.
        /// </summary>
        public UnsafeIntArray BlendBindingIndices;

        public UnsafeGpuStateBindingArray BlendStateBindingResources;

        /// <summary>
        /// Indices to the effect instances.
        /// </summary>
        public UnsafeIntArray EffectIndices;

        public EffectResource[] EffectResources;

        /// <summary>
        /// Indices to the sampler state resources referenced in this scene graph.
        /// </summary>
        public UnsafeIntArray SamplerIndices;

        public SamplerDescription[] SamplerDescriptions;

        /// <summary>
        /// Indices to the sampler state binding instances.
        /// </summary>
        public UnsafeIntArray SamplerBindingIndices;

        public UnsafeGpuStateBindingArray SamplerStateBindingResources;

        /// <summary>
        /// Indices to the rasteriser state resources referenced in this scene graph.
        /// </summary>
        public UnsafeIntArray RasterizerIndices;

        public RasterizerContextDescription[] RasterizerContextDescriptions;

        /// <summary>
        /// Indices to the rasteriser state binding instances.
        /// </summary>
        public UnsafeIntArray RasterizerBindingIndices;

        public UnsafeGpuStateBindingArray RasterizerStateBindingResources;

        /// <summary>
        /// Indices to the stencil and depth state resources referenced in this scene graph.
        /// </summary>
        public UnsafeIntArray StencilIndices;

        public StencilDescription[] StencilDescriptions;

        /// <summary>
        /// Indices to the stencil and depth state binding instances.
        /// </summary>
        public UnsafeIntArray StencilBindingIndices;

        public UnsafeGpuStateBindingArray StencilStateBindingResources;

        /// <summary>
        /// Indices to the projection state resources referenced in this scene graph.
        /// </summary>
        public UnsafeIntArray ProjectionIndices;

        public ProjectionDescription[] ProjectionDescriptions;

        /// <summary>
        /// Indices to the projection state binding instances.
        /// </summary>
        public UnsafeIntArray ProjectionBindingIndices;

        public UnsafeGpuStateBindingArray ProjectionStateBindingResources;

        /// <summary>
        /// Indices to the light node bindings. These are references to the light properties in
        /// LightModels in the scene.
        /// </summary>
        public UnsafeIntArray LightNodeBindingIndices;

        public UnsafeLightModelBindingArray LightNodeBindingResources;

        /// <summary>
        /// Indices to the layout element bindings. These are connections between a layout element
        /// and the layout content that the element is suppose to contain.
        /// </summary>
        public UnsafeIntArray LayoutElementBindingIndices;

        public UnsafeLayoutElementBindingArray LayoutElementBindingResources;

        /// <summary>
        /// Indices to the layout binding resources. These are used to make visual nodes use their 
        /// assigned layout elements' index to draw a specific set of components within its
        /// container.
        /// </summary>
        public UnsafeIntArray LayoutContentBindingIndices;

        public UnsafeLayoutContentBindingArray LayoutContentBindingResources;

        /// <summary>
        /// Optional sections start out as one shared empty index array, so a scene that lacks them
        /// still reads as zero entries rather than null. The shared instance must never be written
        /// to.
        /// </summary>
        public SceneV2Resource()
        {
            SamplerIndices = StaticSingleton<UnsafeIntArray>.Instance;
            SamplerBindingIndices = StaticSingleton<UnsafeIntArray>.Instance;

            RasterizerIndices = StaticSingleton<UnsafeIntArray>.Instance;
            RasterizerBindingIndices = StaticSingleton<UnsafeIntArray>.Instance;

            StencilIndices = StaticSingleton<UnsafeIntArray>.Instance;
            StencilBindingIndices = StaticSingleton<UnsafeIntArray>.Instance;

            ProjectionIndices = StaticSingleton<UnsafeIntArray>.Instance;
            ProjectionBindingIndices = StaticSingleton<UnsafeIntArray>.Instance;

            LightNodeBindingIndices = StaticSingleton<UnsafeIntArray>.Instance;

            LayoutElementBindingIndices = StaticSingleton<UnsafeIntArray>.Instance;
            LayoutContentBindingIndices = StaticSingleton<UnsafeIntArray>.Instance;
        }
    }

    /// <summary>
    /// Loaded contents of a version 3 scene. Same layout as version 2, plus the parent model
    /// binding sections.
    /// </summary>
    public class SceneV3Resource
    {
         public NodeTypeResource[] NodeTypes;

        /// <summary>
        /// Array of all the strings in the scene.
        /// </summary>
        public string[] Strings;

        /// <summary>
        /// Indices to the location of the nodes in the NodesBuffer.
        /// </summary>
        public UnsafeIntArray NodesIndices;

        /// <summary>
        /// An array of all the nodes in the scene.
        /// </summary>
        public NodeResource[] Nodes;

        /// <summary>
        /// Indices to the location of the texture outputs in the Outputs array.
        /// </summary>
        public UnsafeIntArray OutputsIndices;

        public TextureOutputResource[] Outputs;

        /// <summary>
        /// Indices to the locations of the action resources in the Resources array.
        /// </summary>
        public UnsafeIntArray ActionIndices;

        public ActionResource[] Actions;

        /// <summary>
        /// Indices to the connections between actions.
        /// </summary>
        public UnsafeIntArray ConnectionIndices;

        public UnsafeActionConnectionArray Connections;

        /// <summary>
        /// Indices to the locations of the state resources in the Resources array.
        /// </summary>
        public UnsafeIntArray StatesIndices;

        public StateResource[] States;

        /// <summary>
        /// Indices to the locations of the rule resources in the Resources array.
        /// </summary>
        public UnsafeIntArray RulesIndices;

        public RuleResource[] Rules;

        /// <summary>
        /// Indices of the state binding resources. These are resources which change the state
        /// of a node, action, etc as it gets bound. The full state class is held by the resource
        /// instead of only an index reference as these are usually bound and unbound multiple times.
        /// </summary>
        public UnsafeIntArray StateBindingsIndices;

        public UnsafeStateBindingArray StateBindings;

        /// <summary>
        /// Indices to the OnStateConnectionData resources. These are resources which provide the
        /// info on objects which is connected to an onStateEnter delegate.
        /// </summary>
        public UnsafeIntArray OnEnterConnectionIndices;

        public UnsafeOnEnterConnectionArray OnEnterConnections;

        /// <summary>
        /// Indices to the OnTransitionConnection resources.
        /// </summary>
        public UnsafeIntArray OnTransitionConnectionIndices;

        public UnsafeOnTransitionConnectionArray OnTransitionConnections;

        /// <summary>
        /// Indices to the action binding resources. These are resources which references actions
        /// and helps bind them to the data they work on.
        /// </summary>
        public UnsafeIntArray ActionBindingIndices;

        public UnsafeActionBindingArray ActionBindings;

        /// <summary>
        /// Indices to the transition resources. These are resources which connects a state instance
        /// to the event that triggers it.
        /// </summary>
        public UnsafeIntArray TransitionIndices;

        public UnsafeTransitionArray Transitions;

        /// <summary>
        /// Indices to the signal event translator instances. These are used to bind signal events
        /// translates them into new signal events which are sent to the state.
        /// </summary>
        public UnsafeIntArray NodeSignalTranslatorIndices;

        public SignalEventTranslatorResource[] NodeSignalTranslators;

        /// <summary>
        /// Indices to the signal event translator instances. These are used to bind signal events
        /// translates them into new signal events which are sent to the state.
        /// </summary>
        public UnsafeIntArray StateSignalTranslatorIndices;

        public SignalEventTranslatorResource[] StateSignalTranslators;

        /// <summary>
        /// Indices to the blend state resources referenced in this scene graph.
        /// </summary>
        public UnsafeIntArray BlendIndices;

        public BlendDescription[] BlendDescriptions;

        /// <summary>
        /// Indices to the blend state binding instances.
        /// </summary>
        public UnsafeIntArray BlendBindingIndices;

        public UnsafeGpuStateBindingArray BlendStateBindingResources;

        /// <summary>
        /// Indices to the effect instances.
        /// </summary>
        public UnsafeIntArray EffectIndices;

        public EffectResource[] EffectResources;

        /// <summary>
        /// Indices to the parent model bindings.
        /// </summary>
        public UnsafeIntArray ParentModelBindingIndices;

        public UnsafeParentModelBindingArray ParentModelBindingResources;

        /// <summary>
        /// Indices to the sampler state resources referenced in this scene graph.
        /// </summary>
        public UnsafeIntArray SamplerIndices;

        public SamplerDescription[] SamplerDescriptions;

        /// <summary>
        /// Indices to the sampler state binding instances.
        /// </summary>
        public UnsafeIntArray SamplerBindingIndices;

        public UnsafeGpuStateBindingArray SamplerStateBindingResources;

        /// <summary>
        /// Indices to the rasteriser state resources referenced in this scene graph.
        /// </summary>
        public UnsafeIntArray RasterizerIndices;

        public RasterizerContextDescription[] RasterizerContextDescriptions;

        /// <summary>
        /// Indices to the rasteriser state binding instances.
        /// </summary>
        public UnsafeIntArray RasterizerBindingIndices;

        public UnsafeGpuStateBindingArray RasterizerStateBindingResources;

        /// <summary>
        /// Indices to the stencil and depth state resources referenced in this scene graph.
        /// </summary>
        public UnsafeIntArray StencilIndices;

        public StencilDescription[] StencilDescriptions;

        /// <summary>
        /// Indices to the stencil and depth state binding instances.
        /// </summary>
        public UnsafeIntArray StencilBindingIndices;

        public UnsafeGpuStateBindingArray StencilStateBindingResources;

        /// <summary>
        /// Indices to the projection state resources referenced in this scene graph.
        /// </summary>
        public UnsafeIntArray ProjectionIndices;

        public ProjectionDescription[] ProjectionDescriptions;

        /// <summary>
        /// Indices to the projection state binding instances.
        /// </summary>
        public UnsafeIntArray ProjectionBindingIndices;

        public UnsafeGpuStateBindingArray ProjectionStateBindingResources;

        /// <summary>
        /// Indices to the light node bindings. These are references to the light properties in
        /// LightModels in the scene.
        /// </summary>
        public UnsafeIntArray LightNodeBindingIndices;

        public UnsafeLightModelBindingArray LightNodeBindingResources;

        /// <summary>
        /// Indices to the layout element bindings. These are connections between a layout element
        /// and the layout content that the element is suppose to contain.
        /// </summary>
        public UnsafeIntArray LayoutElementBindingIndices;

        public UnsafeLayoutElementBindingArray LayoutElementBindingResources;

        /// <summary>
        /// Indices to the layout binding resources. These are used to make visual nodes use their 
        /// assigned layout elements' index to draw a specific set of components within its
        /// container.
        /// </summary>
        public UnsafeIntArray LayoutContentBindingIndices;

        public UnsafeLayoutContentBindingArray LayoutContentBindingResources;

        /// <summary>
        /// Same defaults as version 2. ParentModelBindingIndices is not set here and stays null
        /// unless the loader assigns it.
        /// </summary>
        public SceneV3Resource()
        {
            SamplerIndices = StaticSingleton<UnsafeIntArray>.Instance;
            SamplerBindingIndices = StaticSingleton<UnsafeIntArray>.Instance;

            RasterizerIndices = StaticSingleton<UnsafeIntArray>.Instance;
            RasterizerBindingIndices = StaticSingleton<UnsafeIntArray>.Instance;

            StencilIndices = StaticSingleton<UnsafeIntArray>.Instance;
            StencilBindingIndices = StaticSingleton<UnsafeIntArray>.Instance;

            ProjectionIndices = StaticSingleton<UnsafeIntArray>.Instance;
            ProjectionBindingIndices = StaticSingleton<UnsafeIntArray>.Instance;

            LightNodeBindingIndices = StaticSingleton<UnsafeIntArray>.Instance;

            LayoutElementBindingIndices = StaticSingleton<UnsafeIntArray>.Instance;
            LayoutContentBindingIndices = StaticSingleton<UnsafeIntArray>.Instance;
        }
    }

    /// <summary>
    /// Base for all action records; ActionType holds one of the constants below and selects the
    /// subclass.
    /// </summary>
    public class ActionResource
    {
        public const int DiscreteAction = 0;

        public const int LinearInterpolateAction = 1;
        public const int InterpolateAction = 2;

        public const int SequenceAction = 3;
        public const int ParallelAction = 4;
        public const int EmptyAction = 5;
        public const int TimedAction = 6;
        public const int RepeatAction = 7;

        public const int MethodAction = 8;

        /// <summary>
        /// Number of action type codes; valid ActionType values run from 0 to 8.
        /// </summary>
        public const int ActionTypesCount = 9;

        public int ActionType;
    }

    public class DiscreteActionResource : ActionResource
    {
        public int ValueType;

        public object Value;

        public int Duration;
    }

    public class LinearInterpolateActionResource : ActionResource
    {
        public int ValueType;

        public object StartValue;

        public object EndValue;

        public int Duration;
    }

    public class InterpolateActionResource: LinearInterpolateActionResource
    {
        public const int Linear = 0;
        public const int CubicBezier = 1;
        public const int QuadIn = 2;
        public const int QuadOut = 3;
        public const int ParametricQuadIn = 4;
        public const int ParametricQuadOut = 5;
        /// <summary>
        /// Count of time function codes; valid TimeFunctionType values run from 0 to 5.
        /// </summary>
        public const int MaxTimeFunctions = 6;

        public int InterpolateType;

        public object[] ControlPoints;

        public int TimeFunctionType;

        public float[] TimeFunctionParameters;
    }

    public class ActionContainerResource : ActionResource
    {
        public UnsafeIntArray Children;
    }

    public class RepeatActionResource : ActionResource
    {
        public int Iterations;

        /// <summary>
        /// Index of the single child action that gets repeated.
        /// </summary>
        public uint ChildIndex;
    }

    public class TimedActionResource : ActionResource
    {
        public int Duration;

        public uint ChildIndex;
    }

    public class EmptyActionResource : ActionResource
    {
        public int Duration;
    }

    public class MethodActionResource : ActionResource
    {
        public bool DoOnInterrupt;

        public UnsafeIntArray ParameterTypes;
        public object[] Parameters;
    }

    /// <summary>
    /// RuleType holds SignalRule or ParameterRule, and RuleTypesCount is 2.
    /// </summary>
    public class RuleResource
    {
        public const int SignalRule = 0;
        public const int ParameterRule = 1;
        public const int RuleTypesCount = 2;

        public int RuleType;
    }

    /// <summary>
    /// ParameterTypes, Parameters and Comparers are read in parallel, one entry per compared
    /// parameter.
    /// </summary>
    public class ParameterRuleResource : RuleResource
    {
        public UnsafeIntArray ParameterTypes;
        public object[] Parameters;
        public UnsafeIntArray Comparers;
    }
}
