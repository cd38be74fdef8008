using System;
using System.Collections.Generic;
using System.Data;
using ComponentOwl.BetterListView;
using conditie;
using conditie.commands;

/// <summary>
/// Builds the analysis data of the selected results (tables zoekopdracht, zoekopdracht2 and
/// zoekopdracht3, one per chart) and the charts made from them.
/// </summary>
public class ReportBuilder
{
	public delegate void ProgressChangedHandler(int step);

	public event ProgressChangedHandler ProgressChanged;

	public IbvUsr.cProject CurrentProject { get; set; }
	public sqlcommands Commands { get; set; }

	// Each table holds a description and a count. No source for the counts is known here, so
	// the tables come back without rows.
	public DataSet BuildReport(BetterListView lvwResult)
	{
		DataSet ds = new DataSet();
		string[] tables = new string[] { "zoekopdracht", "zoekopdracht2", "zoekopdracht3" };
		foreach (string sTable in tables)
		{
			DataTable dt = ds.Tables.Add(sTable);
			dt.Columns.Add("omschrijving", typeof(string));
			dt.Columns.Add("aantal", typeof(double));
		}

		return ds;
	}

	/// <summary>
	/// A chart of the rows whose count is not zero: the description as label, the count as
	/// value. sGroep names the chart (1 = overall, 2 = traject, 3 = afmeting).
	/// </summary>
	public classes.clGrafiek BuildNonZeroChart(DataTable dt, string sGroep)
	{
		List<string> xValues = new List<string>();
		List<double> yValues = new List<double>();
		foreach (DataRow dr in dt.Rows)
		{
			double value = Convert.ToDouble(dr[1]);
			if (value != 0)
			{
				xValues.Add(dr[0].ToString().Trim());
				yValues.Add(value);
			}
		}

		classes.clGrafiek grafiek = new classes.clGrafiek();
		grafiek.sTitel = dt.TableName;
		grafiek.sGroep = sGroep;
		grafiek.iGrafiek = Convert.ToInt32(sGroep);
		grafiek.XValues = xValues.ToArray();
		grafiek.YValues = yValues.ToArray();
		return grafiek;
	}
}
