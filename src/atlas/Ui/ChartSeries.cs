using System.Windows.Media;

namespace Atlas.Ui;

/// <summary>One line of a LineChart: a value for each of the chart's times.</summary>
public sealed class ChartSeries
{
    public string Name = "";
    public Brush Stroke = Brushes.Gray;
    public double[] Values = [];
    public bool Fill;                 // shade the area under the line
}
