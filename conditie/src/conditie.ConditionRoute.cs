/*
 * Builds and exports rule data for one client, and starts recalculations from two buttons.
 * ExportToXml has a DataBuilder build a rule table from the form's connection string and client
 * name, then writes that table as XML next to the executable. BuildConditionTable adds a flat
 * table to the DataSet it is given and fills it by walking the route rows in sorted order. For
 * each route row it resolves step, choice, follow-up and condition names through sorted DataViews,
 * and it merges consecutive rows that share a route key. The two click handlers differ only in the
 * confirmation question they pass to RunAction.
 */
using System;
using System.Data.Odbc;
using System.Windows.Forms;

namespace conditie
{
    public partial class conditie : Form
    {
        //_____________________________________________________________________________________________________
        private void ExportToXml(OdbcConnection cnn)
        {
            // Nothing is built or written unless the form's bStdRegels flag is set.
            if (bStdRegels == true)
            {
                string dir = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                Console.WriteLine("Start XML export: " + System.DateTime.Now.ToString("HH:mm"));

                DataBuilder builder = new DataBuilder();
                builder.ConnectionString = connectionString;
                builder.ClientName = clientName;
                System.Data.DataTable t = builder.BuildRuleTable();

                // The file name is the client name plus a suffix from StringTable, placed in the
                // executable's folder; WriteXml(string) overwrites an existing file of that name.
                t.WriteXml(dir + "\\" + clientName + StringTable.cau(16411));
                t.Dispose();

                Console.WriteLine(StringTable.cau(16394) + System.DateTime.Now.ToString("HH:mm"));
            }
        }
        //_____________________________________________________________________________________________________
        private System.Data.DataSet BuildConditionTable(System.Data.DataSet standaardRegelstabel)
        {
            string start = "Start toevoegen conditieverlopen: " + System.DateTime.Now.ToString("HH:mm");
            Console.WriteLine(start);

            // DataTableCollection.Add throws DuplicateNameException if the set already holds a
            // table with this name, so this method can run only once per DataSet.
            System.Data.DataTable sRTabel = standaardRegelstabel.Tables.Add("standaardRegelsTotaalConditieVerloop");
            // Columns.Add with only a name creates string columns, so each of the nine columns
            // holds text.
            System.Data.DataColumn sRStap = standaardRegelstabel.Tables["standaardRegelsTotaalConditieVerloop"].Columns.Add("sRStap");

            standaardRegelstabel.Tables["standaardRegelsTotaalConditieVerloop"].Columns.Add("sROfKeuze");
            standaardRegelstabel.Tables["standaardRegelsTotaalConditieVerloop"].Columns.Add("sRStapNaam");
            standaardRegelstabel.Tables["standaardRegelsTotaalConditieVerloop"].Columns.Add("sRKeuzeNaam");
            standaardRegelstabel.Tables["standaardRegelsTotaalConditieVerloop"].Columns.Add("sRConditieVoorwaarde");
            standaardRegelstabel.Tables["standaardRegelsTotaalConditieVerloop"].Columns.Add("sRVervolgStap");
            standaardRegelstabel.Tables["standaardRegelsTotaalConditieVerloop"].Columns.Add("sRRegelOpmerking");
            standaardRegelstabel.Tables["standaardRegelsTotaalConditieVerloop"].Columns.Add("sRConditieVerloop");
            standaardRegelstabel.Tables["standaardRegelsTotaalConditieVerloop"].Columns.Add("sRKeySortering");

            string d = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            // The file is read only when it exists in the client's subfolder; otherwise
            // PhotoDataSet2 keeps whatever it already held.
            if (System.IO.File.Exists(d + "\\" + clientName + "\\kenmerkenVerloop.xml"))
            {
                PhotoDataSet2 = new System.Data.DataSet();
                PhotoDataSet2.ReadXml(d + "\\" + clientName + "\\kenmerkenVerloop.xml");
            }

            // Each view serves as a lookup index: DataView.Find matches its key against the view's
            // sort columns and returns the row position or -1.
            System.Data.DataView dvRegelKenmerken = new System.Data.DataView(PhotoDataSet2.Tables["kenmerkenVerloop"], "", "id DESC", System.Data.DataViewRowState.CurrentRows);
            System.Data.DataView dvStap = new System.Data.DataView(standaardRegelstabel.Tables["Get_stap"], "", "id DESC", System.Data.DataViewRowState.CurrentRows);
            // This view reads from the form's dataSet, not from the parameter, and keeps only
            // choices with Beeindigend='Nee', so any other choice gets no name and its label stays
            // empty.
            System.Data.DataView dvKeuze = new System.Data.DataView(dataSet.Tables["Get_keuze"], "Beeindigend='Nee'", "id DESC", System.Data.DataViewRowState.CurrentRows);
            System.Data.DataView dvStapKeuze = new System.Data.DataView(standaardRegelstabel.Tables["Get_stap_keuze"], "", "iTSKey_stap DESC", System.Data.DataViewRowState.CurrentRows);
            System.Data.DataView dvVerloop = new System.Data.DataView(standaardRegelstabel.Tables[StringTable.cau(16537)], "", StringTable.cau(16515), System.Data.DataViewRowState.CurrentRows);
            System.Data.DataView dvVervolg = new System.Data.DataView(standaardRegelstabel.Tables[StringTable.cau(16554)], "", StringTable.cau(17234), System.Data.DataViewRowState.CurrentRows);

            // ToString never returns null, so starting at null makes the first route row always
            // add a table row.
            string sRKeySortering = null;
            // These hold the keys and labels from the previous route row, so a lookup runs again
            // only when its key changes between consecutive rows of the sorted view.
            string sRKomVanStap = "";
            string sRKomVanKeuze = "";
            string sRStapEind = "";
            string sRConditieVerloop = "";
            string sRStapNaam = "";
            string sRKeuzeNaam = "";
            string sRStapVervolg = "";
            string sRConditieVoorwaarde = "";

            foreach (System.Data.DataRowView drVerloop in dvVerloop)
            {
                // Example: start step 12, choice 3, end step 45 and condition 7 give "12|3|45|7",
                // which is later appended to the sort key.
                string[] RowKeyVerloop = new string[7] { drVerloop["iTSKey_start_stap"].ToString().Trim(), "|", drVerloop["iTSKey_keuze"].ToString().Trim(), "|", drVerloop["iTSKey_eind_stap"].ToString().Trim(), "|", drVerloop["iTSKey_Conditie"].ToString().Trim() };
                string RowKeyVerloopCombinatie = string.Concat(RowKeyVerloop);

                if (sRKomVanStap != drVerloop[StringTable.cau(6968)].ToString())
                {
                    sRStapNaam = "";
                    // Setting this to null forces the end-step block below to run for the new
                    // start step, because no string compares equal to null.
                    sRStapEind = null;

                    sRKomVanStap = drVerloop[StringTable.cau(6968)].ToString();

                    int rowStap = dvStap.Find(drVerloop[StringTable.cau(6968)].ToString());

                    if (rowStap > -1)
                    {
                        // The label has the form "12 | name", made from the trimmed key and the
                        // trimmed name found in the step view.
                        sRStapNaam = sRKomVanStap.Trim() + " | " + dvStap[rowStap][StringTable.cau(4874)].ToString().Trim();
                    }
                }

                if (sRKomVanKeuze != drVerloop[StringTable.cau(6945)].ToString())
                {
                    sRKeuzeNaam = "";
                    sRKomVanKeuze = drVerloop[StringTable.cau(6945)].ToString();
                    int rowKeuze = dvKeuze.Find(drVerloop[StringTable.cau(6945)].ToString());

                    if (rowKeuze > -1)
                    {
                        sRKeuzeNaam = sRKomVanKeuze.Trim() + " | " + dvKeuze[rowKeuze][StringTable.cau(5141)].ToString().Trim();
                    }
                }

                if (sRStapEind != drVerloop[StringTable.cau(5202)].ToString())
                {
                    // The follow-up step is found on the current start step plus this end step,
                    // but only when the start step or the end step changes.
                    string[] RowKeyStapEind = new string[2] { sRKomVanStap, drVerloop[StringTable.cau(5202)].ToString() };
                    sRStapVervolg = "";
                    sRStapEind = drVerloop[StringTable.cau(5202)].ToString();

                    int rowStapKeuze = dvStapKeuze.Find(RowKeyStapEind);

                    if (rowStapKeuze > -1)
                    {
                        sRStapVervolg = sRStapEind.Trim() + " | " + dvStapKeuze[rowStapKeuze]["sTSNaam_eind"].ToString().Trim();
                    }
                    // When no follow-up row is found, the label becomes "einde" rather than
                    // staying empty.
                    if (sRStapVervolg == "")
                    {
                        sRStapVervolg = "einde";
                    }
                }

                if (sRConditieVerloop != drVerloop[StringTable.cau(5524)].ToString())
                {
                    sRConditieVoorwaarde = "";
                    sRConditieVerloop = drVerloop[StringTable.cau(5524)].ToString();
                    int rowVerloop = dvRegelKenmerken.Find(drVerloop[StringTable.cau(5524)].ToString());

                    if (rowVerloop > -1)
                    {
                        sRConditieVoorwaarde = sRConditieVerloop.Trim() + " | " + dvRegelKenmerken[rowVerloop][StringTable.cau(5141)].ToString().Trim();
                    }
                }

                // A table row is added only when this route row's sRConditieVerloop value differs
                // from that of the last row added; consecutive duplicates fall into the else
                // branch.
                if (sRKeySortering != drVerloop["sRConditieVerloop"].ToString())
                {
                    System.Data.DataRow rw = standaardRegelstabel.Tables["standaardRegelsTotaalConditieVerloop"].Rows.Add();
                    // The labels are written to columns that differ from their names: the
                    // follow-up step goes into sRStapNaam and the condition label into
                    // sRKeuzeNaam.
                    rw["sRStap"] = sRStapNaam;
                    rw["sROfKeuze"] = sRKeuzeNaam;
                    rw["sRStapNaam"] = sRStapVervolg;
                    rw["sRKeuzeNaam"] = sRConditieVoorwaarde;

                    // With no condition name found, the raw condition key is used, or, if that is
                    // blank, the three route keys run together; for example 12, 3 and 45 give
                    // "12345 | ".
                    if (sRConditieVoorwaarde == "")
                    {
                        if (drVerloop[StringTable.cau(5524)].ToString().Trim() != "")
                        {
                            rw["sRKeuzeNaam"] = drVerloop[StringTable.cau(5524)].ToString().Trim() + " | ";
                        }
                        else
                        {
                            rw["sRKeuzeNaam"] = drVerloop["iTSKey_start_stap"].ToString() + drVerloop["iTSKey_keuze"].ToString() + drVerloop["iTSKey_eind_stap"].ToString().Trim() + " | ";
                        }
                    }

                    // The lookup key has seven parts: three values read through StringTable column
                    // names and the four route keys, all trimmed.
                    string[] RowKeyVervolg = new string[7] { drVerloop[StringTable.cau(6968)].ToString().Trim(), drVerloop[StringTable.cau(6945)].ToString().Trim(), drVerloop[StringTable.cau(5202)].ToString().Trim(), drVerloop["iTSKey_start_stap"].ToString().Trim(), drVerloop["iTSKey_keuze"].ToString().Trim(), drVerloop["iTSKey_eind_stap"].ToString().Trim(), drVerloop["iTSKey_Conditie"].ToString().Trim() };
                    int rowVervolg = dvVervolg.Find(RowKeyVervolg);

                    if (rowVervolg > -1)
                    {
                        // A matching follow-up row appends its text between two separator strings
                        // from StringTable, after whichever condition label was set above.
                        rw["sRKeuzeNaam"] = rw["sRKeuzeNaam"].ToString() + StringTable.cau(17174) + dvVervolg[rowVervolg][StringTable.cau(7578)].ToString().Trim() + StringTable.cau(17173);
                    }

                    rw["sRVervolgStap"] = drVerloop["vervolgStapNaam"].ToString();
                    rw["sRRegelOpmerking"] = drVerloop["RegelOpmerking"].ToString();

                    // This builds a pipe-separated key from the cached start step, choice and end
                    // step, then the condition column, the condition key and one more column named
                    // by StringTable.
                    string[] RowKeyConditieVerloop = new string[11] { sRKomVanStap.Trim(), "|", sRKomVanKeuze.Trim(), "|", sRStapEind.Trim(), "|", drVerloop[StringTable.cau(5524)].ToString().Trim(), "|", drVerloop["iTSKey_Conditie"].ToString(), "|", drVerloop[StringTable.cau(865)].ToString() };
                    rw["sRConditieVerloop"] = string.Concat(RowKeyConditieVerloop);
                    // The sort key is the route key followed by "|" and the combination built at
                    // the top of the loop, for example "...|12|3|45|7".
                    rw["sRKeySortering"] = string.Concat(rw["sRConditieVerloop"], "|", RowKeyVerloopCombinatie);

                    // This records the incoming row's value, not the key just built, so the next
                    // comparison at the top of the branch uses the same column.
                    sRKeySortering = drVerloop["sRConditieVerloop"].ToString();
                }
                else if (drVerloop["RegelOpmerking"].ToString() != StringTable.cau(16067))
                {
                    System.Data.DataTable totaal = standaardRegelstabel.Tables["standaardRegelsTotaalConditieVerloop"];
                    totaal.Rows[totaal.Rows.Count - 1]["sRRegelOpmerking"] = StringTable.cau(17178);
                }
            }
            dvRegelKenmerken.Dispose();
            dvVerloop.Dispose();
            dvStap.Dispose();
            dvStapKeuze.Dispose();
            dvKeuze.Dispose();

            Console.WriteLine("Stop toevoegen conditieverlopen: " + System.DateTime.Now.ToString("HH:mm"));

            // The same DataSet that came in is returned, now holding the added table.
            return standaardRegelstabel;
        }

        //_____________________________________________________________________________________________________

        private void OnStandardClick(object sender, EventArgs e)
        {
            // Both handlers pass true to RunAction and differ only in the confirmation text.
            RunAction(true, "Weet u zeker dat u een complete herberekening gaat doen?");
        }

        private void OnAlternateClick(object sender, EventArgs e)
        {
            // This one asks about running all detail calculations instead of a complete
            // recalculation.
            RunAction(true, "Weet u zeker dat u alle detailberekeningen gaat doen?");
        }
    }
}
