// Stand-in for LotusAPI.Controls.Graph.Symbol (graph control of the outside LotusAPI library, see README): the mark at each point of a series; the program uses only None.
namespace LotusAPI.Controls.Graph
{
    public enum Symbol { None }
}
