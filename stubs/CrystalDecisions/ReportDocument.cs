// Stand-in for the Crystal Reports engine (CrystalDecisions.CrystalReports.Engine), a report renderer that cannot be had
// here and is not rebuilt: a report can be made and loaded and hands out the sections of its definition, but nothing
// is read or rendered. Only the members conditie.ConditionAndSettings.cs and gebreken.cs use.
using System.Collections.Generic;
using System.ComponentModel;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private readonly ReportDefinition reportDefinition = new ReportDefinition();

        public ReportDefinition ReportDefinition
        {
            get { return reportDefinition; }
        }

        // Nothing is rendered, so the report file is not read.
        public void Load(string filename)
        {
        }
    }

    // The base of a report class compiled into the program; the report overrides where its definition is found.
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }

        public virtual bool NewGenerator { get; set; }

        public virtual string FullResourceName { get; set; }
    }

    public class ReportDefinition
    {
        private readonly Sections sections = new Sections();

        public Sections Sections
        {
            get { return sections; }
        }
    }

    // The definition is never read, so a section is made when it is first asked for.
    public class Sections
    {
        private readonly List<Section> sections = new List<Section>();

        public Section this[int index]
        {
            get
            {
                while (sections.Count <= index)
                {
                    sections.Add(new Section());
                }
                return sections[index];
            }
        }
    }

    public class Section
    {
    }
}
