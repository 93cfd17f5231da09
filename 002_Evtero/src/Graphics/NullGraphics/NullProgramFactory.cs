/*
 * Program factory of the null backend. It ignores the requested type and returns a
 * NullDefaultProgram, casting the device to NullGraphicsDevice, so any other device type throws.
 */
using System;

namespace Evtero.Graphics.NullGraphics
{
    public class NullProgramFactory : AbstractProgramFactory
    {
        public NullProgramFactory()
        {
        }

        public override AbstractProgram CreateProgram(IGraphicsDevice device, Type type, ulong defines)
        {
            return new NullDefaultProgram((NullGraphicsDevice)device, defines);
        }
    }
}
