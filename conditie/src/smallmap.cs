/*
 * Shows one condition group as a small doughnut tile with a caption label underneath. A caller
 * hands a group to _ShowMapPie, which stores it in _SmallChart; _SendValuesPie then reads that
 * group's title and X/Y arrays and rebuilds the chart's only series. Clicking the chart raises
 * _SmallToLarge with the tile itself. The sTitel, XValues, YValues, iGrafiek and idChart
 * properties only store values, and the drawing code here reads none of them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace conditie
{
	/// <summary>
	/// Small tile that draws one condition group as a doughnut. A click raises _SmallToLarge with
	/// this tile.
	/// </summary>
	public class smallmap : UserControl
	{
		public delegate void SmallToLarge(smallmap chart);

		private IContainer components;

		private Chart chart;

		private Label titleLabel;

		/// <summary>
		/// Holds the last group passed to _ShowMapPie and is the only data source for
		/// _SendValuesPie.
		/// </summary>
		public classes.clGrafiek _SmallChart;

		private string title;

		private string[] xValues;

		private double[] yValues;

		private int chartIndex;

		private string chartId;

		public event smallmap.SmallToLarge _SmallToLarge;

		public string sTitel
		{
			get
			{
				return title;
			}
			set
			{
				title = value;
			}
		}

		public string[] XValues
		{
			get
			{
				return xValues;
			}
			set
			{
				xValues = value;
			}
		}

		public double[] YValues
		{
			get
			{
				return yValues;
			}
			set
			{
				yValues = value;
			}
		}

		public int iGrafiek
		{
			get
			{
				return chartIndex;
			}
			set
			{
				chartIndex = value;
			}
		}

		public string idChart
		{
			get
			{
				return chartId;
			}
			set
			{
				chartId = value;
			}
		}

		public smallmap()
		{
			this.InitializeComponent();
		}

		private void smallmap_Load(object sender, EventArgs e)
		{
		}

		public void _ShowMapPie(classes.clGrafiek conditiegroep)
		{
			this._SmallChart = conditiegroep;
			// Must run after the assignment above. Calling _SendValuesPie while _SmallChart is
			// still null throws at the title check, which sits outside the try.
			this._SendValuesPie();
		}

		public void _SendValuesPie()
		{
			ChartArea chartArea = this.chart.ChartAreas[0];
			// The plot fills the whole control so the doughnut uses all of the small tile.
			chartArea.Position = new ElementPosition(0f, 0f, 100f, 100f);
			chartArea.InnerPlotPosition = new ElementPosition(0f, 0f, 100f, 100f);
			string seriesName = StringTable.cau(50451);
			if (this._SmallChart.sTitel != null)
			{
				this.chart.Titles.Add(this._SmallChart.sTitel);
			}
			// Clearing removes the designer's series as well, so after the add the chart holds
			// exactly one series under seriesName.
			this.chart.Series.Clear();
			this.chart.Series.Add(seriesName);
			// Binding or styling errors are swallowed. Any setting after a failing line in this
			// block is skipped, and the tile keeps whatever was set before.
			try
			{
				this.chart.Series[seriesName].Points.DataBindXY(this._SmallChart.XValues, new IEnumerable[]
				{
					this._SmallChart.YValues
				});
				this.chart.Series[seriesName].ChartType = SeriesChartType.Doughnut;
				this.chart.Series[seriesName][StringTable.cau(33256)] = StringTable.cau(33178);
				this.chart.Series[seriesName][StringTable.cau(33154)] = StringTable.cau(33205);
				this.chart.ChartAreas[seriesName].Area3DStyle.Enable3D = true;
				this.chart.Series[seriesName][StringTable.cau(50463)] = StringTable.cau(50447);
			}
			catch
			{
			}
			this.chart.Legends.Clear();
			// Removes every title, including the one added above and the three from
			// InitializeComponent, so the group's title shows only through titleLabel.
			this.chart.Titles.Clear();
			// Still valid after a failure above, because the series was added before the try.
			this.chart.Series[seriesName][StringTable.cau(33256)] = StringTable.cau(50484);
			this.titleLabel.Text = this._SmallChart.sTitel;
		}

		public void Chart1_Click(object sender, EventArgs e)
		{
			try
			{
				// With no subscriber this throws, and the catch turns the click into a no-op.
				this._SmallToLarge(this);
			}
			catch
			{
			}
		}

		public void _SetLabelColour(Color clrSet)
		{
			this.titleLabel.ForeColor = clrSet;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ChartArea chartArea = new ChartArea();
			Legend legend = new Legend();
			Series series = new Series();
			Title title = new Title();
			Title title2 = new Title();
			Title title3 = new Title();
			this.chart = new Chart();
			this.titleLabel = new Label();
			((ISupportInitialize)this.chart).BeginInit();
			this.SuspendLayout();
			this.chart.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.chart.BorderlineColor = Color.Transparent;
			this.chart.BorderlineDashStyle = ChartDashStyle.Solid;
			chartArea.Name = StringTable.cau(46820);
			this.chart.ChartAreas.Add(chartArea);
			legend.Font = new Font(StringTable.cau(4189), 8f);
			legend.IsTextAutoFit = false;
			legend.Name = StringTable.cau(46827);
			legend.TitleFont = new Font(StringTable.cau(4189), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.chart.Legends.Add(legend);
			this.chart.Location = new Point(1, 6);
			this.chart.Name = StringTable.cau(50493);
			series.ChartArea = StringTable.cau(46820);
			series.Legend = StringTable.cau(46827);
			series.Name = StringTable.cau(46746);
			this.chart.Series.Add(series);
			this.chart.Size = new Size(105, 59);
			this.chart.TabIndex = 1;
			this.chart.Text = StringTable.cau(46739);
			title.Name = StringTable.cau(50468);
			title2.Name = StringTable.cau(50479);
			title3.Name = StringTable.cau(50646);
			this.chart.Titles.Add(title);
			this.chart.Titles.Add(title2);
			this.chart.Titles.Add(title3);
			this.chart.Click += new EventHandler(Chart1_Click);
			this.titleLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.titleLabel.Location = new Point(0, 71);
			this.titleLabel.Name = StringTable.cau(50641);
			this.titleLabel.Size = new Size(108, 13);
			this.titleLabel.TabIndex = 2;
			this.titleLabel.Text = StringTable.cau(6517);
			this.titleLabel.TextAlign = ContentAlignment.TopCenter;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.BorderStyle = BorderStyle.FixedSingle;
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.chart);
			this.Font = new Font(StringTable.cau(4189), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Name = StringTable.cau(50630);
			this.Size = new Size(108, 89);
			base.Load += new EventHandler(smallmap_Load);
			((ISupportInitialize)this.chart).EndInit();
			this.ResumeLayout(false);
		}
	}
}
