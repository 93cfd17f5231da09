/*
 * Turns scene action resources into runnable AbstractIntervalAction trees bound to one
 * SceneObject. BuildAction(object) picks a builder by the resource's exact runtime type from a
 * per-instance dictionary. Composite resources (parallel, repeat, sequence, timed) call back into
 * BuildAction for their children, and a plain string is resolved as a named entry of the
 * ActionsResource. Discrete and interpolate resources look up the named property holder on the
 * object and pick a type-specific builder from static arrays indexed by the property type's
 * Type2Int id. Those builders write the property through ValueChange handlers, and for Add and
 * Mult they first capture a base value in a Beginning handler. Interpolation easing comes from a
 * third static table indexed by TimeFunctionType, and all three tables are filled when the class's
 * static fields are initialized.
 */
using System;
using System.Collections.Generic;
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Components;
using Evtero.Events;
using Evtero.Graphics;
using Evtero.Renderers;
using Evtero.Resource.Scene.V2;
using Evtero.Scene.Builders.V2;
using Evtero.Utils;
using Evtero.Utils.Tweeners;

namespace Evtero.Scene.V2.Builders.V2
{
    /// <summary>
    /// Action builder.
    /// </summary>
    public class ActionBuilder
    {
        /// <summary>
        /// One shared creator instance, handed to Type2Generic.Process by BuildMethodAction on
        /// every call.
        /// </summary>
        private static readonly FuncActionCreator FuncActionCreator = new FuncActionCreator();

        /// <summary>
        /// Indexed by the Type2Int id that a property holder reports as PropertyType.TypeId. If the
        /// slot is null or the id is past the end of the array, no discrete action is built for
        /// that property type, and BuildDiscreteAction returns null.
        /// </summary>
        private static readonly Func<DiscreteActionResource, IPropertyHolder, SceneObject, AbstractIntervalAction>[] DiscreteActionFunctions =
            BuildDiscreteActionsFunctions();

        /// <summary>
        /// Indexed the same way as DiscreteActionFunctions. The string, alignment, stretch and
        /// blur-mode slots are null, so properties of those types can only be driven by discrete
        /// actions.
        /// </summary>
        private static readonly Func<InterpolateActionResource, IPropertyHolder, SceneObject, AbstractIntervalAction>[]
            InterpolateActionFunctions = BuildInterpolateActionsFunctions();

        /// <summary>
        /// Indexed by (int)TimeFunctionType. Each entry receives the frame so that parametric
        /// curves can read its TimeFunctionParameters and build a fresh easing delegate for that
        /// frame.
        /// </summary>
        private static readonly Func<ActionFrameResource, Func<float, float>>[] TimeFunctions =
            BuildTimeFunctions();

        /// <summary>
        /// Keyed by the exact runtime type of a resource. The lookup uses GetType(), so a subclass
        /// of a registered resource type does not match unless it is registered itself.
        /// </summary>
        private readonly Dictionary<Type, Func<object, SceneObject, ActionsResource, AbstractIntervalAction>>
            _actionFunctions;

        /// <summary>
        /// Initializes a new instance of the <see cref="Evtero.Scene.V2.Builders.V2.ActionBuilder"/> class.
        /// </summary>
        public ActionBuilder()
        {
            // This dictionary belongs to the instance, so RegisterFunction on one builder leaves
            // every other ActionBuilder's table unchanged.
            _actionFunctions = new Dictionary<Type, Func<object, SceneObject, ActionsResource, AbstractIntervalAction>>();

            // A string resource is treated as the name of another entry in
            // ActionsResource.Actions, which lets composite resources refer to named actions.
            _actionFunctions.Add(typeof(string), BuildActionByName);
            _actionFunctions.Add(typeof(MethodActionResource), BuildMethodAction);
            _actionFunctions.Add(typeof(DiscreteActionResource), BuildDiscreteAction);
            _actionFunctions.Add(typeof(EmptyActionResource), BuildEmptyAction);
            _actionFunctions.Add(typeof(InterpolateActionResource), BuildInterpolateAction);
            _actionFunctions.Add(typeof(ParallelActionResource), BuildParallerAction);
            _actionFunctions.Add(typeof(RepeatActionResource), BuildRepeatAction);
            _actionFunctions.Add(typeof(SequenceActionResource), BuildSequenceAction);
            _actionFunctions.Add(typeof(TimedActionResource), BuildTimedAction);
            // Add throws on a duplicate key, so each of these types may appear only once here;
            // later replacements go through RegisterFunction.
            _actionFunctions.Add(typeof(PostStateMachineEventResource), BuildPostSmEventAction);
        }

        private static Func<DiscreteActionResource, IPropertyHolder, SceneObject, AbstractIntervalAction>[]
            BuildDiscreteActionsFunctions()
        {
            // The ids read back here become array indexes below. BuildDiscreteAction later looks
            // entries up by funcHolder.PropertyType.TypeId, so a builder is reached only when that
            // id matches the one returned here.
            int boolType = Type2Int.Default.RegisterType<bool>();
            int floatType = Type2Int.Default.RegisterType<float>();
            int stringType = Type2Int.Default.RegisterType<string>();
            int intType = Type2Int.Default.RegisterType<int>();
            int colorType = Type2Int.Default.RegisterType<Color>();
            int colorFType = Type2Int.Default.RegisterType<ColorF>();
            int sizeType = Type2Int.Default.RegisterType<Size>();
            int rectType = Type2Int.Default.RegisterType<Rectangle>();
            int vector2DType = Type2Int.Default.RegisterType<Vector2D>();
            int hAlignmentType = Type2Int.Default.RegisterType<HAlignment>();
            int vAlignmentType = Type2Int.Default.RegisterType<VAlignment>();
            int stretchModeType = Type2Int.Default.RegisterType<StretchMode>();
            int stretchDirectionType = Type2Int.Default.RegisterType<StretchDirection>();
            int blurModeType = Type2Int.Default.RegisterType<BlurMode>();

            // The length is LastFreeId, read after the registrations above. Any id at or beyond
            // that length has no slot, which is why BuildDiscreteAction checks the length before
            // indexing.
            var functions = new Func<DiscreteActionResource, IPropertyHolder, SceneObject, AbstractIntervalAction>[
                Type2Int.Default.LastFreeId];
            functions[boolType] = BuildDiscreteBoolAction;
            functions[floatType] = BuildDiscreteFloatAction;
            // String and Rectangle properties go through BuildDiscreteSetAction, which accepts
            // only Operation.Assign and throws for anything else.
            functions[stringType] = BuildDiscreteSetAction<string>;
            functions[intType] = BuildDiscreteIntAction;
            functions[colorType] = BuildDiscreteColorAction;
            functions[colorFType] = BuildDiscreteColorFAction;
            functions[sizeType] = BuildDiscreteSizeAction;
            functions[rectType] = BuildDiscreteSetAction<Rectangle>;
            functions[vector2DType] = BuildDiscreteVector2DAction;
            // Enum-valued properties are wrapped in ComparableEquality and also accept only
            // Assign.
            functions[hAlignmentType] = BuildDiscreteComparableEqualityAction<HAlignment>;
            functions[vAlignmentType] = BuildDiscreteComparableEqualityAction<VAlignment>;
            functions[stretchModeType] = BuildDiscreteComparableEqualityAction<StretchMode>;
            functions[stretchDirectionType] = BuildDiscreteComparableEqualityAction<StretchDirection>;
            functions[blurModeType] = BuildDiscreteComparableEqualityAction<BlurMode>;

            return functions;
        }

        private static Func<InterpolateActionResource, IPropertyHolder, SceneObject, AbstractIntervalAction>[]
            BuildInterpolateActionsFunctions()
        {
            int boolType = Type2Int.Default.RegisterType<bool>();
            int floatType = Type2Int.Default.RegisterType<float>();
            int stringType = Type2Int.Default.RegisterType<string>();
            int intType = Type2Int.Default.RegisterType<int>();
            int colorType = Type2Int.Default.RegisterType<Color>();
            int colorFType = Type2Int.Default.RegisterType<ColorF>();
            int sizeType = Type2Int.Default.RegisterType<Size>();
            int rectType = Type2Int.Default.RegisterType<Rectangle>();
            int vector2DType = Type2Int.Default.RegisterType<Vector2D>();
            int hAlignmentType = Type2Int.Default.RegisterType<HAlignment>();
            int vAlignmentType = Type2Int.Default.RegisterType<VAlignment>();
            int stretchModeType = Type2Int.Default.RegisterType<StretchMode>();
            int stretchDirectionType = Type2Int.Default.RegisterType<StretchDirection>();
            int blurModeType = Type2Int.Default.RegisterType<BlurMode>();

            // Sized and filled the same way as the discrete table, but the slots set to null below
            // make BuildInterpolateAction return null for those property types.
            var functions = new Func<InterpolateActionResource, IPropertyHolder, SceneObject, AbstractIntervalAction>[
                Type2Int.Default.LastFreeId];
            functions[boolType] = BuildInterpolateBoolAction;
            functions[floatType] = BuildInterpolateFloatAction;
            functions[stringType] = null;
            functions[intType] = BuildInterpolateIntAction;
            functions[colorType] = BuildInterpolateColorAction;
            functions[colorFType] = BuildInterpolateColorFAction;
            functions[sizeType] = BuildInterpolateSizeAction;
            functions[rectType] = BuildInterpolateRectangleAction;
            functions[vector2DType] = BuildInterpolateVector2DAction;
            functions[hAlignmentType] = null;
            functions[vAlignmentType] = null;
            functions[stretchModeType] = null;
            functions[stretchDirectionType] = null;
            functions[blurModeType] = null;

            return functions;
        }

        private static Func<ActionFrameResource, Func<float, float>>[] BuildTimeFunctions()
        {
            // The array length is the number of enum names. The (int) casts below index it
            // directly, so each listed member's numeric value must be smaller than that count.
            var functions = new Func<ActionFrameResource, Func<float, float>>[
                Enum.GetNames(typeof (TimeFunctionType)).Length];
            functions[(int) TimeFunctionType.Linear] = BuildLinearTf;
            functions[(int) TimeFunctionType.CubicBezier] = BuildCubicBezierTf;
            functions[(int) TimeFunctionType.QuadIn] = BuildQuadInTf;
            functions[(int) TimeFunctionType.QuadOut] = BuildQuadOutTf;
            functions[(int) TimeFunctionType.ParametricQuadIn] = BuildParametricQuadInTf;
            functions[(int) TimeFunctionType.ParametricQuadOut] = BuildParametricQuadOutTf;
            return functions;
        }

        /// <summary>
        /// Registers the function.
        /// </summary>
        /// <param name="type">Type.</param>
        /// <param name="func">Func.</param>
        public void RegisterFunction(Type type, Func<object, SceneObject, ActionsResource, AbstractIntervalAction> func)
        {
            // The indexer assignment replaces an existing entry, so this can override a built-in
            // builder as well as add a new resource type.
            _actionFunctions[type] = func;
        }

        private AbstractIntervalAction BuildActionByName(object actionName, SceneObject destObject,
            ActionsResource actionsResource)
        {
            // Only reached through the typeof(string) entry, so the cast cannot fail for
            // dispatched calls.
            return BuildAction((string) actionName, destObject, actionsResource);
        }

        /// <summary>
        /// Builds the action.
        /// </summary>
        /// <returns>The action.</returns>
        /// <param name="name">Name.</param>
        /// <param name="destObject">Destination object.</param>
        /// <param name="actionsResource">Actions resource.</param>
        public AbstractIntervalAction BuildAction(string name, SceneObject destObject, ActionsResource actionsResource)
        {
            object actionResource;
            AbstractIntervalAction action = null;
            // TryGetValue leaves actionResource null when the name is missing. An unknown name, or
            // a name mapped to null, therefore yields a null action rather than an exception.
            actionsResource.Actions.TryGetValue(name, out actionResource);

            if (actionResource != null)
            {
                action = BuildAction(actionResource, destObject, actionsResource);
            }

            return action;
        }

        /// <summary>
        /// Builds the action.
        /// </summary>
        /// <returns>The action.</returns>
        /// <param name="resource">Resource.</param>
        /// <param name="destObject">Destination object.</param>
        /// <param name="actionsResource">Actions resource.</param>
        public AbstractIntervalAction BuildAction(object resource, SceneObject destObject,
            ActionsResource actionsResource)
        {
            Func<object, SceneObject, ActionsResource, AbstractIntervalAction> func;
            // resource must not be null, because GetType() is called on it. A type with no
            // registered builder makes this overload return null, and composite builders then
            // store that null as a child.
            _actionFunctions.TryGetValue(resource.GetType(), out func);

            if (func != null)
            {
                return func(resource, destObject, actionsResource);
            }

            return null;
        }

        /// <summary>
        /// Builds the method action.
        /// </summary>
        /// <returns>The method action.</returns>
        /// <param name="resource">Resource.</param>
        /// <param name="sceneObject">Scene object.</param>
        /// <param name="actionsResource">Actions resource.</param>
        protected static AbstractIntervalAction BuildMethodAction(object resource, SceneObject sceneObject,
            ActionsResource actionsResource)
        {
            var methodResource = (MethodActionResource) resource;
            // The method holder is found by name on the object's method map. If no method has that
            // name, the method returns null.
            IMethodHolder methodHolder = sceneObject.GetMethodMap().GetMethodHolder(methodResource.MethodName);

            if (methodHolder != null)
            {
                // The holder's parameter types are copied through its indexer into an array, which
                // Type2Generic.Process uses together with the context.
                var parameterTypes = new Type[methodHolder.ParametersCount];

                for (int i = 0; i < methodHolder.ParametersCount; i++)
                {
                    parameterTypes[i] = methodHolder[i];
                }

                // The context carries the object, the method holder, the resource's parameter
                // values and its DoMethodOnEnd flag. Type2Generic.Process receives it with the
                // shared creator and returns the action.
                AbstractIntervalAction action = Type2Generic.Process(parameterTypes,
                    new FuncActionContext(sceneObject, methodHolder, methodResource.Parameters,
                        methodResource.DoMethodOnEnd), FuncActionCreator);

                return action;
            }

            return null;
        }

        /// <summary>
        /// Builds the discrete vector2 d action.
        /// </summary>
        /// <returns>The discrete vector2 d action.</returns>
        /// <param name="res">Res.</param>
        /// <param name="funcHolder">Func holder.</param>
        /// <param name="sceneObject">Scene object.</param>
        protected static AbstractIntervalAction BuildDiscreteVector2DAction(DiscreteActionResource res,
            IPropertyHolder funcHolder, SceneObject sceneObject)
        {
            // Add combines the base value with the emitted vector by addition and Mult by
            // multiplication. For Assign, operationFunc stays null and BuildTypedDiscreteAction
            // writes emitted values directly.
            var action = new DiscreteIntervalAction<Vector2D>();
            Func<Vector2D, Vector2D, Vector2D> operationFunc = null;

            if (res.Operation == Operation.Add)
            {
                operationFunc = (initV, v) => initV + v;
            }
            else if (res.Operation == Operation.Mult)
            {
                operationFunc = (initV, v) => initV*v;
            }

            BuildTypedDiscreteAction(action, res.Duration, res.Value, res.Operation, funcHolder, sceneObject,
                operationFunc);

            return action;
        }

        /// <summary>
        /// Builds the discrete float action.
        /// </summary>
        /// <returns>The discrete float action.</returns>
        /// <param name="res">Res.</param>
        /// <param name="funcHolder">Func holder.</param>
        /// <param name="sceneObject">Scene object.</param>
        protected static AbstractIntervalAction BuildDiscreteFloatAction(DiscreteActionResource res,
            IPropertyHolder funcHolder, SceneObject sceneObject)
        {
            // Same pattern for float. For example, with Add and a property at 10 when the action
            // begins, an emitted 5 writes 15.
            var action = new DiscreteIntervalAction<float>();
            Func<float, float, float> operationFunc = null;

            if (res.Operation == Operation.Add)
            {
                operationFunc = (initV, v) => initV + v;
            }
            else if (res.Operation == Operation.Mult)
            {
                operationFunc = (initV, v) => initV*v;
            }

            BuildTypedDiscreteAction(action, res.Duration, res.Value, res.Operation, funcHolder, sceneObject,
                operationFunc);

            return action;
        }

        /// <summary>
        /// Builds the discrete int action.
        /// </summary>
        /// <returns>The discrete int action.</returns>
        /// <param name="res">Res.</param>
        /// <param name="funcHolder">Func holder.</param>
        /// <param name="sceneObject">Scene object.</param>
        protected static AbstractIntervalAction BuildDiscreteIntAction(DiscreteActionResource res,
            IPropertyHolder funcHolder, SceneObject sceneObject)
        {
            // Same pattern for int. The combine functions use ordinary int arithmetic on the base
            // captured at Beginning.
            var action = new DiscreteIntervalAction<int>();
            Func<int, int, int> operationFunc = null;

            if (res.Operation == Operation.Add)
            {
                operationFunc = (initV, v) => initV + v;
            }
            else if (res.Operation == Operation.Mult)
            {
                operationFunc = (initV, v) => initV*v;
            }

            BuildTypedDiscreteAction(action, res.Duration, res.Value, res.Operation, funcHolder, sceneObject,
                operationFunc);

            return action;
        }

        /// <summary>
        /// Builds the discrete color action.
        /// </summary>
        /// <returns>The discrete color action.</returns>
        /// <param name="res">Res.</param>
        /// <param name="funcHolder">Func holder.</param>
        /// <param name="sceneObject">Scene object.</param>
        protected static AbstractIntervalAction BuildDiscreteColorAction(DiscreteActionResource res,
            IPropertyHolder funcHolder, SceneObject sceneObject)
        {
            // Same pattern for Color, relying on Color's own + and * operators.
            var action = new DiscreteIntervalAction<Color>();
            Func<Color, Color, Color> operationFunc = null;

            if (res.Operation == Operation.Add)
            {
                operationFunc = (initV, v) => initV + v;
            }
            else if (res.Operation == Operation.Mult)
            {
                operationFunc = (initV, v) => initV*v;
            }

            BuildTypedDiscreteAction(action, res.Duration, res.Value, res.Operation, funcHolder, sceneObject,
                operationFunc);

            return action;
        }

        /// <summary>
        /// Builds the discrete colorf action.
        /// </summary>
        /// <returns>The discrete colorf action.</returns>
        /// <param name="res">Res.</param>
        /// <param name="funcHolder">Func holder.</param>
        /// <param name="sceneObject">Scene object.</param>
        protected static AbstractIntervalAction BuildDiscreteColorFAction(DiscreteActionResource res,
            IPropertyHolder funcHolder, SceneObject sceneObject)
        {
            // Same pattern for ColorF, relying on ColorF's own + and * operators.
            var action = new DiscreteIntervalAction<ColorF>();
            Func<ColorF, ColorF, ColorF> operationFunc = null;

            if (res.Operation == Operation.Add)
            {
                operationFunc = (initV, v) => initV + v;
            }
            else if (res.Operation == Operation.Mult)
            {
                operationFunc = (initV, v) => initV*v;
            }

            BuildTypedDiscreteAction(action, res.Duration, res.Value, res.Operation, funcHolder, sceneObject,
                operationFunc);

            return action;
        }

        /// <summary>
        /// Builds the discrete size action.
        /// </summary>
        /// <returns>The discrete size action.</returns>
        /// <param name="res">Res.</param>
        /// <param name="funcHolder">Func holder.</param>
        /// <param name="sceneObject">Scene object.</param>
        protected static AbstractIntervalAction BuildDiscreteSizeAction(DiscreteActionResource res,
            IPropertyHolder funcHolder, SceneObject sceneObject)
        {
            // Only Add gets a combine function for Size. For any other operation, operationFunc is
            // passed on as null.
            var action = new DiscreteIntervalAction<Size>();
            Func<Size, Size, Size> operationFunc = null;

            if (res.Operation == Operation.Add)
            {
                operationFunc = (initV, v) => initV + v;
            }

            BuildTypedDiscreteAction(action, res.Duration, res.Value, res.Operation, funcHolder, sceneObject,
                operationFunc);

            return action;
        }

        /// <summary>
        /// Builds the discrete bool action.
        /// </summary>
        /// <returns>The discrete bool action.</returns>
        /// <param name="res">Res.</param>
        /// <param name="funcHolder">Func holder.</param>
        /// <param name="sceneObject">Scene object.</param>
        protected static AbstractIntervalAction BuildDiscreteBoolAction(DiscreteActionResource res,
            IPropertyHolder funcHolder, SceneObject sceneObject)
        {
            // For bool, Add is XOR and Mult is AND. With a base of true and an emitted true, Add
            // writes false (a toggle), and Mult writes true only when both are true.
            var action = new DiscreteIntervalAction<bool>();
            Func<bool, bool, bool> operationFunc = null;

            if (res.Operation == Operation.Add)
            {
                operationFunc = (initV, v) => initV ^ v;
            }
            else if (res.Operation == Operation.Mult)
            {
                operationFunc = (initV, v) => initV & v;
            }

            BuildTypedDiscreteAction(action, res.Duration, res.Value, res.Operation, funcHolder, sceneObject,
                operationFunc);

            return action;
        }

        /// <summary>
        /// Builds the discrete set action.
        /// </summary>
        /// <returns>The discrete set action.</returns>
        /// <param name="res">Res.</param>
        /// <param name="funcHolder">Func holder.</param>
        /// <param name="sceneObject">Scene object.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        protected static AbstractIntervalAction BuildDiscreteSetAction<T>(DiscreteActionResource res,
            IPropertyHolder funcHolder, SceneObject sceneObject)
        {
            // operationFunc stays null because only Assign passes the check below, and Assign
            // never calls it.
            var action = new DiscreteIntervalAction<T>();
            Func<T, T, T> operationFunc = null;

            if (res.Operation != Operation.Assign)
            {
                throw new InvalidOperationException();
            }

            BuildTypedDiscreteAction(action, res.Duration, res.Value, res.Operation, funcHolder, sceneObject,
                operationFunc);

            return action;
        }

        /// <summary>
        /// Enum-like values are wrapped in ComparableEquality&lt;T&gt; for the action's value type,
        /// and each emitted wrapper is unwrapped to its Value before being written. Only Assign is
        /// accepted; any other operation throws NotSupportedException.
        /// </summary>
        protected static AbstractIntervalAction BuildDiscreteComparableEqualityAction<T>(DiscreteActionResource res,
            IPropertyHolder fh, SceneObject sceneObject) where T : IComparable
        {
            var action = new DiscreteIntervalAction<ComparableEquality<T>>();

            if (res.Operation != Operation.Assign)
            {
                throw new NotSupportedException();
            }

            // This is a hard cast, so a holder whose generic type is not T throws
            // InvalidCastException while the action is being built.
            var funcHolder = (IPropertyHolder<T>) fh;
            T typedDefaultValue = funcHolder.DefaultValue;
            action.DurationInSeconds = res.Duration;
            // The raw resource value is converted together with the holder's DefaultValue and then
            // wrapped. The action starts from this wrapped value.
            action.StartValue = new ComparableEquality<T>
            {
                Value = ResourceConverter.Convert(res.Value, typedDefaultValue)
            };

            action.ValueChange += v =>
            {
                funcHolder.Set(sceneObject, v.Value);
            };

            return action;
        } 

        protected static AbstractIntervalAction BuildDiscreteAction(object resource, SceneObject sceneObject,
            ActionsResource actionsResource)
        {
            // Returns null when the resource is not a DiscreteActionResource, the property name is
            // unknown, the type id is out of range, or the table slot is empty.
            var res = resource as DiscreteActionResource;

            if (res != null)
            {
                var funcHolder = sceneObject.GetPropertyMap().GetPropertyHolder(res.PropertyName);

                if (funcHolder != null)
                {
                    // This bounds check covers types registered in Type2Int after the static table
                    // was sized, since their ids fall past its end.
                    if (funcHolder.PropertyType.TypeId < DiscreteActionFunctions.Length)
                    {
                        Func<DiscreteActionResource, IPropertyHolder, SceneObject, AbstractIntervalAction> func =
                            DiscreteActionFunctions[funcHolder.PropertyType.TypeId];

                        if (func != null)
                        {
                            AbstractIntervalAction action = func(res, funcHolder, sceneObject);

                            return action;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Applies the shared set-up to any discrete action: its duration, its start value
        /// converted from the resource, and a ValueChange handler that writes the property. Assign
        /// writes each emitted value as is. Add and Mult combine it with a base captured when the
        /// action begins, so the base reflects the property at run time rather than at build time.
        /// </summary>
        protected static void BuildTypedDiscreteAction<T>(DiscreteIntervalAction<T> action, float duration,
            object startValue, Operation operation, IPropertyHolder fh, SceneObject sceneObject,
            Func<T, T, T> operationFunc)
        {
            // This is a hard cast, so the holder's generic type must match the action's value type
            // T, or InvalidCastException is thrown.
            var funcHolder = (IPropertyHolder<T>) fh;
            T typedDefaultValue = funcHolder.DefaultValue;
            action.DurationInSeconds = duration;
            action.StartValue = ResourceConverter.Convert(startValue, typedDefaultValue);

            if (operation == Operation.Assign)
            {
                action.ValueChange += v =>
                {
                    funcHolder.Set(sceneObject, v);
                };
            }
            else
            {
                // This local is captured by both lambdas below. Beginning writes it and
                // ValueChange reads it, so the Beginning handler must run first.
                var initialValue = default(T);

                action.Beginning += () => { initialValue = funcHolder.Get(sceneObject); };

                action.ValueChange += v =>
                {
                    // Without the Beginning handler, the base would still be default(T), for
                    // example 0 for float. With Add, an emitted 5 would then write 5 instead of
                    // base plus 5.
                    funcHolder.Set(sceneObject, operationFunc(initialValue, v));

                };
            }
        }

        protected static AbstractIntervalAction BuildInterpolateVector2DAction(InterpolateActionResource res,
            IPropertyHolder funcHolder, SceneObject sceneObject)
        {
            // Add and Mult map to vector addition and multiplication. For Assign the combine
            // function stays null.
            Func<Vector2D, Vector2D, Vector2D> operationFunc = null;

            if (res.Operation == Operation.Add)
            {
                operationFunc = (initV, v) => initV + v;
            }
            else if (res.Operation == Operation.Mult)
            {
                operationFunc = (initV, v) => initV*v;
            }

            // Vector2D.Zero arrives as BuildTypedInterpolateAction's initialValue, which serves as
            // the base until the first interpolated step's Beginning overwrites it.
            Vector2D def = Vector2D.Zero;

            return BuildTypedInterpolateAction(res, def, Vector2D.LinearInterpolationDelegate, operationFunc,
                funcHolder, sceneObject);
        }

        protected static AbstractIntervalAction BuildInterpolateRectangleAction(InterpolateActionResource res,
            IPropertyHolder funcHolder, SceneObject sceneObject)
        {
            // No combine function is set for Rectangle, so null is passed. Rectangle.Empty is the
            // starting base.
            Func<Rectangle, Rectangle, Rectangle> operationFunc = null;

            Rectangle def = Rectangle.Empty;

            return BuildTypedInterpolateAction(res, def, Rectangle.LinearInterpolationDelegate, operationFunc,
                funcHolder, sceneObject);
        }

        protected static AbstractIntervalAction BuildInterpolateIntAction(InterpolateActionResource res,
            IPropertyHolder funcHolder, SceneObject sceneObject)
        {
            // Add and Mult map to int addition and multiplication, and 0 is the starting base.
            Func<int, int, int> operationFunc = null;

            if (res.Operation == Operation.Add)
            {
                operationFunc = (initV, v) => initV + v;
            }
            else if (res.Operation == Operation.Mult)
            {
                operationFunc = (initV, v) => initV*v;
            }

            int def = 0;

            return BuildTypedInterpolateAction(res, def, MathHelper.LinearIntInterpolationDelegate, operationFunc,
                funcHolder, sceneObject);
        }

        protected static AbstractIntervalAction BuildInterpolateFloatAction(InterpolateActionResource res,
            IPropertyHolder funcHolder, SceneObject sceneObject)
        {
            // Add and Mult map to float addition and multiplication. Interpolation uses
            // MathHelper's linear float delegate.
            Func<float, float, float> operationFunc = null;

            if (res.Operation == Operation.Add)
            {
                operationFunc = (initV, v) => initV + v;
            }
            else if (res.Operation == Operation.Mult)
            {
                operationFunc = (initV, v) => initV*v;
            }

            float def = 0;

            return BuildTypedInterpolateAction(res, def, MathHelper.LinearFloatInterpolationDelegate, operationFunc,
                funcHolder, sceneObject);
        }

        protected static AbstractIntervalAction BuildInterpolateColorAction(InterpolateActionResource res,
            IPropertyHolder funcHolder, SceneObject sceneObject)
        {
            // Color.Transparent is the starting base. Add and Mult use Color's own operators.
            Func<Color, Color, Color> operationFunc = null;

            if (res.Operation == Operation.Add)
            {
                operationFunc = (initV, v) => initV + v;
            }
            else if (res.Operation == Operation.Mult)
            {
                operationFunc = (initV, v) => initV*v;
            }

            Color def = Color.Transparent;

            return BuildTypedInterpolateAction(res, def, Color.LinearInterpolationDelegate, operationFunc,
                funcHolder, sceneObject);
        }

        protected static AbstractIntervalAction BuildInterpolateColorFAction(InterpolateActionResource res,
             IPropertyHolder funcHolder, SceneObject sceneObject)
        {
            // ColorF.Transparent is the starting base. Add and Mult use ColorF's own operators.
            Func<ColorF, ColorF, ColorF> operationFunc = null;

            if (res.Operation == Operation.Add)
            {
                operationFunc = (initV, v) => initV + v;
            }
            else if (res.Operation == Operation.Mult)
            {
                operationFunc = (initV, v) => initV*v;
            }

            ColorF def = ColorF.Transparent;

            return BuildTypedInterpolateAction(res, def, ColorF.LinearInterpolationDelegate, operationFunc,
                funcHolder, sceneObject);
        }

        protected static AbstractIntervalAction BuildInterpolateSizeAction(InterpolateActionResource res,
             IPropertyHolder funcHolder, SceneObject sceneObject)
        {
            // Only Add gets a combine function for Size, and Size.Empty is the starting base.
            Func<Size, Size, Size> operationFunc = null;

            if (res.Operation == Operation.Add)
            {
                operationFunc = (initV, v) => initV + v;
            }

            Size def = Size.Empty;

            return BuildTypedInterpolateAction(res, def, Size.LinearInterpolationDelegate, operationFunc,
                funcHolder, sceneObject);
        }

        protected static AbstractIntervalAction BuildInterpolateBoolAction(InterpolateActionResource res,
            IPropertyHolder funcHolder, SceneObject sceneObject)
        {
            // As in the discrete bool builder, Add is XOR and Mult is AND. false is the starting
            // base.
            Func<bool, bool, bool> operationFunc = null;

            if (res.Operation == Operation.Add)
            {
                operationFunc = (initV, v) => initV ^ v;
            }
            else if (res.Operation == Operation.Mult)
            {
                operationFunc = (initV, v) => initV & v;
            }

            return BuildTypedInterpolateAction(res, false, MathHelper.LinearBoolInterpolationDelegate, operationFunc,
                 funcHolder, sceneObject);
        }

        protected static AbstractIntervalAction BuildInterpolateAction(object resource, SceneObject sceneObject,
                        ActionsResource actionsResource)
        {
            // Mirrors BuildDiscreteAction. It returns null for a wrong resource type, an unknown
            // property, an out-of-range type id, or a null table slot, which includes string and
            // enum properties.
            var res = resource as InterpolateActionResource;

            if (res != null)
            {
                var funcHolder = sceneObject.GetPropertyMap().GetPropertyHolder(res.PropertyName);

                if (funcHolder != null)
                {
                    if (funcHolder.PropertyType.TypeId < InterpolateActionFunctions.Length)
                    {
                        Func<InterpolateActionResource, IPropertyHolder, SceneObject, AbstractIntervalAction> func =
                            InterpolateActionFunctions[funcHolder.PropertyType.TypeId];

                        if (func != null)
                        {
                            AbstractIntervalAction action = func(res, funcHolder, sceneObject);

                            return action;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Turns a keyframe list into a chain of segments, one per pair of adjacent frames, each
        /// lasting next.Time minus current.Time. For example, frames at 0.5, 1.0 and 2.0 give an
        /// initial 0.5 s wait, then segments of 0.5 s and 1.0 s, combined into a SequenceInterval
        /// of three actions. A single frame at time 0 gives no actions, so the method returns null.
        /// </summary>
        protected static AbstractIntervalAction BuildTypedInterpolateAction<S>(InterpolateActionResource res,
            S initialValue, Func<S, S, float, S> interpolationFunc, Func<S, S, S> operationFunc,
              IPropertyHolder fh, SceneObject sceneObject)
        {
            AbstractIntervalAction action = null;
            // Unlike the discrete path, this is a soft cast. A holder whose type is not
            // IPropertyHolder<S> makes the method return null instead of throwing.
            var funcHolder = fh as IPropertyHolder<S>;

            if (funcHolder != null)
            {
                ActionFrameResource[] frames = res.Frames;

                if (frames.Length > 0)
                {
                    int nextIdx = 0;
                    AbstractIntervalAction[] actions;

                    ActionFrameResource frameResource = frames[0];

                    // A first frame later than time zero is turned into a leading
                    // EmptyIntervalAction of that length. This makes room for one more slot than
                    // the n-1 segments.
                    if (frameResource.Time > 0)
                    {
                        var emptyIA = new EmptyIntervalAction
                        {
                            DurationInSeconds = frameResource.Time
                        };

                        actions = new AbstractIntervalAction[frames.Length];
                        actions[nextIdx++] = emptyIA;
                    }
                    else
                    {
                        actions = new AbstractIntervalAction[frames.Length - 1];
                    }

                    // This default goes to ResourceConverter.Convert along with each frame's raw
                    // value when a segment's start and end values are built.
                    S defaultValue = funcHolder.DefaultValue;
                    // Tracks whether a Beginning handler has already been attached, so that only
                    // the first interpolated segment reads the property.
                    bool baseCaptured = false;

                    for (int i = 0; i < frames.Length - 1; i++)
                    {
                        ActionFrameResource current = frames[i];
                        ActionFrameResource next = frames[i + 1];

                        if (current.Method == InterpolationMethod.None)
                        {
                            // A frame whose Method is None holds its own value for the whole gap
                            // to the next frame. It goes through BuildTypedDiscreteAction, which
                            // captures its own base for Add and Mult separately from baseCaptured.
                            var discA = new DiscreteIntervalAction<S>();
                            BuildTypedDiscreteAction(discA, next.Time - current.Time, current.Value, res.Operation,
                                funcHolder, sceneObject, operationFunc);
                            actions[nextIdx++] = discA;
                        }
                        else
                        {
                            // The easing is taken from the current frame, not the next one.
                            // Parametric and Bezier entries throw ArgumentException here when the
                            // frame has the wrong number of parameters, and the exception
                            // propagates out of the build.
                            var interpA = new InterpolateIntervalAction<S>
                            {
                                StartValue = ResourceConverter.Convert(current.Value, defaultValue),
                                EndValue = ResourceConverter.Convert(next.Value, defaultValue),
                                DurationInSeconds = next.Time - current.Time,
                                TimeFunction = TimeFunctions[(int) current.TimeFunction](current)
                            };

                            if (res.Operation == Operation.Assign)
                            {
                                interpA.ValueChange += v =>
                                {
                                    funcHolder.Set(sceneObject, v);
                                };
                            }
                            else
                            {
                                // For Add and Mult the base value is read from the property when
                                // the first interpolated step begins, and every later step is
                                // combined with that same base. The captured initialValue
                                // parameter is shared by every step in this sequence.
                                if (!baseCaptured)
                                {
                                    // For example, a float property at 10 with Add and segments 0
                                    // to 5 then 5 to 8 writes values running from 10 to 15 and
                                    // then from 15 to 18, because both segments add to the base
                                    // captured here.
                                    interpA.Beginning += () => { initialValue = funcHolder.Get(sceneObject); };
                                    baseCaptured = true;
                                }

                                interpA.ValueChange += v =>
                                {
                                    funcHolder.Set(sceneObject, operationFunc(initialValue, v));
                                };
                            }

                            // The interpolation delegate receives the start value, the end value
                            // and the eased progress, and produces each value that ValueChange
                            // then handles.
                            interpA.InterpolateFunction = interpolationFunc;
                            actions[nextIdx++] = interpA;
                        }
                    }

                    // Two or more actions are wrapped in a SequenceInterval and one is returned as
                    // it is. An empty array leaves action null. A single late frame, for example
                    // at time 2, yields only the 2 s wait.
                    if (actions.Length > 1)
                    {
                        action = new SequenceInterval(actions);
                    }
                    else if (actions.Length > 0)
                    {
                        action = actions[0];
                    }
                }
            }

            return action;
        }

        protected static AbstractIntervalAction BuildEmptyAction(object resource, SceneObject sceneObject,
                 ActionsResource actionsResource)
        {
            var emptyResource = (EmptyActionResource) resource;
            // Only the resource's Duration is used. The cast assumes dispatch by exact type.
            return new EmptyIntervalAction {DurationInSeconds = emptyResource.Duration};
        }

        protected static AbstractIntervalAction BuildPostSmEventAction(object resource, SceneObject sceneObject,
                                       ActionsResource actionsResource)
        {
            // Stays null when sceneObject is null or when TargetObjectId names no object that
            // FindById can find from it.
            AbstractIntervalAction action = null;

            if (sceneObject != null)
            {
                var typedResource = (PostStateMachineEventResource) resource;
                // With no TargetObjectId, the event goes to the object the action is built for.
                SceneObject target = sceneObject;

                if (typedResource.TargetObjectId != null)
                {
                    target = sceneObject.FindById<SceneObject>(typedResource.TargetObjectId);
                }

                if (target != null)
                {
                    // The thread environment and the event instance are captured once at build
                    // time, and the same event object is sent on every run.
                    IThreadEnvironment threadEnv = target.Game.Platform.GameThreadEnvironment;
                    var ev = new ParamEvent<string>(typedResource.EventId);

                    // When the FuncAction runs, it queues the send through the environment's
                    // MarshalAsync. The state machine therefore receives the event later on that
                    // environment, not within the action's own tick. The cast to IMarshaller
                    // throws InvalidCastException if the environment does not implement it.
                    action = new FuncAction(() =>
                    {
                        ((IMarshaller) threadEnv).MarshalAsync(() =>
                        {
                            // The state machine is checked when the queued callback runs, so a
                            // target without one at that moment simply receives nothing.
                            if (target.StateMachine != null)
                            {
                                target.StateMachine.SendEvent(ev);
                            }
                        });
                    }, typedResource.DoOnEnd).AsInterval();
                }
            }

            return action;
        }

        protected AbstractIntervalAction BuildParallerAction(object resource, SceneObject sceneObject,
                      ActionsResource actionsResource)
        {
            // Each child is built through BuildAction, and the children run in parallel.
            var parallerResource = (ParallelActionResource) resource;
            var actions = new AbstractIntervalAction[parallerResource.Actions.Length];

            for (int i = 0; i < parallerResource.Actions.Length; i++)
            {
                object action = parallerResource.Actions[i];

                AbstractIntervalAction interval = BuildAction(action, sceneObject, actionsResource);
                // A child that cannot be built is stored as null. Nothing here filters it out
                // before ParallelInterval receives the array.
                actions[i] = interval;
            }

            var res = new ParallelInterval(actions);
            return res;
        }

        protected AbstractIntervalAction BuildRepeatAction(object resource, SceneObject sceneObject,
                      ActionsResource actionsResource)
        {
            var repeatResource = (RepeatActionResource) resource;
            // Exactly one child is built, and the resource's Iterations value is passed to
            // RepeatInterval without any checking.
            AbstractIntervalAction targetInterval = BuildAction(repeatResource.Action, sceneObject, actionsResource);

            var res = new RepeatInterval(targetInterval, repeatResource.Iterations);
            return res;
        }

        protected AbstractIntervalAction BuildSequenceAction(object resource, SceneObject sceneObject,
                      ActionsResource actionsResource)
        {
            var sequenceResource = (SequenceActionResource) resource;
            // Children keep the order they have in the resource. As in the parallel case, a child
            // that cannot be built leaves a null entry.
            var actions = new AbstractIntervalAction[sequenceResource.Actions.Length];

            for (int i = 0; i < sequenceResource.Actions.Length; i++)
            {
                object action = sequenceResource.Actions[i];

                AbstractIntervalAction interval = BuildAction(action, sceneObject, actionsResource);
                actions[i] = interval;
            }

            var res = new SequenceInterval(actions);
            return res;
        }

        protected AbstractIntervalAction BuildTimedAction(object resource, SceneObject sceneObject,
                      ActionsResource actionsResource)
        {
            var timedResource = (TimedActionResource) resource;
            AbstractIntervalAction targetInterval = BuildAction(timedResource.Action, sceneObject, actionsResource);
            // The child action is wrapped so that the resource's Duration becomes the duration of
            // the whole timed action.
            var res = new TimedIntervalAction(targetInterval) {DurationInSeconds = timedResource.Duration};
            return res;
        }

        private static Func<float, float> BuildLinearTf(ActionFrameResource res)
        {
            // The frame is ignored, and every linear segment shares the same delegate.
            return Linear.LinearOnUnitIntervalDelegate;
        }

        private static Func<float, float> BuildQuadInTf(ActionFrameResource res)
        {
            // QuadIn maps to the ease-in delegate and QuadOut to the ease-out delegate. Neither
            // uses the frame.
            return Quad.EaseInOnUnitIntervalDelegate;
        }

        private static Func<float, float> BuildQuadOutTf(ActionFrameResource res)
        {
            return Quad.EaseOutOnUnitIntervalDelegate;
        }

        private static Func<float, float> BuildParametricQuadInTf(ActionFrameResource res)
        {
            // Exactly one parameter is required, otherwise ArgumentException is thrown.
            if (res.TimeFunctionParameters.Length != 1)
            {
                throw new ArgumentException("Expecting 1 parameter for parametric quad in time function");
            }

            var a = (float) res.TimeFunctionParameters[0];
            // The curve is t plus a·t·(t−1), so it always gives 0 at t=0 and 1 at t=1. With a=0 it
            // is linear, and with a=1 it becomes t², so t=0.5 maps to 0.25.
            return t => a*t*t - a*t + t;
        }

        private static Func<float, float> BuildParametricQuadOutTf(ActionFrameResource res)
        {
            if (res.TimeFunctionParameters.Length != 1)
            {
                throw new ArgumentException("Expecting 1 parameter for parametric quad out time function");
            }

            var a = (float) res.TimeFunctionParameters[0];
            // The curve is t plus a·t·(1−t), the mirror of the ease-in curve. With a=1 it becomes
            // 2t−t², so t=0.5 maps to 0.75, and the ends stay fixed at 0 and 1.
            return t => -a*t*t + a*t + t;
        }

        private static Func<float, float> BuildCubicBezierTf(ActionFrameResource res)
        {
            // Exactly four parameters are required, otherwise ArgumentException is thrown.
            if (res.TimeFunctionParameters.Length != 4)
            {
                throw new ArgumentException("Expecting 4 parameters for cubic bezier time function");
            }

            // The first pair of parameters configures an inverse mapping that is applied to t
            // first. The second pair configures the forward curve applied to its result.
            Func<float, float> inverse = TimeFunctionHelper.GetInverseCubicBezierOnUnitInterval(
                (float) res.TimeFunctionParameters[0], (float) res.TimeFunctionParameters[1]);
            Func<float, float> bezier = TimeFunctionHelper.GetCubicBezierOnUnitInterval(
                (float) res.TimeFunctionParameters[2], (float) res.TimeFunctionParameters[3]);

            return t => bezier(inverse(t));
        }
    }
}
