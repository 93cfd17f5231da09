/*
 * Container that drives an optional state machine alongside its children. Assigning StateMachine
 * hands it the node's lazily created frame pulse; once that pulse exists, every Update adds it to
 * the game's pulser pass, and deinitialization removes it. The state machine is started on
 * initialization and restarted before the children's. It can receive string events synchronously
 * or marshalled through the game via the method map.
 */
namespace Evtero.Scene.V3
{
    using System.Collections.Generic;

    using Evtero.Actions;
    using Evtero.Components;
    using Evtero.Events;
    using Evtero.Fsm;
    using Evtero.Models;

    public class ControlNode : ContainerNode
    {
        private ManualFramePulse _framePulse;
        private BaseState _stateMachine;

        public readonly Dictionary<string, AbstractAction> Actions;

        public ControlNode(Game game, int capacity = 0)
            : base(game, capacity)
        {
            this.Actions = new Dictionary<string, AbstractAction>();
        }

        public static readonly MethodMap MethodMap = RegisterMethods(new MethodMap());

        public override MethodMap GetMethodMap()
        {
            return MethodMap;
        }

        protected static MethodMap RegisterMethods(MethodMap map)
        {
            // Both methods dereference the state machine, so StateMachine must be set before they
            // are invoked; the Async variant builds the same ParamEvent and passes the send to
            // Game.MarshalAsync.
            map.Register<ControlNode, string>("SendSMEvent", (node, p) => node._stateMachine.SendEvent(new ParamEvent<string>(p)));
            map.Register<ControlNode, string>("SendSMEventAsync", (node, p) => node.Game.MarshalAsync<ParamEvent<string>>(node._stateMachine.SendEvent, new ParamEvent<string>(p)));
            return AbstractNode.RegisterMethods(map);
        }

        public IFramePulse FramePulse
        {
            // Created on first access and then reused, so the state machine and the pulser pass
            // share one instance.
            get { return _framePulse ?? (_framePulse = new ManualFramePulse()); }
        }

        protected override void OnInitialize()
        {
            // Children are initialized by the base before the state machine starts.
            base.OnInitialize();

            if (StateMachine != null)
            {
                StateMachine.Start();
            }
        }

        public override void RestartStateMachine()
        {
            if (StateMachine != null)
            {
                StateMachine.Restart();
            }
            base.RestartStateMachine();
        }

        public BaseState StateMachine
        {
            get { return _stateMachine; }
            set
            {
                _stateMachine = value;
                if (_stateMachine != null)
                {
                    _stateMachine.FramePulse = FramePulse;
                }
            }
        }

        public override void Update(GameTime time, TransformModel transformModel, AbstractModel[] customModels)
        {
            base.Update(time, transformModel, customModels);
            if (_framePulse != null)
            {
                this.Game.PulserPass.Add(_framePulse);
            }
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            this.Game.PulserPass.Remove(_framePulse);
        }
    }
}
