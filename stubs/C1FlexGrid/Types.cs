// Replacement for the C1FlexGrid grid control (C1.Win.C1FlexGrid), which can't be had here:
// its enums, event arguments, rows, columns and cell styles, as far as the program uses them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    /// <summary>
    /// Reading a column past the end of a row's value list gives null, and Store pads that list
    /// with nulls up to the column it writes. Each change of size or count calls back into the
    /// owning grid: a row height, column width or default row size calls LayoutChanged, while
    /// changing or removing rows or columns first cancels any edit and then calls StructureChanged.
    /// </summary>
    public enum BorderStyleEnum { None, Light3D }
}

namespace C1.Win.C1FlexGrid
{
    // Designer-only settings; stored, without behaviour of their own.
    public enum AllowDraggingEnum { None }
    public enum AllowResizingEnum { None, Both }
    public enum AllowSortingEnum { None }
    public enum AutoSearchEnum { None, FromCursor }
    public enum DrawModeEnum { Normal, OwnerDraw }
    public enum DropModeEnum { None, Automatic }
    public enum FocusRectEnum { None }

    // Enter and Tab move to the next cell across, wrapping to the next row; MoveAcrossOut leaves
    // the grid after the last cell.
    public enum KeyActionEnum { MoveAcross, MoveAcrossOut }

    // Cell highlights the selected cells, Row the whole selected rows.
    public enum SelectionModeEnum { Cell, Row }

    // None: the cell has no check box.
    public enum CheckEnum { None, Checked, Unchecked }

    /// <summary>
    /// Only Content is declared here, while the library's ClearFlags also has Style, UserData and
    /// All.
    /// </summary>
    [Flags]
    public enum ClearFlags { Content = 1 }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
    public delegate void RangeEventHandler(object sender, RangeEventArgs e);
    public delegate void KeyEditEventHandler(object sender, KeyEditEventArgs e);

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; }
        public int Col { get; }
    }

    public class RangeEventArgs : EventArgs { }

    public class KeyEditEventArgs : KeyEventArgs
    {
        public KeyEditEventArgs(Keys keyData) : base(keyData) { }
    }

    public class CellStyle
    {
        internal Color ForeColor;
        internal CellStyle(Color back, Color fore) { BackColor = back; ForeColor = fore; }
        // An empty colour means the grid's own BackColor/ForeColor.
        public Color BackColor { get; set; }
        public void Clear() { BackColor = Color.Empty; ForeColor = Color.Empty; }
    }

    public class CellStyleCollection
    {
        readonly Dictionary<string, CellStyle> _named = new Dictionary<string, CellStyle>();
        public CellStyle Fixed { get; } = new CellStyle(SystemColors.Control, Color.Empty);
        public CellStyle Highlight { get; } = new CellStyle(SystemColors.Highlight, SystemColors.HighlightText);
        public CellStyle Add(string name)
        {
            if (!_named.TryGetValue(name, out CellStyle s)) _named[name] = s = new CellStyle(Color.Empty, Color.Empty);
            return s;
        }
    }

    public class Row
    {
        readonly C1FlexGridBase _grid;
        internal readonly List<object> Data = new List<object>();
        internal readonly Dictionary<int, Image> Images = new Dictionary<int, Image>();
        int _height = -1;
        internal Row(C1FlexGridBase grid) { _grid = grid; }

        // -1 (the default) means Rows.DefaultSize.
        public int Height
        {
            get { return _height < 0 ? _grid.Rows.DefaultSize : _height; }
            set { _height = value; _grid.LayoutChanged(); }
        }

        public object this[int col]
        {
            get { _grid.Cols.Check(col); return col < Data.Count ? Data[col] : null; }
            set { _grid.Cols.Check(col); _grid.SetData(this, col, value); }
        }

        public object this[string colName]
        {
            get { return this[_grid.Cols.IndexOfName(colName)]; }
            set { this[_grid.Cols.IndexOfName(colName)] = value; }
        }

        internal void Store(int col, object value)
        {
            while (Data.Count <= col) Data.Add(null);
            Data[col] = value;
        }
    }

    public class RowCollection
    {
        readonly C1FlexGridBase _grid;
        internal readonly List<Row> List = new List<Row>();
        int _defaultSize = 17;
        internal RowCollection(C1FlexGridBase grid) { _grid = grid; }

        public int Count
        {
            get { return List.Count; }
            set
            {
                _grid.CancelEdit();
                while (List.Count < value) List.Add(new Row(_grid));
                if (value >= 0 && List.Count > value) List.RemoveRange(value, List.Count - value);
                _grid.StructureChanged();
            }
        }

        public int DefaultSize
        {
            get { return _defaultSize; }
            set { _defaultSize = value; _grid.LayoutChanged(); }
        }

        public Row this[int index] { get { return List[index]; } }

        public Row Add()
        {
            Count = List.Count + 1;
            return List[List.Count - 1];
        }

        public void Add(int count)
        {
            if (count > 0) Count = List.Count + count;
        }

        public void Remove(int index)
        {
            _grid.CancelEdit();
            List.RemoveAt(index);
            _grid.StructureChanged();
        }
    }

    public class Column
    {
        readonly C1FlexGridBase _grid;
        int _width = -1;
        internal Column(C1FlexGridBase grid) { _grid = grid; }
        public string Name { get; set; }

        // -1 means the default width of 75 pixels.
        public int Width
        {
            get { return _width; }
            set { _width = value; _grid.LayoutChanged(); }
        }

        internal int Pixels { get { return _width < 0 ? 75 : _width; } }

        // Items separated by '|': editing the cell shows a drop-down list of them (one that can
        // also be typed into when the list starts with '|').
        public string ComboList { get; set; }
    }

    public class ColumnCollection
    {
        readonly C1FlexGridBase _grid;
        internal readonly List<Column> List = new List<Column>();
        internal ColumnCollection(C1FlexGridBase grid) { _grid = grid; }

        public int Count
        {
            get { return List.Count; }
            internal set
            {
                _grid.CancelEdit();
                while (List.Count < value) List.Add(new Column(_grid));
                if (List.Count > value) List.RemoveRange(value, List.Count - value);
                _grid.StructureChanged();
            }
        }

        public Column this[int index] { get { return List[index]; } }

        internal int IndexOfName(string name)
        {
            int i = List.FindIndex(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new ArgumentException("Invalid column name: " + name);
            return i;
        }

        internal void Check(int col)
        {
            if (col < 0 || col >= List.Count) throw new ArgumentOutOfRangeException(nameof(col));
        }
    }
}
