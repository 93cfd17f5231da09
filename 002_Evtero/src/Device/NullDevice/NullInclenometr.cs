/*
 * Inclenometr built on AbstractInclenometr whose Start, Stop and Dispose do nothing and whose
 * Attitude is always the zero vector; the game view only goes to the base constructor.
 */
namespace Evtero.Device.NullDevice
{
	public class NullInclenometr :AbstractInclenometr
	{

		public NullInclenometr(Evtero.Platform.IGameView gameView)
			:base(gameView)
		{
			
		}

		#region IInclenometr implementation

		public override void Start ()
		{
		}

		public override void Stop ()
		{
		}

		public override Vector3D Attitude {
			get {
				return Vector3D.Zero;
			}
		}

		#endregion

		protected override void Dispose (bool disposing)
		{
		}
	}
}
