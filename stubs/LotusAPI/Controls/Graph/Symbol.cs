// Stand-in for LotusAPI.Controls.Graph.Symbol (graph control of the outside LotusAPI library, see README): the mark drawn at each point of a series.
namespace LotusAPI.Controls.Graph
{
    public enum Symbol { None, Circle, Square, Triangle }
}
