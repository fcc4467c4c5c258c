// Stand-in for the series list of LotusAPI.Controls.Graph.GraphView (graph control of the outside LotusAPI library, see README).
using System.Collections.ObjectModel;

namespace LotusAPI.Controls.Graph
{
    /// <summary>The series of one graph, drawn in this order; adding one repaints the graph.</summary>
    public class SeriesCollection : Collection<Series>
    {
        readonly GraphView _owner;

        internal SeriesCollection(GraphView owner) { _owner = owner; }

        protected override void InsertItem(int index, Series item)
        {
            item.Owner = _owner;
            base.InsertItem(index, item);
            _owner.Invalidate();
        }
    }
}
