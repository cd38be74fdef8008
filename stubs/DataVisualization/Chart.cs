// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization.Charting), whose Mono
// implementation is incomplete: its Chart.BeginInit throws NotImplementedException and TitleCollection lacks
// Add(string). The chart is not rebuilt as a renderer: Chart is a plain control that holds its chart areas, series
// with their points, legends and titles in name-indexed collections, and draws only its background and the titles'
// text (on screen and in SaveImage). Only the members the main form (conditie.31/33) and smallmap use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Doughnut
    }

    public enum ChartDashStyle
    {
        Solid
    }

    public abstract class ChartNamedElement
    {
        public string Name { get; set; }
    }

    // A collection whose elements can also be found by name; an unknown name throws, as a keyed collection does.
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        /// <summary>
        /// Names are not checked here, so with two elements of the same name the first one is
        /// returned; the library's collections throw an ArgumentException when an element is added
        /// under a name that is already in use.
        /// </summary>
        public T this[string name]
        {
            get
            {
                foreach (T element in this)
                {
                    if (element.Name == name)
                    {
                        return element;
                    }
                }
                throw new ArgumentException("No " + typeof(T).Name + " named '" + name + "' in the collection.", "name");
            }
        }
    }

    public class ElementPosition
    {
        public ElementPosition(float x, float y, float width, float height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        /// <summary>
        /// X, Y, Width and Height can be set only through the constructor here, while the library's
        /// ElementPosition also lets each of them be set.
        /// </summary>
        public float X { get; private set; }

        public float Y { get; private set; }

        public float Width { get; private set; }

        public float Height { get; private set; }
    }

    public class Area3DStyle
    {
        public bool Enable3D { get; set; }
    }

    public class CustomLabel
    {
    }

    public class CustomLabelsCollection : Collection<CustomLabel>
    {
    }

    public class Axis
    {
        private readonly CustomLabelsCollection customLabels = new CustomLabelsCollection();

        public string Title { get; set; }

        public CustomLabelsCollection CustomLabels
        {
            get { return customLabels; }
        }
    }

    public class ChartArea : ChartNamedElement
    {
        private readonly Axis axisX = new Axis();
        private readonly Axis axisY = new Axis();
        private readonly Area3DStyle area3DStyle = new Area3DStyle();

        public ElementPosition Position { get; set; }

        public ElementPosition InnerPlotPosition { get; set; }

        public Area3DStyle Area3DStyle
        {
            get { return area3DStyle; }
        }

        public Axis AxisX
        {
            get { return axisX; }
        }

        public Axis AxisY
        {
            get { return axisY; }
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
    }

    public class Legend : ChartNamedElement
    {
        public Font Font { get; set; }

        public bool IsTextAutoFit { get; set; }

        public Font TitleFont { get; set; }
    }

    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
        public Legend Add(string name)
        {
            Legend legend = new Legend();
            legend.Name = name;
            Add(legend);
            return legend;
        }
    }

    public class Title : ChartNamedElement
    {
        public Title()
        {
        }

        public Title(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        public Font Font { get; set; }
    }

    public class TitleCollection : ChartNamedElementCollection<Title>
    {
        // The string is the title's text.
        public Title Add(string text)
        {
            Title title = new Title(text);
            Add(title);
            return title;
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }

        public string AxisLabel { get; set; }

        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        // One point per x value, with the value at the same place of each y list; a text x value becomes the
        // point's axis label.
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            Clear();
            IEnumerator[] yEnumerators = new IEnumerator[yValues.Length];
            for (int i = 0; i < yValues.Length; i++)
            {
                yEnumerators[i] = yValues[i].GetEnumerator();
            }
            foreach (object x in xValue)
            {
                DataPoint point = new DataPoint();
                if (x is string)
                {
                    point.AxisLabel = (string)x;
                }
                else
                {
                    point.XValue = Convert.ToDouble(x);
                }
                point.YValues = new double[yEnumerators.Length];
                for (int i = 0; i < yEnumerators.Length; i++)
                {
                    yEnumerators[i].MoveNext();
                    point.YValues[i] = Convert.ToDouble(yEnumerators[i].Current);
                }
                Add(point);
            }
        }
    }

    public class SmartLabelStyle
    {
        /// <summary>
        /// An unset Enabled is false here, while the library's smart labels are on by default.
        /// </summary>
        public bool Enabled { get; set; }
    }

    public class Series : ChartNamedElement
    {
        private readonly DataPointCollection points = new DataPointCollection();
        private readonly SmartLabelStyle smartLabelStyle = new SmartLabelStyle();
        private readonly Dictionary<string, string> customProperties = new Dictionary<string, string>();

        public Series()
        {
        }

        public Series(string name)
        {
            Name = name;
        }

        // A custom (chart type specific) property by name.
        public string this[string name]
        {
            get
            {
                string value;
                customProperties.TryGetValue(name, out value);
                return value;
            }
            set { customProperties[name] = value; }
        }

        public string ChartArea { get; set; }

        public string Legend { get; set; }

        /// <summary>
        /// An unset chart type is Doughnut here, the only member of this enum, while the library's
        /// Series defaults to Column.
        /// </summary>
        public SeriesChartType ChartType { get; set; }

        public string ToolTip { get; set; }

        public DataPointCollection Points
        {
            get { return points; }
        }

        public SmartLabelStyle SmartLabelStyle
        {
            get { return smartLabelStyle; }
        }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        public Series Add(string name)
        {
            Series series = new Series(name);
            Add(series);
            return series;
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        private readonly ChartAreaCollection chartAreas = new ChartAreaCollection();
        private readonly SeriesCollection series = new SeriesCollection();
        private readonly LegendCollection legends = new LegendCollection();
        private readonly TitleCollection titles = new TitleCollection();

        public Chart()
        {
            BackColor = Color.White;
        }

        public ChartAreaCollection ChartAreas
        {
            get { return chartAreas; }
        }

        public SeriesCollection Series
        {
            get { return series; }
        }

        public LegendCollection Legends
        {
            get { return legends; }
        }

        public TitleCollection Titles
        {
            get { return titles; }
        }

        public Color BorderlineColor { get; set; }

        /// <summary>
        /// Unset, this is Solid here, the only member of this enum, while the library's default is
        /// NotSet; no border is drawn either way.
        /// </summary>
        public ChartDashStyle BorderlineDashStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        // The chart as an image: its background and titles.
        public void SaveImage(Stream imageStream, ImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1)))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(BackColor);
                    DrawTitles(graphics);
                }
                bitmap.Save(imageStream, format);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawTitles(e.Graphics);
        }

        // The titles' text, centred one below the other from the top.
        private void DrawTitles(Graphics graphics)
        {
            float top = 0f;
            foreach (Title title in titles)
            {
                if (string.IsNullOrEmpty(title.Text))
                {
                    continue;
                }
                Font font = title.Font ?? Font;
                SizeF size = graphics.MeasureString(title.Text, font);
                using (Brush brush = new SolidBrush(ForeColor))
                {
                    graphics.DrawString(title.Text, font, brush, (Width - size.Width) / 2f, top);
                }
                top += size.Height;
            }
        }
    }
}
