/*
 * Binds a Crystal Reports report class to the report resource named through StringTable and
 * exposes its seven sections by position.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace conditie
{
	public class gebreken: ReportClass
	{

		public gebreken()
		{
		}
		/// <summary>
		/// The setters here are empty, so assigning any of these properties has no effect; the
		/// getters always return the fixed values.
		/// </summary>
		public override string ResourceName
		{
			get { return StringTable.Get(41453); }
			set { }
		}

		public override bool NewGenerator
		{
			get { return true; }
			set { }
		}

		public override string FullResourceName
		{
			get { return StringTable.Get(41374); }
			set { }
		}

		#region Sections
		/// <summary>
		/// Each section property returns ReportDefinition.Sections by index, 0 to 6 in the order
		/// declared here. If the report's section layout changes, these indexes point at different
		/// sections.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
			public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[0];
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
			public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
			public CrystalDecisions.CrystalReports.Engine.Section DetailSection1
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
			public CrystalDecisions.CrystalReports.Engine.Section DetailSection2
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
			public CrystalDecisions.CrystalReports.Engine.Section DetailSection3
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
			public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false)]
			public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[6];
			}
		}
		#endregion
	}
}
