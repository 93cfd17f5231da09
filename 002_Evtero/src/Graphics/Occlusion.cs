/*
 * Occlusion effect with a centre point and an edge value, where Edge defaults to 0.99. Begin
 * selects the occlusion program from the common defines alone, binds it and uploads both values.
 * Equals compares the centre and the edge.
 */
namespace Evtero.Graphics
{
    public class Occlusion : Effect, IOcclusion
    {
        private OcclusionParameters _parameters;

        public Occlusion(RenderSupport renderSupport) : base(renderSupport, 0, 0)
        {
            _parameters.Edge = 0.99f;
        }
        
        public Vector2D Center
        {
            get { return _parameters.Center; }
            set { _parameters.Center = value; }
        }

        public float Edge
        {
            get { return _parameters.Edge; }
            set { _parameters.Edge = value; }
        }

        public override void Begin(CommonDefines defs)
        {
            // No texture defines are added here, so the program variant does not depend on the
            // bound texture's format.
            IOcclusionProgram program = GetProgram<IOcclusionProgram>((ulong) defs);
            Device.Program = (AbstractProgram) program;
            program.SetParameters(ref _parameters);
        }

        public override void End()
        {
        }

        public override bool Equals(Effect other)
        {
            Occlusion occlusion = other as Occlusion;
            if (occlusion != null)
            {
                return _parameters.Center.Equals(occlusion._parameters.Center) && _parameters.Edge == occlusion._parameters.Edge;
            }
            return false;
        }
    }
}
