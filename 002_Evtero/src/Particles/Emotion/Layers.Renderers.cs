/*
 * Declares a family of LayerRenderer subclasses that differ only in the number in their names.
 * None adds a field, method or override, and each constructor is empty, so every instance behaves
 * exactly as a plain LayerRenderer. Most of the same numbers also name the Particle structs sized
 * by the updaters in this namespace.
 */
using OpenTK.Graphics.ES11;
using OpenTK.Graphics.ES11.Compatibility;
using Evtero.Graphics;
using Evtero.Utils;

namespace Evtero.Particles.Emotion
{
	/// <summary>
	/// The empty constructor still calls the base parameterless constructor implicitly, so
	/// LayerRenderer must keep one that subclasses can reach, or none of these classes will
	/// compile.
	/// </summary>
	public class LayerRenderer1048648 : LayerRenderer
	{
		public LayerRenderer1048648()
		{
		}
	}

	public class LayerRenderer1097736 : LayerRenderer
	{
		public LayerRenderer1097736()
		{
		}
	}

	public class LayerRenderer1441800 : LayerRenderer
	{
		public LayerRenderer1441800()
		{
		}
	}

	public class LayerRenderer1310792 : LayerRenderer
	{
		public LayerRenderer1310792()
		{
		}
	}

	public class LayerRenderer5636104 : LayerRenderer
	{
		public LayerRenderer5636104()
		{
		}
	}

	public class LayerRenderer5373960 : LayerRenderer
	{
		public LayerRenderer5373960()
		{
		}
	}

	public class LayerRenderer1146888 : LayerRenderer
	{
		public LayerRenderer1146888()
		{
		}
	}

	public class LayerRenderer1212424 : LayerRenderer
	{
		public LayerRenderer1212424()
		{
		}
	}

	public class LayerRenderer5505032 : LayerRenderer
	{
		public LayerRenderer5505032()
		{
		}
	}

	public class LayerRenderer1441864 : LayerRenderer
	{
		public LayerRenderer1441864()
		{
		}
	}

	public class LayerRenderer1163272 : LayerRenderer
	{
		public LayerRenderer1163272()
		{
		}
	}

	public class LayerRenderer1278024 : LayerRenderer
	{
		public LayerRenderer1278024()
		{
		}
	}

	public class LayerRenderer1277960 : LayerRenderer
	{
		public LayerRenderer1277960()
		{
		}
	}

	public class LayerRenderer1507336 : LayerRenderer
	{
		public LayerRenderer1507336()
		{
		}
	}

	public class LayerRenderer5374024 : LayerRenderer
	{
		public LayerRenderer5374024()
		{
		}
	}

	public class LayerRenderer1196040 : LayerRenderer
	{
		public LayerRenderer1196040()
		{
		}
	}

	public class LayerRenderer1245192 : LayerRenderer
	{
		public LayerRenderer1245192()
		{
		}
	}

	public class LayerRenderer1261576 : LayerRenderer
	{
		public LayerRenderer1261576()
		{
		}
	}

	public class LayerRenderer1540104 : LayerRenderer
	{
		public LayerRenderer1540104()
		{
		}
	}

	public class LayerRenderer1228808 : LayerRenderer
	{
		public LayerRenderer1228808()
		{
		}
	}

	public class LayerRenderer5701640 : LayerRenderer
	{
		public LayerRenderer5701640()
		{
		}
	}

	public class LayerRenderer5750856 : LayerRenderer
	{
		public LayerRenderer5750856()
		{
		}
	}

	public class LayerRenderer442440 : LayerRenderer
	{
		public LayerRenderer442440()
		{
		}
	}

	/// <summary>
	/// Unlike every other renderer here, its number names no Particle struct sized by the updaters.
	/// It still takes all behaviour from LayerRenderer.
	/// </summary>
	public class LayerRenderer8110152 : LayerRenderer
	{
		public LayerRenderer8110152()
		{
		}
	}
}
