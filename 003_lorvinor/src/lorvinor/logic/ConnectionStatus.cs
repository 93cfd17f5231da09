/*
 * Defines four connection-quality levels as enum instances, ordered from best (High, index 0) to
 * worst (Zero, index 3); each index picks its name from __hx_constructs, which getTag returns.
 */
namespace lorvinor.logic
{
	public class ConnectionStatus : haxe.lang.Enum
	{
		public ConnectionStatus(int index) : base(index)
		{
		}

		public override string getTag()
		{
			return __hx_constructs[index];
		}

		/// <summary>
		/// Names must stay in the same order as the indices passed below, since getTag looks them
		/// up by index.
		/// </summary>
		public static readonly string[] __hx_constructs = new string[] { "High", "Medium", "Low", "Zero" };

		public static readonly ConnectionStatus High = new ConnectionStatus(0);
		public static readonly ConnectionStatus Medium = new ConnectionStatus(1);
		public static readonly ConnectionStatus Low = new ConnectionStatus(2);
		public static readonly ConnectionStatus Zero = new ConnectionStatus(3);
	}
}
