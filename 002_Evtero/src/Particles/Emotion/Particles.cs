/*
 * Declares particle layouts where each struct keeps only the fields whose flag bits its suffix
 * sets, always in one fixed order: Position, Direction, LifeTime, Age, TotalLifeTime, Color,
 * Frame, Rotate, Size, RadialAccel, TangentialAccel, EmitPosition. Sequential layout keeps the
 * declared order, so where a field sits depends on which earlier groups its struct has. The
 * structs have no methods and share no state. They differ only in which groups are present.
 */
using System.Runtime.InteropServices;

namespace Evtero.Particles.Emotion
{
	// One struct a set of particle fields: the suffix is the ParticlesFlags bits the particle keeps
	// (0x100000 motion, 0x200000 age, 0x400000 total lifetime, 0x8 colour, 0x40 frame, 0x4000
	// rotation, 0x8000 size, 0x10000 radial and 0x20000 tangential acceleration, 0x40000 emit
	// position). Particle7848008 keeps all of them and is the one layers simulate; the others give
	// the size a particle of fewer fields takes.

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle442440
	{
		/// <summary>
		/// 442440 is 262144 + 131072 + 32768 + 16384 + 64 + 8, that is 0x40000, 0x20000, 0x8000,
		/// 0x4000, 0x40 and 0x8. The motion bit is missing, so this struct starts at Color and has
		/// no Position, Direction or LifeTime.
		/// </summary>
		public ColorF Color;
		/// <summary>
		/// Each kept group comes as a pair: DeltaColor after Color, FrameSpeed after Frame,
		/// DeltaRotate after Rotate and DeltaSize after Size.
		/// </summary>
		public ColorF DeltaColor;
		public float Frame;
		public float FrameSpeed;
		public float Rotate;
		public float DeltaRotate;
		public Vector2D Size;
		public Vector2D DeltaSize;
		/// <summary>
		/// RadialAccel is absent because 0x10000 is not part of 442440, while TangentialAccel stays
		/// because 0x20000 is.
		/// </summary>
		public float TangentialAccel;
		public Vector2D EmitPosition;
	}

	/// <summary>
	/// 1048584 is 1048576 + 8, motion plus colour. The motion bit brings Position, Direction and
	/// LifeTime together, so LifeTime goes with 0x100000 and not with the 0x400000 bit.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1048584
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
	}

	/// <summary>
	/// 1048648 adds 0x40 (64) to 1048584, which appends Frame and FrameSpeed after the colour pair.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1048648
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float Frame;
		public float FrameSpeed;
	}

	/// <summary>
	/// 1097736 is 1048576 + 32768 + 16384 + 8. The rotation pair is declared before the size pair,
	/// as in every struct holding both.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1097736
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float Rotate;
		public float DeltaRotate;
		public Vector2D Size;
		public Vector2D DeltaSize;
	}

	/// <summary>
	/// 1146888 is 1048576 + 65536 + 32768 + 8, so it keeps radial acceleration without tangential.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1146888
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public Vector2D Size;
		public Vector2D DeltaSize;
		public float RadialAccel;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1163272
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float Rotate;
		public float DeltaRotate;
		public Vector2D Size;
		public Vector2D DeltaSize;
		public float RadialAccel;
	}

	/// <summary>
	/// 1179656 is 1048576 + 131072 + 8, and the single 0x20000 bit adds only TangentialAccel after
	/// the colour pair.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1179656
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float TangentialAccel;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1179720
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float Frame;
		public float FrameSpeed;
		public float TangentialAccel;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1196040
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float Rotate;
		public float DeltaRotate;
		public float TangentialAccel;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1212424
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public Vector2D Size;
		public Vector2D DeltaSize;
		public float TangentialAccel;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1228808
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float Rotate;
		public float DeltaRotate;
		public Vector2D Size;
		public Vector2D DeltaSize;
		public float TangentialAccel;
	}

	/// <summary>
	/// 1245192 is 1048576 + 131072 + 65536 + 8. When both accelerations are kept, RadialAccel comes
	/// before TangentialAccel.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1245192
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float RadialAccel;
		public float TangentialAccel;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1261576
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float Rotate;
		public float DeltaRotate;
		public float RadialAccel;
		public float TangentialAccel;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1277960
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public Vector2D Size;
		public Vector2D DeltaSize;
		public float RadialAccel;
		public float TangentialAccel;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1278024
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float Frame;
		public float FrameSpeed;
		public Vector2D Size;
		public Vector2D DeltaSize;
		public float RadialAccel;
		public float TangentialAccel;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1294344
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float Rotate;
		public float DeltaRotate;
		public Vector2D Size;
		public Vector2D DeltaSize;
		public float RadialAccel;
		public float TangentialAccel;
	}

	/// <summary>
	/// 1310728 is 1048576 + 262144 + 8. EmitPosition, from bit 0x40000, is the last field in every
	/// struct that has it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1310728
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public Vector2D EmitPosition;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1310792
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float Frame;
		public float FrameSpeed;
		public Vector2D EmitPosition;
	}

	/// <summary>
	/// 1441792 is 1048576 + 262144 + 131072 and lacks bit 0x8, so it has no Color or DeltaColor and
	/// TangentialAccel follows LifeTime directly.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1441792
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public float TangentialAccel;
		public Vector2D EmitPosition;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1441800
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float TangentialAccel;
		public Vector2D EmitPosition;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1441864
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float Frame;
		public float FrameSpeed;
		public float TangentialAccel;
		public Vector2D EmitPosition;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1507336
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float RadialAccel;
		public float TangentialAccel;
		public Vector2D EmitPosition;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1540104
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public Vector2D Size;
		public Vector2D DeltaSize;
		public float RadialAccel;
		public float TangentialAccel;
		public Vector2D EmitPosition;
	}

	/// <summary>
	/// 1556480 also lacks the colour bit: it is 1048576 + 262144 + 131072 + 65536 + 32768 + 16384,
	/// so Rotate follows LifeTime.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Particle1556480
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public float Rotate;
		public float DeltaRotate;
		public Vector2D Size;
		public Vector2D DeltaSize;
		public float RadialAccel;
		public float TangentialAccel;
		public Vector2D EmitPosition;
	}

	/// <summary>
	/// 5242880 is 1048576 + 4194304, motion plus total lifetime. TotalLifeTime from the 0x400000
	/// bit sits directly after LifeTime.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Particle5242880
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public float TotalLifeTime;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle5242888
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public float TotalLifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle5373960
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public float TotalLifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float TangentialAccel;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle5374024
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public float TotalLifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float Frame;
		public float FrameSpeed;
		public float TangentialAccel;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle5505032
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public float TotalLifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public Vector2D EmitPosition;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle5636096
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public float TotalLifeTime;
		public float TangentialAccel;
		public Vector2D EmitPosition;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle5636104
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public float TotalLifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float TangentialAccel;
		public Vector2D EmitPosition;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Particle5701640
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public float TotalLifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float RadialAccel;
		public float TangentialAccel;
		public Vector2D EmitPosition;
	}

	/// <summary>
	/// 5750856 is 5242880 + 507976, every listed bit except 0x200000, so it is the full set without
	/// Age.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Particle5750856
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public float TotalLifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float Frame;
		public float FrameSpeed;
		public float Rotate;
		public float DeltaRotate;
		public Vector2D Size;
		public Vector2D DeltaSize;
		public float RadialAccel;
		public float TangentialAccel;
		public Vector2D EmitPosition;
	}

	/// <summary>
	/// 7585864 is 7340032 + 245832, every listed bit except 0x40000, so it is the full set without
	/// EmitPosition.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Particle7585864
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		/// <summary>
		/// Age, from bit 0x200000, sits between LifeTime and TotalLifeTime.
		/// </summary>
		public float Age;
		public float TotalLifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float Frame;
		public float FrameSpeed;
		public float Rotate;
		public float DeltaRotate;
		public Vector2D Size;
		public Vector2D DeltaSize;
		public float RadialAccel;
		public float TangentialAccel;
	}

	/// <summary>
	/// 7848008 is the sum of all listed bits. The three high bits give 7340032 and the other seven
	/// give 8 + 64 + 16384 + 32768 + 65536 + 131072 + 262144 = 507976.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Particle7848008
	{
		public Vector2D Position;
		public Vector2D Direction;
		public float LifeTime;
		public float Age;
		public float TotalLifeTime;
		public ColorF Color;
		public ColorF DeltaColor;
		public float Frame;
		public float FrameSpeed;
		public float Rotate;
		public float DeltaRotate;
		public Vector2D Size;
		public Vector2D DeltaSize;
		public float RadialAccel;
		public float TangentialAccel;
		public Vector2D EmitPosition;
	}
}
