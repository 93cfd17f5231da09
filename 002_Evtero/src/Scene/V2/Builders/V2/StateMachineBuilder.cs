using System;
using System.Collections.Generic;
using System.Reflection;
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Fsm;
using Evtero.Resource;
using Evtero.Resource.Scene.V2;
using Evtero.Rules;
using Evtero.Scene.Builders.V2;
using Evtero.Utils;

namespace Evtero.Scene.V2.Builders.V2
{
    /// <summary>
    /// What a signal rule is made of: the signal's source and name, and the parameters it must
    /// carry (the first one is compared).
    /// </summary>
    public struct SignalRuleContext
    {
        public readonly object SignalSource;
        public readonly string SignalName;
        public readonly object[] Params;

        public SignalRuleContext(object signalSource, string signalName, object[] parameters)
        {
            SignalSource = signalSource;
            SignalName = signalName;
            Params = parameters;
        }
    }

    /// <summary>
    /// Builds the state machine of a scene object from its resource. A state with mode Exclusive
    /// or Parallel becomes that state, a final state a FinalState; "onEnter" (a name of the
    /// owner's actions or an action resource) becomes the enter action; self and other properties
    /// are set on the owner and on the objects named by id each time the state is entered.
    /// An id-event transition fires on a string event of its id; an action transition fires on
    /// the signal (event) ActionName of the object ObjectId (the owner when null) or of that
    /// object's state StateId, with ActionParams as the signal's parameter, and when GenerateEvent
    /// is set that signal is posted to this state machine.
    /// </summary>
    public class StateMachineBuilder
    {
        private readonly ActionBuilder _actionBuilder;
        private static readonly SignalRuleCreator RuleCreator = new SignalRuleCreator();
        private static readonly SignalEventSubscriber EventSubscriber = new SignalEventSubscriber();

        public StateMachineBuilder(ActionBuilder actionBuilder)
        {
            _actionBuilder = actionBuilder;
        }

        public BaseState BuildStateMachine(SceneObject owner, StateMachineResource resource, SceneObject root)
        {
            var states = new Dictionary<AbstractState, AbstractStateResource>();
            var machine = (BaseState)BuildState(owner, resource, null, states);
            foreach (var pair in states)
            {
                var stateResource = pair.Value as StateResource;
                if (stateResource == null) continue;
                foreach (var transitionResource in stateResource.Transitions)
                {
                    var target = transitionResource.TargetStateId != null ? machine.FindStateById(transitionResource.TargetStateId) : null;
                    var transition = new RuleTransition(target, (BaseState)pair.Key)
                    {
                        Id = transitionResource.Id,
                        Rule = BuildRule(owner, root, machine, transitionResource),
                        Action = BuildAction(owner, transitionResource.Action)
                    };
                    ((BaseState)pair.Key).AddTransition(transition);
                }
            }
            return machine;
        }

        private AbstractState BuildState(SceneObject owner, AbstractStateResource resource, BaseState parent,
            Dictionary<AbstractState, AbstractStateResource> states)
        {
            AbstractState state;
            var stateResource = resource as StateResource;
            if (stateResource == null)
                state = new FinalState(parent);
            else if (stateResource.ChildMode == ChildMode.Parallel)
                state = new ParallelState(parent, resource.States.Count);
            else
                state = new ExclusiveState(parent, resource.States.Count);
            state.Id = resource.Id;
            state.EnterAction = BuildAction(owner, resource.OnEnter);
            if (resource.SelfProperties != null || resource.OtherProperties != null)
                state.Entered += () => SetProperties(owner, resource);
            states.Add(state, resource);

            foreach (var child in resource.States.Values)
                BuildState(owner, child, state as BaseState, states);
            var exclusive = state as ExclusiveState;
            if (exclusive != null && stateResource.InitialState != null)
                exclusive.InitialState = exclusive.FindStateById(stateResource.InitialState);
            return state;
        }

        private AbstractIntervalAction BuildAction(SceneObject owner, object action)
        {
            var name = action as string;
            if (name != null)
            {
                AbstractIntervalAction named;
                return owner.Actions.TryGetValue(name, out named) ? named : null;
            }
            return action != null ? _actionBuilder.BuildAction(action, owner, null) : null;
        }

        private static void SetProperties(SceneObject owner, AbstractStateResource resource)
        {
            if (resource.SelfProperties != null) SetProperties(owner, resource.SelfProperties);
            if (resource.OtherProperties == null) return;
            foreach (var pair in resource.OtherProperties)
            {
                var target = owner.FindById(pair.Key);
                var properties = pair.Value as Dictionary<string, object>;
                if (target != null && properties != null) SetProperties(target, properties);
            }
        }

        private static void SetProperties(SceneObject target, Dictionary<string, object> properties)
        {
            var map = target.GetPropertyMap();
            foreach (var pair in properties)
            {
                var holder = map.GetPropertyHolder(pair.Key);
                if (holder != null) ResourceConverter.SetObject(target, holder, pair.Value);
            }
        }

        private static AbstractRule BuildRule(SceneObject owner, SceneObject root, BaseState machine, AbstractTransitionResource resource)
        {
            var idEvent = resource as IdEventTransitionResource;
            if (idEvent != null)
                return new ParameterRule<string>(idEvent.EventId);

            var action = resource as ActionTransitionResource;
            if (action == null) return null;
            object source = action.ObjectId != null ? root.FindById(action.ObjectId) : owner;
            var sourceObject = source as SceneObject;
            if (action.StateId != null && sourceObject != null && sourceObject.StateMachine != null)
                source = sourceObject.StateMachine.FindStateById(action.StateId);
            if (source == null) return null;

            var types = SignalTypes(source, action.ActionName);
            if (action.GenerateEvent)
                Type2Generic.Process(types, new SignalEventContext(action.ActionName, source, machine), EventSubscriber);
            var ruleTypes = action.ActionParams != null && action.ActionParams.Length > 0 ? types : Type.EmptyTypes;
            return Type2Generic.Process(ruleTypes, new SignalRuleContext(source, action.ActionName, action.ActionParams), RuleCreator);
        }

        /// <summary>
        /// The parameter types of the source's event of that name (none for a plain Action).
        /// </summary>
        private static Type[] SignalTypes(object source, string name)
        {
            var info = name != null ? source.GetType().GetEvent(name, BindingFlags.Public | BindingFlags.Instance) : null;
            if (info == null || !info.EventHandlerType.IsGenericType) return Type.EmptyTypes;
            return info.EventHandlerType.GetGenericArguments();
        }
    }
}
