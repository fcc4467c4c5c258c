// Stand-in for LotusAPI.Controls.Graph.Series (graph control of the outside LotusAPI library, see README): one named line of x/y points.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LotusAPI.Controls.Graph
{
    /// <summary>Points of one curve and how they are drawn. Add and Clear belong to the UI thread.</summary>
    public class Series
    {
        internal readonly List<double> X = new List<double>();
        internal readonly List<double> Y = new List<double>();
        internal GraphView Owner;

        /// <summary>Legend text.</summary>
        public string Name { get; set; } = "";
        public Color Color { get; set; } = Color.Black;
        public float LineWidth { get; set; } = 1;
        public DashStyle LineType { get; set; } = DashStyle.Solid;
        public bool ShowLine { get; set; } = true;
        /// <summary>With the only symbol, None, no marks are drawn, so SymbolSize and FillSymbol take no effect.</summary>
        public Symbol Symbol { get; set; } = Symbol.None;
        public float SymbolSize { get; set; } = 5;
        public bool FillSymbol { get; set; } = false;
        /// <summary>Where the graph last drew this series' legend entry, in control pixels.</summary>
        public Rectangle LegendBounds { get; set; }

        public void Add(double x, double y)
        {
            X.Add(x);
            Y.Add(y);
            Owner?.Invalidate();
        }

        public void Clear()
        {
            X.Clear();
            Y.Clear();
            Owner?.Invalidate();
        }
    }
}
