using System;
using System.Collections.Generic;

namespace Evtero.Utils
{
	/// <summary>
	/// Something that hands out its items as an array.
	/// </summary>
	public interface IArrayHolder<T>
	{
		T[] Array { get; }
	}

	/// <summary>
	/// Data of any type, seen without its type argument.
	/// </summary>
	public interface IDataHolder
	{
		Type DataType { get; }
		object DataObject { get; }
	}

	public interface IEqualityComparersFactory
	{
		/// <summary>
		/// Null for types it has no comparer for.
		/// </summary>
		IEqualityComparer<T> GetComparer<T>();
	}

	/// <summary>
	/// A function given as a non-generic and a generic overload, so Type2Generic can call the
	/// overload for a type known only at run time.
	/// </summary>
	public interface IGenericFunctions<TContext, TResult>
	{
		TResult Function(TContext context);
		TResult Function<T>(TContext context);
	}

	/// <summary>
	/// How an element of a section takes a change of the section's size.
	/// </summary>
	public enum ResizeMode
	{
		Fixed,
		Stretch
	}

	/// <summary>
	/// Orders k-d tree nodes by frame area, largest first.
	/// </summary>
	public class KdNodeSquareComparer : IComparer<KdNode>
	{
		public int Compare(KdNode x, KdNode y)
		{
			long sx = (long)x.Frame.Width * x.Frame.Height;
			long sy = (long)y.Frame.Width * y.Frame.Height;
			return sy.CompareTo(sx);
		}
	}

	/// <summary>
	/// What a scroll bar shows: the content position, the page and content sizes, and the bar's
	/// track (virtual content) and smallest thumb (virtual page) sizes.
	/// </summary>
	public struct BarParameters
	{
		public float Position;
		public int PageSize;
		public int ContentSize;
		public int VirtContentSize;
		public int MinDefaultVirtPageSize;
	}

	/// <summary>
	/// The thumb's position and size on the track.
	/// </summary>
	public struct BarResult
	{
		public float VirtPos;
		public int VirtPageSize;
	}

	/// <summary>
	/// How a scroll bar's thumb follows the content. IntType is the strategy's index in
	/// BarStrategyCollection.
	/// </summary>
	public abstract class AbstractBarStrategy
	{
		public readonly int IntType;

		protected AbstractBarStrategy(int intType)
		{
			IntType = intType;
		}

		public abstract void Calculate(ref BarParameters parameters, ref BarResult result);
	}

	/// <summary>
	/// The bar strategies by index: 0 proportional, 1 fixed.
	/// </summary>
	public class BarStrategyCollection
	{
		public static readonly BarStrategyCollection DefaultStrategyCollection = new BarStrategyCollection();

		readonly AbstractBarStrategy[] _strategies;

		public BarStrategyCollection()
		{
			_strategies = new AbstractBarStrategy[] { new ProportionalStrategy(0), new FixedStrategy(1) };
		}

		public AbstractBarStrategy this[int index]
		{
			get { return _strategies[index]; }
		}
	}

	/// <summary>
	/// A scroll bar's numbers: from the content's position and sizes its strategy works out the
	/// thumb's, and ValueChange reports them (thumb position, thumb size, track size).
	/// </summary>
	public class NumericBar
	{
		BarParameters _parameters;
		BarResult _result;
		AbstractBarStrategy _strategy;

		public event Action<float, int, int> ValueChange;

		public NumericBar(AbstractBarStrategy strategy)
		{
			_strategy = strategy;
		}

		public AbstractBarStrategy Strategy
		{
			get { return _strategy; }
			set
			{
				_strategy = value;
				Update();
			}
		}

		public float ContentPosition
		{
			get { return _parameters.Position; }
			set
			{
				_parameters.Position = value;
				Update();
			}
		}

		public int PageSize
		{
			get { return _parameters.PageSize; }
		}

		public int ContentSize
		{
			get { return _parameters.ContentSize; }
		}

		public BarResult Result
		{
			get { return _result; }
		}

		public void SetContentParameters(int pageSize, int contentSize)
		{
			_parameters.PageSize = pageSize;
			_parameters.ContentSize = contentSize;
			Update();
		}

		/// <summary>
		/// The thumb's smallest size and the track's size.
		/// </summary>
		public void SetVirtualContentSize(int minPageSize, int virtualContentSize)
		{
			_parameters.MinDefaultVirtPageSize = minPageSize;
			_parameters.VirtContentSize = virtualContentSize;
			Update();
		}

		/// <summary>
		/// True when the content is larger than the page.
		/// </summary>
		public bool HasScrollingContent()
		{
			return _parameters.ContentSize > _parameters.PageSize;
		}

		void Update()
		{
			if (_strategy == null) return;
			_strategy.Calculate(ref _parameters, ref _result);
			var h = ValueChange;
			if (h != null) h(_result.VirtPos, _result.VirtPageSize, _parameters.VirtContentSize);
		}
	}
}
