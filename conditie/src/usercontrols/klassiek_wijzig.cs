/*
 * Edits the measurement rows of a BetterListView one row at a time. ShowRecord finds each sub-item
 * by column name through ColumnIndex and copies it into text boxes, lookup combo boxes and radio
 * groups, then stores each loaded value in the control's Tag. Paired text boxes and combo boxes
 * mirror each other through the Leave and SelectedIndexChanged handlers. The bChgRec flag stops
 * those handlers from reacting while values are set from code. SaveRecord compares Text with Tag
 * to find edits, rejects duplicate keys, runs some statements at once and queues the rest for the
 * sqlcommands object, then writes the values back into the list row. Next, previous and the arrow
 * and page keys all save before they move, and Commands and blvKlassiek must be assigned before
 * the form loads.
 */
namespace conditie.usercontrols
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.Drawing;
    using System.Windows.Forms;
    using ComponentOwl.BetterListView;

    /// <summary>
    /// A fixed-size form that edits the rows of an externally supplied list view. Almost all of its
    /// state lives in control Text and Tag values plus a few hidden labels, not in separate fields.
    /// </summary>
    public class klassiek_wijzig : Form
    {
        public bool bChanged;
        /// <summary>
        /// Filled in LoadLookups and added to txtRemark2's custom autocomplete source.
        /// </summary>
        private string[] remarkSuggestions;
        /// <summary>
        /// Filled in LoadLookups and added to txtRemark3's custom autocomplete source.
        /// </summary>
        private string[] remark2Suggestions;
        /// <summary>
        /// Owns the ErrorProvider; Dispose releases it through this container.
        /// </summary>
        private IContainer components;
        private Label lblObjectCaption;
        private Label lblSubCaption;
        private Label lblElementInvCaption;
        private Label lblElementNewCaption;
        private Label lblSerialCaption;
        private Label lblLocationCaption;
        private Label lblFactor1Caption;
        private Label lblFactorTypeCaption;
        private Label lblFactor2Caption;
        private Label lblCounterPlaceCaption;
        private Label lblTemperatureCaption;
        private Label lblWarmthCaption;
        private TextBox txtSerial;
        private Panel panSub;
        private TextBox txtDifference;
        private TextBox txtWarmth;
        private TextBox txtAlgMetCode;
        private TextBox txtRefTemp;
        private TextBox txtLocDetCode;
        private TextBox txtMetCoaCode;
        private TextBox txtMatNrCode;
        private Label lblSubValue;
        private TextBox txtLocatCode;
        private Panel panMatnrcode;
        private Label lblLocat;
        private Label lblMtypeCaption;
        private Label lblMtypeValue;
        private Panel panMtCode;
        private Panel panObject;
        private Label lblObjectName;
        private Panel panSubobject;
        private Label lblSubobjectName;
        private TextBox txtSchadingCode;
        private TextBox txtRenovatieCode;
        private TextBox txtRissiCode;
        private Label lblRenovOrderCaption;
        private Label lblRissinrCaption;
        private Label lblScaleCaption;
        private Label lblDefectCaption;
        private Label lblDefectVkCaption;
        private Button btnPrev;
        private Button btnNext;
        private TextBox txtTeterPlaatse;
        /// <summary>
        /// Marks required text boxes. SaveMeasurement refuses to save while any top-level text box
        /// has a non-empty error text, and btnBack_Click clears every text box's error.
        /// </summary>
        private ErrorProvider errorProvider;
        private Button btnDelete;
        private Button btnAccept;
        private Button btnBack;
        private Button btnModContinued;
        /// <summary>
        /// Hidden label used as a mode switch. "0" means edit the shown row; btnModContinued_Click
        /// writes a marker text that SaveRecord and SaveMeasurement compare against to decide
        /// whether to insert new rows. Both save methods reset it to "0".
        /// </summary>
        private Label lblMod;
        /// <summary>
        /// Hidden copy of the material code last shown or saved. LookupTextBox_Leave skips the
        /// lookup for the "bpt" box when the typed text equals it.
        /// </summary>
        private Label lblMtNr;
        private Label lblTempCaption;
        private TextBox txtBeopBdh;
        private ComboBox cbbRenovorder;
        private ComboBox cbbScheding;
        private ComboBox cbbSchading;
        private ComboBox cbbRissicode;
        private ComboBox cbbAlgMetCode;
        private ComboBox cbbLocDetCode;
        private ComboBox cbbMetCoaCode;
        private ComboBox cbbMatNrCode;
        private ComboBox cbbSerial;
        private Label lblCodeCaption;
        private ComboBox cbbBegKode;
        private Panel panFilter;
        private RadioButton radOgf;
        private RadioButton radNotOgf;
        /// <summary>
        /// Shows the value returned by Commands._Nen1Gebrek. SaveRecord copies it into the RISSINR
        /// column, so ComputeBeschouwCode must run before that copy.
        /// </summary>
        private Label lblDH;
        private Panel panBesowCode;
        private RadioButton radFromPlano;
        private RadioButton radFromTa;
        private RadioButton radNoValue;
        private Label lblBoundaryCaption;
        /// <summary>
        /// Hidden label holding the index of the list row on screen. Navigation, saving, delete and
        /// txtRemark3_Changed all read it with int.Parse, so it must always hold an integer once a
        /// record has been shown.
        /// </summary>
        private Label lblRecIndex;
        /// <summary>
        /// Hidden copy of the current list item's Tag; StoreMeasurementData splits it on '|'.
        /// </summary>
        private Label lblWQ;
        private TextBox txtRemark2;
        private TextBox txtRemark4;
        private TextBox txtRemark1;
        private Label lblNumberCaption;
        private TextBox txtNumber;
        private TextBox txtRemark3;
        private Label lblWoodCaption;
        private Label lblRemarks;
        /// <summary>
        /// Query and batch helper supplied by the caller. This form uses its _GetTableB,
        /// _ExecuteCommands and _Nen1Gebrek members, so it must be set before Load runs.
        /// </summary>
        private global::conditie.commands.sqlcommands commands;
        /// <summary>
        /// Rows being edited. Each item's Tag is a '|'-separated string whose first three parts are
        /// the object, subobject and measurement type values that LoadLocation shows.
        /// </summary>
        private BetterListView listView;
        /// <summary>
        /// ODBC connection string. ExecuteSql and CreateAdapter open a new connection from it on
        /// every call, and LoadLookups passes it to ConditionLoader.
        /// </summary>
        public string sConnection = "";
        /// <summary>
        /// Customer code, concatenated without quotes into almost every SQL statement, so it must
        /// be text the database accepts as an unquoted literal.
        /// </summary>
        public string sKlant = "";
        /// <summary>
        /// Together with sSub and sMk, forms the key prefix that SaveMeasurement uses where
        /// SaveRecord uses lblLocat, lblSubValue and lblMtypeValue.
        /// </summary>
        public string sObj = "";
        public string sSub = "";
        public string sMk = "";
        public string sUser = "";
        public string sVersion = "";
        public string sSendCode = "";
        /// <summary>
        /// Caption text put into lblFactor2Caption on load.
        /// </summary>
        public string sVrijveld = "";
        /// <summary>
        /// Replaced with a fresh DataSet by SaveMeasurement after each save.
        /// </summary>
        private DataSet measurementData = new DataSet();
        /// <summary>
        /// Re-entrancy guard. While it is true, the combo and Leave handlers return at once, so
        /// setting values from code does not cascade. It starts true, and handlers do nothing until
        /// the first ShowRecord clears it.
        /// </summary>
        public bool bChgRec = true;
        public string sLastTag = "";
        /// <summary>
        /// Per-customer table that FillMetCoaCombo filters by MATAPPCODE to fill cbbMetCoaCode for
        /// the chosen material.
        /// </summary>
        private DataTable matAppTable = new DataTable();
        /// <summary>
        /// Per-customer lookup rows, searched by rissi code through warningsView.
        /// </summary>
        private DataTable warningsTable = new DataTable();
        /// <summary>
        /// Sorted view over warningsTable. DataView.Find needs a sort key, so LoadLocation-era
        /// lookups depend on LoadLookups rebuilding it with the sort column; Find returns -1 when
        /// the code is absent.
        /// </summary>
        private DataView warningsView = new DataView();
        /// <summary>
        /// One dash-separated list of digits per cbbScheding entry, using the same index as the
        /// combo. Entry 0 belongs to the blank first item that FillCombo adds.
        /// </summary>
        private string[] beschouwCodes = new string[1];
        /// <summary>
        /// Sorted Name to Index view over the list view's columns, built by BuildColumnIndex and
        /// searched by ColumnIndex.
        /// </summary>
        private DataView columnIndexView = new DataView();

        /// <summary>
        /// Only builds the controls. Data loading waits for the Load event, so the caller can set
        /// Commands, blvKlassiek and the public strings in between.
        /// </summary>
        public klassiek_wijzig()
        {
            this.InitializeComponent();
        }

        public global::conditie.commands.sqlcommands Commands
        {
            get { return this.commands; }
            set { this.commands = value; }
        }

        /// <summary>
        /// The list whose focused item decides which record Load shows first. Load reads
        /// FocusedItem.Index, so an item must be focused before the form is shown.
        /// </summary>
        public BetterListView blvKlassiek
        {
            get { return this.listView; }
            set { this.listView = value; }
        }

        /// <summary>
        /// Prepares the lookups and column map, then shows the focused row. ShowRecord depends on
        /// both.
        /// </summary>
        private void klassiek_wijzig_Load(object sender, EventArgs e)
        {
            string s = "Ending LogIn  Klassieke meting scherm -" + DateTime.Now.ToString("dd-MM-yyyy HH:MM:ss");
            Console.WriteLine(s);
            this.lblFactor2Caption.Text = this.sVrijveld;
            // Empty Tags make the first LoadLocation see a change and fetch the names, unless the
            // first two Tag parts are themselves empty.
            this.lblLocat.Tag = "";
            this.lblSubValue.Tag = "";
            // Order matters. LoadLookups fills the combos that ShowRecord selects from, and
            // BuildColumnIndex must exist before the first ColumnIndex call.
            this.LoadLookups();
            this.BuildColumnIndex();
            this.ShowRecord(this.blvKlassiek.FocusedItem.Index);
            Console.WriteLine("Ending LogIn  Klassiek meting scherm -" + DateTime.Now.ToString("dd-MM-yyyy HH:MM:ss"));
        }

        /// <summary>
        /// Splits an item Tag such as "12|3|7|..." into lblLocat 12, lblSubValue 3 and
        /// lblMtypeValue 7. The Tag needs at least three parts or the indexing throws. The database
        /// is queried only when the object or subobject differs from the last one loaded.
        /// </summary>
        private void LoadLocation(string tag)
        {
            string[] strArray = tag.Split(new char[] { '|' });
            this.lblLocat.Text = strArray[0];
            this.lblSubValue.Text = strArray[1];
            this.lblMtypeValue.Text = strArray[2];
            bool flag = false;
            // Each label's Tag holds the value from the previous load, so a change of measurement
            // type alone does not requery.
            if (!this.lblLocat.Tag.ToString().Equals(this.lblLocat.Text))
            {
                flag = true;
            }
            if (!this.lblSubValue.Tag.ToString().Equals(this.lblSubValue.Text))
            {
                flag = true;
            }
            if (!flag)
            {
                return;
            }
            // Reads the display names for the object and subobject. The key values go into the
            // statement unquoted.
            DataTable table = this.Commands._GetTableB("select omschrijving,rissicode from modelmeting where  moklantcode=" + this.sKlant + " and moobjectcode=" + strArray[0] + " and mosubobjectcode=" + strArray[1] + " and mocodedata=264");
            // When no row matches, the name labels keep whatever they showed before.
            if (table.Rows.Count > 0)
            {
                this.lblObjectName.Text = table.Rows[0]["omschrijving"].ToString().Trim();
                this.lblSubobjectName.Text = table.Rows[0]["rissicode"].ToString().Trim();
            }
            table.Dispose();
            // Remember the loaded key so the next call can skip the query if it is unchanged.
            this.lblLocat.Tag = this.lblLocat.Text;
            this.lblSubValue.Tag = this.lblSubValue.Text;
            // The serial list depends on object and subobject, so it is refilled only when those
            // change.
            this.FillSerialCombo();
        }

        /// <summary>
        /// Loads one list row into the form and records a Tag snapshot that later change detection
        /// relies on. The index is clamped by a single step: with 5 items, 5 becomes 4 and -1
        /// becomes 0. Values further out are not clamped.
        /// </summary>
        private void ShowRecord(int recordIndex)
        {
            int count = this.blvKlassiek.Items.Count;
            if (recordIndex >= count)
            {
                recordIndex = recordIndex - 1;
            }
            if (recordIndex == -1)
            {
                recordIndex = 0;
            }
            // Suppress the combo and Leave handlers while fields are filled from code.
            this.bChgRec = true;
            // Gives every top-level text box a non-null Tag before anything reads it. The real
            // snapshot is taken after all fields are loaded.
            foreach (Control control in this.Controls)
            {
                if (control is TextBox)
                {
                    ((TextBox)control).Tag = "";
                }
            }
            // Location comes first because it may refill cbbSerial, which the serial selection
            // below depends on.
            this.LoadLocation(this.blvKlassiek.Items[recordIndex].Tag.ToString());
            BetterListViewItem item = this.blvKlassiek.Items[recordIndex];
            // Tag is set equal to Text first, so SelectComboValue sees no material change and does
            // not refill cbbMetCoaCode.
            this.txtMatNrCode.Tag = item.SubItems[this.ColumnIndex("MATNRCODE")].Text;
            this.txtMatNrCode.Text = this.txtMatNrCode.Tag.ToString();
            this.SelectComboValue(this.txtMatNrCode.Text, this.cbbMatNrCode);
            // txtMetCoaCode still holds the previous record's value at this point, so the combo is
            // filled here only when that value is empty, as on the first record shown.
            if (this.txtMetCoaCode.Text.Equals(""))
            {
                this.FillMetCoaCombo();
            }
            this.txtMetCoaCode.Text = item.SubItems[this.ColumnIndex("METCOACODE")].Text;
            this.SelectComboValue(this.txtMetCoaCode.Text, this.cbbMetCoaCode);
            this.txtLocatCode.Text = item.SubItems[this.ColumnIndex("LOCATCODE")].Text;
            this.txtSerial.Text = item.SubItems[this.ColumnIndex("SERIAL")].Text;
            this.SelectComboValue(this.txtSerial.Text, this.cbbSerial);
            this.txtLocDetCode.Text = item.SubItems[this.ColumnIndex("LOCDETCODE")].Text;
            this.SelectComboValue(this.txtLocDetCode.Text, this.cbbLocDetCode);
            this.txtAlgMetCode.Text = item.SubItems[this.ColumnIndex("ALGMETCODE")].Text;
            this.SelectComboValue(this.txtAlgMetCode.Text, this.cbbAlgMetCode);
            this.txtRissiCode.Text = item.SubItems[this.ColumnIndex("RISSICODE")].Text;
            this.SelectComboValue(this.txtRissiCode.Text, this.cbbRissicode);
            this.txtSchadingCode.Text = item.SubItems[this.ColumnIndex("SCHADINGCODE")].Text;
            this.SelectComboValue(this.txtSchadingCode.Text, this.cbbSchading);
            this.txtRenovatieCode.Text = item.SubItems[this.ColumnIndex("RENOVATIECODE")].Text;
            this.SelectComboValue(this.txtRenovatieCode.Text, this.cbbRenovorder);
            // Radio state comes from the first character of BESCHOUWCODE, and only when the code
            // has at least two characters. "23" selects radFromTa, "31" selects radFromPlano, and
            // "2" or "" leave radNoValue checked.
            this.radNoValue.Checked = true;
            string str = item.SubItems[this.ColumnIndex("BESCHOUWCODE")].Text;
            if (str.Length > 1)
            {
                if (str.Substring(0, 1).Equals("2"))
                {
                    this.radFromTa.Checked = true;
                }
                else if (str.Substring(0, 1).Equals("3"))
                {
                    this.radFromPlano.Checked = true;
                }
            }
            // Kept so btnBack_Click can restore the radio group.
            this.panBesowCode.Tag = str;
            // A FILTERCODE of exactly "0" selects radOgf; any other value leaves radNotOgf.
            this.radNotOgf.Checked = true;
            str = item.SubItems[this.ColumnIndex("FILTERCODE")].Text;
            if (str.Equals("0"))
            {
                this.radOgf.Checked = true;
            }
            this.panFilter.Tag = str;
            // RENOVORDERS holds a cbbScheding index. Empty means no selection, and cbbBegKode
            // stays disabled. A non-numeric value makes int.Parse throw.
            str = item.SubItems[this.ColumnIndex("RENOVORDERS")].Text;
            if (!str.Equals(""))
            {
                this.cbbScheding.SelectedIndex = int.Parse(str);
                this.FillBegKodes(str);
                this.cbbBegKode.Enabled = true;
            }
            else
            {
                this.cbbScheding.SelectedIndex = -1;
                this.cbbBegKode.Enabled = false;
            }
            this.cbbBegKode.Text = item.SubItems[this.ColumnIndex("BWCODE")].Text;
            // When the stored BWCODE is empty but code choices exist, cbbScheding is reset to its
            // first entry. bChgRec is still true, so no handler reacts.
            if (this.cbbBegKode.Text.Equals("") && (this.cbbBegKode.Items.Count > 0))
            {
                this.cbbScheding.SelectedIndex = 0;
            }
            this.txtWarmth.Text = item.SubItems[this.ColumnIndex("WARMTE")].Text;
            this.txtDifference.Text = item.SubItems[this.ColumnIndex("VERSCHIL")].Text;
            this.txtTeterPlaatse.Text = item.SubItems[this.ColumnIndex("TETERPLAATSE")].Text;
            this.txtRefTemp.Text = item.SubItems[this.ColumnIndex("REFTEMP")].Text;
            this.txtBeopBdh.Text = item.SubItems[this.ColumnIndex("BEOP_BDH")].Text;
            // Default shown when the rissi code is not found in warningsView.
            this.lblDH.Text = "1";
            str = item.SubItems[this.ColumnIndex("BESCHOUWCODE")].Text;
            int index = this.warningsView.Find(this.txtRissiCode.Text);
            if (index > -1)
            {
                this.lblDH.Text = this.Commands._Nen1Gebrek(this.warningsView[index][StringTable.cau(5916)].ToString().Trim(), str).ToString();
            }
            // Full item Tag, kept for StoreMeasurementData.
            this.lblWQ.Text = item.Tag.ToString();
            this.txtNumber.Text = item.SubItems[this.ColumnIndex("NUMMER")].Text;
            this.txtRemark1.Text = item.SubItems[this.ColumnIndex("OPMERKING1")].Text;
            this.txtRemark2.Text = item.SubItems[this.ColumnIndex("OPMERKING2")].Text;
            this.txtRemark3.Text = item.SubItems[this.ColumnIndex("OPMERKING3")].Text;
            this.txtRemark4.Text = item.SubItems[this.ColumnIndex("OPMERKING4")].Text;
            // Snapshot: every text box's Tag now equals its loaded Text. SaveRecord and
            // SaveMeasurement treat any difference as an edit, and btnBack_Click restores from it.
            foreach (Control control2 in this.Controls)
            {
                if (control2 is TextBox)
                {
                    ((TextBox)control2).Tag = ((TextBox)control2).Text;
                }
            }
            // Combo selections are stored as index strings (possibly "-1"), which SaveRecord
            // compares and btnBack_Click parses back.
            this.cbbScheding.Tag = this.cbbScheding.SelectedIndex.ToString();
            this.cbbBegKode.Tag = this.cbbBegKode.SelectedIndex.ToString();
            this.lblMtNr.Text = this.txtMatNrCode.Text;
            this.lblRecIndex.Text = recordIndex.ToString();
            // Loading is done; user edits are handled by the handlers again.
            this.bChgRec = false;
        }

        /// <summary>
        /// Runs one non-query on a new connection. The values are bound in array order to the
        /// statement's '?' markers, because ODBC parameters are positional and the names passed
        /// here are empty. It returns false only when the connection cannot be opened, after
        /// showing the error; failures during execution propagate to the caller.
        /// </summary>
        private bool ExecuteSql(string sql, params string[] values)
        {
            OdbcConnection connection = new OdbcConnection();
            connection.ConnectionString = this.sConnection;
            try
            {
                connection.Open();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                return false;
            }
            OdbcCommand command = new OdbcCommand(sql, connection);
            // Add order must match the order of the '?' markers in sql.
            foreach (string value in values)
            {
                command.Parameters.AddWithValue("", value);
            }
            command.ExecuteNonQuery();
            connection.Close();
            command.Dispose();
            return true;
        }

        /// <summary>
        /// Runs sql on a connection the caller owns and has already opened; the connection is left
        /// open.
        /// </summary>
        private bool ExecuteSql(string sql, OdbcConnection dbConnection)
        {
            OdbcCommand command = new OdbcCommand(sql, dbConnection);
            command.ExecuteNonQuery();
            command.Dispose();
            return true;
        }

        /// <summary>
        /// Opens a connection only to surface connection errors, then closes it and returns an
        /// adapter bound to it. DataAdapter.Fill opens and closes a closed connection itself.
        /// Returns null when opening fails.
        /// </summary>
        private OdbcDataAdapter CreateAdapter(string sql)
        {
            OdbcConnection connection = new OdbcConnection();
            connection.ConnectionString = this.sConnection;
            try
            {
                connection.Open();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
                return null;
            }
            OdbcDataAdapter adapter = new OdbcDataAdapter(sql, connection);
            connection.Close();
            return adapter;
        }

        /// <summary>
        /// Adapter on a caller-owned connection; nothing is opened or closed here.
        /// </summary>
        private OdbcDataAdapter CreateAdapter(string sql, OdbcConnection dbConnection)
        {
            OdbcDataAdapter adapter = new OdbcDataAdapter(sql, dbConnection);
            return adapter;
        }

        /// <summary>
        /// Saves, then shows the following row. The target is computed from the index before the
        /// save: with 10 rows on row 9, the target 10 is clamped back to 9 by ShowRecord. When
        /// SaveRecord rejects the input, the form stays on the current row.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            int num = int.Parse(this.lblRecIndex.Text) + 1;
            if (!this.SaveRecord())
            {
                return;
            }
            this.ShowRecord(num);
            this.lblMod.Text = "0";
        }

        /// <summary>
        /// Same as btnNext_Click in the other direction. From row 0 the target -1 becomes 0 in
        /// ShowRecord.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            int num = int.Parse(this.lblRecIndex.Text) - 1;
            if (!this.SaveRecord())
            {
                return;
            }
            this.ShowRecord(num);
            this.lblMod.Text = "0";
        }

        /// <summary>
        /// Writes the shown record back to the database and to the list row. Returns false, without
        /// writing, when required fields are empty or a changed key already exists. When nothing
        /// differs from the Tag snapshot, no statement runs and it still returns true.
        /// </summary>
        private bool SaveRecord()
        {
            // Serial, material, metcoa, locdet and rissi codes are required; the check runs before
            // any write.
            if (this.txtMatNrCode.Text.Equals("") || this.txtMetCoaCode.Text.Equals("") || this.txtLocDetCode.Text.Equals("")
                || this.txtRissiCode.Text.Equals("") || this.txtSerial.Text.Equals(""))
            {
                MessageBox.Show("У вас отсутствуют обязательные данные.", "Сохранение измерения");
                return false;
            }
            string cmdText = "";
            bool flag = false;
            // Any top-level text box whose Text differs from its snapshot Tag marks the record
            // dirty.
            foreach (Control control in this.Controls)
            {
                if ((control is TextBox) && !((TextBox)control).Tag.ToString().Equals(((TextBox)control).Text.ToString()))
                {
                    flag = true;
                    break;
                }
            }
            // The two combo boxes without paired text boxes are compared by selected index against
            // their snapshots.
            if (!this.cbbScheding.Tag.ToString().Equals(this.cbbScheding.SelectedIndex.ToString()))
            {
                flag = true;
            }
            if (!this.cbbBegKode.Tag.ToString().Equals(this.cbbBegKode.SelectedIndex.ToString()))
            {
                flag = true;
            }
            // Statements collected here run together through _ExecuteCommands at the end; others
            // below run immediately through ExecuteSql.
            List<OdbcCommand> list = new List<OdbcCommand>();
            if (flag)
            {
                // Key fields changed: serial, material, metcoa, locdet, reftemp or rissi code. In
                // that case the row is re-keyed rather than updated in place.
                bool flag2 = false;
                if (!this.txtSerial.Text.ToString().Equals(this.txtSerial.Tag.ToString()))
                {
                    flag2 = true;
                }
                if (!this.txtMatNrCode.Text.ToString().Equals(this.txtMatNrCode.Tag.ToString()))
                {
                    flag2 = true;
                }
                if (!this.txtMetCoaCode.Text.ToString().Equals(this.txtMetCoaCode.Tag.ToString()))
                {
                    flag2 = true;
                }
                if (!this.txtLocDetCode.Text.ToString().Equals(this.txtLocDetCode.Tag.ToString()))
                {
                    flag2 = true;
                }
                if (!this.txtRefTemp.Text.ToString().Equals(this.txtRefTemp.Tag.ToString()))
                {
                    flag2 = true;
                }
                if (!this.txtRissiCode.Text.ToString().Equals(this.txtRissiCode.Tag.ToString()))
                {
                    flag2 = true;
                }
                // Index 0 is the blank first entry, which is stored as an empty value.
                string schedingIndex = this.cbbScheding.SelectedIndex.ToString();
                if (schedingIndex.Equals("0"))
                {
                    schedingIndex = "";
                }
                // Stored code: "0" when radOgf is checked, "1" otherwise; this mirrors how
                // ShowRecord reads FILTERCODE.
                string filterCode = "1";
                if (this.radOgf.Checked)
                {
                    filterCode = "0";
                }
                OdbcCommand item3;
                if (flag2)
                {
                    bool flag3 = false;
                    // The new key is bound as parameters. Any matching row means the changed key
                    // collides with an existing element, so the save stops before anything is
                    // written.
                    cmdText = "select * from bPads where BPKLANTCODE=" + this.sKlant + " and BPOBJECTCODE=" + this.lblLocat.Text + " and BPSUBOBJECTCODE=" + this.lblSubValue.Text + " and BPMATTYPECODE=" + this.lblMtypeValue.Text + " and BPSERIAL=? and BPMATAPPCODE=? and BPFACTAPPCODE=? and BPFACTTYPECODE=? and BPALGAPPCODE=? and BPRISSICODE=?";
                    DataTable table = this.Commands._GetTableB(cmdText, this.txtSerial.Text, this.txtMatNrCode.Text, this.txtMetCoaCode.Text, this.txtLocDetCode.Text, this.txtRefTemp.Text, this.txtRissiCode.Text);
                    if (table.Rows.Count > 0)
                    {
                        flag3 = true;
                    }
                    if (flag3)
                    {
                        MessageBox.Show("Это элемент уже есть в Используемых Элементах", "Сохранение измерения");
                        return false;
                    }
                    // Create mode, set by btnModContinued_Click: new rows are inserted before the
                    // update statements below run.
                    if (this.lblMod.Text.Equals("Создать"))
                    {
                        cmdText = string.Concat(new object[] { "insert into bads values (", this.sKlant, ",", this.lblLocat.Text, ",", this.lblSubValue.Text, ",", this.lblMtypeValue.Text, ",?,?,?,?,?,?,?,?)" });
                        // Decimal commas in txtBeopBdh become dots for the database.
                        this.ExecuteSql(cmdText, this.txtSerial.Text, this.txtLocatCode.Text, this.txtMatNrCode.Text, this.txtMetCoaCode.Text, this.txtLocDetCode.Text, this.txtRefTemp.Text, this.txtRissiCode.Text, this.txtBeopBdh.Text.Replace(',', '.'));
                        // Tags take the new values. From here on, the WHERE clauses built from
                        // Tags below match the row just inserted, not the record that was shown
                        // before.
                        this.txtMatNrCode.Tag = this.txtMatNrCode.Text;
                        this.txtMetCoaCode.Tag = this.txtMetCoaCode.Text;
                        this.txtLocDetCode.Tag = this.txtLocDetCode.Text;
                        this.txtRissiCode.Tag = this.txtRissiCode.Text;
                        this.txtSerial.Tag = this.txtSerial.Text;
                        this.txtLocatCode.Tag = this.txtLocatCode.Text;
                        this.txtRefTemp.Tag = this.txtRefTemp.Text;
                        this.txtBeopBdh.Tag = this.txtBeopBdh.Text;
                        // Appends a blank list row with one sub-item per column and points
                        // lblRecIndex at it, so the list-row update further down fills the new
                        // row.
                        BetterListViewItem item2 = this.blvKlassiek.Items.Add("");
                        for (int i = 1; i < this.blvKlassiek.Columns.Count; i++)
                        {
                            item2.SubItems.Add("");
                        }
                        this.lblRecIndex.Text = (this.blvKlassiek.Items.Count - 1).ToString();
                        // Remarks go into the statement inline through _Quote, while the key
                        // values and number are bound as parameters.
                        cmdText = string.Concat(new object[] { "insert into mpaddkenmerken values (", this.sKlant, ",", this.lblLocat.Text, ",", this.lblSubValue.Text, ",", this.lblMtypeValue.Text, ",?,?,?,?,?,?,?,'", _Quote(this.txtRemark1.Text), "','", _Quote(this.txtRemark2.Text), "','", _Quote(this.txtRemark3.Text), "','", _Quote(this.txtRemark4.Text), "')" });
                        this.ExecuteSql(cmdText, this.txtSerial.Text, this.txtLocatCode.Text, this.txtMatNrCode.Text, this.txtMetCoaCode.Text, this.txtLocDetCode.Text, this.txtRefTemp.Text, this.txtNumber.Text.Replace(',', '.'));
                    }
                    // The SET part uses the new key values, and the WHERE part uses the Tag
                    // values, which identify the row as it was before the edit.
                    string keyText = string.Concat(new string[] { StringTable.cau(62427), this.txtSerial.Text, ",", this.txtMatNrCode.Text, ",", this.txtMetCoaCode.Text, ",", this.txtLocDetCode.Text, ",", this.txtRefTemp.Text, ",", this.txtLocatCode.Text, StringTable.cau(23160), this.sKlant, " and BPOBJECTCODE=", this.lblLocat.Text, " and BPSUBOBJECTCODE=", this.lblSubValue.Text, " and BPMATTYPECODE=", this.lblMtypeValue.Text, " and BPSERIAL='", _Quote(this.txtSerial.Tag.ToString()), "' and BPMATAPPCODE='", _Quote(this.txtMatNrCode.Tag.ToString()), "' and BPFACTAPPCODE='", _Quote(this.txtMetCoaCode.Tag.ToString()), "' and BPFACTTYPECODE='", _Quote(this.txtLocDetCode.Tag.ToString()), "' and BPALGAPPCODE='", _Quote(this.txtRefTemp.Tag.ToString()), "'" });
                    string insertText = string.Concat(new string[] { StringTable.cau(62357), this.txtWarmth.Text, ",", this.txtDifference.Text.Replace(',', '.'), ",", this.txtTeterPlaatse.Text, ",", filterCode, ",", this.txtAlgMetCode.Text, ",", this.ComputeBeschouwCode(), ",", this.txtSchadingCode.Text, ",", this.cbbBegKode.Text, ",", schedingIndex, ",", this.txtBeopBdh.Text.Replace(',', '.'), StringTable.cau(23160), this.sKlant, " and BPOBJECTCODE=", this.lblLocat.Text, " and BPSUBOBJECTCODE=", this.lblSubValue.Text, " and BPMATTYPECODE=", this.lblMtypeValue.Text, " and BPSERIAL='", _Quote(this.txtSerial.Text), "' and BPMATAPPCODE='", _Quote(this.txtMatNrCode.Text), "' and BPFACTAPPCODE='", _Quote(this.txtMetCoaCode.Text), "' and BPFACTTYPECODE='", _Quote(this.txtLocDetCode.Text), "' and BPALGAPPCODE='", _Quote(this.txtRefTemp.Text), "' and BPRISSICODE='", _Quote(this.txtRissiCode.Text), "'" });
                    // Five statements with different leading text share the same keyText and are
                    // queued in this order, followed by insertText.
                    item3 = new OdbcCommand(StringTable.cau(62073) + keyText);
                    list.Add(item3);
                    item3 = new OdbcCommand(StringTable.cau(62058) + keyText);
                    list.Add(item3);
                    item3 = new OdbcCommand(StringTable.cau(61983) + keyText);
                    list.Add(item3);
                    item3 = new OdbcCommand(StringTable.cau(61952) + keyText);
                    list.Add(item3);
                    item3 = new OdbcCommand(StringTable.cau(62005) + keyText);
                    list.Add(item3);
                    item3 = new OdbcCommand(insertText);
                    list.Add(item3);
                    // Only when the rissi code itself changed: one more statement whose WHERE
                    // clause matches the old rissi code held in Tag.
                    if (!this.txtRissiCode.Text.ToString().Equals(this.txtRissiCode.Tag.ToString()))
                    {
                        cmdText = string.Concat(new string[] { StringTable.cau(61990), this.txtWarmth.Text, ",", this.txtDifference.Text.Replace(',', '.'), ",", filterCode, ",", this.txtAlgMetCode.Text, ",", this.ComputeBeschouwCode(), ",", this.txtSchadingCode.Text, ",", this.cbbBegKode.Text, ",", schedingIndex, ",", this.txtRissiCode.Text, ",", this.txtBeopBdh.Text.Replace(',', '.'), StringTable.cau(26394), this.sKlant, StringTable.cau(4226), this.lblLocat.Text, StringTable.cau(4273), this.lblSubValue.Text, StringTable.cau(5103), this.lblMtypeValue.Text, StringTable.cau(43544), _Quote(this.txtSerial.Text), StringTable.cau(62131), _Quote(this.txtMatNrCode.Text), StringTable.cau(62112), _Quote(this.txtMetCoaCode.Text), StringTable.cau(62801), _Quote(this.txtLocDetCode.Text), StringTable.cau(62796), _Quote(this.txtRefTemp.Text), StringTable.cau(62847), _Quote(this.txtRissiCode.Tag.ToString()), "'" });
                        item3 = new OdbcCommand(cmdText);
                        list.Add(item3);
                    }
                }
                // Queued last and built only from current values. It runs whenever the record is
                // dirty, whether or not the key changed.
                cmdText = string.Concat(new string[] { StringTable.cau(62826), this.txtWarmth.Text, ",", this.txtDifference.Text.Replace(',', '.'), ",", this.txtTeterPlaatse.Text, ",", filterCode, ",", this.txtAlgMetCode.Text, ",", this.ComputeBeschouwCode(), ",", this.txtSchadingCode.Text, ",", this.txtRenovatieCode.Text, ",", this.cbbBegKode.Text, ",", schedingIndex, ",", this.txtBeopBdh.Text.Replace(',', '.'), StringTable.cau(23160), this.sKlant, " and BPOBJECTCODE=", this.lblLocat.Text, " and BPSUBOBJECTCODE=", this.lblSubValue.Text, " and BPMATTYPECODE=", this.lblMtypeValue.Text, " and BPSERIAL='", _Quote(this.txtSerial.Text), "' and BPMATAPPCODE='", _Quote(this.txtMatNrCode.Text), "' and BPFACTAPPCODE='", _Quote(this.txtMetCoaCode.Text), "' and BPFACTTYPECODE='", _Quote(this.txtLocDetCode.Text), "' and BPALGAPPCODE='", _Quote(this.txtRefTemp.Text), "' and BPRISSICODE='", _Quote(this.txtRissiCode.Text), StringTable.cau(62951), _Quote(this.txtBeopBdh.Text.Replace(',', '.')), "'" });
                item3 = new OdbcCommand(cmdText);
                list.Add(item3);
                // Batches the sub-item writes into one repaint.
                this.blvKlassiek.BeginUpdate();
                // lblRecIndex may have just been moved to a newly appended row in create mode.
                BetterListViewItem item4 = this.blvKlassiek.Items[int.Parse(this.lblRecIndex.Text)];
                item4.SubItems[this.ColumnIndex("VOLGNUMMER")].Text = this.lblLocat.Text;
                item4.SubItems[this.ColumnIndex("VOLGSUBNUMMER")].Text = this.lblSubValue.Text;
                item4.SubItems[this.ColumnIndex("VOLGTYPE")].Text = this.lblMtypeValue.Text;
                item4.SubItems[this.ColumnIndex("SERIAL")].Text = this.txtSerial.Text;
                item4.SubItems[this.ColumnIndex("MATNRCODE")].Text = this.txtMatNrCode.Text;
                item4.SubItems[this.ColumnIndex("METCOACODE")].Text = this.txtMetCoaCode.Text;
                item4.SubItems[this.ColumnIndex("LOCDETCODE")].Text = this.txtLocDetCode.Text;
                item4.SubItems[this.ColumnIndex("LOCATCODE")].Text = this.txtLocatCode.Text;
                item4.SubItems[this.ColumnIndex("REFTEMP")].Text = this.txtRefTemp.Text;
                item4.SubItems[this.ColumnIndex("WARMTE")].Text = this.txtWarmth.Text;
                item4.SubItems[this.ColumnIndex("VERSCHIL")].Text = this.txtDifference.Text;
                item4.SubItems[this.ColumnIndex("TETERPLAATSE")].Text = this.txtTeterPlaatse.Text;
                item4.SubItems[this.ColumnIndex("FILTERCODE")].Text = filterCode;
                item4.SubItems[this.ColumnIndex("RISSICODE")].Text = this.txtRissiCode.Text;
                // Used when the rissi code has no entry in warningsView.
                string text = "BL";
                int index = this.warningsView.Find(this.txtRissiCode.Text);
                if (index > -1)
                {
                    text = this.warningsView[index][StringTable.cau(5916)].ToString().Trim();
                }
                item4.SubItems[this.ColumnIndex(StringTable.cau(53213))].Text = text;
                // ComputeBeschouwCode also refreshes lblDH, so the RISSINR copy just below gets
                // the current value.
                item4.SubItems[this.ColumnIndex("BESCHOUWCODE")].Text = this.ComputeBeschouwCode();
                item4.SubItems[this.ColumnIndex("BEOP_BDH")].Text = this.txtBeopBdh.Text;
                item4.SubItems[this.ColumnIndex("RISSINR")].Text = this.lblDH.Text;
                item4.SubItems[this.ColumnIndex("BWCODE")].Text = this.cbbBegKode.Text;
                item4.SubItems[this.ColumnIndex("RENOVORDERS")].Text = schedingIndex;
                item4.SubItems[this.ColumnIndex("ALGMETCODE")].Text = this.txtAlgMetCode.Text;
                item4.SubItems[this.ColumnIndex("SCHADINGCODE")].Text = this.txtSchadingCode.Text;
                item4.SubItems[this.ColumnIndex("RENOVATIECODE")].Text = this.txtRenovatieCode.Text;
                // Checks whether the extra-data row for the current key exists.
                cmdText = string.Concat(new string[] { StringTable.cau(62868), this.sKlant, StringTable.cau(7849), this.lblLocat.Text, StringTable.cau(325), this.lblSubValue.Text, StringTable.cau(883), this.lblMtypeValue.Text, StringTable.cau(37668), this.txtSerial.Text, StringTable.cau(37842), this.txtMatNrCode.Text, StringTable.cau(37824), this.txtMetCoaCode.Text, StringTable.cau(37870), this.txtLocDetCode.Text, StringTable.cau(37886), this.txtRefTemp.Text, StringTable.cau(62911) });
                DataTable table2 = this.Commands._GetTableB(cmdText);
                if (table2.Rows.Count > 0)
                {
                    // When a row exists, the lookup text is trimmed with two replacements and
                    // prefixed to form the update of number and remarks.
                    cmdText = cmdText.Replace(StringTable.cau(62888), "");
                    cmdText = cmdText.Replace(StringTable.cau(62535), "");
                    cmdText = string.Concat(new string[] { StringTable.cau(62578), this.txtNumber.Text.Replace(',', '.'), ",", _Quote(this.txtRemark1.Text), ",", _Quote(this.txtRemark2.Text), ",", _Quote(this.txtRemark3.Text), ",", _Quote(this.txtRemark4.Text), StringTable.cau(62521), cmdText });
                    // Runs immediately, before the queued statements execute at the end of the
                    // method.
                    this.ExecuteSql(cmdText);
                }
                else
                {
                    // No existing row: insert one, with the same layout as in create mode.
                    cmdText = string.Concat(new object[] { "insert into mpaddkenmerken values (", this.sKlant, ",", this.lblLocat.Text, ",", this.lblSubValue.Text, ",", this.lblMtypeValue.Text, ",?,?,?,?,?,?,?,'", _Quote(this.txtRemark1.Text), "','", _Quote(this.txtRemark2.Text), "','", _Quote(this.txtRemark3.Text), "','", _Quote(this.txtRemark4.Text), "')" });
                    this.ExecuteSql(cmdText, this.txtSerial.Text, this.txtLocatCode.Text, this.txtMatNrCode.Text, this.txtMetCoaCode.Text, this.txtLocDetCode.Text, this.txtRefTemp.Text, this.txtNumber.Text.Replace(',', '.'));
                }
                item4.SubItems[this.ColumnIndex("NUMMER")].Text = this.txtNumber.Text;
                item4.SubItems[this.ColumnIndex("OPMERKING1")].Text = this.txtRemark1.Text.Trim();
                item4.SubItems[this.ColumnIndex("OPMERKING2")].Text = this.txtRemark2.Text.Trim();
                item4.SubItems[this.ColumnIndex("OPMERKING3")].Text = this.txtRemark3.Text.Trim();
                item4.SubItems[this.ColumnIndex("OPMERKING4")].Text = this.txtRemark4.Text.Trim();
                // Repaint after all sub-items are updated.
                this.blvKlassiek.EndUpdate();
            }
            // Sends the queued statements in their queued order.
            if (list.Count > 0)
            {
                this.Commands._ExecuteCommands(list);
            }
            // Leaves create mode and re-bases the rissi snapshot, so a later save does not see the
            // same rissi change again.
            this.lblMod.Text = "0";
            this.txtRissiCode.Tag = this.txtRissiCode.Text.Trim();
            return true;
        }

        /// <summary>
        /// Variant of SaveRecord that keys rows on sObj, sSub and sMk instead of the location
        /// labels. It validates through errorProvider, does not touch the list view, and reloads
        /// measurementData afterwards. Returns false when a text box has an error or the changed
        /// key already exists.
        /// </summary>
        private bool SaveMeasurement()
        {
            // Marks empty material or metcoa codes; the loop below turns any text box error into a
            // refusal.
            if (this.txtMatNrCode.Text.Equals(""))
            {
                this.errorProvider.SetError(this.txtMatNrCode, "Исправьте");
            }
            if (this.txtMetCoaCode.Text.Equals(""))
            {
                this.errorProvider.SetError(this.txtMetCoaCode, "Исправьте");
            }
            string cmdText = "";
            bool flag = false;
            foreach (Control control in this.Controls)
            {
                if ((control is TextBox) && !this.errorProvider.GetError(control).Equals(""))
                {
                    MessageBox.Show("Проверьте Измерение. Во вкладках, где есть красный восклицательный знак, должны быть указаны данные", "Сохранение измерения");
                    flag = true;
                    break;
                }
            }
            if (flag)
            {
                return false;
            }
            // Only text boxes are compared here; combo selections are not part of this method's
            // change check.
            bool flag2 = false;
            foreach (Control control2 in this.Controls)
            {
                if ((control2 is TextBox) && !((TextBox)control2).Tag.ToString().Equals(((TextBox)control2).Text.ToString()))
                {
                    flag2 = true;
                    break;
                }
            }
            List<OdbcCommand> list = new List<OdbcCommand>();
            OdbcCommand item2;
            if (flag2)
            {
                bool flag3 = false;
                if (!this.txtSerial.Text.ToString().Equals(this.txtSerial.Tag.ToString()))
                {
                    flag3 = true;
                }
                if (!this.txtMatNrCode.Text.ToString().Equals(this.txtMatNrCode.Tag.ToString()))
                {
                    flag3 = true;
                }
                if (!this.txtMetCoaCode.Text.ToString().Equals(this.txtMetCoaCode.Tag.ToString()))
                {
                    flag3 = true;
                }
                if (!this.txtLocDetCode.Text.ToString().Equals(this.txtLocDetCode.Tag.ToString()))
                {
                    flag3 = true;
                }
                if (!this.txtRefTemp.Text.ToString().Equals(this.txtRefTemp.Tag.ToString()))
                {
                    flag3 = true;
                }
                if (!this.txtRissiCode.Text.ToString().Equals(this.txtRissiCode.Tag.ToString()))
                {
                    flag3 = true;
                }
                if (flag3)
                {
                    bool flag4 = false;
                    cmdText = "select * from bPads where BPKLANTCODE=" + this.sKlant + " and BPOBJECTCODE=" + this.sObj + " and BPSUBOBJECTCODE=" + this.sSub + " and BPMATTYPECODE=" + this.sMk + " and BPSERIAL=? and BPMATAPPCODE=? and BPFACTAPPCODE=? and BPFACTTYPECODE=? and BPALGAPPCODE=? and BPRISSICODE=?";
                    DataTable table = this.Commands._GetTableB(cmdText, this.txtSerial.Text, this.txtMatNrCode.Text, this.txtMetCoaCode.Text, this.txtLocDetCode.Text, this.txtRefTemp.Text, this.txtRissiCode.Text);
                    if (table.Rows.Count > 0)
                    {
                        flag4 = true;
                    }
                    if (flag4)
                    {
                        MessageBox.Show("Это элемент уже есть в Используемых Элементах", "Сохранение измерения");
                        return false;
                    }
                    // Unlike SaveRecord, create mode adds no list row and passes txtBeopBdh
                    // through without replacing commas.
                    if (this.lblMod.Text.Equals("Создать"))
                    {
                        cmdText = string.Concat(new object[] { "insert into bads values (", this.sKlant, ",", this.sObj, ",", this.sSub, ",", this.sMk, ",?,?,?,?,?,?,?,?)" });
                        this.ExecuteSql(cmdText, this.txtSerial.Text, this.txtLocatCode.Text, this.txtMatNrCode.Text, this.txtMetCoaCode.Text, this.txtLocDetCode.Text, this.txtRefTemp.Text, this.txtRissiCode.Text, this.txtBeopBdh.Text);
                        this.txtMatNrCode.Tag = this.txtMatNrCode.Text;
                        this.txtMetCoaCode.Tag = this.txtMetCoaCode.Text;
                        this.txtLocDetCode.Tag = this.txtLocDetCode.Text;
                        this.txtRissiCode.Tag = this.txtRissiCode.Text;
                        this.txtSerial.Tag = this.txtSerial.Text;
                        this.txtLocatCode.Tag = this.txtLocatCode.Text;
                        this.txtRefTemp.Tag = this.txtRefTemp.Text;
                        this.txtBeopBdh.Tag = this.txtBeopBdh.Text;
                    }
                    // SET part from the new values, WHERE part from the Tags, which here are the
                    // pre-edit values unless create mode has just overwritten them.
                    string keyText = string.Concat(new string[] { StringTable.cau(62427), this.txtSerial.Text, ",", this.txtMatNrCode.Text, ",", this.txtMetCoaCode.Text, ",", this.txtLocDetCode.Text, ",", this.txtRefTemp.Text, ",", this.txtLocatCode.Text, StringTable.cau(26394), this.sKlant, StringTable.cau(4226), this.sObj, StringTable.cau(4273), this.sSub, StringTable.cau(5103), this.sMk, StringTable.cau(43544), _Quote(this.txtSerial.Tag.ToString()), StringTable.cau(62131), _Quote(this.txtMatNrCode.Tag.ToString()), StringTable.cau(62112), _Quote(this.txtMetCoaCode.Tag.ToString()), StringTable.cau(62801), _Quote(this.txtLocDetCode.Tag.ToString()), StringTable.cau(62796), _Quote(this.txtRefTemp.Tag.ToString()), "'" });
                    string updateText = string.Concat(new string[] { StringTable.cau(63310), this.txtWarmth.Text, ",", this.txtDifference.Text.Replace(',', '.'), ",", this.txtTeterPlaatse.Text, ",", this.txtAlgMetCode.Text, ",", this.txtSchadingCode.Text, ",", this.txtBeopBdh.Text, StringTable.cau(26394), this.sKlant, StringTable.cau(4226), this.sObj, StringTable.cau(4273), this.sSub, StringTable.cau(5103), this.sMk, StringTable.cau(43544), _Quote(this.txtSerial.Text), StringTable.cau(62131), _Quote(this.txtMatNrCode.Text), StringTable.cau(62112), _Quote(this.txtMetCoaCode.Text), StringTable.cau(62801), _Quote(this.txtLocDetCode.Text), StringTable.cau(62796), _Quote(this.txtRefTemp.Text), StringTable.cau(63275), _Quote(this.txtBeopBdh.Text), "'" });
                    item2 = new OdbcCommand(StringTable.cau(62073) + keyText);
                    list.Add(item2);
                    item2 = new OdbcCommand(StringTable.cau(62058) + keyText);
                    list.Add(item2);
                    item2 = new OdbcCommand(StringTable.cau(61983) + keyText);
                    list.Add(item2);
                    item2 = new OdbcCommand(StringTable.cau(61952) + keyText);
                    list.Add(item2);
                    item2 = new OdbcCommand(StringTable.cau(62005) + keyText);
                    list.Add(item2);
                    item2 = new OdbcCommand(updateText);
                    list.Add(item2);
                    // Extra statement when the rissi code changed, matching the old code held in
                    // Tag.
                    if (!this.txtRissiCode.Text.ToString().Equals(this.txtRissiCode.Tag.ToString()))
                    {
                        cmdText = string.Concat(new string[] { StringTable.cau(63448), this.txtWarmth.Text, ",", this.txtDifference.Text.Replace(',', '.'), ",", this.txtTeterPlaatse.Text, ",", this.txtAlgMetCode.Text, ",", this.txtSchadingCode.Text, ",", this.txtRissiCode.Text, ",", this.txtBeopBdh.Text, StringTable.cau(26394), this.sKlant, StringTable.cau(4226), this.sObj, StringTable.cau(4273), this.sSub, StringTable.cau(5103), this.sMk, StringTable.cau(43544), _Quote(this.txtSerial.Text), StringTable.cau(62131), _Quote(this.txtMatNrCode.Text), StringTable.cau(62112), _Quote(this.txtMetCoaCode.Text), StringTable.cau(62801), _Quote(this.txtLocDetCode.Text), StringTable.cau(62796), _Quote(this.txtRefTemp.Text), StringTable.cau(62847), _Quote(this.txtRissiCode.Tag.ToString()), "'" });
                        item2 = new OdbcCommand(cmdText);
                        list.Add(item2);
                    }
                }
                // Final update from current values, queued after any re-key statements.
                cmdText = string.Concat(new string[] { StringTable.cau(63310), this.txtWarmth.Text, ",", this.txtDifference.Text.Replace(',', '.'), ",", this.txtTeterPlaatse.Text, ",", this.txtAlgMetCode.Text, ",", this.txtSchadingCode.Text, ",", this.txtBeopBdh.Text, StringTable.cau(26394), this.sKlant, StringTable.cau(4226), this.sObj, StringTable.cau(4273), this.sSub, StringTable.cau(5103), this.sMk, StringTable.cau(43544), _Quote(this.txtSerial.Text), StringTable.cau(62131), _Quote(this.txtMatNrCode.Text), StringTable.cau(62112), _Quote(this.txtMetCoaCode.Text), StringTable.cau(62801), _Quote(this.txtLocDetCode.Text), StringTable.cau(62796), _Quote(this.txtRefTemp.Text), StringTable.cau(62847), _Quote(this.txtRissiCode.Text), StringTable.cau(63275), _Quote(this.txtBeopBdh.Text), "'" });
                item2 = new OdbcCommand(cmdText);
                list.Add(item2);
            }
            if (list.Count > 0)
            {
                this.Commands._ExecuteCommands(list);
            }
            this.lblMod.Text = "0";
            // Reloads the measurements for the sObj/sSub/sMk key into a new DataSet.
            cmdText = string.Concat(new string[] { StringTable.cau(31232), this.sKlant, StringTable.cau(4226), this.sObj, StringTable.cau(4273), this.sSub, StringTable.cau(5103), this.sMk, StringTable.cau(63402) });
            OdbcDataAdapter adapter = this.CreateAdapter(cmdText);
            this.measurementData = new DataSet();
            adapter.Fill(this.measurementData);
            adapter.Dispose();
            // Re-bases the rissi snapshot, as SaveRecord does.
            this.txtRissiCode.Tag = this.txtRissiCode.Text.Trim();
            return true;
        }

        /// <summary>
        /// Leave handler for the "bpp", "bqf", "bqg" and "bqy" boxes. It selects the paired combo
        /// item whose Value equals the typed text, or restores the text from Tag when no item
        /// matches. For example, typing 7 in "bqf" when cbbSchading has no value "7" puts the old
        /// text back. Unlike LookupTextBox_Leave, a match does not update Tag.
        /// </summary>
        private void CodeTextBox_Leave(object sender, EventArgs e)
        {
            if (this.bChgRec)
            {
                return;
            }
            TextBox box = (TextBox)sender;
            // Nothing was edited since the snapshot.
            if (box.Text.ToString().Equals(box.Tag.ToString()))
            {
                return;
            }
            ComboBox box2 = null;
            switch (box.Name)
            {
                case "bpp":
                    box2 = this.cbbAlgMetCode;
                    break;

                case "bqf":
                    box2 = this.cbbSchading;
                    break;

                case "bqg":
                    box2 = this.cbbRenovorder;
                    break;
            }
            // The name is compared with a StringTable entry rather than a literal.
            if (box.Name.Equals(StringTable.cau(63006)))
            {
                this.ComputeBeschouwCode();
            }
            // Boxes without a paired combo, such as "bqy", stop here.
            if (box2 == null)
            {
                return;
            }
            // Prevents the SelectedIndex change below from echoing back into the text box through
            // Combo_SelectedIndexChanged.
            this.bChgRec = true;
            bool flag = false;
            for (int i = 0; i < box2.Items.Count; i++)
            {
                klassiek_wijzig.cbbItem item = box2.Items[i] as klassiek_wijzig.cbbItem;
                if (item.Value.Equals(box.Text))
                {
                    flag = true;
                    box2.SelectedIndex = i;
                    break;
                }
            }
            if (!flag)
            {
                box.Text = box.Tag.ToString();
            }
            this.bChgRec = false;
        }

        /// <summary>
        /// Leave handler for the key boxes "bpl", "bpt", "bps", "bpr", "bpq" and "bqh". A typed
        /// code is accepted only if the paired combo has an item with that Value; otherwise the
        /// text reverts to Tag. "bpq" is free text and is never looked up.
        /// </summary>
        private void LookupTextBox_Leave(object sender, EventArgs e)
        {
            if (this.bChgRec)
            {
                return;
            }
            this.bChgRec = true;
            TextBox box = (TextBox)sender;
            // Placeholder with no items, so a box whose name matches no case below always reverts.
            ComboBox box2 = new ComboBox();
            if (box.Text.ToString().Equals(box.Tag.ToString()))
            {
                this.bChgRec = false;
                return;
            }
            // Material code unchanged from the last shown or saved value.
            if (box.Name.Equals("bpt") && box.Text.Equals(this.lblMtNr.Text))
            {
                this.bChgRec = false;
                return;
            }
            switch (box.Name)
            {
                case "bpt":
                    box2 = this.cbbMatNrCode;
                    break;

                case "bps":
                    box2 = this.cbbMetCoaCode;
                    break;

                case "bpr":
                    box2 = this.cbbLocDetCode;
                    break;

                case "bpl":
                    box2 = this.cbbSerial;
                    break;

                case "bpq":
                    this.bChgRec = false;
                    return;

                case "bqh":
                    box2 = this.cbbRissicode;
                    break;

                case "bpp":
                    box2 = this.cbbAlgMetCode;
                    break;

                case "bqf":
                    box2 = this.cbbSchading;
                    break;

                case "bqg":
                    box2 = this.cbbRenovorder;
                    break;
            }
            bool flag = false;
            for (int i = 0; i < box2.Items.Count; i++)
            {
                klassiek_wijzig.cbbItem item = box2.Items[i] as klassiek_wijzig.cbbItem;
                if (item.Value.Equals(box.Text))
                {
                    box2.SelectedIndex = i;
                    flag = true;
                    // Stores the accepted text in Tag.
                    box.Tag = box.Text;
                    break;
                }
            }
            if (!flag)
            {
                box.Text = box.Tag.ToString();
                this.bChgRec = false;
                return;
            }
            // A new rissi code changes the looked-up values, so lblDH is recomputed.
            if (box.Name.Equals("bqh"))
            {
                this.ComputeBeschouwCode();
            }
            this.bChgRec = false;
        }

        private void klassiek_wijzig_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Arrow and page keys move between records; KeyPreview makes the form see them before the
        /// focused control does. Up and PageUp call the next handler, Down and PageDown the
        /// previous one, and each saves first.
        /// </summary>
        private void klassiek_wijzig_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.Up:
                    this.btnNext_Click(null, null);
                    break;

                case Keys.Down:
                    this.btnPrev_Click(null, null);
                    break;

                case Keys.PageUp:
                    this.btnNext_Click(null, null);
                    break;

                case Keys.PageDown:
                    this.btnPrev_Click(null, null);
                    break;
            }
        }

        /// <summary>
        /// Discards edits: every top-level text box gets its Tag value back and loses its error
        /// mark, the paired combos are reselected, and the combo indices and radio groups are
        /// restored from their Tags.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.bChgRec = true;
            foreach (Control control in this.Controls)
            {
                if (control is TextBox)
                {
                    ((TextBox)control).Text = ((TextBox)control).Tag.ToString();
                    this.errorProvider.SetError((TextBox)control, "");
                    ComboBox cmbB = null;
                    switch (((TextBox)control).Name)
                    {
                        case "bpt":
                            cmbB = this.cbbMatNrCode;
                            break;

                        case "bps":
                            cmbB = this.cbbMetCoaCode;
                            break;

                        case "bpl":
                            cmbB = this.cbbSerial;
                            break;

                        case "bpr":
                            cmbB = this.cbbLocDetCode;
                            break;

                        case "bpp":
                            cmbB = this.cbbAlgMetCode;
                            break;

                        case "bqh":
                            cmbB = this.cbbRissicode;
                            break;

                        case "bqf":
                            cmbB = this.cbbSchading;
                            break;

                        case "bqg":
                            cmbB = this.cbbRenovorder;
                            break;
                    }
                    if (cmbB != null)
                    {
                        this.SelectComboValue(((TextBox)control).Text, cmbB);
                    }
                }
            }
            // These Tags hold index strings written by ShowRecord or btnAccept_Click; "-1" clears
            // the selection.
            this.cbbScheding.SelectedIndex = int.Parse(this.cbbScheding.Tag.ToString());
            this.cbbBegKode.SelectedIndex = int.Parse(this.cbbBegKode.Tag.ToString());
            // Filter Tag "1" restores radNotOgf, any other value radOgf.
            this.radOgf.Checked = true;
            if (this.panFilter.Tag.ToString().Equals("1"))
            {
                this.radNotOgf.Checked = true;
            }
            // Besow Tag "2" restores radFromTa, "3" radFromPlano, anything else radNoValue.
            this.radNoValue.Checked = true;
            if (this.panBesowCode.Tag.ToString().Equals("2"))
            {
                this.radFromTa.Checked = true;
            }
            else if (this.panBesowCode.Tag.ToString().Equals("3"))
            {
                this.radFromPlano.Checked = true;
            }
            this.bChgRec = false;
        }

        /// <summary>
        /// KeyPress filter that lets through only '.', backspace and the letters M, S, m and s;
        /// setting Handled to true swallows any other key.
        /// </summary>
        private void LetterKeyPress(object sender, KeyPressEventArgs e)
        {
            bool flag = true;
            if (e.KeyChar == '.')
            {
                flag = false;
            }
            if (e.KeyChar == '\b')
            {
                flag = false;
            }
            if (e.KeyChar == 'M')
            {
                flag = false;
            }
            if (e.KeyChar == 'S')
            {
                flag = false;
            }
            if (e.KeyChar == 'm')
            {
                flag = false;
            }
            if (e.KeyChar == 's')
            {
                flag = false;
            }
            e.Handled = flag;
        }

        /// <summary>
        /// Deletes the shown record from the database and the list, then shows the row that moved
        /// into its place. Any exception, including a failed connection, ends in the message box;
        /// statements that already ran stay applied.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.blvKlassiek.FocusedItem == null)
            {
                return;
            }
            try
            {
                bool flag = false;
                // Query keyed on the pre-edit Tag values without rissi code. Its first cell is
                // read as a number below.
                string text = string.Concat(new string[] { StringTable.cau(63010), this.sKlant, " and BPOBJECTCODE=", this.lblLocat.Text, " and BPSUBOBJECTCODE=", this.lblSubValue.Text, " and BPMATTYPECODE=", this.lblMtypeValue.Text, " and BPSERIAL='", _Quote(this.txtSerial.Tag.ToString()), "' and BPMATAPPCODE='", _Quote(this.txtMatNrCode.Tag.ToString()), "' and BPFACTAPPCODE='", _Quote(this.txtMetCoaCode.Tag.ToString()), "' and BPFACTTYPECODE='", _Quote(this.txtLocDetCode.Tag.ToString()), "' and BPALGAPPCODE='", _Quote(this.txtRefTemp.Tag.ToString()), "'" });
                OdbcDataAdapter adapter = this.CreateAdapter(text);
                DataSet set = new DataSet();
                adapter.Fill(set);
                adapter.Dispose();
                // A value above 1 sets flag, which skips the last delete statement, so the row
                // that matches without the rissi code is kept.
                if (int.Parse(set.Tables[0].Rows[0][0].ToString()) > 1)
                {
                    flag = true;
                }
                set.Dispose();
                // WHERE clause that includes the old rissi code. Each of the four statements runs
                // on its own connection in this order.
                text = string.Concat(new string[] { StringTable.cau(63223), this.sKlant, " and BPOBJECTCODE=", this.lblLocat.Text, " and BPSUBOBJECTCODE=", this.lblSubValue.Text, " and BPMATTYPECODE=", this.lblMtypeValue.Text, " and BPSERIAL='", _Quote(this.txtSerial.Tag.ToString()), "' and BPMATAPPCODE='", _Quote(this.txtMatNrCode.Tag.ToString()), "' and BPFACTAPPCODE='", _Quote(this.txtMetCoaCode.Tag.ToString()), "' and BPFACTTYPECODE='", _Quote(this.txtLocDetCode.Tag.ToString()), "' and BPALGAPPCODE='", _Quote(this.txtRefTemp.Tag.ToString()), "' and BPRISSICODE='", _Quote(this.txtRissiCode.Tag.ToString()), "'" });
                this.ExecuteSql(StringTable.cau(63202) + text);
                this.ExecuteSql(StringTable.cau(63120) + text);
                this.ExecuteSql(StringTable.cau(63118) + text);
                this.ExecuteSql(StringTable.cau(63164) + text);
                if (!flag)
                {
                    text = string.Concat(new string[] { StringTable.cau(6822), this.sKlant, " and BPOBJECTCODE=", this.lblLocat.Text, " and BPSUBOBJECTCODE=", this.lblSubValue.Text, " and BPMATTYPECODE=", this.lblMtypeValue.Text, " and BPSERIAL='", _Quote(this.txtSerial.Tag.ToString()), "' and BPMATAPPCODE='", _Quote(this.txtMatNrCode.Tag.ToString()), "' and BPFACTAPPCODE='", _Quote(this.txtMetCoaCode.Tag.ToString()), "' and BPFACTTYPECODE='", _Quote(this.txtLocDetCode.Tag.ToString()), "' and BPALGAPPCODE='", _Quote(this.txtRefTemp.Tag.ToString()), "'" });
                    this.ExecuteSql(text);
                }
                // Example: deleting row 3 of 6 removes it, sets the index to 2, and the
                // next-handler shows index 3, the former row 4. Deleting the last row 5 leaves
                // index 4, and the target 5 is clamped to 4.
                this.blvKlassiek.Items[int.Parse(this.lblRecIndex.Text)].Remove();
                this.lblRecIndex.Text = (int.Parse(this.lblRecIndex.Text) - 1).ToString();
                // btnNext_Click calls SaveRecord first. The fields still match their Tags, so that
                // save writes nothing unless something was edited.
                this.btnNext_Click(null, null);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Измерение не было удалено!\r\n" + exception.Message, "Сохранение измерения");
            }
        }

        /// <summary>
        /// Prepares text for a single-quoted SQL literal by doubling quotes and trimming, for
        /// example "O'Neil " becomes "O''Neil". Null or empty input gives null, which string.Concat
        /// turns into an empty string.
        /// </summary>
        public static string _Quote(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
            {
                return null;
            }
            if (strValue.Contains("'"))
            {
                strValue = strValue.Replace("'", "''");
            }
            return strValue.Trim();
        }

        /// <summary>
        /// Saves the current record, then switches to create mode for a new measurement on the same
        /// serial, material, metcoa and locdet codes. The other fields are cleared, reftemp is set
        /// to "0" and the required fields are flagged. The cleared rissi Tag makes the next
        /// SaveRecord see a key change once a rissi code is entered.
        /// </summary>
        private void btnModContinued_Click(object sender, EventArgs e)
        {
            if (this.SaveRecord())
            {
                this.lblMod.Text = "Создать";
                this.txtRissiCode.Tag = (this.txtSchadingCode.Tag = (this.txtRenovatieCode.Tag = ""));
                this.txtRefTemp.Tag = "0";
                this.txtWarmth.Tag = (this.txtTeterPlaatse.Tag = (this.txtDifference.Tag = ""));
                this.txtRefTemp.Text = "0";
                this.txtWarmth.Text = (this.txtTeterPlaatse.Text = (this.txtDifference.Text = ""));
                this.txtRissiCode.Text = (this.txtSchadingCode.Text = (this.txtRenovatieCode.Text = ""));
                this.errorProvider.SetError(this.txtMatNrCode, "Обязательное поле!");
                this.errorProvider.SetError(this.txtMetCoaCode, "Обязательное поле!");
                this.errorProvider.SetError(this.txtLocDetCode, "Обязательное поле!");
                this.errorProvider.SetError(this.txtRissiCode, "Обязательное поле!");
                this.lblMtNr.Text = this.txtMatNrCode.Text;
            }
        }

        /// <summary>
        /// Saves and, on success, re-snapshots every Tag so btnBack_Click later reverts to the
        /// saved values rather than the ones first loaded.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            if (!this.SaveRecord())
            {
                return;
            }
            foreach (Control control in this.Controls)
            {
                if (control is TextBox)
                {
                    ((TextBox)control).Tag = ((TextBox)control).Text;
                }
            }
            this.cbbScheding.Tag = this.cbbScheding.SelectedIndex.ToString();
            this.cbbBegKode.Tag = this.cbbBegKode.SelectedIndex.ToString();
            // Stores "0" for radOgf and "1" for radNotOgf, in the same form ShowRecord reads from
            // FILTERCODE.
            this.panFilter.Tag = "0";
            if (this.radNotOgf.Checked)
            {
                this.panFilter.Tag = "1";
            }
            // Stores "1", "2" or "3" for the three radio buttons, matching the prefix
            // ComputeBeschouwCode uses.
            this.panBesowCode.Tag = "1";
            if (this.radFromTa.Checked)
            {
                this.panBesowCode.Tag = "2";
            }
            if (this.radFromPlano.Checked)
            {
                this.panBesowCode.Tag = "3";
            }
        }

        private void klassiek_wijzig_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// KeyPress filter for integer fields: digits, backspace, '-' and '_' pass and every other
        /// key is swallowed. char.IsNumber also accepts non-ASCII numeric characters.
        /// </summary>
        private void DigitKeyPress(object sender, KeyPressEventArgs e)
        {
            bool flag = true;
            if (char.IsNumber(e.KeyChar))
            {
                flag = false;
            }
            if (e.KeyChar == '\b')
            {
                flag = false;
            }
            if (e.KeyChar == '-')
            {
                flag = false;
            }
            if (e.KeyChar == '_')
            {
                flag = false;
            }
            e.Handled = flag;
        }

        /// <summary>
        /// KeyPress filter for decimal fields: digits, comma and backspace pass. A '.' is swallowed
        /// and re-sent as ',', which arrives as a new key press and passes. The save methods turn
        /// the comma back into a dot for SQL.
        /// </summary>
        private void DecimalKeyPress(object sender, KeyPressEventArgs e)
        {
            bool flag = true;
            if (char.IsNumber(e.KeyChar))
            {
                flag = false;
            }
            if (e.KeyChar == ',')
            {
                flag = false;
            }
            if (e.KeyChar == '\b')
            {
                flag = false;
            }
            if (e.KeyChar == '.')
            {
                flag = true;
                SendKeys.Send(",");
            }
            e.Handled = flag;
        }

        /// <summary>
        /// Loads the per-customer lookup lists into the combos, keeps matAppTable and warningsView
        /// for later lookups, builds beschouwCodes, and sets up remark autocomplete. It must run
        /// before ShowRecord, which selects values in these combos.
        /// </summary>
        private void LoadLookups()
        {
            string cmdText = "";
            cmdText = StringTable.cau(63862) + this.sKlant + StringTable.cau(63793);
            DataTable table2 = this.Commands._GetTableB(cmdText);
            // No blank entry in the material list (withEmpty 0).
            this.FillCombo(table2, this.cbbMatNrCode, 0);
            table2.Dispose();
            cmdText = StringTable.cau(63791) + this.sKlant + "'";
            this.matAppTable = this.Commands._GetTableB(cmdText);
            cmdText = StringTable.cau(63902) + this.sKlant + StringTable.cau(63568);
            table2 = this.Commands._GetTableB(cmdText);
            this.FillCombo(table2, this.cbbAlgMetCode, 1);
            table2.Dispose();
            cmdText = StringTable.cau(63552) + this.sKlant + StringTable.cau(63490);
            table2 = this.Commands._GetTableB(cmdText);
            this.FillCombo(table2, this.cbbRissicode, 0);
            table2.Dispose();
            cmdText = StringTable.cau(63638) + this.sKlant + StringTable.cau(63490);
            this.warningsTable = this.Commands._GetTableB(cmdText);
            // Sorting by the lookup column is what lets Find search warningsView by rissi code.
            this.warningsView = new DataView(this.warningsTable, "", StringTable.cau(4411), DataViewRowState.CurrentRows);
            cmdText = StringTable.cau(63666) + this.sKlant + StringTable.cau(64355);
            table2 = this.Commands._GetTableB(cmdText);
            this.FillCombo(table2, this.cbbScheding, 1);
            // This write goes to the old array, which is replaced on the next line.
            this.beschouwCodes[0] = "";
            // One slot more than the rows, so row i lands at i + 1, the same index as its item in
            // cbbScheding after the blank first entry. Slot 0 of the new array stays null.
            this.beschouwCodes = new string[table2.Rows.Count + 1];
            for (int i = 0; i < table2.Rows.Count; i++)
            {
                string str = "";
                // Reads the first nine characters of "vwrianct" from right to left and records 9 -
                // j for each '1'. For "100000001", j = 8 gives "1-" and j = 0 gives "9-", so the
                // result is "1-9-". Shorter values make Substring throw.
                for (int j = 8; j > -1; j--)
                {
                    if (table2.Rows[i]["vwrianct"].ToString().Substring(j, 1).Equals("1"))
                    {
                        str = str + (9 - j).ToString() + "-";
                    }
                }
                this.beschouwCodes[i + 1] = str;
            }
            table2.Dispose();
            cmdText = StringTable.cau(64259) + this.sKlant + StringTable.cau(63568);
            table2 = this.Commands._GetTableB(cmdText);
            this.FillCombo(table2, this.cbbSchading, 1);
            table2.Dispose();
            cmdText = StringTable.cau(64453) + this.sKlant + StringTable.cau(63568);
            table2 = this.Commands._GetTableB(cmdText);
            this.FillCombo(table2, this.cbbRenovorder, 1);
            table2.Dispose();
            cmdText = StringTable.cau(64391) + this.sKlant + StringTable.cau(63568);
            table2 = this.Commands._GetTableB(cmdText);
            this.FillCombo(table2, this.cbbLocDetCode, 0);
            table2.Dispose();
            Console.WriteLine("Loading complete klassiek meting scherm - " + DateTime.Now.ToString("dd-MM-yyyy HH:MM:ss"));
            // The remark suggestion lists come from ConditionLoader, using this form's customer
            // code and connection string.
            ConditionLoader complete = new ConditionLoader();
            this.remarkSuggestions = complete.BuildConditionList(this.sKlant, this.sConnection, "OPMERKING");
            this.remark2Suggestions = complete.BuildConditionList(this.sKlant, this.sConnection, "OPMERKING2");
            this.txtRemark2.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.txtRemark3.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.txtRemark2.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtRemark3.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtRemark2.AutoCompleteCustomSource.AddRange(this.remarkSuggestions);
            this.txtRemark3.AutoCompleteCustomSource.AddRange(this.remark2Suggestions);
            Console.WriteLine("Autocomplete complete- " + DateTime.Now.ToString("dd-MM-yyyy HH:MM:ss"));
        }

        /// <summary>
        /// Replaces the combo's items with one cbbItem per row, showing "omschrijving" with the
        /// value from the lookup column. With withEmpty 1 a blank item with value "0" comes first,
        /// and the handlers treat "0" as no choice.
        /// </summary>
        private void FillCombo(DataTable table, ComboBox box, int withEmpty)
        {
            ComboBox.ObjectCollection items = box.Items;
            items.Clear();
            if (withEmpty.Equals(1))
            {
                box.Items.Add(new klassiek_wijzig.cbbItem("", "0"));
            }
            foreach (DataRow row in table.Rows)
            {
                box.Items.Add(new klassiek_wijzig.cbbItem(row["omschrijving"].ToString().Trim(), row[StringTable.cau(4411)].ToString().Trim()));
            }
        }

        /// <summary>
        /// Rebuilds the code list in cbbBegKode for the chosen cbbScheding entry, or clears and
        /// disables it for the blank entry. The index into beschouwCodes is parsed from the item's
        /// Value.
        /// </summary>
        private void cbbScheding_Changed(object sender, EventArgs e)
        {
            if (this.bChgRec)
            {
                return;
            }
            if (this.cbbScheding.SelectedItem == null)
            {
                return;
            }
            klassiek_wijzig.cbbItem item = this.cbbScheding.SelectedItem as klassiek_wijzig.cbbItem;
            if (item.Value.Equals("0"))
            {
                this.cbbBegKode.SelectedValue = "";
                this.cbbBegKode.Enabled = false;
                return;
            }
            string str = this.beschouwCodes[int.Parse(item.Value)];
            string[] parts = str.Split(new char[] { '-' });
            this.cbbBegKode.Items.Clear();
            for (int i = 0; i < parts.Length; i++)
            {
                // Lists end with '-', so splitting "1-9-" yields "1", "9" and a trailing empty
                // part that stops the loop.
                if (parts[i].Equals(""))
                {
                    break;
                }
                this.cbbBegKode.Items.Add(parts[i]);
            }
            this.cbbBegKode.Enabled = true;
        }

        /// <summary>
        /// Fills cbbBegKode from beschouwCodes at the given index, such as "1" and "9" for "1-9-".
        /// The control is enabled only when at least one code is added. A bad index or the null
        /// slot 0 throws inside the try and is ignored, and the list keeps its earlier items if the
        /// failure comes before Clear.
        /// </summary>
        private void FillBegKodes(string schedingIndex)
        {
            try
            {
                string[] parts = this.beschouwCodes[int.Parse(schedingIndex)].Split(new char[] { '-' });
                this.cbbBegKode.Items.Clear();
                for (int i = 0; i < parts.Length; i++)
                {
                    if (parts[i].Equals(""))
                    {
                        break;
                    }
                    this.cbbBegKode.Items.Add(parts[i]);
                    this.cbbBegKode.Enabled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Selects the item whose Value equals value. When nothing matches, the current selection
        /// is left as it is.
        /// </summary>
        private void SelectComboValue(string value, ComboBox box)
        {
            // An empty value selects the first item and sets Tag to "0"; on a combo without items
            // the exception is ignored.
            if (value.Equals(""))
            {
                try
                {
                    box.Text = "";
                    box.Tag = "0";
                    box.SelectedIndex = 0;
                }
                catch
                {
                }
                return;
            }
            for (int i = 0; i < box.Items.Count; i++)
            {
                klassiek_wijzig.cbbItem items = box.Items[i] as klassiek_wijzig.cbbItem;
                if (items.Value.Equals(value))
                {
                    box.SelectedIndex = i;
                    break;
                }
            }
            // "cbbLocatCode" is the Name given to cbbMatNrCode. A material code that differs from
            // its snapshot refreshes the metcoa choices.
            if (box.Name.Equals("cbbLocatCode") && !this.txtMatNrCode.Text.Equals(this.txtMatNrCode.Tag.ToString()))
            {
                this.FillMetCoaCombo();
            }
        }

        /// <summary>
        /// Fills cbbMetCoaCode, with no blank entry and sorted by RISSICODE, with the matAppTable
        /// rows whose MATAPPCODE equals the current material text.
        /// </summary>
        private void FillMetCoaCombo()
        {
            DataView view = new DataView(this.matAppTable, "MATAPPCODE='" + this.txtMatNrCode.Text + "'", "RISSICODE", DataViewRowState.CurrentRows);
            this.cbbMetCoaCode.Items.Clear();
            foreach (DataRowView view2 in view)
            {
                this.cbbMetCoaCode.Items.Add(new klassiek_wijzig.cbbItem(view2["omschrijving"].ToString().Trim(), view2["RISSICODE"].ToString().Trim()));
            }
        }

        /// <summary>
        /// Copies the chosen item's Value into the paired text box, with "0" shown as empty. The
        /// switch matches the Names set in InitializeComponent: "cbbLocatCode" is cbbMatNrCode,
        /// "cbbLocdetCode" is cbbSerial, "cbbLocdetcode" is cbbAlgMetCode and "cbbAlgmetCode" is
        /// cbbLocDetCode. Renaming a control breaks its pairing.
        /// </summary>
        private void Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.bChgRec)
            {
                return;
            }
            this.bChgRec = true;
            ComboBox box = sender as ComboBox;
            TextBox box2 = null;
            switch (box.Name)
            {
                case "cbbLocatCode":
                    box2 = this.txtMatNrCode;
                    break;

                case "cbbMetcoaCode":
                    box2 = this.txtMetCoaCode;
                    break;

                case "cbbLocdetCode":
                    box2 = this.txtSerial;
                    break;

                case "cbbLocdetcode":
                    box2 = this.txtAlgMetCode;
                    break;

                case "cbbRissicode":
                    box2 = this.txtRissiCode;
                    break;

                case "cbbAlgmetCode":
                    box2 = this.txtLocDetCode;
                    break;

                case "cbbSchading":
                    box2 = this.txtSchadingCode;
                    break;

                case "cbbRenovorder":
                    box2 = this.txtRenovatieCode;
                    break;
            }
            klassiek_wijzig.cbbItem selectedItem = box.SelectedItem as klassiek_wijzig.cbbItem;
            if (box2 != null)
            {
                box2.Text = selectedItem.Value;
                if (box2.Text == "0")
                {
                    box2.Text = "";
                }
            }
            // Choosing the blank scheding entry clears and disables cbbBegKode; any other entry
            // refills it by SelectedIndex and selects the first code.
            if (box.Name == "cbbScheding")
            {
                if (selectedItem.Value == "0")
                {
                    this.cbbBegKode.Text = "";
                    this.cbbBegKode.Enabled = false;
                    box.SelectedIndex = 0;
                }
                else
                {
                    this.FillBegKodes(box.SelectedIndex.ToString());
                    if (this.cbbBegKode.Items.Count > 0)
                    {
                        this.cbbBegKode.SelectedIndex = 0;
                    }
                }
            }
            // When the material choice changes, the metcoa list is rebuilt and its first item
            // selected. bChgRec is still true, so cbbMetCoaCode's own SelectedIndexChanged returns
            // at once and txtMetCoaCode is not rewritten here.
            if (box.Name.Equals("cbbLocatCode") && !box.Text.Equals(box.Tag))
            {
                this.FillMetCoaCombo();
                if (this.cbbMetCoaCode.Items.Count > 0)
                {
                    this.cbbMetCoaCode.SelectedIndex = 0;
                }
                box.Tag = box.Text;
            }
            if (box.Name.Equals("cbbRissicode"))
            {
                this.ComputeBeschouwCode();
            }
            this.bChgRec = false;
        }

        /// <summary>
        /// Maps each list view column Name to its position so rows can be read by column name. The
        /// view is sorted on Name because DataView.Find needs a sort, and with DataTable's default
        /// CaseSensitive of false the lookup ignores case.
        /// </summary>
        private void BuildColumnIndex()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name");
            table.Columns.Add("Index");
            for (int i = 0; i < this.blvKlassiek.Columns.Count; i++)
            {
                DataRow row = table.Rows.Add(new object[] { this.blvKlassiek.Columns[i].Name });
                row[1] = i.ToString();
                row.EndEdit();
            }
            this.columnIndexView = new DataView(table, "", "Name", DataViewRowState.CurrentRows);
        }

        /// <summary>
        /// Returns the position of the column with this Name. An unknown name makes Find return -1,
        /// and the indexer then throws.
        /// </summary>
        private int ColumnIndex(string tag)
        {
            int index = this.columnIndexView.Find(tag);
            return int.Parse(this.columnIndexView[index][1].ToString());
        }

        /// <summary>
        /// Reloads the serial choices for the current object and subobject, with a blank first
        /// entry.
        /// </summary>
        private void FillSerialCombo()
        {
            this.cbbSerial.Items.Clear();
            string[] strArray = new string[] { StringTable.cau(64214), this.sKlant, StringTable.cau(40792), this.lblLocat.Text, StringTable.cau(40070), this.lblSubValue.Text, StringTable.cau(63793) };
            string text = string.Concat(strArray);
            DataTable table = this.Commands._GetTableB(text);
            this.FillCombo(table, this.cbbSerial, 1);
            table.Dispose();
        }

        /// <summary>
        /// Mirrors txtRemark3 into the OPMERKING3 column of the current row on every change. It
        /// needs lblRecIndex to hold a valid row index.
        /// </summary>
        private void txtRemark3_Changed(object sender, EventArgs e)
        {
            int num = int.Parse(this.lblRecIndex.Text);
            this.blvKlassiek.Items[num].SubItems[this.ColumnIndex("OPMERKING3")].Text = this.txtRemark3.Text;
        }

        /// <summary>
        /// Builds an insert command for StoreMetingData. It maps the box Name to a field name, then
        /// binds that name, the value and the lblWQ parts in the order 0 to 6, then 8, then 7.
        /// lblWQ must therefore have at least nine '|'-separated parts.
        /// </summary>
        private void StoreMeasurementData(TextBox box, string value)
        {
            OdbcCommand command = new OdbcCommand("insert into StoreMetingData values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)");
            string mtInsBEOP = "";
            switch (box.Name)
            {
                case "bpt":
                    mtInsBEOP = "SERIAL";
                    break;

                case "bps":
                    mtInsBEOP = StringTable.cau(5337);
                    break;

                case "bpr":
                    mtInsBEOP = "LOCDETCODE";
                    break;

                case "bpl":
                    mtInsBEOP = "SERIAL";
                    break;

                case "bqh":
                    mtInsBEOP = "RENOVATIECODE";
                    break;

                case "bpp":
                    mtInsBEOP = "BL";
                    break;

                case "bqf":
                    mtInsBEOP = "FM";
                    break;

                case "bqg":
                    mtInsBEOP = "RISSISOORT";
                    break;
            }
            string[] strArray = this.lblWQ.Text.Split(new char[] { '|' });
            command.Parameters.AddWithValue("", mtInsBEOP);
            command.Parameters.AddWithValue("", value);
            command.Parameters.AddWithValue("", strArray[0]);
            command.Parameters.AddWithValue("", strArray[1]);
            command.Parameters.AddWithValue("", strArray[2]);
            command.Parameters.AddWithValue("", strArray[3]);
            command.Parameters.AddWithValue("", strArray[4]);
            command.Parameters.AddWithValue("", strArray[5]);
            command.Parameters.AddWithValue("", strArray[6]);
            command.Parameters.AddWithValue("", strArray[8]);
            command.Parameters.AddWithValue("", strArray[7]);
        }

        /// <summary>
        /// Each radio toggle recomputes the code so lblDH follows the selection. The event fires
        /// for both the button turned off and the one turned on.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            this.ComputeBeschouwCode();
        }

        /// <summary>
        /// Builds the two-character code from the checked radio ("1" none, "2" radFromTa, "3"
        /// radFromPlano) followed by a class derived from txtBeopBdh. The class is "1" at or below
        /// 1.99 or when the text does not parse, "2" above 1.99, "3" above 9.99, "4" above 29.99
        /// and "5" above 69.99. For example, 15 with radFromTa gives "23". It also refreshes lblDH,
        /// and when no radio is checked the prefix is empty.
        /// </summary>
        private string ComputeBeschouwCode()
        {
            string vRIANCT = "";
            int num = this.warningsView.Find(this.txtRissiCode.Text);
            if (num > -1)
            {
                vRIANCT = this.warningsView[num][StringTable.cau(5916)].ToString().Trim();
            }
            string prefix = "";
            if (this.radNoValue.Checked)
            {
                prefix = "1";
            }
            else if (this.radFromTa.Checked)
            {
                prefix = "2";
            }
            else if (this.radFromPlano.Checked)
            {
                prefix = "3";
            }
            double result = 0.0;
            // Parsed with the current culture, so the comma that DecimalKeyPress inserts counts as
            // a decimal separator only where that culture uses it.
            bool flag = double.TryParse(this.txtBeopBdh.Text, out result);
            string str = "1";
            if (flag)
            {
                if (result > 0.0)
                {
                    str = "1";
                }
                if (result > 1.99)
                {
                    str = "2";
                }
                if (result > 9.99)
                {
                    str = "3";
                }
                if (result > 29.99)
                {
                    str = "4";
                }
                if (result > 69.99)
                {
                    str = "5";
                }
            }
            // A failing _Nen1Gebrek call leaves lblDH at its previous value; the code is returned
            // either way.
            try
            {
                this.lblDH.Text = this.Commands._Nen1Gebrek(vRIANCT, prefix + str).ToString();
            }
            catch
            {
            }
            return prefix + str;
        }

        /// <summary>
        /// Releases the component container, which holds the ErrorProvider, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and attaches the event handlers. The Name strings set
        /// here ("bpl", "bpt", "cbbLocatCode" and the others) are the keys that the switch
        /// statements in the Leave, combo and back handlers match on. Every text box is added
        /// straight to the form, which is why loops over this.Controls reach all of them. Equal
        /// MinimumSize and MaximumSize fix the window size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(klassiek_wijzig));
            this.lblObjectCaption = new Label();
            this.lblSubCaption = new Label();
            this.lblElementInvCaption = new Label();
            this.lblElementNewCaption = new Label();
            this.lblSerialCaption = new Label();
            this.lblLocationCaption = new Label();
            this.lblFactor1Caption = new Label();
            this.lblFactorTypeCaption = new Label();
            this.lblFactor2Caption = new Label();
            this.lblCounterPlaceCaption = new Label();
            this.lblTemperatureCaption = new Label();
            this.lblWarmthCaption = new Label();
            this.txtSerial = new TextBox();
            this.panSub = new Panel();
            this.lblSubValue = new Label();
            this.txtDifference = new TextBox();
            this.txtWarmth = new TextBox();
            this.txtAlgMetCode = new TextBox();
            this.txtRefTemp = new TextBox();
            this.txtLocDetCode = new TextBox();
            this.txtMetCoaCode = new TextBox();
            this.txtMatNrCode = new TextBox();
            this.txtLocatCode = new TextBox();
            this.panMatnrcode = new Panel();
            this.lblLocat = new Label();
            this.lblMtypeCaption = new Label();
            this.lblMtypeValue = new Label();
            this.panMtCode = new Panel();
            this.panObject = new Panel();
            this.lblObjectName = new Label();
            this.panSubobject = new Panel();
            this.lblSubobjectName = new Label();
            this.txtSchadingCode = new TextBox();
            this.txtRenovatieCode = new TextBox();
            this.txtRissiCode = new TextBox();
            this.lblRenovOrderCaption = new Label();
            this.lblRissinrCaption = new Label();
            this.lblScaleCaption = new Label();
            this.lblDefectCaption = new Label();
            this.lblDefectVkCaption = new Label();
            this.txtTeterPlaatse = new TextBox();
            this.errorProvider = new ErrorProvider(this.components);
            this.lblMod = new Label();
            this.btnModContinued = new Button();
            this.btnBack = new Button();
            this.btnDelete = new Button();
            this.btnAccept = new Button();
            this.btnNext = new Button();
            this.btnPrev = new Button();
            this.lblMtNr = new Label();
            this.lblTempCaption = new Label();
            this.txtBeopBdh = new TextBox();
            this.cbbSerial = new ComboBox();
            this.cbbMatNrCode = new ComboBox();
            this.cbbMetCoaCode = new ComboBox();
            this.cbbLocDetCode = new ComboBox();
            this.cbbAlgMetCode = new ComboBox();
            this.cbbRissicode = new ComboBox();
            this.cbbSchading = new ComboBox();
            this.cbbScheding = new ComboBox();
            this.cbbRenovorder = new ComboBox();
            this.lblBoundaryCaption = new Label();
            this.panBesowCode = new Panel();
            this.radFromPlano = new RadioButton();
            this.radFromTa = new RadioButton();
            this.radNoValue = new RadioButton();
            this.lblDH = new Label();
            this.panFilter = new Panel();
            this.radOgf = new RadioButton();
            this.radNotOgf = new RadioButton();
            this.cbbBegKode = new ComboBox();
            this.lblCodeCaption = new Label();
            this.lblRecIndex = new Label();
            this.lblWQ = new Label();
            this.txtRemark2 = new TextBox();
            this.txtRemark3 = new TextBox();
            this.txtNumber = new TextBox();
            this.lblNumberCaption = new Label();
            this.txtRemark1 = new TextBox();
            this.lblWoodCaption = new Label();
            this.txtRemark4 = new TextBox();
            this.lblRemarks = new Label();
            this.panSub.SuspendLayout();
            this.panMatnrcode.SuspendLayout();
            this.panMtCode.SuspendLayout();
            this.panObject.SuspendLayout();
            this.panSubobject.SuspendLayout();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            this.panBesowCode.SuspendLayout();
            this.panFilter.SuspendLayout();
            base.SuspendLayout();
            this.lblObjectCaption.AutoSize = true;
            this.lblObjectCaption.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblObjectCaption.ForeColor = Color.Red;
            this.lblObjectCaption.Location = new Point(12, 9);
            this.lblObjectCaption.Name = "Label1";
            this.lblObjectCaption.Size = new Size(64, 13);
            this.lblObjectCaption.TabIndex = 0;
            this.lblObjectCaption.Text = "Обьект:";
            this.lblSubCaption.AutoSize = true;
            this.lblSubCaption.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSubCaption.ForeColor = Color.Red;
            this.lblSubCaption.Location = new Point(12, 0x1f);
            this.lblSubCaption.Name = "lblSub";
            this.lblSubCaption.Size = new Size(0x3a, 13);
            this.lblSubCaption.TabIndex = 1;
            this.lblSubCaption.Text = "Подобьект:";
            this.lblElementInvCaption.AutoSize = true;
            this.lblElementInvCaption.ForeColor = Color.Red;
            this.lblElementInvCaption.Location = new Point(12, 0x4b);
            this.lblElementInvCaption.Name = "Label64";
            this.lblElementInvCaption.Size = new Size(0x55, 13);
            this.lblElementInvCaption.TabIndex = 2;
            this.lblElementInvCaption.Text = "Элемент_Инв:";
            this.lblElementNewCaption.AutoSize = true;
            this.lblElementNewCaption.Location = new Point(12, 0x61);
            this.lblElementNewCaption.Name = "Label65";
            this.lblElementNewCaption.Size = new Size(0x54, 13);
            this.lblElementNewCaption.TabIndex = 3;
            this.lblElementNewCaption.Text = "Элемент_Нов:";
            this.lblSerialCaption.AutoSize = true;
            this.lblSerialCaption.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSerialCaption.ForeColor = Color.Red;
            this.lblSerialCaption.Location = new Point(12, 0x77);
            this.lblSerialCaption.Name = "Label133";
            this.lblSerialCaption.Size = new Size(0x38, 13);
            this.lblSerialCaption.TabIndex = 4;
            this.lblSerialCaption.Text = "Серийник:";
            this.lblLocationCaption.AutoSize = true;
            this.lblLocationCaption.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblLocationCaption.ForeColor = Color.Red;
            this.lblLocationCaption.Location = new Point(12, 0x8d);
            this.lblLocationCaption.Name = "Label132";
            this.lblLocationCaption.Size = new Size(0x35, 13);
            this.lblLocationCaption.TabIndex = 5;
            this.lblLocationCaption.Text = "Location:";
            this.lblFactor1Caption.AutoSize = true;
            this.lblFactor1Caption.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblFactor1Caption.ForeColor = Color.Red;
            this.lblFactor1Caption.Location = new Point(12, 0xa3);
            this.lblFactor1Caption.Name = "Label38";
            this.lblFactor1Caption.Size = new Size(50, 13);
            this.lblFactor1Caption.TabIndex = 6;
            this.lblFactor1Caption.Text = "Factor 1:";
            this.lblFactorTypeCaption.AutoSize = true;
            this.lblFactorTypeCaption.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblFactorTypeCaption.ForeColor = Color.Red;
            this.lblFactorTypeCaption.Location = new Point(12, 0xb9);
            this.lblFactorTypeCaption.Name = "Label77";
            this.lblFactorTypeCaption.Size = new Size(0x47, 13);
            this.lblFactorTypeCaption.TabIndex = 7;
            this.lblFactorTypeCaption.Text = "Factor type:";
            this.lblFactor2Caption.AutoSize = true;
            this.lblFactor2Caption.Location = new Point(12, 0xcf);
            this.lblFactor2Caption.Name = "Label75";
            this.lblFactor2Caption.Size = new Size(0x35, 13);
            this.lblFactor2Caption.TabIndex = 8;
            this.lblFactor2Caption.Text = "Factor2:";
            this.lblCounterPlaceCaption.AutoSize = true;
            this.lblCounterPlaceCaption.Location = new Point(12, 0xe5);
            this.lblCounterPlaceCaption.Name = "Label74";
            this.lblCounterPlaceCaption.Size = new Size(0x38, 13);
            this.lblCounterPlaceCaption.TabIndex = 9;
            this.lblCounterPlaceCaption.Text = "Teller_Plaats:";
            this.lblTemperatureCaption.AutoSize = true;
            this.lblTemperatureCaption.Location = new Point(12, 0xfb);
            this.lblTemperatureCaption.Name = "Label57";
            this.lblTemperatureCaption.Size = new Size(0x47, 13);
            this.lblTemperatureCaption.TabIndex = 10;
            this.lblTemperatureCaption.Text = "Temperature:";
            this.lblWarmthCaption.AutoSize = true;
            this.lblWarmthCaption.Location = new Point(0xe0, 0xfb);
            this.lblWarmthCaption.Name = "Label56";
            this.lblWarmthCaption.Size = new Size(0x31, 13);
            this.lblWarmthCaption.TabIndex = 11;
            this.lblWarmthCaption.Text = "Warmte:";
            this.txtSerial.Location = new Point(0x7a, 0x48);
            this.txtSerial.MaxLength = 8;
            this.txtSerial.Name = "bpl";
            this.txtSerial.Size = new Size(0x57, 0x16);
            this.txtSerial.TabIndex = 0;
            this.txtSerial.Leave += new EventHandler(this.LookupTextBox_Leave);
            this.panSub.BorderStyle = BorderStyle.FixedSingle;
            this.panSub.Controls.Add(this.lblSubValue);
            this.panSub.Location = new Point(0x7a, 0x1c);
            this.panSub.Name = "mtnr";
            this.panSub.Size = new Size(0x57, 20);
            this.panSub.TabIndex = 0x10;
            this.lblSubValue.AutoSize = true;
            this.lblSubValue.Location = new Point(3, 2);
            this.lblSubValue.Name = "Label47";
            this.lblSubValue.Size = new Size(40, 13);
            this.lblSubValue.TabIndex = 0x1a;
            this.lblSubValue.Text = "Label47";
            this.txtDifference.Location = new Point(0x7a, 0xf8);
            this.txtDifference.MaxLength = 10;
            this.txtDifference.Name = "bpn";
            this.txtDifference.Size = new Size(0x57, 0x16);
            this.txtDifference.TabIndex = 7;
            this.txtDifference.KeyPress += new KeyPressEventHandler(this.DecimalKeyPress);
            this.txtWarmth.Location = new Point(0x7a, 226);
            this.txtWarmth.MaxLength = 4;
            this.txtWarmth.Name = "bpo";
            this.txtWarmth.Size = new Size(0x57, 0x16);
            this.txtWarmth.TabIndex = 6;
            this.txtWarmth.KeyPress += new KeyPressEventHandler(this.DigitKeyPress);
            this.txtAlgMetCode.Location = new Point(0x7a, 0xcc);
            this.txtAlgMetCode.MaxLength = 2;
            this.txtAlgMetCode.Name = "bpp";
            this.txtAlgMetCode.Size = new Size(0x57, 0x16);
            this.txtAlgMetCode.TabIndex = 5;
            this.txtAlgMetCode.Leave += new EventHandler(this.CodeTextBox_Leave);
            this.txtRefTemp.Location = new Point(0x7a, 182);
            this.txtRefTemp.MaxLength = 4;
            this.txtRefTemp.Name = "bpq";
            this.txtRefTemp.Size = new Size(0x57, 0x16);
            this.txtRefTemp.TabIndex = 4;
            this.txtRefTemp.Leave += new EventHandler(this.LookupTextBox_Leave);
            this.txtLocDetCode.Location = new Point(0x7a, 160);
            this.txtLocDetCode.MaxLength = 4;
            this.txtLocDetCode.Name = "bpr";
            this.txtLocDetCode.Size = new Size(0x57, 0x16);
            this.txtLocDetCode.TabIndex = 3;
            this.txtLocDetCode.Leave += new EventHandler(this.LookupTextBox_Leave);
            this.txtMetCoaCode.Location = new Point(0x7a, 0x8a);
            this.txtMetCoaCode.MaxLength = 2;
            this.txtMetCoaCode.Name = "bps";
            this.txtMetCoaCode.Size = new Size(0x57, 0x16);
            this.txtMetCoaCode.TabIndex = 2;
            this.txtMetCoaCode.Leave += new EventHandler(this.LookupTextBox_Leave);
            this.txtMatNrCode.Location = new Point(0x7a, 0x74);
            this.txtMatNrCode.MaxLength = 2;
            this.txtMatNrCode.Name = "bpt";
            this.txtMatNrCode.Size = new Size(0x57, 0x16);
            this.txtMatNrCode.TabIndex = 1;
            this.txtMatNrCode.Leave += new EventHandler(this.LookupTextBox_Leave);
            this.txtLocatCode.Enabled = false;
            this.txtLocatCode.Location = new Point(0x7a, 0x5e);
            this.txtLocatCode.Name = "bpv";
            this.txtLocatCode.ReadOnly = true;
            this.txtLocatCode.Size = new Size(0x57, 0x16);
            this.txtLocatCode.TabIndex = 1;
            this.txtLocatCode.TabStop = false;
            this.panMatnrcode.BorderStyle = BorderStyle.FixedSingle;
            this.panMatnrcode.Controls.Add(this.lblLocat);
            this.panMatnrcode.Location = new Point(0x7a, 6);
            this.panMatnrcode.Name = "panMatnrcode";
            this.panMatnrcode.Size = new Size(0x57, 20);
            this.panMatnrcode.TabIndex = 0x11;
            this.lblLocat.AutoSize = true;
            this.lblLocat.Location = new Point(3, 2);
            this.lblLocat.Name = "lbLocat";
            this.lblLocat.Size = new Size(39, 13);
            this.lblLocat.TabIndex = 0x19;
            this.lblLocat.Text = "lbLocat";
            this.lblMtypeCaption.AutoSize = true;
            this.lblMtypeCaption.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblMtypeCaption.ForeColor = Color.Red;
            this.lblMtypeCaption.Location = new Point(12, 0x35);
            this.lblMtypeCaption.Name = "lblMtype";
            this.lblMtypeCaption.Size = new Size(0x4c, 13);
            this.lblMtypeCaption.TabIndex = 0x19;
            this.lblMtypeCaption.Text = "Вид_Изм:";
            this.lblMtypeValue.AutoSize = true;
            this.lblMtypeValue.Location = new Point(3, 2);
            this.lblMtypeValue.Name = "lbMtype";
            this.lblMtypeValue.Size = new Size(0x24, 13);
            this.lblMtypeValue.TabIndex = 0x1a;
            this.lblMtypeValue.Text = "lbMtype";
            this.panMtCode.BorderStyle = BorderStyle.FixedSingle;
            this.panMtCode.Controls.Add(this.lblMtypeValue);
            this.panMtCode.Location = new Point(0x7a, 50);
            this.panMtCode.Name = "panMTCODE";
            this.panMtCode.Size = new Size(0x57, 20);
            this.panMtCode.TabIndex = 0x1a;
            this.panObject.BorderStyle = BorderStyle.FixedSingle;
            this.panObject.Controls.Add(this.lblObjectName);
            this.panObject.Location = new Point(0xe3, 6);
            this.panObject.Name = "groObject";
            this.panObject.Size = new Size(0xe7, 20);
            this.panObject.TabIndex = 0x1c;
            this.lblObjectName.AutoSize = true;
            this.lblObjectName.Location = new Point(3, 2);
            this.lblObjectName.Name = "lblObject";
            this.lblObjectName.Size = new Size(48, 13);
            this.lblObjectName.TabIndex = 0x19;
            this.lblObjectName.Text = "lblObject";
            this.panSubobject.BorderStyle = BorderStyle.FixedSingle;
            this.panSubobject.Controls.Add(this.lblSubobjectName);
            this.panSubobject.Location = new Point(0xe3, 0x1c);
            this.panSubobject.Name = "panSubobject";
            this.panSubobject.Size = new Size(0xe7, 20);
            this.panSubobject.TabIndex = 0x1b;
            this.lblSubobjectName.AutoSize = true;
            this.lblSubobjectName.Location = new Point(3, 2);
            this.lblSubobjectName.Name = "lblSubobject";
            this.lblSubobjectName.Size = new Size(49, 13);
            this.lblSubobjectName.TabIndex = 0x1a;
            this.lblSubobjectName.Text = "lblSubobject";
            this.txtSchadingCode.Location = new Point(0x7a, 0x175);
            this.txtSchadingCode.MaxLength = 1;
            this.txtSchadingCode.Name = "bqf";
            this.txtSchadingCode.Size = new Size(0x57, 0x16);
            this.txtSchadingCode.TabIndex = 15;
            this.txtSchadingCode.KeyPress += new KeyPressEventHandler(this.DigitKeyPress);
            this.txtSchadingCode.Leave += new EventHandler(this.CodeTextBox_Leave);
            this.txtRenovatieCode.Location = new Point(0x7a, 0x18b);
            this.txtRenovatieCode.MaxLength = 2;
            this.txtRenovatieCode.Name = "bqg";
            this.txtRenovatieCode.Size = new Size(0x57, 0x16);
            this.txtRenovatieCode.TabIndex = 0x10;
            this.txtRenovatieCode.KeyPress += new KeyPressEventHandler(this.DigitKeyPress);
            this.txtRenovatieCode.Leave += new EventHandler(this.CodeTextBox_Leave);
            this.txtRissiCode.Location = new Point(0x7a, 0x11d);
            this.txtRissiCode.MaxLength = 8;
            this.txtRissiCode.Name = "bqh";
            this.txtRissiCode.Size = new Size(0x57, 0x16);
            this.txtRissiCode.TabIndex = 10;
            this.txtRissiCode.Leave += new EventHandler(this.LookupTextBox_Leave);
            this.lblRenovOrderCaption.AutoSize = true;
            this.lblRenovOrderCaption.Location = new Point(12, 0x18c);
            this.lblRenovOrderCaption.Name = "Label33";
            this.lblRenovOrderCaption.Size = new Size(0x5c, 13);
            this.lblRenovOrderCaption.TabIndex = 0x26;
            this.lblRenovOrderCaption.Text = "Ренов_ордер:";
            this.lblRissinrCaption.AutoSize = true;
            this.lblRissinrCaption.Location = new Point(0x157, 0x161);
            this.lblRissinrCaption.Name = "Label2";
            this.lblRissinrCaption.Size = new Size(0x33, 13);
            this.lblRissinrCaption.TabIndex = 0x25;
            this.lblRissinrCaption.Text = "Rissinr:";
            this.lblScaleCaption.AutoSize = true;
            this.lblScaleCaption.Location = new Point(12, 375);
            this.lblScaleCaption.Name = "Label21";
            this.lblScaleCaption.Size = new Size(0x59, 13);
            this.lblScaleCaption.TabIndex = 0x24;
            this.lblScaleCaption.Text = "Шкала_Ховт:";
            this.lblDefectCaption.AutoSize = true;
            this.lblDefectCaption.Location = new Point(12, 0x14a);
            this.lblDefectCaption.Name = "Label20";
            this.lblDefectCaption.Size = new Size(87, 13);
            this.lblDefectCaption.TabIndex = 0x23;
            this.lblDefectCaption.Text = "Дефекта_Ховт:";
            this.lblDefectVkCaption.AutoSize = true;
            this.lblDefectVkCaption.ForeColor = Color.Red;
            this.lblDefectVkCaption.Location = new Point(12, 0x11e);
            this.lblDefectVkCaption.Name = "Label18";
            this.lblDefectVkCaption.Size = new Size(0x55, 13);
            this.lblDefectVkCaption.TabIndex = 0x22;
            this.lblDefectVkCaption.Text = "Дефекта_Вк:";
            this.txtTeterPlaatse.Location = new Point(0x114, 0xf8);
            this.txtTeterPlaatse.MaxLength = 2;
            this.txtTeterPlaatse.Name = "bqp";
            this.txtTeterPlaatse.Size = new Size(0x1b, 0x16);
            this.txtTeterPlaatse.TabIndex = 8;
            this.errorProvider.ContainerControl = this;
            this.lblMod.AutoSize = true;
            this.lblMod.Location = new Point(0x1de, 9);
            this.lblMod.Name = "lblMod";
            this.lblMod.Size = new Size(0x3b, 13);
            this.lblMod.TabIndex = 0x3a;
            this.lblMod.Text = "0";
            this.lblMod.Visible = false;
            this.btnModContinued.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnModContinued.FlatStyle = FlatStyle.Flat;
            this.btnModContinued.Image = (Image) manager.GetObject("btnModContinued.Image");
            this.btnModContinued.Location = new Point(0x219, 0xa9);
            this.btnModContinued.Name = "btnModContinued";
            this.btnModContinued.Size = new Size(0x2c, 0x2c);
            this.btnModContinued.TabIndex = 0x21;
            this.btnModContinued.UseVisualStyleBackColor = true;
            this.btnModContinued.Click += new EventHandler(this.btnModContinued_Click);
            this.btnBack.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBack.FlatStyle = FlatStyle.Flat;
            this.btnBack.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.btnBack.Image = (Image) manager.GetObject("btnBack.Image");
            this.btnBack.Location = new Point(0x219, 0x77);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(0x2c, 0x2c);
            this.btnBack.TabIndex = 0x20;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.btnDelete.Image = (Image) manager.GetObject("btnDelete.Image");
            this.btnDelete.Location = new Point(0x219, 0x42);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(0x2c, 0x2c);
            this.btnDelete.TabIndex = 0x1f;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnAccept.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAccept.FlatStyle = FlatStyle.Flat;
            this.btnAccept.Image = (Image) manager.GetObject("btnAccept.Image");
            this.btnAccept.Location = new Point(0x219, 15);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new Size(0x2c, 0x2c);
            this.btnAccept.TabIndex = 30;
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new EventHandler(this.btnAccept_Click);
            this.btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnNext.Image = global::conditie.Properties.Resources.ResourceImage24;
            this.btnNext.Location = new Point(0x219, 0x1ec);
            this.btnNext.Name = "btn_next";
            this.btnNext.Size = new Size(0x18, 0x18);
            this.btnNext.TabIndex = 0x18;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnPrev.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPrev.Image = global::conditie.Properties.Resources.ResourceImage23;
            this.btnPrev.Location = new Point(0x1fb, 0x1ec);
            this.btnPrev.Name = "btn_prev";
            this.btnPrev.Size = new Size(0x18, 0x18);
            this.btnPrev.TabIndex = 0x17;
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
            this.lblMtNr.AutoSize = true;
            this.lblMtNr.Location = new Point(0x1de, 0x7b);
            this.lblMtNr.Name = "lblMtNr";
            this.lblMtNr.Size = new Size(0x37, 13);
            this.lblMtNr.TabIndex = 0x1b;
            this.lblMtNr.Text = "lblMtNr";
            this.lblMtNr.Visible = false;
            this.lblTempCaption.AutoSize = true;
            this.lblTempCaption.Location = new Point(12, 0x134);
            this.lblTempCaption.Name = "Label50";
            this.lblTempCaption.Size = new Size(0x3e, 13);
            this.lblTempCaption.TabIndex = 80;
            this.lblTempCaption.Text = "Температ:";
            this.txtBeopBdh.Location = new Point(0x7a, 0x133);
            this.txtBeopBdh.MaxLength = 3;
            this.txtBeopBdh.Name = "bqy";
            this.txtBeopBdh.Size = new Size(0x57, 0x16);
            this.txtBeopBdh.TabIndex = 11;
            this.txtBeopBdh.KeyPress += new KeyPressEventHandler(this.DecimalKeyPress);
            this.txtBeopBdh.Leave += new EventHandler(this.CodeTextBox_Leave);
            this.cbbSerial.BackColor = Color.LightSteelBlue;
            this.cbbSerial.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbSerial.FlatStyle = FlatStyle.Flat;
            this.cbbSerial.FormattingEnabled = true;
            this.cbbSerial.Location = new Point(0xe3, 0x49);
            this.cbbSerial.Name = "cbbLocdetCode";
            this.cbbSerial.Size = new Size(0xe7, 0x15);
            this.cbbSerial.TabIndex = 0x19;
            this.cbbSerial.SelectedIndexChanged += new EventHandler(this.Combo_SelectedIndexChanged);
            this.cbbMatNrCode.BackColor = Color.LightSteelBlue;
            this.cbbMatNrCode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbMatNrCode.FlatStyle = FlatStyle.Flat;
            this.cbbMatNrCode.FormattingEnabled = true;
            this.cbbMatNrCode.Location = new Point(0xe3, 0x75);
            this.cbbMatNrCode.Name = "cbbLocatCode";
            this.cbbMatNrCode.Size = new Size(0xe7, 0x15);
            this.cbbMatNrCode.TabIndex = 0x1a;
            this.cbbMatNrCode.SelectedIndexChanged += new EventHandler(this.Combo_SelectedIndexChanged);
            this.cbbMetCoaCode.BackColor = Color.LightSteelBlue;
            this.cbbMetCoaCode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbMetCoaCode.FlatStyle = FlatStyle.Flat;
            this.cbbMetCoaCode.FormattingEnabled = true;
            this.cbbMetCoaCode.Location = new Point(0xe3, 0x8b);
            this.cbbMetCoaCode.Name = "cbbMetcoaCode";
            this.cbbMetCoaCode.Size = new Size(0xe7, 0x15);
            this.cbbMetCoaCode.TabIndex = 0x1b;
            this.cbbMetCoaCode.SelectedIndexChanged += new EventHandler(this.Combo_SelectedIndexChanged);
            this.cbbLocDetCode.BackColor = Color.LightSteelBlue;
            this.cbbLocDetCode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbLocDetCode.FlatStyle = FlatStyle.Flat;
            this.cbbLocDetCode.FormattingEnabled = true;
            this.cbbLocDetCode.Location = new Point(0xe3, 0xa1);
            this.cbbLocDetCode.Name = "cbbAlgmetCode";
            this.cbbLocDetCode.Size = new Size(0xe7, 0x15);
            this.cbbLocDetCode.TabIndex = 0x1c;
            this.cbbLocDetCode.SelectedIndexChanged += new EventHandler(this.Combo_SelectedIndexChanged);
            this.cbbAlgMetCode.BackColor = Color.LightSteelBlue;
            this.cbbAlgMetCode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbAlgMetCode.FlatStyle = FlatStyle.Flat;
            this.cbbAlgMetCode.FormattingEnabled = true;
            this.cbbAlgMetCode.Location = new Point(0xe3, 0xcd);
            this.cbbAlgMetCode.Name = "cbbLocdetcode";
            this.cbbAlgMetCode.Size = new Size(0xe7, 0x15);
            this.cbbAlgMetCode.TabIndex = 0x1d;
            this.cbbAlgMetCode.SelectedIndexChanged += new EventHandler(this.Combo_SelectedIndexChanged);
            this.cbbRissicode.BackColor = Color.LightSteelBlue;
            this.cbbRissicode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbRissicode.FlatStyle = FlatStyle.Flat;
            this.cbbRissicode.FormattingEnabled = true;
            this.cbbRissicode.Location = new Point(0xe2, 0x11e);
            this.cbbRissicode.Name = "cbbRissicode";
            this.cbbRissicode.Size = new Size(0xe8, 0x15);
            this.cbbRissicode.TabIndex = 0x56;
            this.cbbRissicode.SelectedIndexChanged += new EventHandler(this.Combo_SelectedIndexChanged);
            this.cbbSchading.BackColor = Color.LightSteelBlue;
            this.cbbSchading.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbSchading.FlatStyle = FlatStyle.Flat;
            this.cbbSchading.FormattingEnabled = true;
            this.cbbSchading.Location = new Point(0xe3, 374);
            this.cbbSchading.Name = "cbbSchading";
            this.cbbSchading.Size = new Size(0xe7, 0x15);
            this.cbbSchading.TabIndex = 0x57;
            this.cbbSchading.SelectedIndexChanged += new EventHandler(this.Combo_SelectedIndexChanged);
            this.cbbScheding.FormattingEnabled = true;
            this.cbbScheding.Location = new Point(0x7a, 0x15e);
            this.cbbScheding.Name = "cbbScheding";
            this.cbbScheding.Size = new Size(0xca, 0x15);
            this.cbbScheding.TabIndex = 13;
            this.cbbScheding.SelectedIndexChanged += new EventHandler(this.Combo_SelectedIndexChanged);
            this.cbbRenovorder.BackColor = Color.LightSteelBlue;
            this.cbbRenovorder.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbRenovorder.FlatStyle = FlatStyle.Flat;
            this.cbbRenovorder.FormattingEnabled = true;
            this.cbbRenovorder.Location = new Point(0xe3, 396);
            this.cbbRenovorder.Name = "cbbRenovorder";
            this.cbbRenovorder.Size = new Size(0xe7, 0x15);
            this.cbbRenovorder.TabIndex = 0x59;
            this.cbbRenovorder.SelectedIndexChanged += new EventHandler(this.Combo_SelectedIndexChanged);
            this.lblBoundaryCaption.AutoSize = true;
            this.lblBoundaryCaption.Location = new Point(210, 0x136);
            this.lblBoundaryCaption.Name = "Label48";
            this.lblBoundaryCaption.Size = new Size(0x31, 13);
            this.lblBoundaryCaption.TabIndex = 90;
            this.lblBoundaryCaption.Text = "Гранич:";
            this.panBesowCode.Controls.Add(this.radFromPlano);
            this.panBesowCode.Controls.Add(this.radFromTa);
            this.panBesowCode.Controls.Add(this.radNoValue);
            this.panBesowCode.Location = new Point(0x106, 0x131);
            this.panBesowCode.Name = "pabesowcode";
            this.panBesowCode.Size = new Size(0xcb, 0x17);
            this.panBesowCode.TabIndex = 12;
            this.radFromPlano.AutoSize = true;
            this.radFromPlano.Location = new Point(0x95, 3);
            this.radFromPlano.Name = "radFromPlano";
            this.radFromPlano.Size = new Size(0x30, 0x11);
            this.radFromPlano.TabIndex = 2;
            this.radFromPlano.Text = "plano";
            this.radFromPlano.UseVisualStyleBackColor = true;
            this.radFromPlano.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
            this.radFromTa.AutoSize = true;
            this.radFromTa.Location = new Point(0x43, 3);
            this.radFromTa.Name = "radFromTa";
            this.radFromTa.Size = new Size(0x4f, 0x11);
            this.radFromTa.TabIndex = 1;
            this.radFromTa.Text = "из тарелки";
            this.radFromTa.UseVisualStyleBackColor = true;
            this.radFromTa.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
            this.radNoValue.AutoSize = true;
            this.radNoValue.Checked = true;
            this.radNoValue.Location = new Point(7, 3);
            this.radNoValue.Name = "radNoValue";
            this.radNoValue.Size = new Size(0x37, 0x11);
            this.radNoValue.TabIndex = 0;
            this.radNoValue.TabStop = true;
            this.radNoValue.Text = "нет";
            this.radNoValue.UseVisualStyleBackColor = true;
            this.radNoValue.CheckedChanged += new EventHandler(this.radio_CheckedChanged);
            this.lblDH.AutoSize = true;
            this.lblDH.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblDH.ForeColor = Color.Blue;
            this.lblDH.Location = new Point(0x7a, 332);
            this.lblDH.Name = "lblDH";
            this.lblDH.Size = new Size(87, 13);
            this.lblDH.TabIndex = 0x5c;
            this.lblDH.Text = "Дефекта_Ховт:";
            this.panFilter.Controls.Add(this.radOgf);
            this.panFilter.Controls.Add(this.radNotOgf);
            this.panFilter.Location = new Point(0x147, 0xf8);
            this.panFilter.Name = "panFltr";
            this.panFilter.Size = new Size(0xa3, 0x17);
            this.panFilter.TabIndex = 9;
            this.radOgf.AutoSize = true;
            this.radOgf.Location = new Point(0x53, 3);
            this.radOgf.Name = "radOGF";
            this.radOgf.Size = new Size(0x3e, 0x11);
            this.radOgf.TabIndex = 1;
            this.radOgf.Text = "ОГФ";
            this.radOgf.UseVisualStyleBackColor = true;
            this.radNotOgf.AutoSize = true;
            this.radNotOgf.Checked = true;
            this.radNotOgf.Location = new Point(7, 3);
            this.radNotOgf.Name = "radNo";
            this.radNotOgf.Size = new Size(0x4a, 0x11);
            this.radNotOgf.TabIndex = 0;
            this.radNotOgf.TabStop = true;
            this.radNotOgf.Text = "Не ОГФ";
            this.radNotOgf.UseVisualStyleBackColor = true;
            this.cbbBegKode.FormattingEnabled = true;
            this.cbbBegKode.Location = new Point(0x18c, 350);
            this.cbbBegKode.Name = "cbbBegKode";
            this.cbbBegKode.Size = new Size(0x3e, 0x15);
            this.cbbBegKode.TabIndex = 14;
            this.lblCodeCaption.AutoSize = true;
            this.lblCodeCaption.Location = new Point(12, 351);
            this.lblCodeCaption.Name = "Label76";
            this.lblCodeCaption.Size = new Size(0x25, 13);
            this.lblCodeCaption.TabIndex = 0x5e;
            this.lblCodeCaption.Text = "Код:";
            this.lblRecIndex.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblRecIndex.Location = new Point(0x1fb, 474);
            this.lblRecIndex.Name = "lblRecindex";
            this.lblRecIndex.Size = new Size(0x36, 13);
            this.lblRecIndex.TabIndex = 0x5f;
            this.lblRecIndex.Text = "lblRecindex";
            this.lblRecIndex.TextAlign = ContentAlignment.TopCenter;
            this.lblRecIndex.Visible = false;
            this.lblWQ.AutoSize = true;
            this.lblWQ.Location = new Point(12, 0x203);
            this.lblWQ.Name = "lblWQ";
            this.lblWQ.Size = new Size(0x35, 13);
            this.lblWQ.TabIndex = 0x60;
            this.lblWQ.Text = "lblWQ";
            this.lblWQ.Visible = false;
            this.txtRemark2.Location = new Point(220, 0x1be);
            this.txtRemark2.MaxLength = 40;
            this.txtRemark2.Name = "bru";
            this.txtRemark2.Size = new Size(0xee, 0x16);
            this.txtRemark2.TabIndex = 20;
            this.txtRemark3.Location = new Point(220, 0x1d7);
            this.txtRemark3.MaxLength = 40;
            this.txtRemark3.Name = "brv";
            this.txtRemark3.Size = new Size(0xee, 0x16);
            this.txtRemark3.TabIndex = 0x15;
            this.txtNumber.Location = new Point(0x5e, 0x1be);
            this.txtNumber.MaxLength = 10;
            this.txtNumber.Name = "brt";
            this.txtNumber.Size = new Size(40, 0x16);
            this.txtNumber.TabIndex = 0x11;
            this.txtNumber.KeyPress += new KeyPressEventHandler(this.DecimalKeyPress);
            this.lblNumberCaption.AutoSize = true;
            this.lblNumberCaption.Location = new Point(0x24, 0x1c1);
            this.lblNumberCaption.Name = "Label46";
            this.lblNumberCaption.Size = new Size(40, 13);
            this.lblNumberCaption.TabIndex = 0x65;
            this.lblNumberCaption.Text = "Число:";
            this.txtRemark1.Location = new Point(0xaf, 0x1be);
            this.txtRemark1.MaxLength = 2;
            this.txtRemark1.Name = "brs";
            this.txtRemark1.Size = new Size(0x1b, 0x16);
            this.txtRemark1.TabIndex = 0x13;
            this.lblWoodCaption.AutoSize = true;
            this.lblWoodCaption.Location = new Point(0x8b, 0x1c1);
            this.lblWoodCaption.Name = "Label4";
            this.lblWoodCaption.Size = new Size(0x24, 13);
            this.lblWoodCaption.TabIndex = 0x12;
            this.lblWoodCaption.Text = "Дров:";
            this.txtRemark4.Location = new Point(0xdb, 497);
            this.txtRemark4.MaxLength = 40;
            this.txtRemark4.Name = "brw";
            this.txtRemark4.Size = new Size(0xee, 0x16);
            this.txtRemark4.TabIndex = 0x16;
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.lblRemarks.ForeColor = Color.Blue;
            this.lblRemarks.Location = new Point(9, 0x1a9);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new Size(41, 13);
            this.lblRemarks.TabIndex = 0x6a;
            this.lblRemarks.Text = "Прочее";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(595, 0x21b);
            base.Controls.Add(this.lblRemarks);
            base.Controls.Add(this.txtRemark4);
            base.Controls.Add(this.txtRemark1);
            base.Controls.Add(this.lblNumberCaption);
            base.Controls.Add(this.txtNumber);
            base.Controls.Add(this.txtRemark3);
            base.Controls.Add(this.txtRemark2);
            base.Controls.Add(this.lblWQ);
            base.Controls.Add(this.lblRecIndex);
            base.Controls.Add(this.cbbBegKode);
            base.Controls.Add(this.panFilter);
            base.Controls.Add(this.lblDH);
            base.Controls.Add(this.lblBoundaryCaption);
            base.Controls.Add(this.cbbRenovorder);
            base.Controls.Add(this.cbbScheding);
            base.Controls.Add(this.cbbSchading);
            base.Controls.Add(this.cbbRissicode);
            base.Controls.Add(this.cbbAlgMetCode);
            base.Controls.Add(this.cbbLocDetCode);
            base.Controls.Add(this.cbbMetCoaCode);
            base.Controls.Add(this.cbbMatNrCode);
            base.Controls.Add(this.cbbSerial);
            base.Controls.Add(this.txtBeopBdh);
            base.Controls.Add(this.lblMtNr);
            base.Controls.Add(this.lblMod);
            base.Controls.Add(this.btnModContinued);
            base.Controls.Add(this.btnBack);
            base.Controls.Add(this.btnDelete);
            base.Controls.Add(this.btnAccept);
            base.Controls.Add(this.txtTeterPlaatse);
            base.Controls.Add(this.btnNext);
            base.Controls.Add(this.btnPrev);
            base.Controls.Add(this.txtSchadingCode);
            base.Controls.Add(this.txtRenovatieCode);
            base.Controls.Add(this.txtRissiCode);
            base.Controls.Add(this.lblRissinrCaption);
            base.Controls.Add(this.panObject);
            base.Controls.Add(this.panSubobject);
            base.Controls.Add(this.panMtCode);
            base.Controls.Add(this.panMatnrcode);
            base.Controls.Add(this.txtLocatCode);
            base.Controls.Add(this.txtMatNrCode);
            base.Controls.Add(this.txtMetCoaCode);
            base.Controls.Add(this.txtLocDetCode);
            base.Controls.Add(this.txtRefTemp);
            base.Controls.Add(this.txtAlgMetCode);
            base.Controls.Add(this.txtWarmth);
            base.Controls.Add(this.txtDifference);
            base.Controls.Add(this.panSub);
            base.Controls.Add(this.txtSerial);
            base.Controls.Add(this.lblWarmthCaption);
            base.Controls.Add(this.lblMtypeCaption);
            base.Controls.Add(this.lblTemperatureCaption);
            base.Controls.Add(this.lblCounterPlaceCaption);
            base.Controls.Add(this.lblFactor2Caption);
            base.Controls.Add(this.lblFactorTypeCaption);
            base.Controls.Add(this.lblFactor1Caption);
            base.Controls.Add(this.lblLocationCaption);
            base.Controls.Add(this.lblSerialCaption);
            base.Controls.Add(this.lblElementNewCaption);
            base.Controls.Add(this.lblElementInvCaption);
            base.Controls.Add(this.lblSubCaption);
            base.Controls.Add(this.lblObjectCaption);
            base.Controls.Add(this.panBesowCode);
            base.Controls.Add(this.lblWoodCaption);
            base.Controls.Add(this.lblCodeCaption);
            base.Controls.Add(this.lblTempCaption);
            base.Controls.Add(this.lblRenovOrderCaption);
            base.Controls.Add(this.lblScaleCaption);
            base.Controls.Add(this.lblDefectCaption);
            base.Controls.Add(this.lblDefectVkCaption);
            base.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximumSize = new Size(0x263, 578);
            this.MinimumSize = new Size(0x263, 578);
            base.Name = "frmKlWijzig";
            this.Text = "Измерение";
            base.FormClosing += new FormClosingEventHandler(this.klassiek_wijzig_FormClosing);
            base.Load += new EventHandler(this.klassiek_wijzig_Load);
            base.KeyDown += new KeyEventHandler(this.klassiek_wijzig_KeyDown);
            base.KeyPress += new KeyPressEventHandler(this.klassiek_wijzig_KeyPress);
            this.panSub.ResumeLayout(false);
            this.panSub.PerformLayout();
            this.panMatnrcode.ResumeLayout(false);
            this.panMatnrcode.PerformLayout();
            this.panMtCode.ResumeLayout(false);
            this.panMtCode.PerformLayout();
            this.panObject.ResumeLayout(false);
            this.panObject.PerformLayout();
            this.panSubobject.ResumeLayout(false);
            this.panSubobject.PerformLayout();
            ((ISupportInitialize)this.errorProvider).EndInit();
            this.panBesowCode.ResumeLayout(false);
            this.panBesowCode.PerformLayout();
            this.panFilter.ResumeLayout(false);
            this.panFilter.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Combo box entry pairing the text shown to the user with the code stored in the database.
        /// </summary>
        public class cbbItem
        {
            public string Name;
            public string Value;

            public cbbItem(string name, string value)
            {
                this.Name = name;
                this.Value = value;
            }

            /// <summary>
            /// ComboBox displays items through ToString, so the list shows Name while the handlers
            /// compare Value.
            /// </summary>
            public override string ToString()
            {
                return this.Name;
            }
        }
    }
}
