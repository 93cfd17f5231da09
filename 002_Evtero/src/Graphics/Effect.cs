/*
 * Base for draw effects: each effect carries its registration type and interface mask, plus the
 * device and render support it draws with. Subclasses implement Begin to choose and bind a program
 * for a set of defines, End to finish, and Equals to compare settings. Begin with no arguments
 * uses CommonDefines.None.
 */
namespace Evtero.Graphics
{
    public abstract class Effect
    {
        public readonly int ImplementedInterfacesMask;
        
        public readonly int InstanceIntType;
        
        public readonly IGraphicsDevice Device;

        public readonly RenderSupport RenderSupport;

        private AbstractProgram _program;

        protected Effect(RenderSupport renderSupport, int intType, int implementedInterfacesMask)
        {
            RenderSupport = renderSupport;
            Device = renderSupport.GraphicsDevice;
            ImplementedInterfacesMask = implementedInterfacesMask;
            InstanceIntType = intType;
        }

        public abstract void Begin(CommonDefines defines);

        public abstract void End();
        
        /// <summary>
        /// This is an overload taking an Effect, not an override of object.Equals.
        /// </summary>
        public abstract bool Equals(Effect other);

        protected T GetProgram<T>(ulong defines) where T : class
        {
            // Caches the last program and asks the program manager again only when the defines
            // differ. If the cached program does not implement T, the as-cast yields null.
            if (_program == null || _program.Defines != defines)
            {
                _program = RenderSupport.ProgramManager.GetResource<T>(defines);
            }

            return _program as T;
        }

        public void Begin()
        {
            Begin(CommonDefines.None);
        }
    }
}
