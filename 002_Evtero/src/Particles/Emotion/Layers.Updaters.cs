/*
 * Declares LayerUpdater subclasses whose only behaviour is reporting the byte size of the particle
 * struct each one works with. The ParticleSize getter passes that struct's Type to Marshal.SizeOf,
 * which gives the size of its unmanaged, marshaled layout rather than the managed sizeof, and
 * recomputes it on every read. Several updaters name the same struct, so changing the fields of
 * one Particle struct changes the size reported by every updater that names it; the shared groups
 * are noted where they occur.
 */
using System.Runtime.InteropServices;
using Evtero.Utils;

namespace Evtero.Particles.Emotion
{
	/// <summary>
	/// Reports the size of Particle5242880, a struct no other updater here names.
	/// </summary>
	public class LayerUpdater5242880 : LayerUpdater
	{
		public LayerUpdater5242880()
		{
		}

		public override int ParticleSize
		{
			get
			{
				// Marshal.SizeOf throws ArgumentException for a type it cannot size as an
				// unmanaged structure, so each Particle struct must keep a marshalable layout for
				// this getter to return.
				return Marshal.SizeOf(typeof(Particle5242880));
			}
		}

	}

	/// <summary>
	/// Sizes Particle7848008, which LayerUpdater16252927, 16252926, 16252925, 16252924 and 7864316
	/// also name, so all six report one size.
	/// </summary>
	public class LayerUpdater7848184 : LayerUpdater
	{
		public LayerUpdater7848184()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle7848008));
			}
		}
	}

	/// <summary>
	/// Like LayerUpdater5242880, this pairs with a struct carrying its own number that no other
	/// updater shares.
	/// </summary>
	public class LayerUpdater1556480 : LayerUpdater
	{
		public LayerUpdater1556480()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1556480));
			}
		}
	}

	public class LayerUpdater1441792 : LayerUpdater
	{
		public LayerUpdater1441792()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1441792));
			}
		}
	}

	/// <summary>
	/// First of four updaters, with 1179800, 1179704 and 1179832, that size Particle1179656.
	/// </summary>
	public class LayerUpdater1179672 : LayerUpdater
	{
		public LayerUpdater1179672()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1179656));
			}
		}
	}

	/// <summary>
	/// Shares Particle5242888 with LayerUpdater5242936.
	/// </summary>
	public class LayerUpdater5242904 : LayerUpdater
	{
		public LayerUpdater5242904()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle5242888));
			}
		}

	}

	public class LayerUpdater5636096 : LayerUpdater
	{
		public LayerUpdater5636096()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle5636096));
			}
		}

	}

	/// <summary>
	/// Shares Particle1048584 with LayerUpdater1048760.
	/// </summary>
	public class LayerUpdater1048632 : LayerUpdater
	{
		public LayerUpdater1048632()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1048584));
			}
		}
	}

	public class LayerUpdater1179800 : LayerUpdater
	{
		public LayerUpdater1179800()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1179656));
			}
		}
	}

	public class LayerUpdater1048760 : LayerUpdater
	{
		public LayerUpdater1048760()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1048584));
			}
		}
	}

	/// <summary>
	/// Sizes Particle1179720, as do LayerUpdater1179864, 1179768 and 1179896. This is a different
	/// struct from the one the 1179672 group sizes.
	/// </summary>
	public class LayerUpdater1179736 : LayerUpdater
	{
		public LayerUpdater1179736()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1179720));
			}
		}
	}

	public class LayerUpdater1179704 : LayerUpdater
	{
		public LayerUpdater1179704()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1179656));
			}
		}
	}

	public class LayerUpdater5242936 : LayerUpdater
	{
		public LayerUpdater5242936()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle5242888));
			}
		}

	}

	/// <summary>
	/// Sizes Particle1294344, which no other updater names.
	/// </summary>
	public class LayerUpdater1294392 : LayerUpdater
	{
		public LayerUpdater1294392()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1294344));
			}
		}
	}

	/// <summary>
	/// Shares Particle1310728 with LayerUpdater1310904.
	/// </summary>
	public class LayerUpdater1310776 : LayerUpdater
	{
		public LayerUpdater1310776()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1310728));
			}
		}
	}

	/// <summary>
	/// Sizes Particle1048648, which is not the Particle1048584 used by LayerUpdater1048632 and
	/// 1048760 despite the close numbers.
	/// </summary>
	public class LayerUpdater1048696 : LayerUpdater
	{
		public LayerUpdater1048696()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1048648));
			}
		}
	}

	public class LayerUpdater1179832 : LayerUpdater
	{
		public LayerUpdater1179832()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1179656));
			}
		}
	}

	public class LayerUpdater1179864 : LayerUpdater
	{
		public LayerUpdater1179864()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1179720));
			}
		}
	}

	/// <summary>
	/// Sizes Particle1097736 alone.
	/// </summary>
	public class LayerUpdater1097784 : LayerUpdater
	{
		public LayerUpdater1097784()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1097736));
			}
		}
	}

	/// <summary>
	/// Sizes Particle1441800, which it shares with LayerUpdater1441816 and 1441976.
	/// </summary>
	public class LayerUpdater1441848 : LayerUpdater
	{
		public LayerUpdater1441848()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1441800));
			}
		}
	}

	/// <summary>
	/// Sizes Particle1310792, not the Particle1310728 used by LayerUpdater1310776 and 1310904.
	/// </summary>
	public class LayerUpdater1310840 : LayerUpdater
	{
		public LayerUpdater1310840()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1310792));
			}
		}
	}

	public class LayerUpdater1441816 : LayerUpdater
	{
		public LayerUpdater1441816()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1441800));
			}
		}
	}

	/// <summary>
	/// Sizes Particle5636104, also used by LayerUpdater5636152 and 5636280. It is distinct from the
	/// Particle5636096 of LayerUpdater5636096.
	/// </summary>
	public class LayerUpdater5636120 : LayerUpdater
	{
		public LayerUpdater5636120()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle5636104));
			}
		}

	}

	public class LayerUpdater1310904 : LayerUpdater
	{
		public LayerUpdater1310904()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1310728));
			}
		}
	}

	public class LayerUpdater1179768 : LayerUpdater
	{
		public LayerUpdater1179768()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1179720));
			}
		}
	}

	/// <summary>
	/// Shares Particle5373960 with LayerUpdater5374136.
	/// </summary>
	public class LayerUpdater5374008 : LayerUpdater
	{
		public LayerUpdater5374008()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle5373960));
			}
		}

	}

	/// <summary>
	/// Sizes Particle1146888, which no other updater names.
	/// </summary>
	public class LayerUpdater1146936 : LayerUpdater
	{
		public LayerUpdater1146936()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1146888));
			}
		}
	}

	/// <summary>
	/// Shares Particle1212424 with LayerUpdater1212600.
	/// </summary>
	public class LayerUpdater1212472 : LayerUpdater
	{
		public LayerUpdater1212472()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1212424));
			}
		}
	}

	/// <summary>
	/// Sizes Particle5505032, named only here.
	/// </summary>
	public class LayerUpdater5505080 : LayerUpdater
	{
		public LayerUpdater5505080()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle5505032));
			}
		}

	}

	/// <summary>
	/// Sizes Particle1441864 together with LayerUpdater1441912 and 1442040. This is not the
	/// Particle1441800 used by the 1441848 group.
	/// </summary>
	public class LayerUpdater1441880 : LayerUpdater
	{
		public LayerUpdater1441880()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1441864));
			}
		}
	}

	public class LayerUpdater1441912 : LayerUpdater
	{
		public LayerUpdater1441912()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1441864));
			}
		}
	}

	public class LayerUpdater1179896 : LayerUpdater
	{
		public LayerUpdater1179896()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1179720));
			}
		}
	}

	public class LayerUpdater1163320 : LayerUpdater
	{
		public LayerUpdater1163320()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1163272));
			}
		}
	}

	public class LayerUpdater1441976 : LayerUpdater
	{
		public LayerUpdater1441976()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1441800));
			}
		}
	}

	public class LayerUpdater5636152 : LayerUpdater
	{
		public LayerUpdater5636152()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle5636104));
			}
		}

	}

	public class LayerUpdater5374136 : LayerUpdater
	{
		public LayerUpdater5374136()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle5373960));
			}
		}

	}

	/// <summary>
	/// Sizes Particle1278024, as do LayerUpdater1278072 and 1278200.
	/// </summary>
	public class LayerUpdater1278040 : LayerUpdater
	{
		public LayerUpdater1278040()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1278024));
			}
		}
	}

	/// <summary>
	/// Sizes Particle1277960, which it shares with LayerUpdater1278136. It is a different struct
	/// from the Particle1278024 of LayerUpdater1278040.
	/// </summary>
	public class LayerUpdater1278008 : LayerUpdater
	{
		public LayerUpdater1278008()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1277960));
			}
		}
	}

	public class LayerUpdater1507384 : LayerUpdater
	{
		public LayerUpdater1507384()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1507336));
			}
		}
	}

	/// <summary>
	/// Sizes Particle5374024, unlike LayerUpdater5374008 and 5374136, which use Particle5373960.
	/// </summary>
	public class LayerUpdater5374072 : LayerUpdater
	{
		public LayerUpdater5374072()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle5374024));
			}
		}

	}

	public class LayerUpdater1196216 : LayerUpdater
	{
		public LayerUpdater1196216()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1196040));
			}
		}
	}

	public class LayerUpdater1212600 : LayerUpdater
	{
		public LayerUpdater1212600()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1212424));
			}
		}
	}

	public class LayerUpdater1245368 : LayerUpdater
	{
		public LayerUpdater1245368()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1245192));
			}
		}
	}

	/// <summary>
	/// Shares Particle1261576 with LayerUpdater1261752.
	/// </summary>
	public class LayerUpdater1261624 : LayerUpdater
	{
		public LayerUpdater1261624()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1261576));
			}
		}
	}

	public class LayerUpdater1261752 : LayerUpdater
	{
		public LayerUpdater1261752()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1261576));
			}
		}
	}

	public class LayerUpdater1278136 : LayerUpdater
	{
		public LayerUpdater1278136()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1277960));
			}
		}
	}

	public class LayerUpdater1442040 : LayerUpdater
	{
		public LayerUpdater1442040()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1441864));
			}
		}
	}

	public class LayerUpdater5636280 : LayerUpdater
	{
		public LayerUpdater5636280()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle5636104));
			}
		}

	}

	/// <summary>
	/// Sizes Particle1540104, which no other updater names.
	/// </summary>
	public class LayerUpdater1540152 : LayerUpdater
	{
		public LayerUpdater1540152()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1540104));
			}
		}
	}

	public class LayerUpdater1228984 : LayerUpdater
	{
		public LayerUpdater1228984()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1228808));
			}
		}
	}

	public class LayerUpdater1278072 : LayerUpdater
	{
		public LayerUpdater1278072()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1278024));
			}
		}
	}

	/// <summary>
	/// Sizes Particle5701640, whose number also names LayerRenderer5701640.
	/// </summary>
	public class LayerUpdater5701816 : LayerUpdater
	{
		public LayerUpdater5701816()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle5701640));
			}
		}

	}

	public class LayerUpdater1278200 : LayerUpdater
	{
		public LayerUpdater1278200()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle1278024));
			}
		}
	}

	/// <summary>
	/// Sizes Particle5750856, whose number also names LayerRenderer5750856.
	/// </summary>
	public class LayerUpdater5751032 : LayerUpdater
	{
		public LayerUpdater5751032()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle5750856));
			}
		}

	}

	/// <summary>
	/// Sizes Particle442440, whose number also names LayerRenderer442440.
	/// </summary>
	public class LayerUpdater442616 : LayerUpdater
	{
		public LayerUpdater442616()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle442440));
			}
		}
	}

	/// <summary>
	/// One of the six updaters over Particle7848008, so its value always equals
	/// LayerUpdater7848184's.
	/// </summary>
	public class LayerUpdater16252927 : LayerUpdater
	{
		public LayerUpdater16252927()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle7848008));
			}
		}
	}

	/// <summary>
	/// Sizes Particle7585864, shared with LayerUpdater15990782, 15990781 and 15990780, so those
	/// four report one size.
	/// </summary>
	public class LayerUpdater15990783 : LayerUpdater
	{
		public LayerUpdater15990783()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle7585864));
			}
		}
	}

	public class LayerUpdater16252926 : LayerUpdater
	{
		public LayerUpdater16252926()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle7848008));
			}
		}
	}

	public class LayerUpdater15990782 : LayerUpdater
	{
		public LayerUpdater15990782()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle7585864));
			}
		}
	}

	public class LayerUpdater16252925 : LayerUpdater
	{
		public LayerUpdater16252925()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle7848008));
			}
		}
	}

	public class LayerUpdater15990781 : LayerUpdater
	{
		public LayerUpdater15990781()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle7585864));
			}
		}
	}

	public class LayerUpdater16252924 : LayerUpdater
	{
		public LayerUpdater16252924()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle7848008));
			}
		}
	}

	/// <summary>
	/// Also sizes Particle7848008, matching the 16252924 to 16252927 updaters and
	/// LayerUpdater7848184.
	/// </summary>
	public class LayerUpdater7864316 : LayerUpdater
	{
		public LayerUpdater7864316()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle7848008));
			}
		}
	}

	/// <summary>
	/// Last of the four Particle7585864 updaters; all of them return the same value.
	/// </summary>
	public class LayerUpdater15990780 : LayerUpdater
	{
		public LayerUpdater15990780()
		{
		}

		public override int ParticleSize
		{
			get
			{
				return Marshal.SizeOf(typeof(Particle7585864));
			}
		}
	}
}
