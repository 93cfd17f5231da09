using System;
using System.Collections.Generic;

namespace Evtero.MVC
{
    /// <summary>
    /// A cell of a data model: its row and column and the model it belongs to. An index with no
    /// model is not valid.
    /// </summary>
    public struct Index : IEquatable<Index>
    {
        public readonly int Row;
        public readonly int Column;
        public readonly IDataModel Model;

        public Index(int row, int column)
            : this(row, column, null)
        {
        }

        public Index(int row, int column, IDataModel model)
        {
            Row = row;
            Column = column;
            Model = model;
        }

        public bool IsValid
        {
            get { return Model != null && Row >= 0 && Column >= 0; }
        }

        public bool Equals(Index other)
        {
            return Row == other.Row && Column == other.Column && Model == other.Model;
        }

        public override bool Equals(object obj)
        {
            return obj is Index && Equals((Index)obj);
        }

        public override int GetHashCode()
        {
            return Row ^ (Column << 16) ^ (Model != null ? Model.GetHashCode() : 0);
        }

        public static bool operator ==(Index a, Index b) { return a.Equals(b); }
        public static bool operator !=(Index a, Index b) { return !a.Equals(b); }
    }

    /// <summary>
    /// An index shown by a view and the area it takes in the view's content.
    /// </summary>
    public struct VisualIndex
    {
        public Index Index;
        public RectangleF VisualRect;

        public VisualIndex(Index index, RectangleF visualRect)
        {
            Index = index;
            VisualRect = visualRect;
        }
    }

    /// <summary>
    /// Data for views. DataChanged tells that the cells from the first index to the second changed
    /// in a role.
    /// </summary>
    public interface IDataModel
    {
        event Action<Index, Index, int> DataChanged;
        object Data(Index index);
        int OrderRole(Index index);
    }

    public abstract class AbstractModel : IDataModel
    {
        public event Action<Index, Index, int> DataChanged;

        public abstract object Data(Index index);

        /// <summary>
        /// The draw order of the item shown at index; all the same unless a model says otherwise.
        /// </summary>
        public virtual int OrderRole(Index index)
        {
            return 0;
        }

        protected void OnDataChanged(Index leftTop, Index rightBottom, int role)
        {
            if (DataChanged != null) DataChanged(leftTop, rightBottom, role);
        }
    }

    /// <summary>
    /// A model of RowsCount rows of ColumnsCount cells.
    /// </summary>
    public abstract class AbstractTableModel : AbstractModel
    {
        public abstract int RowsCount { get; }
        public abstract int ColumnsCount { get; }
    }
}
