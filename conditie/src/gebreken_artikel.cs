/*
 * Edits the rows of one list, stored in an ODBC database and shown in a seven-column list view. On
 * load the form queries the rows that match sKlant and the first eight '|' fields of
 * sTagFromListview, while a background worker fetches autocomplete suggestions for two of the text
 * boxes. Selecting a row copies it into the edit boxes, and the save button then either updates
 * that row or inserts a new one, depending on the mode marker kept in saveButton.Tag. Deleting a
 * row renumbers every remaining row, both in the database and in the list. The caller sets sKlant,
 * sConnection, sTagFromListview, iActie and sWyzig before the form loads.
 */
using System;
using System.Data.Odbc;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace conditie
{
	/// <summary>
	/// The list view items are the form's only working copy of the rows, and each item's Tag
	/// carries the key fields that the update and delete statements read back.
	/// </summary>
	public class gebreken_artikel : Form
	{
		/// <summary>
		/// Set to true after every save click that passes the empty check and after every confirmed
		/// delete; the form never sets it back to false.
		/// </summary>
		public bool bSave;
		/// <summary>
		/// Index in listView of the row loaded by EditItem, or -1 when none; ClearFields resets it,
		/// so EditItem assigns it last.
		/// </summary>
		public int iSelArtikel = -1;
		/// <summary>
		/// Read once in Form_Load: 0 opens a blank new row, 1 selects and edits the row whose
		/// number matches sWyzig, and any other value only shows the list.
		/// </summary>
		public int iActie;
		public string sKlant = "";
		public string sConnection = "";
		/// <summary>
		/// Split on '|'; Form_Load and the insert read fields 0 to 7, so a tag with fewer than
		/// eight fields throws IndexOutOfRangeException.
		/// </summary>
		public string sTagFromListview = "";
		/// <summary>
		/// Compared with the trimmed number column of each loaded row; if several rows match, the
		/// last one wins.
		/// </summary>
		public string sWyzig = "";
		public Label lblFont = new Label();
		/// <summary>
		/// Filled on the worker thread and read only in Worker_RunWorkerCompleted, so they stay
		/// null if loading fails.
		/// </summary>
		private string[] descriptionSuggestions;
		private string[] remarkSuggestions;
		private IContainer components;
		private Label lblText;
		private Label lblAmount;
		private Label lblSubCode;
		private Label lblCode;
		private Label lblNumber;
		private TextBox txtText3;
		private TextBox txtText2;
		private TextBox txtText1;
		private TextBox txtAmount;
		private TextBox txtSubCode;
		private TextBox txtCode;
		private TextBox txtNumber;
		private ListView listView;
		private ColumnHeader columnNumber;
		private ColumnHeader columnCode;
		private ColumnHeader columnSubCode;
		private ColumnHeader columnAmount;
		private ColumnHeader columnText1;
		private ColumnHeader columnText2;
		private ColumnHeader columnText3;
		private ContextMenuStrip contextMenu;
		private ToolStripMenuItem menuNew;
		private ToolStripMenuItem menuEdit;
		private ToolStripMenuItem menuDelete;
		private Label lblTag;
		private GroupBox groupBox;
		private Panel buttonPanel;
		private Button closeButton;
		private Button saveButton;

		public gebreken_artikel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The worker starts before the list query so that suggestions load while the rows are
		/// read; its completion handler is posted to the UI thread and can only run once this
		/// method has returned.
		/// </summary>
		private void Form_Load(object sender,EventArgs e)
		{
			Console.WriteLine(StringTable.cau(41108)+DateTime.Now.ToString(StringTable.cau(15142)));
			// Starting in insert mode means a save click made before any row is chosen inserts a
			// new row.
			saveButton.Tag=StringTable.cau(41112);
			BackgroundWorker worker=new BackgroundWorker();
			worker.DoWork+=new DoWorkEventHandler(Worker_DoWork);
			worker.RunWorkerCompleted+=new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
			worker.RunWorkerAsync();
			worker.Dispose();
			string[] parts=new string[9];
			for(int i=0;i<9;i++)
			{
				parts[i]="";
			}
			parts=sTagFromListview.Split(new char[]{'|'});
			string[] sqlParts=new string[19];
			sqlParts[0]=StringTable.cau(20640);
			sqlParts[1]=sKlant;
			sqlParts[2]=StringTable.cau(1863);
			sqlParts[3]=parts[0].ToString();
			sqlParts[4]=StringTable.cau(1906);
			sqlParts[5]=parts[1].ToString();
			sqlParts[6]=StringTable.cau(12784);
			sqlParts[7]=parts[2].ToString();
			sqlParts[8]=StringTable.cau(21250);
			sqlParts[9]=parts[3].ToString();
			sqlParts[10]=StringTable.cau(21299);
			sqlParts[11]=parts[4].ToString();
			sqlParts[12]=StringTable.cau(21280);
			sqlParts[13]=parts[5].ToString();
			sqlParts[14]=StringTable.cau(21457);
			sqlParts[15]=parts[6].ToString();
			sqlParts[16]=StringTable.cau(21440);
			sqlParts[17]=parts[7].ToString();
			sqlParts[18]=StringTable.cau(7733);
			// The statement alternates fixed fragments with sKlant and tag fields 0 to 7, nineteen
			// pieces in all.
			string sql=string.Concat(sqlParts);
			OdbcDataAdapter adapter=CreateAdapter(sql);
			// CreateAdapter has already shown the connection error, so the form stays open with an
			// empty list and no mode chosen.
			if(adapter==null)
			{
				return;
			}
			DataSet dataSet=new DataSet();
			adapter.Fill(dataSet);
			listView.Items.Clear();
			int selectedIndex=-1;
			foreach(DataRow row in dataSet.Tables[0].Rows)
			{
				ListViewItem item=listView.Items.Add(row[StringTable.cau(7655)].ToString());
				item.SubItems.Add(row[StringTable.cau(7142)].ToString());
				item.SubItems.Add(row[StringTable.cau(7661)].ToString());
				item.SubItems.Add(row[StringTable.cau(7573)].ToString());
				item.SubItems.Add(row[StringTable.cau(7578)].ToString());
				item.SubItems.Add(row[StringTable.cau(7554)].ToString());
				item.SubItems.Add(row[StringTable.cau(7562)].ToString());
				// Each item's tag is the form's tag plus a fragment and the row's number, so
				// DeleteItem and the edit branch of SaveButton_Click can split it back into
				// fields.
				item.Tag=sTagFromListview+StringTable.cau(12935)+row[StringTable.cau(7655)].ToString();
				// For example, sWyzig "3" matches a row whose number column holds " 3", because
				// the column is trimmed first.
				if(row[StringTable.cau(7655)].ToString().Trim()==sWyzig)
				{
					selectedIndex=listView.Items.Count-1;
				}
			}
			adapter.Dispose();
			dataSet.Dispose();
			if(iActie==0)
			{
				NewItem(null,null);
			}
			// With iActie 1 but no matching number, nothing is selected and the edit boxes stay
			// disabled.
			if(iActie==1 && selectedIndex!=-1)
			{
				listView.Items[selectedIndex].Focused=true;
				listView.Items[selectedIndex].Selected=true;
				EditItem(null,null);
			}
			Console.WriteLine(StringTable.cau(41095)+DateTime.Now.ToString(StringTable.cau(15142)));
		}

		/// <summary>
		/// Runs on the UI thread, so the text boxes can be changed here. Any exception, including
		/// AddRange receiving a null array after a failed load, is swallowed and leaves the boxes
		/// without suggestions.
		/// </summary>
		private void Worker_RunWorkerCompleted(object sender,RunWorkerCompletedEventArgs e)
		{
			try
			{
				txtText1.AutoCompleteMode=AutoCompleteMode.Suggest;
				txtText2.AutoCompleteMode=AutoCompleteMode.Suggest;
				txtText1.AutoCompleteSource=AutoCompleteSource.CustomSource;
				txtText2.AutoCompleteSource=AutoCompleteSource.CustomSource;
				txtText1.AutoCompleteCustomSource.AddRange(descriptionSuggestions);
				txtText2.AutoCompleteCustomSource.AddRange(remarkSuggestions);
				Console.WriteLine(StringTable.cau(41143)+DateTime.Now.ToString(StringTable.cau(15142)));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread and touches no controls; both lists come from
		/// ConditionLoader for the same sKlant and connection, and differ only in the column
		/// fragment passed.
		/// </summary>
		private void Worker_DoWork(object sender,DoWorkEventArgs e)
		{
			Console.WriteLine(StringTable.cau(41127)+DateTime.Now.ToString(StringTable.cau(15142)));
			ConditionLoader loader=new ConditionLoader();
			Console.WriteLine(StringTable.cau(41131)+DateTime.Now.ToString(StringTable.cau(15142)));
			this.descriptionSuggestions=loader.BuildConditionList(sKlant,sConnection,StringTable.cau(7578));
			Console.WriteLine(StringTable.cau(41823)+DateTime.Now.ToString(StringTable.cau(15142)));
			remarkSuggestions=loader.BuildConditionList(sKlant,sConnection,StringTable.cau(7554));
			Console.WriteLine(StringTable.cau(41795)+DateTime.Now.ToString(StringTable.cau(15142)));
		}

		/// <summary>
		/// Loads the focused row into the edit boxes and switches the save button to update mode.
		/// </summary>
		private void EditItem(object sender,EventArgs e)
		{
			if(listView.FocusedItem==null)
			{
				return;
			}
			int index=listView.FocusedItem.Index;
			// ClearFields enables the boxes and resets iSelArtikel, so the index is stored only
			// after this call.
			ClearFields(true,-1);
			// Columns 0 to 6 map to number, code, subcode, amount and the three texts; each value
			// is trimmed, so padded database text appears without its spaces.
			txtNumber.Text=listView.Items[index].SubItems[0].Text.Trim();
			txtCode.Text=listView.Items[index].SubItems[1].Text.Trim();
			txtSubCode.Text=listView.Items[index].SubItems[2].Text.Trim();
			txtAmount.Text=listView.Items[index].SubItems[3].Text.Trim();
			txtText1.Text=listView.Items[index].SubItems[4].Text.Trim();
			txtText2.Text=listView.Items[index].SubItems[5].Text.Trim();
			txtText3.Text=listView.Items[index].SubItems[6].Text.Trim();
			saveButton.Tag=StringTable.cau(36724);
			saveButton.Visible=true;
			iSelArtikel=index;
		}

		/// <summary>
		/// The number box is left out of the empty check, so a row holding only its preset number
		/// is refused: six blank boxes concatenate to a length of 0.
		/// </summary>
		private void SaveButton_Click(object sender,EventArgs e)
		{
			string[] values=new string[6];
			values[0]=txtCode.Text;
			values[1]=txtSubCode.Text;
			values[2]=txtAmount.Text;
			values[3]=txtText1.Text;
			values[4]=txtText2.Text;
			values[5]=txtText3.Text;
			string allText=string.Concat(values);
			if(allText.Length==0)
			{
				MessageBox.Show(StringTable.cau(41847));
				return;
			}
			string[] parts;
			string sql;
			// Update mode relies on iSelArtikel, which EditItem sets. The list item is changed
			// before the statement runs, so the view shows the edit even when the connection
			// cannot be opened.
			if(saveButton.Tag.ToString()==StringTable.cau(36724))
			{
				ListViewItem selectedItem=listView.Items[iSelArtikel];
				selectedItem.SubItems[1].Text=txtCode.Text;
				selectedItem.SubItems[2].Text=txtSubCode.Text;
				selectedItem.SubItems[3].Text=txtAmount.Text;
				selectedItem.SubItems[4].Text=txtText1.Text;
				selectedItem.SubItems[5].Text=txtText2.Text;
				selectedItem.SubItems[6].Text=txtText3.Text;
				string tag=selectedItem.Tag.ToString();
				parts=tag.Split(new char[]{'|'});
				// The code value has one fragment replaced by another before Onderstreep, a step
				// the other boxes skip; every typed value passes through Onderstreep before it
				// enters the statement.
				string code=TextUtil.Onderstreep(txtCode.Text.Trim().Replace(StringTable.cau(7137),StringTable.cau(7151)));
				string[] array=new string[31];
				array[0]=StringTable.cau(41830);
				array[1]=code;
				array[2]=StringTable.cau(6201);
				array[3]=TextUtil.Onderstreep(txtSubCode.Text.Trim());
				array[4]=StringTable.cau(6201);
				array[5]=TextUtil.Onderstreep(txtAmount.Text.Trim());
				array[6]=StringTable.cau(6201);
				array[7]=TextUtil.Onderstreep(txtText1.Text.Trim());
				array[8]=StringTable.cau(6201);
				array[9]=TextUtil.Onderstreep(txtText2.Text.Trim());
				array[10]=StringTable.cau(6201);
				array[11]=TextUtil.Onderstreep(txtText3.Text.Trim());
				array[12]=StringTable.cau(26394);
				array[13]=sKlant;
				array[14]=StringTable.cau(1863);
				array[15]=parts[0].ToString();
				array[16]=StringTable.cau(1906);
				array[17]=parts[1].ToString();
				array[18]=StringTable.cau(12784);
				array[19]=parts[2].ToString();
				array[20]=StringTable.cau(21250);
				array[21]=parts[3].ToString();
				array[22]=StringTable.cau(21299);
				array[23]=parts[4].ToString();
				array[24]=StringTable.cau(21280);
				array[25]=parts[5].ToString();
				array[26]=StringTable.cau(21457);
				array[27]=parts[6].ToString();
				array[28]=StringTable.cau(21440);
				array[29]=parts[7].ToString();
				array[30]=StringTable.cau(7733);
				sql=string.Concat(array);
				// The row is narrowed further by tag field 6 and, when it is present, by field 15
				// of the item's tag; an empty field 15 appends a different closing fragment
				// instead.
				sql=sql+StringTable.cau(41760)+parts[6].ToString()+StringTable.cau(7733);
				if(parts[15].ToString()!="")
				{
					sql=sql+StringTable.cau(41941)+parts[15].ToString()+StringTable.cau(4957);
				}
				else
				{
					sql+=StringTable.cau(41923);
				}
				ExecuteNonQuery(sql);
			}
			// Checked after the update branch, which leaves the Tag unchanged, so one click runs
			// at most one branch.
			if(saveButton.Tag.ToString()==StringTable.cau(41112))
			{
				// The new item takes txtNumber as NewItem preset it, that is, the row count plus
				// one.
				ListViewItem listViewItem=listView.Items.Add(txtNumber.Text);
				listViewItem.SubItems.Add(txtCode.Text);
				listViewItem.SubItems.Add(txtSubCode.Text);
				listViewItem.SubItems.Add(txtAmount.Text);
				listViewItem.SubItems.Add(txtText1.Text);
				listViewItem.SubItems.Add(txtText2.Text);
				listViewItem.SubItems.Add(txtText3.Text);
				// After the Add, Items.Count equals the new row's position; for example, two
				// existing rows give a tag ending in 3.
				listViewItem.Tag=sTagFromListview+StringTable.cau(12935)+listView.Items.Count;
				parts=sTagFromListview.Split(new char[]{'|'});
				string[] array5=new string[37];
				array5[0]=StringTable.cau(41981);
				array5[1]=sKlant;
				array5[2]=StringTable.cau(6201);
				array5[3]=parts[0].ToString();
				array5[4]=StringTable.cau(6201);
				array5[5]=parts[1].ToString();
				array5[6]=StringTable.cau(6201);
				array5[7]=parts[2].ToString();
				array5[8]=StringTable.cau(6201);
				array5[9]=parts[3].ToString();
				array5[10]=StringTable.cau(6201);
				array5[11]=parts[4].ToString();
				array5[12]=StringTable.cau(6201);
				array5[13]=parts[5].ToString();
				array5[14]=StringTable.cau(6201);
				array5[15]=parts[6].ToString();
				array5[16]=StringTable.cau(6201);
				array5[17]=parts[7].ToString();
				array5[18]=StringTable.cau(6201);
				// Fields 4, 5 and 7 are also written joined with no separator between them, as one
				// extra value.
				array5[19]=parts[4].ToString();
				array5[20]=parts[5].ToString();
				array5[21]=parts[7].ToString();
				array5[22]=StringTable.cau(6201);
				array5[23]=TextUtil.Onderstreep(txtNumber.Text.Trim());
				array5[24]=StringTable.cau(6201);
				array5[25]=TextUtil.Onderstreep(txtCode.Text.Trim());
				array5[26]=StringTable.cau(6201);
				array5[27]=TextUtil.Onderstreep(txtSubCode.Text.Trim());
				array5[28]=StringTable.cau(6201);
				array5[29]=TextUtil.Onderstreep(txtAmount.Text.Trim());
				array5[30]=StringTable.cau(6201);
				array5[31]=TextUtil.Onderstreep(txtText1.Text.Trim());
				array5[32]=StringTable.cau(6201);
				array5[33]=TextUtil.Onderstreep(txtText2.Text.Trim());
				array5[34]=StringTable.cau(6201);
				array5[35]=TextUtil.Onderstreep(txtText3.Text.Trim());
				array5[36]=StringTable.cau(6275);
				sql=string.Concat(array5);
				ExecuteNonQuery(sql);
				// An insert disables the boxes again, while an update leaves them open for further
				// edits.
				ClearFields(false,-1);
			}
			// Also set when the mode marker matches neither branch.
			bSave=true;
		}

		/// <summary>
		/// Blanks all seven boxes, enables or disables them together, and forgets the edited row.
		/// </summary>
		private void ClearFields(bool enabled,int index)
		{
			txtNumber.Text=txtCode.Text=txtSubCode.Text=txtAmount.Text=txtText1.Text=txtText2.Text=txtText3.Text="";
			txtNumber.Enabled=txtCode.Enabled=txtSubCode.Enabled=txtAmount.Enabled=txtText1.Enabled=txtText2.Enabled=txtText3.Enabled=enabled;
			iSelArtikel=-1;
		}

		/// <summary>
		/// Returns false only when the connection cannot be opened, after showing the error; a
		/// failing statement throws to the caller.
		/// </summary>
		private bool ExecuteNonQuery(string sql)
		{
			OdbcConnection connection=new OdbcConnection();
			connection.ConnectionString=sConnection;
			try
			{
				connection.Open();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
			OdbcCommand command=new OdbcCommand(sql,connection);
			command.ExecuteNonQuery();
			connection.Close();
			command.Dispose();
			return true;
		}

		/// <summary>
		/// Opens the connection once so that errors surface here, then closes it; the adapter keeps
		/// the closed connection, and Fill opens and closes it on its own.
		/// </summary>
		private OdbcDataAdapter CreateAdapter(string sql)
		{
			OdbcConnection connection=new OdbcConnection();
			connection.ConnectionString=sConnection;
			try
			{
				connection.Open();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return null;
			}
			OdbcDataAdapter result=new OdbcDataAdapter(sql,connection);
			connection.Close();
			return result;
		}

		/// <summary>
		/// Asks for confirmation using the row's first text column, deletes the row by the fields
		/// of that item's tag, then renumbers the rest.
		/// </summary>
		private void DeleteItem(object sender,EventArgs e)
		{
			if(listView.FocusedItem==null)
			{
				return;
			}
			int index=listView.FocusedItem.Index;
			if(MessageBox.Show(StringTable.cau(24452)+listView.Items[index].SubItems[4].Text.Trim()+StringTable.cau(41479),StringTable.cau(41480),MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation)==DialogResult.No)
			{
				return;
			}
			string[] parts=listView.Items[index].Tag.ToString().Split(new char[]{'|'});
			string[] deleteParts=new string[21];
			deleteParts[0]=StringTable.cau(41511);
			deleteParts[1]=sKlant;
			deleteParts[2]=StringTable.cau(1863);
			deleteParts[3]=parts[0].ToString();
			deleteParts[4]=StringTable.cau(1906);
			deleteParts[5]=parts[1].ToString();
			deleteParts[6]=StringTable.cau(12784);
			deleteParts[7]=parts[2].ToString();
			deleteParts[8]=StringTable.cau(21250);
			deleteParts[9]=parts[3].ToString();
			deleteParts[10]=StringTable.cau(21299);
			deleteParts[11]=parts[4].ToString();
			deleteParts[12]=StringTable.cau(21280);
			deleteParts[13]=parts[5].ToString();
			deleteParts[14]=StringTable.cau(41664);
			deleteParts[15]=parts[6].ToString();
			deleteParts[16]=StringTable.cau(41715);
			deleteParts[17]=parts[15].ToString();
			deleteParts[18]=StringTable.cau(21440);
			deleteParts[19]=parts[7].ToString();
			deleteParts[20]=StringTable.cau(4957);
			string sql=string.Concat(deleteParts);
			ExecuteNonQuery(sql);
			listView.Items[index].Remove();
			// Renumbering gives the remaining rows 1 to n in list order; for example, deleting row
			// 2 of 3 turns the old row 3 into number 2. Each update uses the item's old tag
			// fields, read before the tag is rewritten below.
			int number=0;
			while(number<listView.Items.Count)
			{
				int itemIndex=number;
				// Incremented before use, so the first row gets 1 rather than 0.
				number++;
				parts=listView.Items[itemIndex].Tag.ToString().Split(new char[]{'|'});
				string[] updateParts=new string[23];
				updateParts[0]=StringTable.cau(41711);
				updateParts[1]=number.ToString();
				updateParts[2]=StringTable.cau(23160);
				updateParts[3]=sKlant;
				updateParts[4]=StringTable.cau(1863);
				updateParts[5]=parts[0].ToString();
				updateParts[6]=StringTable.cau(1906);
				updateParts[7]=parts[1].ToString();
				updateParts[8]=StringTable.cau(37287);
				updateParts[9]=parts[2].ToString();
				updateParts[10]=StringTable.cau(41615);
				updateParts[11]=parts[3].ToString();
				updateParts[12]=StringTable.cau(41660);
				updateParts[13]=parts[4].ToString();
				updateParts[14]=StringTable.cau(41645);
				updateParts[15]=parts[5].ToString();
				updateParts[16]=StringTable.cau(41664);
				updateParts[17]=parts[6].ToString();
				updateParts[18]=StringTable.cau(41715);
				updateParts[19]=parts[15].ToString();
				updateParts[20]=StringTable.cau(21440);
				updateParts[21]=parts[7].ToString();
				updateParts[22]=StringTable.cau(4957);
				sql=string.Concat(updateParts);
				ExecuteNonQuery(sql);
				listView.Items[itemIndex].SubItems[0].Text=number.ToString();
				listView.Items[itemIndex].Tag=sTagFromListview+StringTable.cau(12935)+number.ToString();
			}
			ClearFields(false,-1);
			// No row is selected after a delete, so the save button is hidden until New or Edit is
			// chosen again.
			saveButton.Visible=false;
			bSave=true;
		}

		private void CloseButton_Click(object sender,EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Reached through F9 in the context menu and from Form_Load when iActie is 0; the number
		/// box shows the row count plus one, so 4 rows give 5.
		/// </summary>
		private void NewItem(object sender,EventArgs e)
		{
			ClearFields(true,-1);
			int nextNumber=listView.Items.Count+1;
			txtNumber.Text=nextNumber.ToString();
			saveButton.Visible=true;
			saveButton.Tag=StringTable.cau(41112);
		}

		/// <summary>
		/// Attached to the code and amount boxes. Only digits and backspace get through; every
		/// other key is marked handled and discarded. Pasted text is not checked here.
		/// </summary>
		private void NumericField_KeyPress(object sender,KeyPressEventArgs e)
		{
			bool allowed=false;
			if(char.IsDigit(e.KeyChar))
			{
				allowed=true;
			}
			if(e.KeyChar=='\b')
			{
				allowed=true;
			}
			if(!allowed)
			{
				e.Handled=true;
			}
		}

		/// <summary>
		/// Any selection change reloads the edit boxes, and the full tag is written to a hidden
		/// label.
		/// </summary>
		private void ListView_SelectedIndexChanged(object sender,EventArgs e)
		{
			if(listView.FocusedItem!=null)
			{
				lblTag.Text=listView.FocusedItem.Tag.ToString();
			}
			EditItem(null,null);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components!=null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The edit boxes start disabled and their lengths are capped (code 7,
		/// subcode 2, amount 4, each text 40). The context menu maps F9, F2 and F11 to new, edit
		/// and delete, and equal minimum and maximum sizes fix the window size.
		/// </summary>
		private void InitializeComponent()
		{
			components=new Container();
			ComponentResourceManager resources=new ComponentResourceManager(typeof(gebreken_artikel));
			lblText=new Label();
			lblAmount=new Label();
			lblSubCode=new Label();
			lblCode=new Label();
			lblNumber=new Label();
			txtText3=new TextBox();
			txtText2=new TextBox();
			txtText1=new TextBox();
			txtAmount=new TextBox();
			txtSubCode=new TextBox();
			txtCode=new TextBox();
			txtNumber=new TextBox();
			listView=new ListView();
			columnNumber=new ColumnHeader();
			columnCode=new ColumnHeader();
			columnSubCode=new ColumnHeader();
			columnAmount=new ColumnHeader();
			columnText1=new ColumnHeader();
			columnText2=new ColumnHeader();
			columnText3=new ColumnHeader();
			contextMenu=new ContextMenuStrip(components);
			menuNew=new ToolStripMenuItem();
			menuEdit=new ToolStripMenuItem();
			menuDelete=new ToolStripMenuItem();
			lblTag=new Label();
			groupBox=new GroupBox();
			buttonPanel=new Panel();
			closeButton=new Button();
			saveButton=new Button();
			contextMenu.SuspendLayout();
			groupBox.SuspendLayout();
			buttonPanel.SuspendLayout();
			SuspendLayout();
			lblText.AutoSize=true;
			lblText.Location=new System.Drawing.Point(225,19);
			lblText.Name=StringTable.cau(14789);
			lblText.Size=new System.Drawing.Size(93,13);
			lblText.TabIndex=34;
			lblText.Text=StringTable.cau(42330);
			lblAmount.AutoSize=true;
			lblAmount.Location=new System.Drawing.Point(167,19);
			lblAmount.Name=StringTable.cau(34531);
			lblAmount.Size=new System.Drawing.Size(56,13);
			lblAmount.TabIndex=33;
			lblAmount.Text=StringTable.cau(42315);
			lblSubCode.AutoSize=true;
			lblSubCode.Location=new System.Drawing.Point(131,19);
			lblSubCode.Name=StringTable.cau(48499);
			lblSubCode.Size=new System.Drawing.Size(33,13);
			lblSubCode.TabIndex=32;
			lblSubCode.Text=StringTable.cau(35908);
			lblCode.AutoSize=true;
			lblCode.Location=new System.Drawing.Point(67,19);
			lblCode.Name=StringTable.cau(34563);
			lblCode.Size=new System.Drawing.Size(40,13);
			lblCode.TabIndex=31;
			lblCode.Text=StringTable.cau(45750);
			lblNumber.AutoSize=true;
			lblNumber.Location=new System.Drawing.Point(4,19);
			lblNumber.Name=StringTable.cau(34578);
			lblNumber.Size=new System.Drawing.Size(54,13);
			lblNumber.TabIndex=30;
			lblNumber.Text=StringTable.cau(42352);
			txtText3.Enabled=false;
			txtText3.Location=new System.Drawing.Point(228,77);
			txtText3.MaxLength=40;
			txtText3.Name=StringTable.cau(42343);
			txtText3.Size=new System.Drawing.Size(476,22);
			txtText3.TabIndex=29;
			txtText2.AcceptsReturn=true;
			txtText2.Enabled=false;
			txtText2.Location=new System.Drawing.Point(228,56);
			txtText2.MaxLength=40;
			txtText2.Name=StringTable.cau(42344);
			txtText2.Size=new System.Drawing.Size(476,22);
			txtText2.TabIndex=28;
			txtText1.Enabled=false;
			txtText1.Location=new System.Drawing.Point(228,35);
			txtText1.MaxLength=40;
			txtText1.Name=StringTable.cau(42269);
			txtText1.Size=new System.Drawing.Size(476,22);
			txtText1.TabIndex=27;
			txtAmount.Enabled=false;
			txtAmount.Location=new System.Drawing.Point(170,35);
			txtAmount.MaxLength=4;
			txtAmount.Name=StringTable.cau(42254);
			txtAmount.Size=new System.Drawing.Size(55,22);
			txtAmount.TabIndex=26;
			txtAmount.KeyPress+=new KeyPressEventHandler(NumericField_KeyPress);
			txtSubCode.Enabled=false;
			txtSubCode.Location=new System.Drawing.Point(132,35);
			txtSubCode.MaxLength=2;
			txtSubCode.Name=StringTable.cau(42288);
			txtSubCode.Size=new System.Drawing.Size(35,22);
			txtSubCode.TabIndex=25;
			txtCode.Enabled=false;
			txtCode.Location=new System.Drawing.Point(68,36);
			txtCode.MaxLength=7;
			txtCode.Name=StringTable.cau(42272);
			txtCode.Size=new System.Drawing.Size(58,22);
			txtCode.TabIndex=24;
			txtCode.KeyPress+=new KeyPressEventHandler(NumericField_KeyPress);
			txtNumber.BackColor=SystemColors.GradientActiveCaption;
			txtNumber.Enabled=false;
			txtNumber.Location=new System.Drawing.Point(7,36);
			txtNumber.Name=StringTable.cau(42451);
			txtNumber.Size=new System.Drawing.Size(60,22);
			txtNumber.TabIndex=23;
			listView.Anchor=(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			System.Windows.Forms.ListView.ColumnHeaderCollection columns=listView.Columns;
			ColumnHeader[] values=new ColumnHeader[7];
			values[0]=columnNumber;
			values[1]=columnCode;
			values[2]=columnSubCode;
			values[3]=columnAmount;
			values[4]=columnText1;
			values[5]=columnText2;
			values[6]=columnText3;
			columns.AddRange(values);
			listView.ContextMenuStrip=contextMenu;
			listView.FullRowSelect=true;
			listView.GridLines=true;
			listView.HideSelection=false;
			listView.Location=new System.Drawing.Point(12,12);
			listView.Name=StringTable.cau(42435);
			listView.Size=new System.Drawing.Size(701,97);
			listView.TabIndex=22;
			listView.UseCompatibleStateImageBehavior=false;
			listView.View=View.Details;
			listView.SelectedIndexChanged+=new EventHandler(ListView_SelectedIndexChanged);
			columnNumber.Text=StringTable.cau(42485);
			columnCode.Text=StringTable.cau(45750);
			columnSubCode.Text=StringTable.cau(35908);
			columnSubCode.Width=38;
			columnAmount.Text=StringTable.cau(42488);
			columnText1.Text=StringTable.cau(42466);
			columnText1.Width=200;
			columnText2.Text=StringTable.cau(42389);
			columnText2.Width=200;
			columnText3.Text=StringTable.cau(42372);
			columnText3.Width=200;
			ToolStripItem[] menuItems=new ToolStripItem[3];
			menuItems[0]=menuNew;
			menuItems[1]=menuEdit;
			menuItems[2]=menuDelete;
			contextMenu.Items.AddRange(menuItems);
			contextMenu.Name=StringTable.cau(42423);
			contextMenu.Size=new System.Drawing.Size(153,92);
			menuNew.Name=StringTable.cau(42425);
			menuNew.ShortcutKeys=Keys.F9;
			menuNew.Size=new System.Drawing.Size(152,22);
			menuNew.Text=StringTable.cau(36694);
			menuNew.Click+=new EventHandler(NewItem);
			menuEdit.Name=StringTable.cau(42409);
			menuEdit.ShortcutKeys=Keys.F2;
			menuEdit.Size=new System.Drawing.Size(152,22);
			menuEdit.Text=StringTable.cau(36724);
			menuEdit.Click+=new EventHandler(EditItem);
			menuDelete.Name=StringTable.cau(42052);
			menuDelete.ShortcutKeys=Keys.F11;
			menuDelete.Size=new System.Drawing.Size(152,22);
			menuDelete.Text=StringTable.cau(36623);
			menuDelete.Click+=new EventHandler(DeleteItem);
			lblTag.AutoSize=true;
			lblTag.Location=new System.Drawing.Point(24,77);
			lblTag.Name=StringTable.cau(6517);
			lblTag.Size=new System.Drawing.Size(64,13);
			lblTag.TabIndex=37;
			lblTag.Text=StringTable.cau(42098);
			lblTag.Visible=false;
			groupBox.Controls.Add(txtText3);
			groupBox.Controls.Add(txtCode);
			groupBox.Controls.Add(txtNumber);
			groupBox.Controls.Add(lblTag);
			groupBox.Controls.Add(txtSubCode);
			groupBox.Controls.Add(txtAmount);
			groupBox.Controls.Add(lblText);
			groupBox.Controls.Add(txtText1);
			groupBox.Controls.Add(lblAmount);
			groupBox.Controls.Add(txtText2);
			groupBox.Controls.Add(lblSubCode);
			groupBox.Controls.Add(lblNumber);
			groupBox.Controls.Add(lblCode);
			groupBox.Location=new System.Drawing.Point(3,115);
			groupBox.Name=StringTable.cau(42105);
			groupBox.Size=new System.Drawing.Size(710,105);
			groupBox.TabIndex=38;
			groupBox.TabStop=false;
			groupBox.Text=StringTable.cau(42092);
			buttonPanel.Anchor=(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			buttonPanel.BackColor=Color.AliceBlue;
			buttonPanel.BorderStyle=BorderStyle.FixedSingle;
			buttonPanel.Controls.Add(closeButton);
			buttonPanel.Controls.Add(saveButton);
			buttonPanel.Location=new System.Drawing.Point(-1,227);
			buttonPanel.Name=StringTable.cau(4583);
			buttonPanel.Size=new System.Drawing.Size(728,55);
			buttonPanel.TabIndex=39;
			closeButton.Anchor=(AnchorStyles.Top | AnchorStyles.Right);
			closeButton.Image=(Image)global::conditie.Properties.Resources.ResourceImage16;
			closeButton.Location=new System.Drawing.Point(672,12);
			closeButton.Name=StringTable.cau(4593);
			closeButton.Size=new System.Drawing.Size(31,23);
			closeButton.TabIndex=6;
			closeButton.UseVisualStyleBackColor=true;
			closeButton.Click+=new EventHandler(CloseButton_Click);
			saveButton.Anchor=(AnchorStyles.Top | AnchorStyles.Right);
			saveButton.Image=(Image)global::conditie.Properties.Resources.ResourceImage12;
			saveButton.Location=new System.Drawing.Point(635,12);
			saveButton.Name=StringTable.cau(14380);
			saveButton.Size=new System.Drawing.Size(31,23);
			saveButton.TabIndex=1;
			saveButton.UseVisualStyleBackColor=true;
			saveButton.Click+=new EventHandler(SaveButton_Click);
			AutoScaleDimensions=new System.Drawing.SizeF(6f,13f);
			AutoScaleMode=AutoScaleMode.Font;
			BackColor=Color.White;
			ClientSize=new System.Drawing.Size(723,279);
			Controls.Add(buttonPanel);
			Controls.Add(groupBox);
			Controls.Add(listView);
			Font=new System.Drawing.Font(StringTable.cau(4189),8.25f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,0);
			FormBorderStyle=FormBorderStyle.SizableToolWindow;
			Icon=(Icon)resources.GetObject(StringTable.cau(48298));
			MaximumSize=new System.Drawing.Size(739,318);
			MinimumSize=new System.Drawing.Size(739,318);
			Name=StringTable.cau(42004);
			StartPosition=FormStartPosition.CenterParent;
			Text=StringTable.cau(41989);
			Load+=new EventHandler(Form_Load);
			contextMenu.ResumeLayout(false);
			groupBox.ResumeLayout(false);
			groupBox.PerformLayout();
			buttonPanel.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
