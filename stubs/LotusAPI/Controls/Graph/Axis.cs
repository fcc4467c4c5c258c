// Stand-in for the axis type of LotusAPI.Controls.Graph.GraphView (graph control of the outside LotusAPI library, see README): range, ticks, grid and title of one axis.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LotusAPI.Controls.Graph
{
    /// <summary>
    /// One axis of a GraphView. Its line, tick numbers and title sit below the plot for the X axis
    /// and right of it for the Y axis; FlipTextSide moves them to the opposite edge.
    /// </summary>
    public class Axis
    {
        public double Min { get; set; } = -1;
        public double Max { get; set; } = 1;
        /// <summary>Number of parts each interval between two numbered ticks is split into by small ticks.</summary>
        public int MinorTickCount { get; set; } = 10;

        /// <summary>Colour of the axis line, ticks and numbers.</summary>
        public Color Color { get; set; } = Color.Black;
        public float LineWidth { get; set; } = 1;
        public Font NumberFont { get; set; } = Control.DefaultFont;

        /// <summary>Title of the axis, drawn in Font.</summary>
        public string Text { get; set; } = "";
        public Font Font { get; set; } = Control.DefaultFont;
        /// <summary>Draws the title turned by 90 degrees.</summary>
        public bool RotateText { get; set; } = false;
        public bool FlipTextSide { get; set; } = false;

        /// <summary>Grid lines across the plot at the numbered ticks.</summary>
        public bool EnableGrid { get; set; } = true;
        public Color GridColor { get; set; } = Color.LightGray;
        public DashStyle GridDashStyle { get; set; } = DashStyle.Dot;
        public float GridLineWidth { get; set; } = 1;
    }
}
