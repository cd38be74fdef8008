/*
 * Loads condition-measurement data for the orders selected in objectList into the form's lists. A
 * first pass fills DetailListView with one row per measured part of each selected order, and
 * preselects the last row with photos. A second pass runs with itemList painting suspended. It
 * queries the detail and extra measurement rows for each order, joins them with lookup DataViews
 * and a per-run export table, and adds one itemList row per distinct eight-part key.
 * cancelRequested, progressBar, columnSorter and the connection are shared with the rest of the
 * form, and the connection is closed again at the end.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;


namespace conditie
{
    public partial class conditie : System.Windows.Forms.Form
    {
        /// <summary>
        /// odcCon must already carry a usable connection string, because it is closed and reopened
        /// here. objectList.Tag must be set, since ToString is called on it. Nothing is loaded when
        /// that tag reads "export" or "voorraad", or when objectList has no focused item. Both
        /// loops walk SelectedItems, not the focused item.
        /// </summary>
        private void _Fill_List(OdbcConnection odcCon)
        {
            // Writes a console trace marker with a timestamp in the fixed "yyyy-MM-dd HHmmss"
            // pattern. The same pattern is used by every other trace line in this method.
            String cellaString = "_Fill_List" + "." + DateTime.Now.ToString("yyyy-MM-dd HHmmss");
            System.Console.WriteLine(cellaString);
            // Both tag checks run before the connection is touched, so in these two modes the
            // connection stays in whatever state the caller left it.
            if (objectList.Tag.ToString() == "export") { return; }
            if (objectList.Tag.ToString() == "voorraad") { return; }
            // Closing an OdbcConnection that is already closed does nothing. This Close then Open
            // pair therefore works whether the caller passed an open or a closed connection.
            odcCon.Close();
            odcCon.Open();

            // A focused item is enough to continue, even if nothing is selected. With zero
            // selected orders both loops are skipped, but itemList and classicGrid are still
            // cleared and the status label reports 0 records.
            if (objectList.FocusedItem == null) { return; }
            if (objectList.FocusedItem.Index == -1) { return; }

            Cursor.Current = Cursors.WaitCursor;
            // ArticleListView and DetailList are only cleared here; no new rows are added to them
            // in this method.
            ArticleListView.Items.Clear();
            DetailList.Items.Clear();
            // The sorter is detached while rows are added, so the list does not re-sort on every
            // insert. The fresh sorter in columnSorter is attached again only after EndUpdate at the end of
            // this method.
            columnSorter = new ListViewColumnSorter();
            itemList.ListViewItemSorter = null;
            progressBar.Value = 0;
            // PositionProgressPanel receives the number of selected orders before the panel is
            // shown and brought to the front.
            PositionProgressPanel(0, objectList.SelectedItems.Count);
            progressGroup.Visible = true;
            progressGroup.BringToFront();
            DetailListView.Items.Clear();
            // The three labels stay empty unless some selected order has at least one part row
            // with photos.
            FirstValueLabel.Text = SecondValueLabel.Text = ThirdValueLabel.Text = "";

            ListViewItem li;
            // The placeholder row always sits at index 0 of DetailListView. Real part rows
            // therefore start at index 1, and _selectIndex is never 0 once it is set.
            li = DetailListView.Items.Add("geen cm gekozen");
            li.SubItems.Add("");
            li.SubItems.Add("");
            cellaString = "# 1 Fotos Get (start)" + DateTime.Now.ToString("yyyy-MM-dd HHmmss");
            System.Console.WriteLine(cellaString);
            QueryCommands._I260Check();
            OdbcDataAdapter _odcDac = null;
            cellaString = "# 2 Fotos Get  (se)" + DateTime.Now.ToString("yyyy-MM-dd HHmmss");
            System.Console.WriteLine(cellaString);

            // First pass: each selected order runs one parameterised query, and its part rows are
            // appended to DetailListView after the rows of earlier orders.
            foreach (ListViewItem item in objectList.SelectedItems)
            {
                // The code and name text of the order serve both as the two query parameters and,
                // joined as "code|name", as subitem 1 of every part row.
                string _opdracht = item.SubItems[CodeColumn.Index].Text;
                string _object = item.SubItems[ColumnName.Index].Text;
                // _selectIndex is reset for each order. Each order that has photo rows overwrites
                // the three labels, so after the loop they show a row from the last such order.
                int _selectIndex = -1;

                // ODBC binds the "?" markers by position, not by name. The two AddWithValue calls
                // must stay in the same order as the markers: order number first, then object.
                // clientName is spliced in as raw SQL text directly before "AND".
                OdbcCommand _odcCmdFoto = new OdbcCommand("SELECT cm.q487onderdeel_id, q487onderdeel naam_onderdeel, " +
                    "q280cond_meting, q280tekst, q280inspvdd, q280coderingsinspvdd, q280sgrinsp " +
                    ", q280watter_id filterfoto, q280insp_datum " +
                    ", (SELECT COUNT(*) FROM q280cond_metm cm WHERE cm.q280cond_meting = cmr.q280cond_meting ) toon_foto " +
                    "FROM Q280COND_METM cmr INNER JOIN q487bwrk_onderd bor ON bor.q487onderdeel_id = cmr.q280onderdeel_id " + clientName + " AND cmr.q280cond_meting = ? AND cmr.q280equipnr = ?" +
                    " ORDER BY cmr.q280cond_meting, bor.q487onderdeel;", odcCon);
                _odcCmdFoto.Parameters.AddWithValue("@opdracht", _opdracht);
                _odcCmdFoto.Parameters.AddWithValue("@object", _object);
                _odcDac = new OdbcDataAdapter(_odcCmdFoto);

                if (_odcDac != null)
                {
                    DataSet _ds = new DataSet();
                    // Because the connection is already open, Fill leaves it open. The adapter
                    // opens and closes the connection itself only when it finds it closed.
                    _odcDac.Fill(_ds);
                    if (_ds.Tables[0] != null)
                    {
                        foreach (DataRow _dr in _ds.Tables[0].Rows)
                        {
                            // The inspection date value is turned to text and only the part before
                            // the first space is kept. For example, a text of the form "date
                            // 00:00:00" keeps just "date". The exact text depends on the current
                            // culture's date format.
                            string[] _dateParts = _dr["q280insp_datum"].ToString().Trim().Split(' ');
                            ListViewItem _lvwItem = DetailListView.Items.Add(_dr["naam_onderdeel"].ToString().Trim());
                            // The tag is pipe-separated: date|text|inspvdd|toon_foto|QuickAssessmentColumn value|WeightedScoreColumn
                            // value. The code below reads fields 0 to 2 by position, so the order
                            // of these fields must not change.
                            _lvwItem.Tag = _dateParts[0].ToString() + "|" + _dr["q280tekst"].ToString().Trim() + "|" + _dr["q280inspvdd"].ToString().Trim() + "|" + _dr["toon_foto"].ToString().Trim() + "|" + item.SubItems[QuickAssessmentColumn.Index].Text + "|" + item.SubItems[WeightedScoreColumn.Index].Text;
                            // Subitem 1 holds the order code and object joined by a pipe, for
                            // example "A1|B2".
                            _lvwItem.SubItems.Add(_opdracht + "|" + _object);
                            // toon_foto is a COUNT(*) from the correlated subquery, so it is a
                            // number of 0 or more, and Convert.ToInt64 gets a numeric value here.
                            if (Convert.ToInt64(_dr["toon_foto"]) > 0)
                            {
                                _lvwItem.SubItems.Add("toon foto");
                                _lvwItem.ForeColor = Color.Blue;
                                // Count - 1 is the index of the row just added. With the
                                // placeholder and three part rows, a photo on the third part gives
                                // index 3. Later photo rows of the same order replace earlier
                                // ones.
                                _selectIndex = DetailListView.Items.Count - 1;
                            }
                            else
                            {
                                _lvwItem.SubItems.Add("");
                            }
                        }
                    }
                    _ds.Dispose();
                }
                _odcDac.Dispose();
                if (_selectIndex != -1)
                {
                    // The chained assignment sets Selected to true twice and Focused to true once.
                    DetailListView.Items[_selectIndex].Selected = DetailListView.Items[_selectIndex].Focused = DetailListView.Items[_selectIndex].Selected = true;
                    // The tag of the chosen row is split on pipes, and its first three fields fill
                    // the labels. For a tag "d|t|v|2|1.5|3" the labels become "d", "t" and "v".
                    string[] _tagParts = DetailListView.Items[_selectIndex].Tag.ToString().Split('|');
                    FirstValueLabel.Text = _tagParts[0].ToString();
                    SecondValueLabel.Text = _tagParts[1].ToString();
                    ThirdValueLabel.Text = _tagParts[2].ToString();
                }
            }

            // BeginUpdate stops itemList from repainting while rows are added. The matching
            // EndUpdate comes after the order loop, so it runs even when the loop stops on a
            // cancel.
            itemList.BeginUpdate();
            itemList.Items.Clear();
            // classicGrid is cleared once here, before the _TableImport call that is made for each
            // selected order.
            classicGrid._TableClear();

            cellaString = "_Fill_List" + "." + DateTime.Now.ToString("yyyy-MM-dd HHmmss");
            System.Console.WriteLine(cellaString);
            // DataView.Find matches values against the Sort columns in order and returns -1 on a
            // miss. Each view here is sorted on exactly the key that its later Find calls supply.
            DataView dv_DataRowOpmerking = new DataView(ObjectDataSet.Tables["Opmerking"], "", "opmerk_id", DataViewRowState.CurrentRows);
            DataView dv_DataRowAttribuut = new DataView(ObjectDataSet.Tables["dtAttr"], "", "ts_code", DataViewRowState.CurrentRows);
            // Sorted on two columns, so every Find on this view passes a pair such as { "prod",
            // code } or { "bgk", code }: the kind first, then the code.
            DataView dv_DataRowEenheid = new DataView(dataSet.Tables["dtEenheid"], "", "soort, code", DataViewRowState.CurrentRows);
            // Sorted on one column, so the fallback lookups pass a single string that is a prefix
            // joined to the code, for example "bgp" + "12" gives "bgp12".
            DataView dv_DataRowEenheidMinMax = new DataView(LookupData.Tables["dtEenheid"], "", "code", DataViewRowState.CurrentRows);
            // Found with one string of order, object and fac_code joined by slashes, for example
            // "A1/B2/F3".
            DataView dv_tsOom = new DataView(LookupData.Tables["tsOmschr"], "", "ts_code", DataViewRowState.CurrentRows);
            // Like the queries above, clientName is spliced in as raw SQL text. This query has no
            // parameters.
            string strSql = "SELECT  STR_NUMMER, BOG_LETTER, BOG_CIJFER, LENGTH(q467oms_veld_1pnt2) Oms_Length, q459material Materiaalsoort, " +
                "R_EXP_FOTO_FILTERNAAM.* FROM R_EXP_FOTO_FILTERNAAM " + clientName + ";";
            // The export-photo table is read once per run, not once per order, and all orders
            // reuse it through dvExpFoto.
            OdbcDataAdapter odcDac = new OdbcDataAdapter(strSql, odcCon);
            DataSet dsExpFoto = new DataSet();
            odcDac.Fill(dsExpFoto);
            odcDac.Dispose();
            // The four sort columns are matched positionally with the four sub-keys wgm, gewrke,
            // bgk and bgp at the Find further down.
            DataView dvExpFoto = new DataView(dsExpFoto.Tables[0], "", "STR_NUMMER, BOG_LETTER, BOG_CIJFER, LOCATIE", DataViewRowState.CurrentRows);
            // Found with the pair { group from the export or fallback lookup, bge code }.
            DataView dvQ_WRK_ONDERD = new DataView(LookupData.Tables["q487f_wrk_ondrd"], "", "Q487functie_loc2_code, q487bge", DataViewRowState.CurrentRows);

            // _bMelding collects over all orders, so the selection message appears at most once
            // per run.
            bool _bMelding = false;
            // _progress counts orders from 1. The bar shows _progress - 1, which is the number of
            // orders already finished.
            int _progress = 1;
            // cancelRequested is the cancel flag. It is reset here and checked after each DoEvents call, so a
            // cancel request that is handled during DoEvents stops the loops at the next check.
            cancelRequested = false;
            foreach (ListViewItem item in objectList.SelectedItems)
            {
                // DoEvents lets the form process clicks and repaints between orders. This is what
                // gives a cancel click a chance to set cancelRequested.
                System.Windows.Forms.Application.DoEvents();
                if (cancelRequested) { break; }
                // The order date text is both the third parameter of both queries and the value
                // that str_code is compared with to decide the photo mark.
                string _opdracht = item.SubItems[CodeColumn.Index].Text;
                string _object = item.SubItems[ColumnName.Index].Text;
                string _datum = item.SubItems[OrderDateColumn.Index].Text;
                if (_progress - 1 > progressBar.Maximum)
                {
                    progressBar.Maximum = _progress;
                }
                // Value is set to the number of orders already finished; _progress is then
                // advanced for the next order.
                progressBar.Value = _progress - 1;
                string _text = _opdracht + "/" + _object + " - store location ";
                progressBar.CenterText = _text;
                progressBar.Refresh();
                _progress++;
                // Both defaults start at 0 for each order and are only replaced by a successful
                // parse.
                double _defaultGewogenScore, _defaultQuickBeoordeling;
                _defaultGewogenScore = _defaultQuickBeoordeling = 0;
                // The order-level score from QuickAssessmentColumn is the default quick assessment. If parsing
                // fails, TryParse leaves 0 in the variable.
                try
                {
                    // Commas become dots so "7,5" and "7.5" both parse as 7.5 under the invariant
                    // culture. A grouped value such as "1.234,5" turns into "1.234.5", which fails
                    // and gives 0. The catch covers a row with fewer subitems than the column
                    // index.
                    Double.TryParse(item.SubItems[QuickAssessmentColumn.Index].Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out _defaultQuickBeoordeling);
                }
                catch { }
                // The order-level score from WeightedScoreColumn is the default weighted score. A parse
                // failure likewise leaves 0.
                try
                {
                    Double.TryParse(item.SubItems[WeightedScoreColumn.Index].Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out _defaultGewogenScore);
                }
                catch { }
                // This copy of the order date is compared with each row's str_code to decide
                // whether slot 4 carries "toon foto".
                string _inspectiedatum = _datum;
                cellaString = "# 3 arraymaken gestart " + DateTime.Now.ToString("yyyy-MM-dd HHmmss");
                System.Console.WriteLine(cellaString);

                // The row loop later reads columns such as opdracht_nr, lok_code, str_code,
                // fac_code, overstemmen and Material by name. A column name missing from the
                // result makes the DataRowView indexer throw.
                string strSqlRegels = @"SELECT  hfe_control, hfe_gef_opm, hfe_geb_code, hfe_inspvdd_am_c, hfe_nummer, hfe_nr_vo, max_wkr, q280_onderh_opm, q280_onv_pr_kw, q280beoord, q280beoord_vch_waarde, q280cob, q280gecontr, q280insp_datum, q280opmerkingen x1, q280watwerdgedaan_id, q280aantalsoort, q280cond_meting, q280datum_gewerkt,     q280e__opm, q280equipnr, q280equipsrtment, q280eqzelfdpl_j_n, q280etopm, q280gebr_code_lft, q280gebrek_sgr_c, q280gedaan_watter, q280gef_v_vdsrt_c_fot, q280gew_gm_f_e, q280gew_gm_f_f, q280gew_gm_f_infra, q280gew_gm_f_mat, q280gew_gm_f_pap, q280gew_gm_f_v, q280gew_gm_waarde, q280gew_gm_w_wat, q280glasb, q280goedger_gewerkt, q280groepsstoring, q280handm_oversteken_kode, q280hfsgmsrt_c_fotogr, q280inspruimtelijke, q280inspruimtelijke_kode, q280inspvdd, q280insptechnne, q280mjp_aanwl_plts_kenm_k, q280mjp_afwijk_lok_opm, q280mtato, q280planing, q280plkmmlktr_loc2, q280pvc, q280railnummer, q280sgr_mat_c_fotogr, q280sp_boven_wrk, q280sp_nvt, q280sp_onder_wrk, q280sp_verkeer, q280sr_id_gegeven, q280sr_id_gegeven_anders, q280sr_niet_gev_reden, q280srnummer_gegeven, q280srt_c_fotogr, q280tekst, q280thermm, q280watter_id, q280wegsgr_c_fotogr, q280wermailmkschr, q280wijzverbnr, q280wvm, q280zericzt, r_q_controles.control_gebruikt, sorteer1 '', sg.srt_naam, sg.srt_bod, pn260tekst_boven, pn260tekst_onder, q280opmerkingen, q327grj,lok_code, strp_code, facility_code , 'r_datadossier_2', prod, opdrachtje, pn260pnr, pn260pp, pn260wh, q487bghi, q487bgho, q487verwerken,q487wgm, q487gewrke, 0,lok_naam, q353wmb, q353wmp, q353wme, '', q487wg1, q487wg2, q487wg3, q487wg4, q487wg5, q487wg6, q487bgk, q487bgs, q487bgp, q487bge, q487bgg, q487bgv, q487bghi, q487orgorh, pn111hecto, sort, pn147truss, pn147truss_vlg_code, orgorh_hoofdsoort, orgorh_groep, orgorh_type, orgorh__srt_conditie, orgorh__rst_hff, orgorh__rst_tun, orgorh__rst_nch, orgorh__rst_mdm, orgorh__rst_kbh, " +
                "pn484tr_code, pn484tkp_code, pn484k9p_code, pn484m2p_code, pn484kdp_code, pn150tknk_hoofdsoort, hoofdsoort,x2 " +
                "FROM r_datadossier_2 " + clientName + " AND opdrachtje = ? AND pn260pnr = ? AND q280insp_datum = ?;";
                OdbcCommand _odcCmd = new OdbcCommand(strSqlRegels, odcCon);
                // The three markers bind in this order: opdrachtje, pn260pnr, then q280insp_datum.
                // The date is passed as the text from the order column.
                _odcCmd.Parameters.AddWithValue("@opdracht", _opdracht);
                _odcCmd.Parameters.AddWithValue("@object", _object);
                _odcCmd.Parameters.AddWithValue("@datum", _datum);
                odcDac = new OdbcDataAdapter(_odcCmd);
                DataSet dsRegels = new DataSet();
                odcDac.Fill(dsRegels);

                // The CASE folds q462tabel into one output column named wibehmaat_p1. 30 gives a
                // fixed text, 31 gives ode, 32 gives p1, 33 gives p2, and any other value,
                // including null, gives p3. voertuigden is q280wijzverbnr * 20 + 42, so 3 gives
                // 102. bwg.wibehmaat_p1 is aliased wb_p1, so the two names do not clash.
                string _filter = @"Select  bwg.wibehmaat_ode wb_ode, bwg.wibehmaat_p1 wb_p1, bwg.wibehmaat_p2 wb_p2, bwg.wibehmaat_p3 wb_p3, bwg.wibehmaat_p4 wb_p4,
                                            cm.q280wvm																																												  wvm,
                                            cm.q280wermailmkschr																																									  wemk,
                                            cm.q280groepsstoring																																									  groeps,
                                            cm.q280hfsgmsrt_c_fotogr																																								  f_hfsgm,
                                            cm.q280inspruimtelijke																																									  ruimt,
                                            cm.q280tekst																																											  tekst,
                                            cm.q280mtato																																											  mtato,
                                            cm.q280thermm																																											  thermm,
                                            cm.q280cob																																											  cob,
                                            cm.q280pvc																																											  pvc,
                                            cm.q280gebrek_sgr_c																																									  f_gebr,
                                            cm.q280sp_boven_wrk																																									  f_boven,
                                            cm.q280sp_onder_wrk f_onder,
                                            cm.q280sp_nvt	    f_nvt,
                                            cm.q280wijzverbnr * 20 + 42  voertuigden,
                                            cm.q280wegsgr_c_fotogr																																									  f_wegsgr,
                                            cm.q280zericzt																																											  zericzt,
                                            cm.q280plkmmlktr_loc2																																									  plkm,
                                            dht.hfe_gef_opm																																											  hfe_gef_opm,
                                            dos.pn476locatie																																										  pn476locatie,
                                            los.pn259code																																											  pn259code,
                                            cm.q280hfe_gebr_p			                                                                                                                                                      hfe_gebr_p,
                                            case when wpt.q462tabel = 30 then 'koppel bedrading (30)'
											      when wpt.q462tabel = 31 then wg.wibehmaat_ode											else	 case when wpt.q462tabel = 32 then wg.wibehmaat_p1
	                                                                                                            else case when wpt.q462tabel = 33 then wg.wibehmaat_p2
	                                                                                                                 else  wg.wibehmaat_p3 END  END 							END wibehmaat_p1
											, cm.q280equipsrtment q280equipsrtment
                                        FROM q280cond_meting cm
                                        LEFT OUTER JOIN q327hfe_typ hft ON hft.q327hfe_type_id = cm.q280soortsp_hfe_typ_id
                                        LEFT OUTER JOIN q487wrk_srten wpt ON wpt.q487wrk_srten_id = cm.q280watwerdgedaan_id
                                        LEFT OUTER JOIN hfe_typ_harnas dht ON dht.hfe_typ_harnas_lookup = cm.q280soortsp_hfe_typ_id
                                        LEFT OUTER JOIN pn476dos dos ON dos.pn476dos_id = cm.q280ldbgspstng_dwrspstng_id
                                        LEFT OUTER JOIN pn259ldbgsps los ON los.pn259ldbgsps_id = cm.q280losbaarspstng_id
                                            LEFT OUTER JOIN Q476BWGIN2 bwg ON bwg.q476bwginventarisatie_id = cm.q280bwgin_id 
                                                LEFT OUTER JOIN pn174wibhwg1 wg ON wg.pn174wibhwg1_id = bwg.wibehmaat_bzvdwbh_id
                                                    LEFT OUTER JOIN Q476BWGIN3 SC ON SC.Q476BWGIN3_ID = bwg.WIBEHMAAT_SRT_COND_ID 
                                        " + clientName + " AND cm.q280cond_meting = ? AND cm.q280equipnr = ? AND cm.q280insp_datum = ?;";
                // Same positional binding as the detail query: measurement number, equipment
                // number, then inspection date.
                _odcCmd = new OdbcCommand(_filter, odcCon);
                _odcCmd.Parameters.AddWithValue("@opdracht", _opdracht);
                _odcCmd.Parameters.AddWithValue("@object", _object);
                _odcCmd.Parameters.AddWithValue("@datum", _datum);
                odcDac = new OdbcDataAdapter(_odcCmd);
                DataTable _dtExtra = new DataTable();
                odcDac.Fill(_dtExtra);
                // The extra measurement rows go to classicGrid together with the text from ColumnPart,
                // whether or not the rows below are shown.
                classicGrid._TableImport(_dtExtra, "", item.SubItems[ColumnPart.Index].Text);

                // Rows are built only for orders whose ShowPhotoColumn reads "toon foto". Any other
                // order sets the flag that triggers the single selection message after all orders
                // have been processed.
                bool _bToonRegels = true;
                // The comparison is exact and case-sensitive, so any other spelling of the text
                // also counts as no photos and raises the message.
                if (item.SubItems[ShowPhotoColumn.Index].Text != "toon foto")
                {
                    _bToonRegels = false;
                    _bMelding = true;
                }
                // The bar is reset to 0 here, and its Maximum is then set to this order's row
                // count further down, so it tracks rows rather than orders while the rows are
                // built.
                _text = _opdracht + "/" + _object + " - store location ";
                progressBar.CenterText = _text;
                progressBar.Value = 0;
                progressBar.Refresh();
                if (dsRegels != null)
                {
                    if (_bToonRegels)
                    {
                        string _omschrijving = "";
                        // Both arrays are indexed by the layout column number q4715kolom. Slots 0
                        // to 23 can be filled, and any higher slot stays empty. A layout number of
                        // 34 or more is outside the arrays and throws without being caught.
                        string[] _codes = new string[34];
                        string[] _omschrijvingen = new string[34];
                        // Only consecutive rows with the same eight-part key collapse into one
                        // itemList row. The view is sorted on opdracht_nr only, so equal keys
                        // separated by a different key each produce their own row.
                        DataView _dvRegels = new DataView(dsRegels.Tables[0], "", "opdracht_nr", DataViewRowState.CurrentRows);
                        cellaString = "# 4 regels gestart " + DateTime.Now.ToString("yyyy-MM-dd HHmmss");
                        System.Console.WriteLine(cellaString);

                        DataTable _dtQuickbeoordelingsfilter = new DataTable();
                        // All rows of the quick-assessment table are read for each order that
                        // shows rows, and handed with the detail rows to _GewogenScore.
                        odcDac = new OdbcDataAdapter(@"SELECT  * FROM r_q467mjp_bwrk_qb " + clientName + ";", odcCon);
                        odcDac.Fill(_dtQuickbeoordelingsfilter);

                        gewogen.score _score = new gewogen.score();
                        // The returned table is searched through a view sorted on ts_code, using
                        // the eight-part row key, to fetch a weighting per row.
                        DataTable _dt = _score._GewogenScore(dsRegels.Tables[0], _dtQuickbeoordelingsfilter);
                        _dtQuickbeoordelingsfilter.Dispose();
                        DataView _dataviewDatacolumn = new DataView(_dt, "", "ts_code", DataViewRowState.CurrentRows);
                        DataView _dvSort = new DataView(dsRegels.Tables[0], "", "sort", DataViewRowState.CurrentRows);
                        // Value rises by one per row before the cancel check, so it reaches
                        // exactly Count when the loop completes.
                        progressBar.Maximum = _dvRegels.Count;
                        // The previous key is reset for each order, so the first row of every
                        // order always produces an itemList row.
                        string _vorigeSleutel = "";
                        foreach (DataRowView _dr in _dvRegels)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            progressBar.Value += 1;
                            progressBar.Refresh();
                            if (cancelRequested) { break; }
                            // For example, the values A, L, S, F, W, G, K and T give the key
                            // "A|L|S|F|W|G|K|T".
                            string _sleutel = _dr["opdracht_nr"].ToString().Trim() + "|" +
                                _dr["lok_code"].ToString().Trim() + "|" +
                                _dr["str_code"].ToString().Trim() + "|" +
                                _dr["fac_code"].ToString().Trim() + "|" +
                                _dr["Q487wgm"].ToString().Trim() + "|" +
                                _dr["Q487gewrke"].ToString().Trim() + "|" +
                                _dr["q487bgk"].ToString().Trim() + "|" +
                                _dr["q487bgs"].ToString().Trim();
                            if (_sleutel != _vorigeSleutel)
                            {
                                // Everything below, up to the end of the if block, runs only on
                                // the first row of each run of equal keys; later rows of the run
                                // only advance the progress bar.
                                _vorigeSleutel = _sleutel;
                                // The tag carries 15 pipe-separated fields. Its order differs from
                                // _sleutel (bgs comes before bgk here), and it is handed to
                                // FindRecordRow below as is.
                                string _tag = _dr["opdracht_nr"].ToString().Trim() + "|" +
                                    _dr["lok_code"].ToString().Trim() + "|" +
                                    _dr["str_code"].ToString().Trim() + "|" +
                                    _dr["fac_code"].ToString().Trim() + "|" +
                                    _dr["Q487wgm"].ToString().Trim() + "|" +
                                    _dr["Q487gewrke"].ToString().Trim() + "|" +
                                    _dr["q487bgs"].ToString().Trim() + "|" +
                                    _dr["q487bgk"].ToString().Trim() + "|" +
                                    _dr["q487bgp"].ToString().Trim() + "|" +
                                    _dr["q487bge"].ToString().Trim() + "|" +
                                    _dr["q6051mtr_minstdiktedwrsnjtmtl"].ToString().Trim() + "|" +
                                    _dr["q487bgg"].ToString().Trim() + "|" +
                                    _dr["q487bgv"].ToString().Trim() + "|" +
                                    _dr["q487bghi"].ToString().Trim() + "|" +
                                    _dr["q487orgorh"].ToString().Trim();
                                // These four values are the lookup keys for the remark, attribute,
                                // unit and export lookups below. _sleutel4 is bgp.
                                string _sleutel1 = _dr["Q487wgm"].ToString().Trim();
                                string _sleutel2 = _dr["Q487gewrke"].ToString().Trim();
                                string _sleutel3 = _dr["q487bgk"].ToString().Trim();
                                string _sleutel4 = _dr["q487bgp"].ToString().Trim();
                                // All 34 slots are blanked for every new row, so no code or
                                // description carries over from the previous row.
                                for (int _idx = 0; _idx < _codes.Length; _idx++)
                                {
                                    _codes[_idx] = _omschrijvingen[_idx] = "";
                                }
                                _codes[0] = _opdracht;
                                _codes[1] = _object;
                                _codes[3] = _dr["str_code"].ToString().Trim();
                                // Slot 4 keeps "toon foto" only when str_code equals the order
                                // date text exactly. For example, "X" against "X" keeps it, and
                                // any difference empties it.
                                _codes[4] = "toon foto";
                                if (_codes[3] != _inspectiedatum)
                                {
                                    _codes[4] = "";
                                }
                                _codes[2] = _dr["fac_code"].ToString().Trim();
                                // dv_tsOom is searched with a key of order, object and fac_code
                                // joined by slashes, which matches its single sort column ts_code.
                                int _find = dv_tsOom.Find(_opdracht + "/" + _object + "/" + _dr["fac_code"].ToString().Trim());
                                if (_find > -1)
                                {
                                    _omschrijvingen[2] = dv_tsOom[_find]["oms"].ToString().ToLower().Trim();
                                }
                                _codes[5] = _dr["prod"].ToString().Trim();
                                // The description for slot 5 comes from the two-part lookup {
                                // "prod", prod }. On a miss it stays empty.
                                _find = dv_DataRowEenheid.Find(new object[] { "prod", _dr["prod"].ToString().Trim() });
                                if (_find > -1)
                                {
                                    _omschrijvingen[5] = dv_DataRowEenheid[_find]["oms"].ToString().ToLower().Trim();
                                }
                                // When prod is empty, slot 5 holds wgm, gewrke and bgk joined with
                                // no separator, so "W1", "G2" and "K3" give "W1G2K3".
                                if (_codes[5].ToString() == "")
                                {
                                    _codes[5] = _sleutel1 + _sleutel2 + _sleutel3;
                                }
                                _codes[6] = _sleutel1;
                                // Slots 6, 7 and 8 get "onbekend" on a miss, while the other
                                // looked-up slots stay empty. The layout step skips empty
                                // descriptions, so only these three show a text on a miss.
                                _find = dv_DataRowOpmerking.Find(_sleutel1);
                                if (_find > -1)
                                {
                                    _omschrijvingen[6] = dv_DataRowOpmerking[_find]["oms"].ToString().ToLower().Trim();
                                }
                                else
                                {
                                    _omschrijvingen[6] = "onbekend";
                                }
                                _codes[7] = _sleutel2;
                                // The attribute view is searched with wgm and gewrke joined by a
                                // slash, for example "W1/G2".
                                _find = dv_DataRowAttribuut.Find(_sleutel1 + "/" + _sleutel2);
                                if (_find > -1)
                                {
                                    _omschrijvingen[7] = dv_DataRowAttribuut[_find]["oms"].ToString().ToLower().Trim();
                                }
                                else
                                {
                                    _omschrijvingen[7] = "onbekend";
                                }
                                _codes[8] = _sleutel3;
                                _find = dv_DataRowEenheid.Find(new object[] { "bgk", _sleutel3 });
                                if (_find > -1)
                                {
                                    _omschrijvingen[8] = dv_DataRowEenheid[_find]["oms"].ToString().ToLower().Trim();
                                }
                                else
                                {
                                    _omschrijvingen[8] = "onbekend";
                                }
                                // Slots 9 to 13 carry codes only. No lookup fills their
                                // descriptions, so those stay empty.
                                _codes[9] = _dr["q487bgs"].ToString().Trim();
                                _codes[10] = _dr["q487wg1"].ToString().Trim();
                                _codes[11] = _dr["q487wg2"].ToString().Trim();
                                _codes[12] = _dr["q487wg3"].ToString().Trim();
                                _codes[13] = _dr["q487wg4"].ToString().Trim();
                                _codes[14] = _dr["q487orgorh"].ToString().Trim();
                                // Slot 14 gets its description from the two-part lookup under the
                                // kind "orgorh".
                                _find = dv_DataRowEenheid.Find(new object[] { "orgorh", _dr["q487orgorh"].ToString().Trim() });
                                if (_find > -1)
                                {
                                    _omschrijvingen[14] = dv_DataRowEenheid[_find]["oms"].ToString().ToLower().Trim();
                                }
                                _omschrijving = "";
                                string _groep = "";
                                bool _bGevonden = true;
                                // The four sub-keys are tried against the export table first. On a
                                // miss the code tries "bgp" + bgp and then "alg" + bgp, for
                                // example "bgp12" then "alg12". _bGevonden becomes false on any
                                // fallback attempt, even one that finds nothing.
                                _find = dvExpFoto.Find(new object[] { _sleutel1, _sleutel2, _sleutel3, _sleutel4 });
                                if (_find > -1)
                                {
                                    _omschrijving = dvExpFoto[_find]["oms"].ToString().Trim();
                                    _groep = dvExpFoto[_find]["groep"].ToString().Trim();
                                }
                                else
                                {
                                    if (_find == -1)
                                    {
                                        // The "alg" lookup further down runs only when this "bgp"
                                        // lookup also returned -1.
                                        _find = dv_DataRowEenheidMinMax.Find("bgp" + _sleutel4);
                                        _bGevonden = false;
                                    }
                                    if (_find == -1)
                                    {
                                        _find = dv_DataRowEenheidMinMax.Find("alg" + _sleutel4);
                                        _bGevonden = false;
                                    }
                                    // A miss on both fallbacks leaves both the description and the
                                    // group empty.
                                    if (_find > -1)
                                    {
                                        _omschrijving = dv_DataRowEenheidMinMax[_find]["oms"].ToString().Trim();
                                        _groep = dv_DataRowEenheidMinMax[_find]["groep"].ToString().Trim();
                                        // A fallback hit is stored through InsertRecord under the
                                        // four-part key, so the result can be found later without
                                        // the fallback.
                                        if (!_bGevonden)
                                        {
                                            InsertRecord(dv_DataRowEenheidMinMax[_find], odcCon, _sleutel1 + "|" + _sleutel2 + "|" + _sleutel3 + "|" + _sleutel4);
                                        }
                                    }
                                }
                                // Slot 15 pairs the bgp code with the description found by the
                                // export or fallback lookup, and slot 16 holds the group.
                                _codes[15] = _dr["q487bgp"].ToString().Trim();
                                _omschrijvingen[15] = _omschrijving;
                                // The group stored here is also the first key of the later lookup
                                // in dvQ_WRK_ONDERD.
                                _codes[16] = _groep;
                                _codes[17] = _dr["q487bge"].ToString().Trim();
                                _find = dv_DataRowEenheid.Find(new object[] { "bge", _dr["q487bge"].ToString().Trim() });
                                if (_find > -1)
                                {
                                    _omschrijvingen[17] = dv_DataRowEenheid[_find]["oms"].ToString().ToLower().Trim();
                                }
                                _omschrijving = "";
                                // Without a bge code the lookup is skipped, and slot 18 ends up
                                // empty.
                                if (_dr["q487bge"].ToString().Trim() != "")
                                {
                                    _find = dvQ_WRK_ONDERD.Find(new object[] { _groep, _dr["q487bge"].ToString().Trim() });
                                    if (_find > -1)
                                    {
                                        _omschrijving = dvQ_WRK_ONDERD[_find]["omschrijving"].ToString();
                                    }
                                }
                                // Slot 18 takes the text from omschrijving without Trim, unlike
                                // the other lookups in this block.
                                _codes[18] = _omschrijving;
                                _codes[19] = _dr["q487bgg"].ToString().Trim();
                                _find = dv_DataRowEenheid.Find(new object[] { "bgg", _dr["q487bgg"].ToString().Trim() });
                                if (_find > -1)
                                {
                                    _omschrijvingen[19] = dv_DataRowEenheid[_find]["oms"].ToString().ToLower().Trim();
                                }
                                // Slot 20 holds the thickness code from
                                // q6051mtr_minstdiktedwrsnjtmtl, which is also the value compared
                                // in the red-colouring step below.
                                _codes[20] = _dr["q6051mtr_minstdiktedwrsnjtmtl"].ToString().Trim();
                                _find = dv_DataRowEenheid.Find(new object[] { "diktemtr", _dr["q6051mtr_minstdiktedwrsnjtmtl"].ToString().Trim() });
                                if (_find > -1)
                                {
                                    _omschrijvingen[20] = dv_DataRowEenheid[_find]["oms"].ToString().ToLower().Trim();
                                }
                                _omschrijvingen[20] = tableLookup.FindValueInDataSet(_dr["q6051mtr_minstdiktedwrsnjtmtl"].ToString().Trim(), dataSet, _dr["Material"].ToString());
                                _codes[21] = _dr["q487bgv"].ToString().Trim();
                                _find = dv_DataRowEenheid.Find(new object[] { "bgv", _dr["q487bgv"].ToString().Trim() });
                                if (_find > -1)
                                {
                                    _omschrijvingen[21] = dv_DataRowEenheid[_find]["oms"].ToString().ToLower().Trim();
                                }
                                // A null column turns into "" through ToString, so it keeps the
                                // order default. Non-empty text that does not parse sets the value
                                // to 0, because TryParse writes 0 on failure. For example, a
                                // default of 4 and the text "x" give 0.
                                double _dQuickBeoordeling = _defaultQuickBeoordeling;
                                if (_dr["q280beoord"].ToString() != "")
                                {
                                    try
                                    {
                                        double.TryParse(_dr["q280beoord"].ToString().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out _dQuickBeoordeling);
                                    }
                                    catch { }
                                }
                                // The same rule holds for the weighted score: empty keeps the
                                // order default, and unparsable text gives 0.
                                double _dGewogenScore = _defaultGewogenScore;
                                if (_dr["q280gew_gm_waarde"].ToString() != "")
                                {
                                    try
                                    {
                                        double.TryParse(_dr["q280gew_gm_waarde"].ToString().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out _dGewogenScore);
                                    }
                                    catch { }
                                }
                                // These two values are turned back into text with the current
                                // culture, so 7.5 may show as "7,5".
                                _codes[22] = _dQuickBeoordeling.ToString();
                                _codes[23] = _dGewogenScore.ToString();
                                DataView _dv_columns = new DataView(LayoutDataSet.Tables["BetterListView"], "", "q4715kolom", DataViewRowState.CurrentRows);
                                // One empty subitem is added per extra column, so subitem indices
                                // line up with column indices. With 10 columns, the row has its
                                // text plus 9 subitems.
                                ListViewItem _lvwItem = itemList.Items.Add("");
                                for (int x1 = 1; x1 < itemList.Columns.Count; x1++)
                                {
                                    _lvwItem.SubItems.Add("");
                                }
                                // query sorteren op de tag met het kolomnummer
                                _dv_columns = new DataView(LayoutDataSet.Tables["BetterListView"], "", "q4715tag", DataViewRowState.CurrentRows);
                                // Each column's Tag must be set, as ToString is called on it. A
                                // column with no layout row keeps its empty text.
                                for (int _columnIndex = 0; _columnIndex < itemList.Columns.Count; _columnIndex++)
                                {
                                    string _columnTag = itemList.Columns[_columnIndex].Tag.ToString();
                                    _find = _dv_columns.Find(_columnTag);
                                    if (_find > -1)
                                    {
                                        _omschrijving = "";
                                        // int.Parse throws on a non-integer q4715kolom, and
                                        // nothing here catches it.
                                        int _kolom = int.Parse(_dv_columns[_find]["q4715kolom"].ToString());
                                        // For example, with codes[6] = "W1" and descriptions[6] =
                                        // "x": code and oms both "J" give "W1 - x", only oms "J"
                                        // gives "x", and only code "J" gives "W1".
                                        if (_dv_columns[_find]["code"].ToString() == "J")
                                        {
                                            _omschrijving += _codes[_kolom].ToString();
                                        }
                                        if (_dv_columns[_find]["oms"].ToString() == "J" && _omschrijvingen[_kolom].ToString().Length > 0)
                                        {
                                            if (_dv_columns[_find]["code"].ToString() == "J")
                                            {
                                                _omschrijving += " - ";
                                            }
                                            _omschrijving += _omschrijvingen[_kolom].ToString();
                                        }
                                        // A "status" column always shows the bare code, whatever
                                        // the two flags say.
                                        if (_columnTag == "status")
                                        {
                                            _omschrijving = _codes[_kolom].ToString();
                                        }
                                        // The last item in itemList is _lvwItem, the row added
                                        // above.
                                        itemList.Items[itemList.Items.Count - 1].SubItems[_columnIndex].Text = _omschrijving;
                                        // A "foto" column also copies slot 4 into colClient, so
                                        // colClient reads "toon foto" or stays empty.
                                        if (_columnTag == "foto")
                                        {
                                            itemList.Items[itemList.Items.Count - 1].SubItems[colClient.Index].Text = _codes[4];
                                        }
                                    }
                                }
                                try
                                {
                                    // The colAverage cell turns red when its value is above the ColumnLabel value
                                    // and ColumnLabel is not zero. Empty or non-numeric text makes Parse
                                    // throw, and the catch then leaves the colour unchanged.
                                    if (_lvwItem.SubItems[colAverage.Index].Text != "" && double.Parse(_lvwItem.SubItems[colAverage.Index].Text) > double.Parse(_lvwItem.SubItems[ColumnLabel.Index].Text) && double.Parse(_lvwItem.SubItems[ColumnLabel.Index].Text) != 0)
                                    {
                                        // UseItemStyleForSubItems must be false, or WinForms
                                        // paints every subitem with the item's own colours and the
                                        // subitem colour is ignored.
                                        _lvwItem.UseItemStyleForSubItems = false;
                                        _lvwItem.SubItems[colAverage.Index].ForeColor = System.Drawing.Color.Red;
                                    }
                                }
                                catch { }
                                try
                                {
                                    // The thickness code is parsed under the invariant culture,
                                    // and the ColumnPeriod text under the current culture. Both
                                    // results only decide the two flags.
                                    double _dUITDIKTE = 0;
                                    bool _NotEmptyUITDIKTE = false, _NotEmptyINDIKTE = false;
                                    _NotEmptyUITDIKTE = double.TryParse(_dr["q6051mtr_minstdiktedwrsnjtmtl"].ToString().Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out _dUITDIKTE);
                                    _NotEmptyINDIKTE = double.TryParse(_lvwItem.SubItems[ColumnPeriod.Index].Text, out _dUITDIKTE);
                                    // colValueHigh turns red when the thickness is below a
                                    // non-zero ColumnPeriod value. For example, thickness "2,5"
                                    // gives 2.5, and with ColumnPeriod "3" the cell turns red.
                                    if (_NotEmptyUITDIKTE)
                                    {
                                        if (_NotEmptyINDIKTE && double.Parse(_dr["q6051mtr_minstdiktedwrsnjtmtl"].ToString().Trim().Replace(',', '.'), CultureInfo.InvariantCulture) < double.Parse(_lvwItem.SubItems[ColumnPeriod.Index].Text) && double.Parse(_lvwItem.SubItems[ColumnPeriod.Index].Text) != 0)
                                        {
                                            _lvwItem.UseItemStyleForSubItems = false;
                                            _lvwItem.SubItems[colValueHigh.Index].ForeColor = System.Drawing.Color.Red;
                                        }
                                    }
                                }
                                catch { }
                                try
                                {
                                    // The comparison is exact. A default of 3 and a row value
                                    // "3,0" give 3.0, which is equal, so nothing changes. A row
                                    // value of 3.5 colours ColumnLabel blue.
                                    if (_defaultQuickBeoordeling != _dQuickBeoordeling)
                                    {
                                        _lvwItem.UseItemStyleForSubItems = false;
                                        _lvwItem.SubItems[ColumnLabel.Index].ForeColor = System.Drawing.Color.Blue;
                                    }
                                }
                                catch { }
                                try
                                {
                                    // ColumnPeriod turns blue whenever the row's weighted score
                                    // differs from the order default, including a row whose text
                                    // failed to parse and so became 0.
                                    if (_defaultGewogenScore != _dGewogenScore)
                                    {
                                        _lvwItem.UseItemStyleForSubItems = false;
                                        _lvwItem.SubItems[ColumnPeriod.Index].ForeColor = System.Drawing.Color.Blue;
                                    }
                                }
                                catch { }
                                // Each of the first four characters of overstemmen goes to its own
                                // column, and an "x" skips that column. Characters after the
                                // fourth are ignored.
                                if (_dr["overstemmen"].ToString().Trim() != "")
                                {
                                    // The non-empty check plus the "xxx" padding guarantee at
                                    // least four characters, so the four Substring calls cannot
                                    // throw. "A" becomes "Axxx" and fills only colSlotOne. "AxB"
                                    // fills colSlotOne and colSlotThree.
                                    string _locatie_code = _dr["overstemmen"].ToString().Trim() + "xxx";
                                    if (_locatie_code.Substring(0, 1) != "x") { _lvwItem.SubItems[colSlotOne.Index].Text = _locatie_code.Substring(0, 1); }
                                    if (_locatie_code.Substring(1, 1) != "x") { _lvwItem.SubItems[colMinValue.Index].Text = _locatie_code.Substring(1, 1); }
                                    if (_locatie_code.Substring(2, 1) != "x") { _lvwItem.SubItems[colSlotThree.Index].Text = _locatie_code.Substring(2, 1); }
                                    if (_locatie_code.Substring(3, 1) != "x") { _lvwItem.SubItems[colSlotFour.Index].Text = _locatie_code.Substring(3, 1); }
                                }
                                _lvwItem.Tag = _tag;
                                System.Windows.Forms.ListViewItem.ListViewSubItem _lvwsubitem = _lvwItem.SubItems[colInfo1.Index];
                                System.Windows.Forms.ListViewItem.ListViewSubItem _lvw2subitem = _lvwItem.SubItems[colInfo2.Index];
                                // The three columns are cleared first, so they stay empty when
                                // FindRecordRow returns null.
                                _lvwsubitem.Text = _lvw2subitem.Text = _lvwItem.SubItems[colInfo3.Index].Text = "";

                                DataRow _drMJP;
                                // Only the first three columns of the returned row are used, in
                                // order, for colInfo1 to colInfo3.
                                _drMJP = FindRecordRow(_tag, odcCon);
                                if (_drMJP != null)
                                {
                                    _lvwItem.SubItems[colInfo1.Index].Text = _drMJP[0].ToString().Trim();
                                    _lvwItem.SubItems[colInfo2.Index].Text = _drMJP[1].ToString().Trim();
                                    _lvwItem.SubItems[colInfo3.Index].Text = _drMJP[2].ToString().Trim();
                                }
                                string _sleutelScore = _dr["opdracht_nr"].ToString().Trim() + "|" +
                                    _dr["lok_code"].ToString().Trim() + "|" +
                                    _dr["str_code"].ToString().Trim() + "|" +
                                    _dr["fac_code"].ToString().Trim() + "|" +
                                    _dr["Q487wgm"].ToString().Trim() + "|" +
                                    _dr["Q487gewrke"].ToString().Trim() + "|" +
                                    _dr["q487bgk"].ToString().Trim() + "|" +
                                    _dr["q487bgs"].ToString().Trim();
                                // The score lookup uses the same eight-part key as the view built
                                // from _GewogenScore. A hit overwrites both colAverage and colMinValue with the
                                // weighting, including any value that colMinValue got from the location
                                // code above.
                                int _scoreIndex = _dataviewDatacolumn.Find(_sleutelScore);
                                if (_scoreIndex > -1)
                                {
                                    _lvwItem.SubItems[colAverage.Index].Text = _dataviewDatacolumn[_scoreIndex]["weging"].ToString();
                                    _lvwItem.SubItems[colMinValue.Index].Text = _dataviewDatacolumn[_scoreIndex]["weging"].ToString();
                                }
                            }
                        }
                        // These views and the score table belong to one order and are disposed
                        // before the next order builds its own.
                        _dvRegels.Dispose();
                        _dvSort.Dispose();
                        _dataviewDatacolumn.Dispose();
                        _dt.Dispose();
                    }
                }
                // dsRegels is disposed even when its rows were skipped because the order had no
                // photos.
                dsRegels.Dispose();
                odcDac.Dispose();
                cellaString = "# 5 stap 1 " + DateTime.Now.ToString("yyyy-MM-dd HHmmss");
                System.Console.WriteLine(cellaString);
                // These three calls run once per selected order, after its rows are added. After a
                // cancel during the row loop they still run for the current order, before the next
                // order's check stops the loop.
                RefreshDefectCounts(odcCon);
                cellaString = "# 6 stap 2 " + DateTime.Now.ToString("yyyy-MM-dd HHmmss");
                System.Console.WriteLine(cellaString);
                ConnectionPlaceholder(odcCon);
                cellaString = "# 7 stap 3 " + DateTime.Now.ToString("yyyy-MM-dd HHmmss");
                System.Console.WriteLine(cellaString);
                LoadItemDetails(odcCon);
                // itemList is not cleared between orders, so the count grows across orders and
                // ends as the total for the run.
                countLabel.Text = "Aantal: " + itemList.Items.Count.ToString().Trim();
                countLabel.Visible = true;
            }

            // The message is shown after all orders, once, if any order lacked the photo mark.
            if (_bMelding)
            {
                MessageBox.Show("Wilt u de selectie van de cm opdrachten wijzigen", "Selectie");
            }

            // The progress panel is hidden whether the loop finished or stopped on a cancel.
            progressGroup.Visible = false;
            progressBar.Value = 0;
            progressGroup.Text = "";
            // The sorter is assigned before EndUpdate. Assigning a ListViewItemSorter makes the
            // ListView sort its items with it straight away.
            itemList.ListViewItemSorter = columnSorter;
            itemList.EndUpdate();
            statusLabel2.Text = "Aantal records : " + itemList.Items.Count.ToString();

            dsExpFoto.Dispose();
            dvExpFoto.Dispose();
            dvQ_WRK_ONDERD.Dispose();
            // statusPicture.Tag must be set. PhotoGroup is only shown here, never hidden.
            if (statusPicture.Tag.ToString() == "tb_cm_values")
            {
                PhotoGroup.Visible = true;
            }

            // The connection opened at the start is closed before the final summary call.
            odcCon.Close();
            cellaString = "lv_cmopdracht _removeduplicate Start -> " + DateTime.Now.ToString("yyyy-MM-dd HHmmss");
            System.Console.WriteLine(cellaString);
            _fillSortNremoveduplicateSummery();
            // The flag is cleared again so it reads false after the run, whether or not it stopped
            // early.
            cancelRequested = false;
        }

        private void _fillSortNremoveduplicateSummery()
        {
        }




    }

}
