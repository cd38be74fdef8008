/*
 * Lets the user record building defects per room in a survey. The survey (dsMeetkaart) and a
 * per-customer defect catalogue (dsItems) are held as XML-backed data sets. lvAlle lists catalogue
 * groups and lvSelectie the items of the focused group. Checked items become new survey rows
 * through btnVoegToe, and lvGebruikt shows the recorded defects of the chosen room. The edit group
 * writes values back to the survey row whose hidden key is in lblSleutel, and stores remarks in a
 * separate remark table matched by an eight-part key. Shared state steers the handlers:
 * checkruimte holds the current room code, the form Tag blocks the kind handler during loading,
 * groupBox2's colour sets the search mode, and Alles.Tag records the edit layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
namespace conditie
{
	/// <summary>
	/// Inspection form: record defects per room in the survey file.
	/// </summary>
	public class inspectie : System.Windows.Forms.Form
	{
		/// <summary>
		/// Replaced by a new sorter each time LaadGebruikt or the defect search refills lvGebruikt,
		/// so the sort column and order reset; lvGebruikt_ColumnClick changes it and re-sorts.
		/// </summary>
		private ListViewColumnSorter lvwColumnSorter;
		/// <summary>
		/// Customer number from the first info row; the catalogue file name is built from it, so it
		/// must be set before any catalogue read.
		/// </summary>
		public string sKlant;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox cbSoort;
		private System.Windows.Forms.Label lblSoort;
		private System.Windows.Forms.Label lblRuimte;
		private System.Windows.Forms.ComboBox cbRuimte;
		private System.Windows.Forms.ListView lvAlle;
		private System.Windows.Forms.ListView lvGebruikt;
		private System.Windows.Forms.ColumnHeader colAlleOmschrijving;
		private System.Windows.Forms.ColumnHeader colAlleCode;
		private System.Windows.Forms.ListView lvSelectie;
		private System.Windows.Forms.ColumnHeader colSelectieOmschrijving;
		private System.Windows.Forms.ColumnHeader colSelectieCode;
		private System.Windows.Forms.Button btnVoegToe;
		private System.Windows.Forms.ColumnHeader colOmschrijving;
		private System.Windows.Forms.ColumnHeader colCode;
		private System.Windows.Forms.Button btnVervang;
		private System.Windows.Forms.TextBox txtAantal;
		private System.Windows.Forms.TextBox txtWaarde;
		private System.Windows.Forms.ComboBox cbMortel;
		private System.Windows.Forms.Label lblAantal;
		private System.Windows.Forms.Label lblWaarde;
		private System.Windows.Forms.Label lblMortel;
		private System.Windows.Forms.CheckBox ckPersoon;
		private System.Windows.Forms.ColumnHeader colWaarde;
		private System.Windows.Forms.ColumnHeader colMortel;
		private System.Windows.Forms.ColumnHeader colAantal;
		private System.Windows.Forms.ColumnHeader colPersoon;
		private System.Windows.Forms.ColumnHeader colSleutel;
		private System.Windows.Forms.Label lblSleutel;
		private System.Windows.Forms.ColumnHeader colRuimte;
		private System.Windows.Forms.ColumnHeader colSoort;
		private System.Windows.Forms.ErrorProvider ep;
		private System.Windows.Forms.Label lblOpmerking;
		private System.Windows.Forms.TextBox txtOpmerking;
		private System.Windows.Forms.ColumnHeader colOpmerking;
		private System.Windows.Forms.ColumnHeader colVolgnummer;
		private System.Windows.Forms.ColumnHeader colNivKwal;
		private System.Windows.Forms.ColumnHeader colNivPrio;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cbNivPrio;
		private System.Windows.Forms.ComboBox cbNivKwal;
		private System.Windows.Forms.Label lblNivKwal;
		private System.Windows.Forms.Label lblNivPrio;
		private System.Windows.Forms.ComboBox cbNivCalc;
		private System.Windows.Forms.Label lblNivCalc;
		private System.Windows.Forms.ColumnHeader colNivCalc;
		private System.Windows.Forms.PictureBox Alles;
		private System.Windows.Forms.ImageList ImageList1;
		private System.Windows.Forms.Button btnCodeer;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.ContextMenuStrip menuGebruikt;
		private System.Windows.Forms.ToolStripMenuItem miVerwijder;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnZoek;
		private System.Windows.Forms.TextBox txtZoek;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnAnnuleer;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.ColumnHeader colStatus;
		private System.Windows.Forms.Label lblObject;
		private System.Windows.Forms.Label lblKlant;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.ColumnHeader colArtikel2;
		private System.Windows.Forms.ColumnHeader colArtikel3;
		private System.Windows.Forms.Label lblArtikel3;
		private System.Windows.Forms.Label lblArtikel2;
		private System.Windows.Forms.Button btnArtikel;
		/// <summary>
		/// Catalogue data set. Each load replaces it with a new DataSet before reading, because
		/// ReadXml merges into whatever a data set already holds.
		/// </summary>
		public System.Data.DataSet dsItems = new DataSet();
		public System.Data.DataSet dsMeeting = new DataSet();
		public System.Data.DataSet dsRuimtes = new DataSet();
		/// <summary>
		/// Object and sub-object codes from the info row. They are written into every new survey
		/// and remark row and form the first parts of the combination and remark keys.
		/// </summary>
		public string sObject = "";
		public string sSubObject = "";
		/// <summary>
		/// Meeting code from the info row, written into new rows and used as a key part like
		/// sObject.
		/// </summary>
		public string sMeeting = "";
		/// <summary>
		/// Filled from the info row in FillAfterOpen and getMeetkaart.
		/// </summary>
		public string sNivKwal = "";
		public string sNivPrio = "";
		public string sNivCalc = "";
		/// <summary>
		/// Room code of the current cbRuimte entry, taken as its text before the first '-'.
		/// </summary>
		private string checkruimte = "";
		/// <summary>
		/// When set before getMeetkaart, that file is read at once; otherwise getMeetkaart stores
		/// the path of the chosen local or remote file here.
		/// </summary>
		public string sFileName = "";
		/// <summary>
		/// Catalogue path that getMeetkaart derives from the survey location and customer number in
		/// the local and remote branches.
		/// </summary>
		public string sBdBestand = "";
		/// <summary>
		/// Result read by the caller: true after OK, false after Cancel or a failed load.
		/// </summary>
		public bool bOk = true;
		/// <summary>
		/// Room code prefix to preselect; FillAfterOpen matches it against the start of each
		/// cbRuimte entry.
		/// </summary>
		public string sRuimte = "";
		/// <summary>
		/// Survey data set the caller must fill before the form loads, since Load reads its info
		/// row. Adding, editing and removing defects change only this in-memory data set.
		/// </summary>
		public System.Data.DataSet dsMeetkaart = new DataSet();
		public string sBouwdelenBestand = "";
		/// <summary>
		/// When ftpSite is empty, the remote branch of getMeetkaart fills site, password and level
		/// together from one decoded table text.
		/// </summary>
		public string ftpSite = "";
		public string ftpPass = "";
		public string ftpLevel = "";
		/// <summary>
		/// Catalogue code to preselect after Load. Codes shorter than two characters are ignored.
		/// </summary>
		public string sSendCode = "";
		/// <summary>
		/// Carries only a font: Load copies lblFont.Font to the main controls, and btnArtikel
		/// passes the label on to its dialog.
		/// </summary>
		public System.Windows.Forms.Label lblFont = new Label();
		private string sCleanRuimte = "";
		/// <summary>
		/// Default written into every defect row added by btnVoegToe.
		/// </summary>
		public string sDefGebrek = StringTable.cau(15208);
		/// <summary>
		/// Builds the controls only. Data is loaded in the Load event, so the caller sets the
		/// public fields between construction and showing the form.
		/// </summary>
		public inspectie()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#region Private functions
		/// <summary>
		/// Returns a new key text for the hidden key column. No check against keys already in the
		/// survey is made; uniqueness rests on the GUID and the clock.
		/// </summary>
		private string getGcode()
		{
			// Key for a new recorded defect. It multiplies the 16 bytes of a new GUID, each as a
			// factor of byte + 1 (1 to 256), and subtracts the current ticks. In an unchecked
			// context the product wraps around, so the value can be negative.
			long lKeyLong = 1;
			System.Guid GUID = System.Guid.NewGuid();
			byte[] GUID_data = GUID.ToByteArray();
			// Example of the running product: bytes 0, 3 and 255 contribute factors 1, 4 and 256,
			// giving 1024; a zero byte leaves the product unchanged.
			for (int byteindex = 0;byteindex < GUID_data.Length;byteindex++) 
			{
				lKeyLong = lKeyLong * (GUID_data[byteindex] + 1);
			}
			// The number is placed into a format string from the table, so the shape of the key
			// text is set there.
			return string.Format(StringTable.cau(43248),lKeyLong-DateTime.Now.Ticks);
		}
		/// <summary>
		/// Runs once when the form is first shown: it sets fonts and layout, blocks the kind
		/// handler, reads the customer and catalogue, fills the lists and finally preselects
		/// sSendCode.
		/// </summary>
		private void inspectie_Load(object sender, System.EventArgs e)
		{
			// The caller must set lblFont before the form is shown; its font is copied to the main
			// controls.
			lblRuimte.Font = cbRuimte.Font = lblSoort.Font = cbSoort.Font = lvAlle.Font = lvSelectie.Font = lvGebruikt.Font = groupBox2.Font = groupBox1.Font = btnAnnuleer.Font = btnOk.Font = lblFont.Font;
			// The catalogue is looked up next to the executable, under a name made of two table
			// texts around sKlant.
			string sPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
			// Alles_Click below sets the image again according to the branch it takes.
			Alles.Image = ImageList1.Images[3];
			Alles.Tag = StringTable.cau(43258);
			// Setting the tag first fixes the branch Alles_Click takes, so the edit group always
			// opens in the same layout.
			Alles_Click(null,null);
			lblObject.Text = lblKlant.Text = "";
			// While the form Tag holds this value, cbSoort_SelectedIndexChanged returns at once.
			// Setting cbSoort below therefore does not refill lvAlle before the catalogue is read.
			// FillAfterOpen clears the Tag.
			this.Tag = StringTable.cau(22424);
			// dsMeetkaart must already hold a first row in this table, or Load throws here.
			sKlant = dsMeetkaart.Tables[StringTable.cau(4292)].Rows[0][StringTable.cau(17819)].ToString();
			// This entry is added before the rooms, so it stays at index 0 and the SelectedIndex =
			// 0 in FillAfterOpen selects it.
			cbRuimte.Items.Add(StringTable.cau(43257));
			// The kind handlers take the first character of cbSoort.Text, which only works once an
			// entry is selected, as here.
			cbSoort.SelectedIndex = 0;
			this.TopMost = true;
			// Switching TopMost on and off brings the form to the front without keeping it above
			// other windows.
			this.TopMost = false;
			// A fresh set keeps catalogue tables from an earlier read from merging with this one,
			// since ReadXml adds to what a data set holds.
			dsItems = new DataSet();
			try
			{

				// A missing file is not reported; dsItems then stays empty.
				if (File.Exists (sPath+StringTable.cau(4006)+sKlant+StringTable.cau(16631))) 
				{
					dsItems.ReadXml (sPath+StringTable.cau(4006)+sKlant+StringTable.cau(16631));
				}

			}
			catch (Exception err)
			{
				// The read error is shown as it is, and bOk false tells the caller the form did
				// not load.
				MessageBox.Show(err.Message,StringTable.cau(13820));
				bOk = false;
				this.Close();
			}
			try 
			{
				// Reads the customer number again, trimmed; the untrimmed value from above was
				// already used in the catalogue path.
				sKlant = dsMeetkaart.Tables[StringTable.cau(4292)].Rows[0][StringTable.cau(17819)].ToString ().Trim ();
			} 
			catch 
			{
				MessageBox.Show(StringTable.cau(43158),StringTable.cau(43196));
				bOk = false;
				this.Close ();
			}
			// Close does not stop this handler, so bOk guards the filling after a failed read.
			if (bOk) 
			{
				FillAfterOpen();

			}
			// An empty sSendCode skips preselection entirely.
			if (sSendCode.Length>0)
			{
				if (sSendCode.Length > 1)
				{
					// The first two characters of the code pick the catalogue group in lvAlle, and
					// the full code is then looked up in lvSelectie and lvGebruikt. A code in
					// lvAlle shorter than two characters makes Substring throw.
					string ostring = sSendCode.Substring(0,2);
					// Only the first group whose code starts with the two characters is selected.
					for (int i = 0;i < lvAlle.Items.Count;i++)
					{
						if (lvAlle.Items[i].SubItems[1].Text.Substring(0,2) == ostring)
						{
							lvAlle.Items[i].EnsureVisible();
							// Focused is set before Selected because selecting raises
							// lvAlle_SelectedIndexChanged, which reads FocusedItem to fill
							// lvSelectie. The next loop then searches that freshly filled list.
							lvAlle.Items[i].Focused = true;
							lvAlle.Items[i].Selected = true;
							break;
						}
					}
					// The match is exact after trimming the list text; sSendCode itself is
					// compared untrimmed.
					for (int i = 0;i < lvSelectie.Items.Count;i++)
					{
						if (lvSelectie.Items[i].SubItems[1].Text.Trim() == sSendCode)
						{
							lvSelectie.Items[i].EnsureVisible();
							lvSelectie.Items[i].Focused = true;
							lvSelectie.Items[i].Selected = true;
							break;
						}
					}
					// lvGebruikt holds only the room chosen by FillAfterOpen, so a code recorded
					// in another room is not found.
					for (int i = 0;i < lvGebruikt.Items.Count;i++)
					{
						if (lvGebruikt.Items[i].SubItems[1].Text.Trim() == sSendCode)
						{
							lvGebruikt.Items[i].EnsureVisible();
							lvGebruikt.Items[i].Focused = true;
							lvGebruikt.Items[i].Selected = true;
							break;
						}
					}
				}

			}


		}
		/// <summary>
		/// Fills the form once the catalogue and survey are in memory; Load calls it only while bOk
		/// is still true.
		/// </summary>
		private void FillAfterOpen()
		{
			// Lists the catalogue rows passing a fixed filter, sorted by code. Each item shows the
			// description and keeps the code in subitem 1, a column of width 0 that
			// lvAlle_SelectedIndexChanged and Load read.
			DataView dv = new DataView(dsItems.Tables[StringTable.cau(11548)],StringTable.cau(43870),StringTable.cau(4411),DataViewRowState.CurrentRows);
			foreach(DataRowView dr in dv)
			{
				ListViewItem item = lvAlle.Items.Add(dr[StringTable.cau(5141)].ToString());
				item.SubItems.Add(dr[StringTable.cau(4411)].ToString());
			}
			dv.Dispose();
			// Clearing the Tag re-enables cbSoort_SelectedIndexChanged for later user changes; the
			// catalogue is already listed by now.
			this.Tag = "";
			try
			{
				int iRows = dsMeetkaart.Tables[StringTable.cau(16537)].Rows.Count;
			}
			catch{}
			// Each entry starts with the room code, followed by a table separator and the
			// description; other handlers read the code back as the text before the first '-'.
			foreach (DataRow dr in dsMeetkaart.Tables[StringTable.cau(9666)].Rows)
				cbRuimte.Items.Add(dr[StringTable.cau(5547)].ToString().Trim()+StringTable.cau(6227)+dr[StringTable.cau(5082)].ToString().Trim());
			// No entry has been selected yet, so this normally gives an empty code; the first
			// selection below then differs from checkruimte and loads its defects.
			string sRuimteText = cbRuimte.Text;
			// Split always returns at least one element, so index 0 exists even for empty text.
			string [] sRuimteSep = sRuimteText.Split('-');
			checkruimte = sRuimteSep[0].ToString();
			// The empty first entry lets a level be cleared. A missing level table leaves only
			// that entry.
			cbNivKwal.Items.Add("");
			try
			{
				foreach (DataRow dr in dsItems.Tables[StringTable.cau(9907)].Rows)
				{
					cbNivKwal.Items.Add(dr[StringTable.cau(5693)].ToString().Trim()+StringTable.cau(6227)+dr[StringTable.cau(5082)].ToString().Trim());
				}
			}
			catch{}
			cbNivCalc.Items.Add("");
			try
			{
				foreach (DataRow dr in dsItems.Tables[StringTable.cau(25319)].Rows)
				{
					cbNivCalc.Items.Add(dr[StringTable.cau(4411)].ToString().Trim()+StringTable.cau(6227)+dr[StringTable.cau(5082)].ToString().Trim());
				}
			}
			catch{}
			cbNivPrio.Items.Add("");
			try
			{
				foreach (DataRow dr in dsItems.Tables[StringTable.cau(25338)].Rows)
				{
					cbNivPrio.Items.Add(dr[StringTable.cau(4411)].ToString().Trim()+StringTable.cau(6227)+dr[StringTable.cau(5082)].ToString().Trim());
				}
			}
			catch{}
			// Selecting raises cbRuimte_TextChanged, which loads the recorded defects of the first
			// entry. The loop below may pick another room afterwards.
			cbRuimte.SelectedIndex = 0;
			try
			{
				// This throws when the survey table has no rows, and the outer catch then skips
				// both the info row and the room search.
				string sZoekRuimte = dsMeetkaart.Tables[StringTable.cau(16537)].Rows[0][StringTable.cau(5202)].ToString().Trim()+StringTable.cau(6227);
				try
				{
					// The assignments run in order, so a missing column stops the rest but keeps
					// those already made.
					DataRow drInfo = dsMeetkaart.Tables[StringTable.cau(4292)].Rows[0];
					sZoekRuimte = drInfo[StringTable.cau(17841)].ToString()+StringTable.cau(6227);
					sNivCalc = drInfo[StringTable.cau(25319)].ToString();
					sNivPrio = drInfo[StringTable.cau(25338)].ToString();
					sNivKwal = drInfo[StringTable.cau(9907)].ToString();
					sMeeting = drInfo[StringTable.cau(17491)].ToString();
					lblNivCalc.Text = drInfo[StringTable.cau(43900)].ToString();
					lblKlant.Text = drInfo[StringTable.cau(17819)].ToString().Trim()+StringTable.cau(6227)+drInfo[StringTable.cau(17795)].ToString().Trim();
					lblObject.Text = drInfo[StringTable.cau(8511)].ToString().Trim()+StringTable.cau(7151)+drInfo[StringTable.cau(17803)].ToString().Trim();
					sObject = drInfo[StringTable.cau(8511)].ToString().Trim();
					sSubObject = drInfo[StringTable.cau(17803)].ToString().Trim();
				}
				catch
				{}
				// The room passed in through sRuimte overrides the value read above. An empty
				// sRuimte matches the first entry. An entry shorter than sZoekRuimte makes
				// Substring throw, and the outer catch ends the search.
				sZoekRuimte = sRuimte;
				// Only a prefix is compared, so with sRuimte "1" an entry for room "12" listed
				// before room "1" is the one chosen.
				for (int i = 0;i <cbRuimte.Items.Count;i++)
				{
					if (cbRuimte.Items[i].ToString().Substring(0,sZoekRuimte.Length) == sZoekRuimte)
					{
						cbRuimte.SelectedIndex = i;
						break;
					}
				}
			}
			catch{}
			// The colour of groupBox2 selects the mode of btnZoek: black searches the catalogue,
			// blue searches the recorded defects.
			groupBox2.ForeColor = Color.Black;
		}
		/// <summary>
		/// Prepares the controls and reads the catalogue like inspectie_Load, with the current
		/// sKlant. The lists are not filled here.
		/// </summary>
		public void inspectie_Load_From_Gebreken(System.Data.DataSet dsMeetKaart, string sRuimte)
		{
			// Unlike inspectie_Load it copies no fonts and does not read sKlant from the survey,
			// so sKlant must be set before the call.
			string sPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
			Alles.Image = ImageList1.Images[3];
			Alles.Tag = StringTable.cau(43258);
			Alles_Click(null,null);
			lblObject.Text = lblKlant.Text = "";
			// Nothing in this method clears the Tag, so cbSoort_SelectedIndexChanged stays inert
			// until FillAfterOpen or getMeetkaart runs.
			this.Tag = StringTable.cau(22424);
			cbRuimte.Items.Add(StringTable.cau(43257));
			cbSoort.SelectedIndex = 0;
			this.TopMost = true;
			this.TopMost = false;
			dsItems = new DataSet();
			try
			{

				// Same read as in Load; a failure closes the form with bOk false.
				if (File.Exists (sPath+StringTable.cau(4006)+sKlant+StringTable.cau(16631))) 
				{
					dsItems.ReadXml (sPath+StringTable.cau(4006)+sKlant+StringTable.cau(16631));
				}

			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message,StringTable.cau(13820));
				bOk = false;
				this.Close();
			}
		}
		/// <summary>
		/// Reads the survey and its catalogue from sFileName, or from the local or remote file
		/// chosen in inspectie_selbestand, then fills the lists. The parameter hides the field bOk,
		/// so the result is returned and the field is not changed.
		/// </summary>
		private bool getMeetkaart(bool bOk)
		{
			string sPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
			// A preset sFileName skips the choice dialog. The catalogue is then read beside the
			// executable with the current sKlant, which is not refreshed from the file just read.
			if (sFileName != "")
			{
				// The file next to the executable is read first, so its tables exist before the
				// survey rows are merged into them.
				dsMeetkaart.ReadXml(sPath+StringTable.cau(17443));
				dsMeetkaart.ReadXml(sFileName);
				dsItems = new DataSet();
				try
				{
					if (File.Exists (sPath+StringTable.cau(4006)+sKlant+StringTable.cau(16631))) 
					{
						dsItems.ReadXml (sPath+StringTable.cau(4006)+sKlant+StringTable.cau(16631));
					}
				}
				catch
				{
					// Any read error gives one fixed message; the exception text is not shown.
					MessageBox.Show(StringTable.cau(43878),StringTable.cau(13820));
					bOk = false;
				}
			}
			else
			{
				// The dialog's iKeuze picks the source: 1 a local file, 2 a remote file, -1 a
				// cancelled choice.
				inspectie_selbestand IS = new inspectie_selbestand();
				IS.ShowDialog();
				int ikeuze = IS.iKeuze;
				// -1 means the choice was cancelled. Values other than -1, 1 and 2 leave bOk as it
				// is.
				switch (ikeuze)
				{
					case -1:
					{
						IS.Dispose();
						MessageBox.Show(StringTable.cau(43783),StringTable.cau(43196));
						bOk = false;
						break;
					}

					case 1:
					{
						IS.Dispose();
						this.Text = StringTable.cau(43196);
						openFileDialog1.Filter = StringTable.cau(43817);
						openFileDialog1.Title = StringTable.cau(43968);
						// A cancel sets bOk false but does not leave the case; the check below
						// then skips the read, and no second message follows.
						if (openFileDialog1.ShowDialog() == DialogResult.Cancel)
						{
							MessageBox.Show(StringTable.cau(43783),StringTable.cau(43196));
							bOk=false;
						}
						sFileName =	openFileDialog1.FileName;
						// The single & evaluates both sides; only an existing file with bOk still
						// true is read.
						if (File.Exists(openFileDialog1.FileName) & bOk)
						{
							string sklantnr = "";
							// dsMeetkaart is not replaced here, unlike the remote branch, so
							// whatever it already holds merges with these files.
							dsMeetkaart.ReadXml(sPath+StringTable.cau(17443));
							dsMeetkaart.ReadXml(sFileName);

							try
							{
								// If this fails, sklantnr stays empty and the catalogue name below
								// is built without a customer number.
								sklantnr = dsMeetkaart.Tables[StringTable.cau(4292)].Rows[0][StringTable.cau(17819)].ToString().Trim();
							}
							catch
							{
								MessageBox.Show(StringTable.cau(43158),StringTable.cau(43196));
								bOk = false;
							}
							string sDir = System.IO.Path.GetDirectoryName(sFileName);
							// For a local file the catalogue lies beside the survey file, not
							// beside the executable.
							sBdBestand = sDir + StringTable.cau(4006)+sklantnr+StringTable.cau(16631);
							if (!System.IO.File.Exists(sBdBestand))
							{
								// The message appears only if no earlier error was reported.
								if (bOk)
									MessageBox.Show(StringTable.cau(44028),StringTable.cau(43196));
								bOk = false;
							}
							// The catalogue is loaded only when it exists; a missing one leaves
							// dsItems as it was.
							if (System.IO.File.Exists(sBdBestand))
							{
								dsItems = new DataSet();
								dsItems.ReadXml(sBdBestand);
							}
						}
						else if (bOk)
						{
							MessageBox.Show(StringTable.cau(43783));
							bOk = false;
						}
						break;

					}
					case 2:
					{
						try
						{
							// Remote branch. Any exception inside it ends in the single message of
							// the catch below.
							ftp_connect FTPC= new ftp_connect();
							if (ftpSite == "") 
							{
								// The decoded array must hold site, password and level at indexes
								// 0 to 2.
								string [] sData = FTPC._Decodeer(StringTable.cau(43954));
								ftpLevel = sData[2].ToString();
								ftpPass = sData[1].ToString();
								ftpSite = sData[0].ToString();
							}
							FTPC._GetFiles(ftpSite,ftpPass,ftpLevel,"","",StringTable.cau(43954));
							// An empty result sets bOk false but does not leave the branch, so the
							// reads below run on an empty name.
							if (FTPC.sFileToOpen == "")
							{
								FTPC.Dispose();
								bOk = false;
							}
							sFileName = FTPC.sFileToOpen;
							FTPC.Dispose();
							// The survey is read from sFiler, the name with one table text
							// replaced by another; sFileName keeps the unreplaced name for
							// building the catalogue path.
							string sFiler = sFileName.Replace(StringTable.cau(17644),StringTable.cau(17641));
							// A new set keeps earlier survey data from merging with the remote
							// file; the base file beside the executable is still read first, as in
							// the local branches.
							dsMeetkaart = new DataSet();
							dsMeetkaart.ReadXml(sPath+StringTable.cau(17443));
							dsMeetkaart.ReadXml(sFiler);

							try
							{
								sKlant = dsMeetkaart.Tables[StringTable.cau(4292)].Rows[0][StringTable.cau(17819)].ToString().Trim();
							}
							catch
							{
								MessageBox.Show(StringTable.cau(43158),StringTable.cau(43196));
								bOk = false;
							}
							sBdBestand = "";
							// The catalogue path is the remote directory of the survey file plus
							// the customer file name. For "a/b/survey" the parts "a" and "b" are
							// kept, each followed by the separator, and the last part is dropped.
							string [] sBdwork = sFileName.Split('/');
							for (int i=0;i <sBdwork.Length-1;i++)
							{
								sBdBestand += sBdwork[i]+StringTable.cau(48670);
							}
							sBdBestand +=sKlant+StringTable.cau(16631);
							// The catalogue path gets the same text replacement before it is read.
							sFiler = sBdBestand.Replace(StringTable.cau(17644),StringTable.cau(17641));
							dsItems = new DataSet();
							dsItems.ReadXml(sFiler);
						}
						catch
						{
							MessageBox.Show(StringTable.cau(43966),StringTable.cau(13820));
							bOk =false;
						}
						break;
					}
				}

			}
			// The filling below follows FillAfterOpen, but without its try blocks around the three
			// level tables and without the sRuimte override.
			if (bOk)
			{
				DataView dv = new DataView(dsItems.Tables[StringTable.cau(11548)],StringTable.cau(43870),StringTable.cau(4411),DataViewRowState.CurrentRows);
				foreach(DataRowView dr in dv)
				{
					ListViewItem item = lvAlle.Items.Add(dr[StringTable.cau(5141)].ToString());
					item.SubItems.Add(dr[StringTable.cau(4411)].ToString());
				}
				dv.Dispose();
			}
			// The Tag is cleared even after a failed load, so cbSoort_SelectedIndexChanged is
			// active again.
			this.Tag = "";
			if (bOk)
			{
				try
				{
					int iRows = dsMeetkaart.Tables[StringTable.cau(16537)].Rows.Count;
				}
				catch{}
				// Entries are built as in FillAfterOpen, with the room code first.
				foreach (DataRow dr in dsMeetkaart.Tables[StringTable.cau(5547)].Rows)
					cbRuimte.Items.Add(dr[StringTable.cau(5547)].ToString().Trim()+StringTable.cau(6227)+dr[StringTable.cau(5082)].ToString().Trim());
				string sRuimteText = cbRuimte.Text;
				string [] sRuimteSep = sRuimteText.Split('-');
				checkruimte = sRuimteSep[0].ToString();
				cbNivKwal.Items.Add("");
				// Without the try blocks of FillAfterOpen, a missing level table throws out of
				// getMeetkaart here.
				foreach (DataRow dr in dsItems.Tables[StringTable.cau(9907)].Rows)
				{
					cbNivKwal.Items.Add(dr[StringTable.cau(5693)].ToString().Trim()+StringTable.cau(6227)+dr[StringTable.cau(5082)].ToString().Trim());
				}
				cbNivCalc.Items.Add("");
				foreach (DataRow dr in dsItems.Tables[StringTable.cau(25319)].Rows)
				{
					cbNivCalc.Items.Add(dr[StringTable.cau(4411)].ToString().Trim()+StringTable.cau(6227)+dr[StringTable.cau(5082)].ToString().Trim());
				}
				cbNivPrio.Items.Add("");
				foreach (DataRow dr in dsItems.Tables[StringTable.cau(25338)].Rows)
				{
					cbNivPrio.Items.Add(dr[StringTable.cau(4411)].ToString().Trim()+StringTable.cau(6227)+dr[StringTable.cau(5082)].ToString().Trim());
				}
				cbRuimte.SelectedIndex = 0;
				try
				{
					string sZoekRuimte = dsMeetkaart.Tables[StringTable.cau(16537)].Rows[0][StringTable.cau(5202)].ToString().Trim()+StringTable.cau(6227);
					try
					{
						DataRow drInfo = dsMeetkaart.Tables[StringTable.cau(4292)].Rows[0];
						sZoekRuimte = drInfo[StringTable.cau(17841)].ToString()+StringTable.cau(6227);
						sNivCalc = drInfo[StringTable.cau(25319)].ToString();
						sNivPrio = drInfo[StringTable.cau(25338)].ToString();
						sNivKwal = drInfo[StringTable.cau(9907)].ToString();
						sMeeting = drInfo[StringTable.cau(17491)].ToString();
						lblNivCalc.Text = drInfo[StringTable.cau(43900)].ToString();
						lblKlant.Text = drInfo[StringTable.cau(17819)].ToString().Trim()+StringTable.cau(6227)+drInfo[StringTable.cau(17795)].ToString().Trim();
						lblObject.Text = drInfo[StringTable.cau(8511)].ToString().Trim()+StringTable.cau(7151)+drInfo[StringTable.cau(17803)].ToString().Trim();
						sObject = drInfo[StringTable.cau(8511)].ToString().Trim();
						sSubObject = drInfo[StringTable.cau(17803)].ToString().Trim();
					}
					catch
					{}
					// The room comes from the info row, or from the first survey row when reading
					// the info row failed; sRuimte plays no part here.
					for (int i = 0;i <cbRuimte.Items.Count;i++)
					{
						if (cbRuimte.Items[i].ToString().Substring(0,sZoekRuimte.Length) == sZoekRuimte)
						{
							cbRuimte.SelectedIndex = i;
							break;
						}
					}
				}
				catch{}
				groupBox2.ForeColor = Color.Black;
			}
			return bOk;
		}
		/// <summary>
		/// Appends the recorded defects of one room to lvGebruikt, so callers clear the list first.
		/// The code that cbRuimte_TextChanged sets for the all-rooms entry uses a different filter.
		/// </summary>
		private void LaadGebruikt(string sRuimteCode)
		{
			// The sorter is removed while items are added, so the list is not re-sorted on every
			// Add. The fresh sorter set at the end also resets the sort column.
			lvGebruikt.ListViewItemSorter = null;
			DataView dvOpname;
			// Both filters sort by code; the all-rooms code is the one cbRuimte_TextChanged passes
			// in.
			if (sRuimteCode != StringTable.cau(22572))
			{
				dvOpname = new DataView(dsMeetkaart.Tables[StringTable.cau(16537)],StringTable.cau(31496)+sRuimteCode+StringTable.cau(4957),
					StringTable.cau(5524),DataViewRowState.CurrentRows);
			}
			else
			{
				dvOpname = new DataView(dsMeetkaart.Tables[StringTable.cau(16537)],StringTable.cau(44385)+sRuimteCode+StringTable.cau(4957),
					StringTable.cau(5524),DataViewRowState.CurrentRows);
			}
			// This view has no filter; its multi-column sort lets FindRows pick the remark rows of
			// each defect.
			DataView dvOpm = new DataView(dsMeetkaart.Tables[StringTable.cau(16554)],"",StringTable.cau(9789),DataViewRowState.CurrentRows);
			// The key starts empty, so a first row whose combination key is empty is skipped as
			// well.
			string sVorigeCombi = "";
			foreach (DataRowView dr in dvOpname)
			{
				// Rows with the removed status set by miVerwijder are hidden. A row whose
				// combination key equals that of the row just shown is skipped too. The view is
				// sorted by code only, so equal keys are dropped only when they are adjacent.
				if (dr[StringTable.cau(11623)].ToString() != StringTable.cau(18313) && dr[StringTable.cau(16580)].ToString() != sVorigeCombi)
				{
					sVorigeCombi = dr[StringTable.cau(16580)].ToString();
					ListViewItem item = lvGebruikt.Items.Add("");
					// Every column gets a subitem so the column indexes below can be set directly.
					for (int j=1;j<lvGebruikt.Columns.Count;j++)
					{
						item.SubItems.Add("");
					}
					// A row without a key gets one here, so loading a room changes the survey
					// data. btnVervang and miVerwijder find rows by this key.
					if (dr[StringTable.cau(17648)].ToString() == "")
					{
						// Writing through the DataRowView changes the survey row itself.
						dr[StringTable.cau(17648)] = getGcode();
					}
					item.SubItems[colWaarde.Index].Text = dr[StringTable.cau(7421)].ToString();
					item.SubItems[colOmschrijving.Index].Text = dr[StringTable.cau(16929)].ToString();
					item.SubItems[colCode.Index].Text = dr[StringTable.cau(5524)].ToString();
					item.SubItems[colMortel.Index].Text = dr[StringTable.cau(7661)].ToString();
					item.SubItems[colAantal.Index].Text = dr[StringTable.cau(7573)].ToString();
					item.SubItems[colNivCalc.Index].Text = dr[StringTable.cau(5289)].ToString();
					item.SubItems[colNivKwal.Index].Text = dr[StringTable.cau(5673)].ToString();
					item.SubItems[colNivPrio.Index].Text = dr[StringTable.cau(5668)].ToString();
					item.SubItems[colRuimte.Index].Text = dr[StringTable.cau(5202)].ToString();
					item.SubItems[colPersoon.Index].Text = dr[StringTable.cau(8168)].ToString();
					item.SubItems[colSleutel.Index].Text = dr[StringTable.cau(17648)].ToString();
					item.SubItems[colVolgnummer.Index].Text = dr[StringTable.cau(7126)].ToString();
					string [] sSleutel = new string[8];
					sSleutel[0] = dr[StringTable.cau(6968)].ToString().Trim();
					sSleutel[1] = dr[StringTable.cau(6945)].ToString().Trim();
					sSleutel[2] = dr[StringTable.cau(865)].ToString().Trim();
					sSleutel[3] = dr[StringTable.cau(5202)].ToString().Trim();
					sSleutel[4] = dr[StringTable.cau(5226)].ToString().Trim();
					sSleutel[5] = dr[StringTable.cau(5337)].ToString().Trim();
					sSleutel[6] = dr[StringTable.cau(7126)].ToString().Trim();
					sSleutel[7] = dr[StringTable.cau(5264)].ToString().Trim();
					string sOpmerking = "";
					string sArtikel2 = "";
					string sArtikel3 = "";
					// FindRows needs the eight values in the order of the view's sort columns.
					foreach (DataRowView drOpm in dvOpm.FindRows(sSleutel))
					{
						// The first remark row found is the fallback text. A row carrying the
						// marker that btnVervang writes for new remarks replaces it and alone
						// supplies the two articles.
						if (sOpmerking == "")
						{
							sOpmerking = drOpm[StringTable.cau(7578)].ToString();
						}
						if (drOpm[StringTable.cau(7655)].ToString().Trim() == StringTable.cau(1230))
						{
							sOpmerking = drOpm[StringTable.cau(7578)].ToString().Trim();
							sArtikel2 = drOpm[StringTable.cau(7554)].ToString().Trim();
							sArtikel3 = drOpm[StringTable.cau(7562)].ToString().Trim();
							break;
						}
					}
					item.SubItems[colOpmerking.Index].Text = sOpmerking;
					item.SubItems[colArtikel2.Index].Text = sArtikel2;
					item.SubItems[colArtikel3.Index].Text = sArtikel3;
					// The status goes into a hidden column of width 0.
					item.SubItems[colStatus.Index].Text = dr[StringTable.cau(11623)].ToString();
					// Only rows with this stored status are black. The list's designer colour is
					// blue, so new and edited rows stay blue.
					if (dr[StringTable.cau(11623)].ToString() == StringTable.cau(16067))
					{
						item.ForeColor = Color.Black;
					}
				}
			}
			lvwColumnSorter = new ListViewColumnSorter();
			lvGebruikt.ListViewItemSorter = lvwColumnSorter;
			dvOpname.Dispose();
			dvOpm.Dispose();
		}
		/// <summary>
		/// Appends one list item per row of dvZoek. Unlike LaadGebruikt it skips no rows by status
		/// or key, leaves the articles empty, keeps the remark untrimmed and generates no missing
		/// keys.
		/// </summary>
		private void VulGebruikt(DataView dvZoek)
		{
			// Same remark view as in LaadGebruikt.
			DataView dvOpm = new DataView(dsMeetkaart.Tables[StringTable.cau(16554)],"",StringTable.cau(9789),DataViewRowState.CurrentRows);
			// Rows keep the order of dvZoek; btnZoek calls this with lvGebruikt's sorter removed.
			foreach (DataRowView dr in dvZoek)
			{
				ListViewItem item = lvGebruikt.Items.Add("");
				for (int j=1;j<lvGebruikt.Columns.Count;j++)
				{
					item.SubItems.Add("");
				}
				item.SubItems[colWaarde.Index].Text = dr[StringTable.cau(7421)].ToString();
				item.SubItems[colOmschrijving.Index].Text = dr[StringTable.cau(16929)].ToString();
				item.SubItems[colCode.Index].Text = dr[StringTable.cau(5524)].ToString();
				item.SubItems[colMortel.Index].Text = dr[StringTable.cau(7661)].ToString();
				item.SubItems[colAantal.Index].Text = dr[StringTable.cau(7573)].ToString();
				item.SubItems[colNivCalc.Index].Text = dr[StringTable.cau(5289)].ToString();
				item.SubItems[colNivKwal.Index].Text = dr[StringTable.cau(5673)].ToString();
				item.SubItems[colNivPrio.Index].Text = dr[StringTable.cau(5668)].ToString();
				item.SubItems[colRuimte.Index].Text = dr[StringTable.cau(5202)].ToString();
				item.SubItems[colPersoon.Index].Text = dr[StringTable.cau(8168)].ToString();
				item.SubItems[colSleutel.Index].Text = dr[StringTable.cau(17648)].ToString();
				item.SubItems[colVolgnummer.Index].Text = dr[StringTable.cau(7126)].ToString();
				string [] sSleutel = new string[8];
				sSleutel[0] = dr[StringTable.cau(6968)].ToString().Trim();
				sSleutel[1] = dr[StringTable.cau(6945)].ToString().Trim();
				sSleutel[2] = dr[StringTable.cau(865)].ToString().Trim();
				sSleutel[3] = dr[StringTable.cau(5202)].ToString().Trim();
				sSleutel[4] = dr[StringTable.cau(5226)].ToString().Trim();
				sSleutel[5] = dr[StringTable.cau(5337)].ToString().Trim();
				sSleutel[6] = dr[StringTable.cau(7126)].ToString().Trim();
				sSleutel[7] = dr[StringTable.cau(5264)].ToString().Trim();
				string sOpmerking = "";
				foreach (DataRowView drOpm in dvOpm.FindRows(sSleutel))
				{
					if (sOpmerking == "")
					{
						sOpmerking = drOpm[StringTable.cau(7578)].ToString();
					}
					if (drOpm[StringTable.cau(7655)].ToString().Trim() == StringTable.cau(1230))
					{
						sOpmerking = drOpm[StringTable.cau(7578)].ToString();
						break;
					}
				}
				item.SubItems[colOpmerking.Index].Text = sOpmerking;
				item.SubItems[colStatus.Index].Text = dr[StringTable.cau(11623)].ToString();
				if (dr[StringTable.cau(11623)].ToString() == StringTable.cau(16067))
				{
					item.ForeColor = Color.Black;
				}
			}
		}
		/// <summary>
		/// Fills the report table of ld with one row per combination key, in the sort order of
		/// dopn. It also renumbers the running number of every survey row from 1, so the survey
		/// rows themselves change.
		/// </summary>
		private DataSet ChangeMeetkaart(DataSet ld)
		{
			// Start and end times are written to the console around the run.
			string scom = StringTable.cau(16440)+System.DateTime.Now.ToString();
			Console.WriteLine(scom);
			// Lookup views: catalogue and object descriptions by code, rooms by object and room,
			// and remarks by a seven-column key; dopn sets the order of the survey rows.
			DataView dgebr = new DataView(dsMeetkaart.Tables[StringTable.cau(11548)],"",StringTable.cau(4411),DataViewRowState.CurrentRows);
			DataView dobj = new DataView(dsMeetkaart.Tables[StringTable.cau(8511)],"",StringTable.cau(4411),DataViewRowState.CurrentRows);
			DataView dsub = new DataView(dsMeetkaart.Tables[StringTable.cau(9666)],"",StringTable.cau(16617),DataViewRowState.CurrentRows);
			DataView dopn = new DataView(dsMeetkaart.Tables[StringTable.cau(16537)],"",StringTable.cau(44447),DataViewRowState.CurrentRows);
			DataView dopm = new DataView(dsMeetkaart.Tables[StringTable.cau(16554)],"",StringTable.cau(44454),DataViewRowState.CurrentRows);
			// null never equals a column's text, so the first survey row always opens a report
			// row, even with an empty key.
			string sCombi = null;
			// These locals hide the fields of the same name, and the fields stay untouched.
			string sObject = "";
			string sSubObject = "";
			string sRuimteCode = "";
			string sCode = "";
			string sOmsObj = "";
			string sOmsSub = "";
			string sOmsRuimte = "";
			string sOmsCode = "";
			// i numbers the survey rows from 1 in dopn order and is written into each row.
			int i = 1;
			foreach(DataRowView dr in dopn)
			{
				dr[StringTable.cau(17171)] = i.ToString();
				// Descriptions are looked up only when a value differs from the previous row. This
				// relies on dopn's sort keeping equal values together.
				if (sObject != dr[StringTable.cau(6968)].ToString().Trim())
				{
					sOmsObj = "";
					sObject =dr[StringTable.cau(6968)].ToString().Trim();
					// Find returns the index of the row with this sort key, or -1.
					int xr = dobj.Find(dr[StringTable.cau(6968)].ToString());
					if (xr >-1)
					{
						sOmsObj = sObject.Trim()+StringTable.cau(1615)+dobj[xr][StringTable.cau(4874)].ToString().Trim();
					}
				}
				if (sSubObject != dr[StringTable.cau(6945)].ToString())
				{
					sOmsSub = "";
					sSubObject = dr[StringTable.cau(6945)].ToString();
					try
					{
						sOmsSub = dobj[0][StringTable.cau(35554)].ToString();
					}
					catch
					{
					}
				}
				if (sRuimteCode != dr[StringTable.cau(5202)].ToString())
				{
					// The room lookup pairs the trimmed object code held in the local sObject with
					// the room code.
					object [] sRuimteSel = new object[2];
					sRuimteSel[0] = sObject;
					sRuimteSel[1] = dr[StringTable.cau(5202)].ToString();
					sOmsRuimte = "";
					sRuimteCode = dr[StringTable.cau(5202)].ToString();
					int xr = dsub.Find(sRuimteSel);
					if (xr >-1)
					{
						sOmsRuimte = sRuimteCode.Trim()+StringTable.cau(1615)+dsub[xr][StringTable.cau(5082)].ToString().Trim();
					}
					// A room not found in the room view gets this fixed description.
					if (sOmsRuimte == "")sOmsRuimte = StringTable.cau(17263);
				}
				if (sCode != dr[StringTable.cau(5524)].ToString())
				{
					sOmsCode = "";
					sCode =dr[StringTable.cau(5524)].ToString();
					int xr = dgebr.Find(dr[StringTable.cau(5524)].ToString());
					if (xr >-1)
					{
						sOmsCode = sCode.Trim()+StringTable.cau(1615)+dgebr[xr][StringTable.cau(5141)].ToString().Trim();
					}
				}
				if (sCombi != dr[StringTable.cau(16580)].ToString())
				{
					// Rows.Add with an empty array adds a row of default values, which is filled
					// column by column below.
					DataRow dmrij = ld.Tables[StringTable.cau(16429)].Rows.Add(new object[]{});
					dmrij[StringTable.cau(16598)] = sOmsObj;
					dmrij[StringTable.cau(16597)] = sOmsSub;
					dmrij[StringTable.cau(16592)] = sOmsRuimte;
					dmrij[StringTable.cau(16607)] = sOmsCode;
					// Seven values in the order of dopm's sort columns.
					object [] sOpmSel = new object[7];
					sOpmSel[0] = dr[StringTable.cau(6968)].ToString().Trim();
					sOpmSel[1] = dr[StringTable.cau(6945)].ToString().Trim();
					sOpmSel[2] = dr[StringTable.cau(5202)].ToString().Trim();
					sOpmSel[3] = dr[StringTable.cau(7126)].ToString().Trim();
					sOpmSel[4] = dr[StringTable.cau(5226)].ToString().Trim();
					sOpmSel[5] = dr[StringTable.cau(5337)].ToString().Trim();
					sOpmSel[6] = dr[StringTable.cau(5264)].ToString().Trim();
					int xo = dopm.Find(sOpmSel);
					if (xo > -1)
					{
						// A found remark is appended to the code description, between two table
						// texts.
						dmrij[StringTable.cau(16607)] = dmrij[StringTable.cau(16607)].ToString()+StringTable.cau(17174)+dopm[xo][StringTable.cau(7578)].ToString().Trim()+StringTable.cau(17173);
					}
					dmrij[StringTable.cau(15877)] = dr[StringTable.cau(17171)].ToString();
					dmrij[StringTable.cau(16601)] = dr[StringTable.cau(11623)].ToString();
					// The report key is rebuilt from the parts, while sCombi below takes the
					// survey row's stored key for the next comparison.
					dmrij[StringTable.cau(16580)] = sObject.Trim()
						+StringTable.cau(12935)+sSubObject.Trim()
						+StringTable.cau(12935)+sRuimteCode.Trim()
						+StringTable.cau(12935)+dr[StringTable.cau(5524)].ToString().Trim()
						+StringTable.cau(12935)+dr[StringTable.cau(7126)].ToString()
						+StringTable.cau(12935)+dr[StringTable.cau(865)].ToString();
					sCombi = dr[StringTable.cau(16580)].ToString();
					dmrij[StringTable.cau(15877)] = i.ToString();
				}
				else if (dr[StringTable.cau(11623)].ToString()!=StringTable.cau(16067))
				{
					// Further rows of the same combination mark the last report row as edited,
					// unless they have the stored status.
					ld.Tables[StringTable.cau(16429)].Rows[ld.Tables[StringTable.cau(16429)].Rows.Count-1][StringTable.cau(16601)] = StringTable.cau(17178);
				}
				i++;
			}
			dgebr.Dispose();
			dopn.Dispose();
			dobj.Dispose();
			dsub.Dispose();
			Console.WriteLine(StringTable.cau(17176)+System.DateTime.Now.ToString());
			// The data set passed in is returned, now holding the added report rows.
			return ld;
		}
		#endregion

		#region Event handlers
		/// <summary>
		/// Lists the catalogue items of the focused group for the chosen kind, leaving out the
		/// group row itself.
		/// </summary>
		private void lvAlle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lvAlle.FocusedItem == null) return;
			// Only the first character of the kind text is used, so cbSoort must have a selection.
			string Cod = cbSoort.Text.Substring(0,1);
			string scod = lvAlle.FocusedItem.SubItems[1].Text;
			DataTable tbl = dsItems.Tables[StringTable.cau(11548)];
			// Example: a focused group code "12" gives the prefix "12"; the view lists rows of
			// that prefix and kind, and the group row itself is dropped below.
			DataView dv = new DataView(tbl,StringTable.cau(43613)+scod.Substring(0,2)+StringTable.cau(43598)+Cod+StringTable.cau(4957),
				StringTable.cau(4411),DataViewRowState.CurrentRows);
			// Clearing drops any checks made in lvSelectie before the group changed.
			lvSelectie.Items.Clear();
			foreach (DataRowView dr in dv)
			{
				if (dr[StringTable.cau(4411)].ToString() != scod)
				{
					ListViewItem item = lvSelectie.Items.Add(dr[StringTable.cau(5141)].ToString());
					item.SubItems.Add(dr[StringTable.cau(4411)].ToString());
				}
			}
		}
		//checked defects are added to the survey
		private void btnVoegToe_Click(object sender, System.EventArgs e)
		{
			// The error mark is cleared again by the cbRuimte selection and key handlers.
			if (cbRuimte.Text == "")
			{
				ep.SetError(cbRuimte,StringTable.cau(43647));
				return;
			}
			// Every checked item gets one list item and one survey row; unchecked items are left
			// alone.
			for (int i=0;i<lvSelectie.Items.Count;i++)
			{
				if (lvSelectie.Items[i].Checked)
				{
					ListViewItem itemselectie = lvGebruikt.Items.Add("");
					for (int j=1;j<lvGebruikt.Columns.Count;j++)
					{
						itemselectie.SubItems.Add("");
					}
					itemselectie.SubItems[colOmschrijving.Index].Text = lvSelectie.Items[i].SubItems[0].Text;
					// The code comes from the hidden code column of lvSelectie.
					itemselectie.SubItems[colCode.Index].Text = lvSelectie.Items[i].SubItems[1].Text;
					itemselectie.SubItems[colWaarde.Index].Text = "";
					itemselectie.SubItems[colMortel.Index].Text = "";
					itemselectie.SubItems[colPersoon.Index].Text = "";
					itemselectie.SubItems[colAantal.Index].Text = "";
					itemselectie.SubItems[colSleutel.Index].Text = getGcode();
					// checkruimte is the code cbRuimte_TextChanged last set, which for the
					// all-rooms entry is that entry's own code.
					itemselectie.SubItems[colRuimte.Index].Text = checkruimte;
					itemselectie.SubItems[colSoort.Index].Text = cbSoort.Text;
					itemselectie.SubItems[colNivKwal.Index].Text = "";
					itemselectie.SubItems[colNivPrio.Index].Text = "";
					itemselectie.SubItems[colNivCalc.Index].Text = "";
					// This table text stays the sequence number when no row with this code and
					// room exists yet.
					itemselectie.SubItems[colVolgnummer.Index].Text = StringTable.cau(14403);
					itemselectie.SubItems[colStatus.Index].Text = StringTable.cau(15210);
					//determine the next free number
					DataView dv1 = new DataView(dsMeetkaart.Tables[StringTable.cau(16537)],
						StringTable.cau(43543)+lvSelectie.Items[i].SubItems[1].Text+StringTable.cau(43544)+checkruimte+StringTable.cau(4957),
						StringTable.cau(7126),DataViewRowState.CurrentRows);
					// The loop finds the smallest number from 0 upward that no row with this code
					// and room uses. With stored numbers 0, 1 and 3 it yields 2. Numbers compare
					// as text, so a stored "01" does not block 1. Rows added earlier in this same
					// click are already in the table when dv1 is built, so they count too.
					if (dv1.Count >0)
					{
						bool bAantalgevonden = true;
						int iOmarking =0;
						while (bAantalgevonden) 
						{
							bAantalgevonden = false; 
							foreach (DataRowView dr in dv1) 
							{
								if (dr[StringTable.cau(7126)].ToString() == iOmarking.ToString())
								{
									bAantalgevonden = true;
								}
							}
							if (bAantalgevonden)
							{
								iOmarking +=1;
							}
						}
						itemselectie.SubItems[colVolgnummer.Index].Text = iOmarking.ToString();
					}
					dv1.Dispose();
					// Unchecking keeps a second click from adding the item again unless it is
					// checked anew; the grey marks it as used.
					lvSelectie.Items[i].Checked = false;
					lvSelectie.Items[i].ForeColor = Color.Gray;
					// Rows.Add with an empty array puts a default row into the survey table at
					// once; its columns are then set one by one.
					DataRow dr1 = dsMeetkaart.Tables[StringTable.cau(16537)].Rows.Add(new object[]{});
					dr1[StringTable.cau(6968)] = sObject; 
					dr1[StringTable.cau(6945)] = sSubObject; 
					dr1[StringTable.cau(865)] = sMeeting;
					dr1[StringTable.cau(5202)] = checkruimte;
					dr1[StringTable.cau(5524)] = itemselectie.SubItems[colCode.Index].Text;
					dr1[StringTable.cau(16929)] = itemselectie.SubItems[colOmschrijving.Index].Text;
					dr1[StringTable.cau(17648)] = itemselectie.SubItems[colSleutel.Index].Text;
					dr1[StringTable.cau(7126)] = itemselectie.SubItems[colVolgnummer.Index].Text;
					// These assignments sit in try blocks. If the column is typed, a text it
					// cannot take, such as an empty one, leaves the default instead of aborting
					// the add.
					try
					{
						dr1[StringTable.cau(7573)] = itemselectie.SubItems[colAantal.Index].Text;
					}
					catch{}
					try
					{
						dr1[StringTable.cau(7421)] = itemselectie.SubItems[colWaarde.Index].Text;
					}
					catch{}
					dr1[StringTable.cau(7661)] = itemselectie.SubItems[colMortel.Index].Text;
					dr1[StringTable.cau(8168)] = itemselectie.SubItems[colPersoon.Index].Text;
					dr1[StringTable.cau(5289)] = itemselectie.SubItems[colNivCalc.Index].Text;
					try
					{
						dr1[StringTable.cau(5668)] = itemselectie.SubItems[colNivPrio.Index].Text;
					}
					catch{}
					try
					{
						dr1[StringTable.cau(5673)] = itemselectie.SubItems[colNivKwal.Index].Text;
					}
					catch{}
					dr1[StringTable.cau(11623)] = StringTable.cau(15210);
					// Combination key of object, sub-object, room, code, sequence number and
					// meeting, in this order. LaadGebruikt shows only the first of adjacent rows
					// with equal keys, and ChangeMeetkaart builds its key in the same order, so
					// all three must change together.
					dr1[StringTable.cau(16580)] = sObject.Trim()
						+StringTable.cau(12935)+sSubObject.Trim()
						+StringTable.cau(12935)+checkruimte.Trim()
						+StringTable.cau(12935)+itemselectie.SubItems[colCode.Index].Text.Trim()
						+StringTable.cau(12935)+itemselectie.SubItems[colVolgnummer.Index].Text.Trim()
						+StringTable.cau(12935)+sMeeting.Trim();
					// The code is stored split as 2 + 2 + rest, so "123456" gives "12", "34" and
					// "56". A code shorter than four characters throws here.
					dr1[StringTable.cau(5226)] = itemselectie.SubItems[colCode.Index].Text.Substring(0,2);
					dr1[StringTable.cau(5337)] = itemselectie.SubItems[colCode.Index].Text.Substring(2,2);
					dr1[StringTable.cau(5264)] = itemselectie.SubItems[colCode.Index].Text.Substring(4);
					dr1[StringTable.cau(5911)] = sDefGebrek;
					dr1.EndEdit();
				}
			}
			try
			{
				// With an empty list the index is -1, and the catch ignores it.
				lvGebruikt.Items[lvGebruikt.Items.Count-1].EnsureVisible();
			}
			catch{}
		}
		private void txtAantal_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// With no recorded row focused, every key is swallowed after a message.
			if (lvGebruikt.FocusedItem == null)
			{
				MessageBox.Show(StringTable.cau(43529));
				e.Handled = true;
				return;
			}
			// Only digits and Backspace pass. char.IsNumber also admits other Unicode number
			// characters. Enter is swallowed and the SendKeys sequence is sent in its place.
			// MaxLength limits the field to four characters.
			bool bHandled = true;
			if (char.IsNumber(e.KeyChar)) bHandled = false;
			if (e.KeyChar == '\r') SendKeys.Send(StringTable.cau(14915));
			if (e.KeyChar == '\b') bHandled = false;
			e.Handled = bHandled;
		}
		private void lvGebruikt_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		private void lvGebruikt_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The box is cleared first, so a row without the person marker leaves it unchecked.
			ckPersoon.Checked = false;
			if (lvGebruikt.FocusedItem == null) return;
			// An item no longer in the list reports Index -1.
			if (lvGebruikt.FocusedItem.Index == -1) return;
			int j = lvGebruikt.FocusedItem.Index;
			ListViewItem item = lvGebruikt.Items[j];
			// The edit group is filled from the list item, not from the survey row; btnVervang
			// writes these controls back.
			txtAantal.Text = item.SubItems[colAantal.Index].Text;
			txtWaarde.Text = item.SubItems[colWaarde.Index].Text;
			cbMortel.Text = item.SubItems[colMortel.Index].Text;
			if (item.SubItems[colPersoon.Index].Text == StringTable.cau(7742))
			{
				ckPersoon.Checked = true;
			}
			txtOpmerking.Text = item.SubItems[colOpmerking.Index].Text;
			cbNivCalc.Text = item.SubItems[colNivCalc.Index].Text;
			cbNivKwal.Text = item.SubItems[colNivKwal.Index].Text;
			cbNivPrio.Text = item.SubItems[colNivPrio.Index].Text;
			lblArtikel2.Text = item.SubItems[colArtikel2.Index].Text;
			lblArtikel3.Text = item.SubItems[colArtikel3.Index].Text;
			// lblSleutel is hidden; its key text ties the edit group to one row for btnVervang and
			// miVerwijder.
			lblSleutel.Text = item.SubItems[colSleutel.Index].Text;
			// Blue switches btnZoek to searching the recorded defects.
			groupBox2.Text = StringTable.cau(43567);
			groupBox2.ForeColor = Color.Blue;
			groupBox1.Enabled = true;
			// Images 0 and 1 go with the enabled group, 2 and 3 with the disabled one. The second
			// image of each pair goes with the compact layout that Alles_Click sets.
			if (Alles.Tag.ToString() == StringTable.cau(43733))
			{
				Alles.Image =ImageList1.Images[1];
			}
			else
			{
				Alles.Image =ImageList1.Images[0];
			}
		}
		private void txtWaarde_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (lvGebruikt.FocusedItem == null)
			{
				MessageBox.Show(StringTable.cau(43529));
				e.Handled = true;
				return;
			}
			// Same filter as txtAantal_KeyPress, plus handling for '.' and ','.
			bool bHandled = true;
			if (char.IsNumber(e.KeyChar)) bHandled = false;
			if (e.KeyChar == '\r') SendKeys.Send(StringTable.cau(14915));
			if (e.KeyChar == '\b') bHandled = false;
			// A period passes, so a decimal value can be typed.
			if (e.KeyChar == '.') bHandled = false;
			// A comma is swallowed and the key text passed to SendKeys is sent instead.
			if (e.KeyChar == ',')
			{
				SendKeys.Send(StringTable.cau(7151));
				bHandled = true;
			}
			e.Handled = bHandled;
		}
		//store the edited values of the selected defect
		private void btnVervang_Click(object sender, System.EventArgs e)
		{
			// The row is found by the hidden key in lblSleutel, not by FocusedItem, so the edit
			// lands on the row whose values were loaded into the edit group, even after sorting.
			if (lvGebruikt.FocusedItem == null) return;
			int j = -1;
			for (int i =0;i < lvGebruikt.Items.Count;i++)
			{
				if (lvGebruikt.Items[i].SubItems[colSleutel.Index].Text == lblSleutel.Text)
				{
					j = i;
					break;
				}
			}
			if (j == -1)
			{
				MessageBox.Show(StringTable.cau(43742),StringTable.cau(13820));
				return;
			}
			ListViewItem item = lvGebruikt.Items[j];
			// The list item is updated first; the survey row is then written from the list item's
			// texts.
			item.SubItems[colAantal.Index].Text = txtAantal.Text;
			item.SubItems[colWaarde.Index].Text = txtWaarde.Text;
			item.SubItems[colMortel.Index].Text = cbMortel.Text;
			if (ckPersoon.Checked)
			{
				item.SubItems[colPersoon.Index].Text = StringTable.cau(7742);
			}
			else
			{
				item.SubItems[colPersoon.Index].Text = StringTable.cau(18315);
			}
			// Without a value the person marker is cleared, whatever the check box says.
			if (txtWaarde.Text.Trim() == "")
			{
				item.SubItems[colPersoon.Index].Text = "";
			}
			item.SubItems[colOpmerking.Index].Text = txtOpmerking.Text;
			item.SubItems[colNivCalc.Index].Text = cbNivCalc.Text;
			item.SubItems[colNivKwal.Index].Text = cbNivKwal.Text;
			item.SubItems[colNivPrio.Index].Text = cbNivPrio.Text;
			item.SubItems[colArtikel2.Index].Text = lblArtikel2.Text;
			item.SubItems[colArtikel3.Index].Text = lblArtikel3.Text;
			// Filtered by the key text alone, so any survey row carrying that key matches.
			DataView dvBestand = new DataView(dsMeetkaart.Tables[StringTable.cau(16537)],
				StringTable.cau(43698)+item.SubItems[colSleutel.Index].Text+StringTable.cau(4957),
				"",DataViewRowState.CurrentRows);
			// Only the first row with this key is updated. Without a match only the list item
			// changes.
			if (dvBestand.Count > 0)
			{
				dvBestand[0][StringTable.cau(6968)] = sObject;
				dvBestand[0][StringTable.cau(6945)] = sSubObject;
				dvBestand[0][StringTable.cau(865)] = sMeeting;
				dvBestand[0][StringTable.cau(5202)] = checkruimte;
				// Code, description, key and sequence number are copied back unchanged from the
				// list item.
				dvBestand[0][StringTable.cau(5524)] = item.SubItems[colCode.Index].Text;
				dvBestand[0][StringTable.cau(16929)] = item.SubItems[colOmschrijving.Index].Text;
				dvBestand[0][StringTable.cau(17648)] = item.SubItems[colSleutel.Index].Text;
				dvBestand[0][StringTable.cau(7126)] = item.SubItems[colVolgnummer.Index].Text;
				try
				{
					dvBestand[0][StringTable.cau(7573)] = item.SubItems[colAantal.Index].Text;
				}
				catch{}
				try
				{
					dvBestand[0][StringTable.cau(7421)] = item.SubItems[colWaarde.Index].Text;
				}
				catch{}
				dvBestand[0][StringTable.cau(7661)] = item.SubItems[colMortel.Index].Text;
				dvBestand[0][StringTable.cau(8168)] = item.SubItems[colPersoon.Index].Text;
				dvBestand[0][StringTable.cau(5289)] = item.SubItems[colNivCalc.Index].Text;
				try
				{
					dvBestand[0][StringTable.cau(5668)] = item.SubItems[colNivPrio.Index].Text;
				}
				catch{}
				try
				{
					dvBestand[0][StringTable.cau(5673)] = item.SubItems[colNivKwal.Index].Text;
				}
				catch{}
				// An edited stored row moves to the edited status. miVerwijder still treats that
				// status as stored, and LaadGebruikt shows it in blue.
				if (dvBestand[0][StringTable.cau(11623)].ToString()==StringTable.cau(16067))
				{
					dvBestand[0][StringTable.cau(11623)] = StringTable.cau(17178);
				}
				DataView dvOpm = new DataView(dsMeetkaart.Tables[StringTable.cau(16554)],"",StringTable.cau(9789),DataViewRowState.CurrentRows);
				// The values must follow the sort columns of the remark view, in the same order as
				// sSleutel in LaadGebruikt. Otherwise Find returns -1 and a further remark row is
				// added.
				object [] oSleutel = new object[8];
				oSleutel[0] = sObject;
				oSleutel[1] = sSubObject;
				oSleutel[2] = sMeeting;
				oSleutel[3] = checkruimte;
				// The code is split as 2 + 2 + rest, as in btnVoegToe; a code shorter than four
				// characters throws here.
				oSleutel[4] = dvBestand[0][StringTable.cau(5524)].ToString().Substring(0,2);
				oSleutel[5] = dvBestand[0][StringTable.cau(5524)].ToString().Substring(2,2);
				oSleutel[6] = dvBestand[0][StringTable.cau(7126)].ToString().Trim();
				oSleutel[7] = dvBestand[0][StringTable.cau(5524)].ToString().Substring(4).Trim();
				int iGevonden = dvOpm.Find(oSleutel);
				if (iGevonden > -1)
				{
					// An emptied remark deletes its remark row instead of storing an empty text.
					if (item.SubItems[colOpmerking.Index].Text.Trim() == "")
					{
						// Delete marks the remark row deleted, and CurrentRows views then leave it
						// out.
						dvOpm[iGevonden].Delete();
					}
					else
					{
						dvOpm[iGevonden][StringTable.cau(7578)] = item.SubItems[colOpmerking.Index].Text.Trim();
						dvOpm[iGevonden][StringTable.cau(7554)] = item.SubItems[colArtikel2.Index].Text.Trim();
						dvOpm[iGevonden][StringTable.cau(7562)] = item.SubItems[colArtikel3.Index].Text.Trim();
						// An updated remark gets the edited status.
						dvOpm[iGevonden][StringTable.cau(11623)] = StringTable.cau(17178);
					}
				}
				else if (item.SubItems[colOpmerking.Index].Text.Trim() != "")
				{
					DataRow drOpm = dsMeetkaart.Tables[StringTable.cau(16554)].Rows.Add(new object[]{});
					drOpm[StringTable.cau(6968)] = sObject;
					drOpm[StringTable.cau(6945)] = sSubObject;
					drOpm[StringTable.cau(865)] = sMeeting;
					drOpm[StringTable.cau(5202)] = checkruimte;
					drOpm[StringTable.cau(5226)] = item.SubItems[colCode.Index].Text.Substring(0,2);
					drOpm[StringTable.cau(5337)] = item.SubItems[colCode.Index].Text.Substring(2,2);
					drOpm[StringTable.cau(5264)] = item.SubItems[colCode.Index].Text.Substring(4);
					drOpm[StringTable.cau(7126)] = item.SubItems[colVolgnummer.Index].Text;
					drOpm[StringTable.cau(7578)] = item.SubItems[colOpmerking.Index].Text;
					drOpm[StringTable.cau(7554)] = item.SubItems[colArtikel2.Index].Text.Trim();
					drOpm[StringTable.cau(7562)] = item.SubItems[colArtikel3.Index].Text.Trim();
					// New remarks carry the marker that LaadGebruikt prefers when several remark
					// rows share a key.
					drOpm[StringTable.cau(7655)] = StringTable.cau(1230);
					drOpm[StringTable.cau(11623)] = StringTable.cau(15210);
					drOpm.EndEdit();
				}
				dvOpm.Dispose();
			}
			dvBestand.Dispose();
		}
		private void cbMortel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This only warns; the selection change itself is not undone.
			if (lvGebruikt.FocusedItem == null)
			{
				MessageBox.Show(StringTable.cau(43529));
			}
		}
		private void cbMortel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (lvGebruikt.FocusedItem == null)
			{
				MessageBox.Show(StringTable.cau(43529));
				e.Handled = true;
			}
		}
		private void cbRuimte_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Clears the mark btnVoegToe sets for an empty room.
			ep.SetError(cbRuimte,"");
		}
		private void cbRuimte_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			ep.SetError(cbRuimte,"");
		}
		private void cbSoort_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.Tag.ToString()==StringTable.cau(22424))return;
			// The first character of the kind filters the catalogue, as in
			// lvAlle_SelectedIndexChanged.
			string Cod = cbSoort.Text.Substring(0,1);
			DataView dv = new DataView(dsItems.Tables[StringTable.cau(11548)],StringTable.cau(43705)+Cod+StringTable.cau(4957),
				StringTable.cau(4411),DataViewRowState.CurrentRows);
			// Both lists are cleared, since the items in lvSelectie belong to a group of the
			// previous kind.
			lvAlle.Items.Clear();
			lvSelectie.Items.Clear();
			foreach (DataRowView dr in dv)
			{
				ListViewItem item = lvAlle.Items.Add(dr[StringTable.cau(5141)].ToString());
				item.SubItems.Add(dr[StringTable.cau(4411)].ToString());
			}
			dv.Dispose();
		}
		private void lvGebruikt_Enter(object sender, System.EventArgs e)
		{
			// Entering the list enables editing; the image follows the layout as in
			// lvGebruikt_SelectedIndexChanged.
			groupBox1.Enabled = true;
			if (Alles.Tag.ToString() == StringTable.cau(43733))
			{
				Alles.Image =ImageList1.Images[1];
			}
			else
			{
				Alles.Image =ImageList1.Images[0];
			}
		}
		private void control_Enter(object sender, System.EventArgs e)
		{
			// Entering a catalogue-side control disables the edit group, so edits apply only while
			// a recorded row is in focus.
			bool bFocus = false;
			// Focus is checked on the controls themselves rather than on the sender.
			if (cbRuimte.Focused)
				bFocus = true;
			else if (cbSoort.Focused)
				bFocus = true;
			else if (lvAlle.Focused)
				bFocus = true;
			else if (lvSelectie.Focused)
				bFocus = true;
			if (bFocus) 
			{
				groupBox1.Enabled = false;
				if (Alles.Tag.ToString() == StringTable.cau(43733))
				{
					Alles.Image =ImageList1.Images[3];
				}
				else
				{
					Alles.Image =ImageList1.Images[2];
				}
			}
		}
		private void Alles_Click(object sender, System.EventArgs e)
		{
			// Toggles between the full layout with the level boxes and the compact one; Alles.Tag
			// records which is active.
			if (Alles.Tag.ToString() == StringTable.cau(43733))
			{
				Alles.Tag = StringTable.cau(43258);
				Alles.Image =ImageList1.Images[0];
				lblNivCalc.Visible = lblNivKwal.Visible = lblNivPrio.Visible = true;
				cbNivCalc.Visible = cbNivKwal.Visible = cbNivPrio.Visible = true;
				// Both layouts keep the group's bottom edge 94 pixels above the form bottom: 353 -
				// 259 = 270 - 176 = 94.
				groupBox1.Top = this.Height - 353;
				groupBox1.Height = 259;
			}
			else
			{
				Alles.Tag = StringTable.cau(43733);
				Alles.Image =ImageList1.Images[1];
				lblNivCalc.Visible = lblNivKwal.Visible = lblNivPrio.Visible = false;
				cbNivCalc.Visible = cbNivKwal.Visible = cbNivPrio.Visible = false;
				groupBox1.Top = this.Height - 270;
				groupBox1.Height = 176;
			}
		}
		private void btnCodeer_Click(object sender, System.EventArgs e)
		{
			// Passes four fixed table texts to ftp_connect._Codeer; the button is created hidden.
			ftp_connect x = new ftp_connect();
			x._Codeer(StringTable.cau(43954),StringTable.cau(44377),StringTable.cau(44414),StringTable.cau(44409));
		}
		private void cbRuimte_TextChanged(object sender, System.EventArgs e)
		{
			string [] sRuimteSep = cbRuimte.Text.Split('-');
			// The all-rooms entry hides the catalogue panels and always reloads. Any other entry
			// reloads only when its room code, the text before the first '-', changes.
			if (sRuimteSep[0].ToString() == StringTable.cau(13409))
			{
				checkruimte = StringTable.cau(22572);
				lvGebruikt.Items.Clear();
				// Collapsing Panel1 hides lvAlle and lvSelectie together.
				splitContainer1.Panel1Collapsed = true;
				LaadGebruikt(checkruimte);
				return;
			}
			if (sRuimteSep[0].ToString() != checkruimte)
			{
				checkruimte = sRuimteSep[0].ToString();
				lvGebruikt.Items.Clear();
				splitContainer1.Panel1Collapsed = false;
				LaadGebruikt(checkruimte);
			}
		}
		private void lvGebruikt_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// A second click on the same column reverses the order, and a new column starts
			// ascending. The sorter exists once LaadGebruikt or btnZoek has run.
			if (e.Column == lvwColumnSorter.SortColumn)
			{
				if (lvwColumnSorter.Order == SortOrder.Ascending)
				{
					lvwColumnSorter.Order = SortOrder.Descending;
				}
				else
				{
					lvwColumnSorter.Order = SortOrder.Ascending;
				}
			}
			else
			{
				lvwColumnSorter.SortColumn = e.Column;
				lvwColumnSorter.Order = SortOrder.Ascending;
			}
			lvGebruikt.Sort();
		}
		private void miVerwijder_Click(object sender, System.EventArgs e)
		{
			if (lvGebruikt.FocusedItem == null) return;
			int j = lvGebruikt.FocusedItem.Index;
			if (j == -1) return;
			// The user confirms with the code and description of the focused item; No leaves
			// everything unchanged.
			if (MessageBox.Show(StringTable.cau(44307)+lvGebruikt.Items[j].SubItems[colCode.Index].Text+StringTable.cau(6227)+lvGebruikt.Items[j].SubItems[colOmschrijving.Index].Text,
				StringTable.cau(44290),MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) == DialogResult.No)
			{
				return;
			}
			// The survey row is found by lblSleutel, the key last loaded into the edit group,
			// while the list item removed below is the focused one.
			DataView dv = new DataView(dsMeetkaart.Tables[StringTable.cau(16537)],
				StringTable.cau(43698)+lblSleutel.Text+StringTable.cau(4957),
				"",DataViewRowState.CurrentRows);
			if (dv.Count > 0)
			{
				// Rows already in the file are only marked removed, so the removal is kept in the
				// file and LaadGebruikt hides them. Rows added in this session are deleted
				// outright.
				if (dv[0][StringTable.cau(11623)].ToString() == StringTable.cau(16067) || dv[0][StringTable.cau(11623)].ToString() == StringTable.cau(17178))
				{
					dv[0][StringTable.cau(11623)] = StringTable.cau(18313);
				}
				else
				{
					dv[0].Delete();
				}
			}
			dv.Dispose();
			lvGebruikt.FocusedItem.Remove();
			// With the key cleared, btnVervang finds no row until another item is selected.
			lblSleutel.Text = "";
			groupBox1.Enabled = false;
			if (Alles.Tag.ToString() == StringTable.cau(43733))
			{
				Alles.Image =ImageList1.Images[3];
			}
			else
			{
				Alles.Image =ImageList1.Images[2];
			}
		}
		private void btnZoek_Click(object sender, System.EventArgs e)
		{
			// Doubled quotes keep the text a valid literal in the filter expression: a'b becomes
			// a''b.
			string sZoek = txtZoek.Text.Trim().Replace("'","''");
			// In catalogue mode an empty search does nothing. In defect mode it lists the selected
			// room again.
			if (groupBox2.ForeColor == Color.Black & sZoek.Length == 0) return;
			if (groupBox2.ForeColor == Color.Black)
			{
				lvSelectie.Items.Clear();
				// The two filters run one after the other, and the results of both are appended in
				// turn.
				DataView dv = new DataView(dsItems.Tables[StringTable.cau(11548)],StringTable.cau(44351)+sZoek+StringTable.cau(44321),
					StringTable.cau(4411),DataViewRowState.CurrentRows);
				foreach (DataRowView dr in dv)
				{
					ListViewItem item = lvSelectie.Items.Add(dr[StringTable.cau(5141)].ToString());
					item.SubItems.Add(dr[StringTable.cau(4411)].ToString());
				}
				dv = new DataView(dsItems.Tables[StringTable.cau(11548)],StringTable.cau(44332)+sZoek+StringTable.cau(44321),
					StringTable.cau(4411),DataViewRowState.CurrentRows);
				foreach (DataRowView dr in dv)
				{
					ListViewItem item = lvSelectie.Items.Add(dr[StringTable.cau(5141)].ToString());
					item.SubItems.Add(dr[StringTable.cau(4411)].ToString());
				}
				dv.Dispose();
			}
			if (groupBox2.ForeColor == Color.Blue)
			{
				lvGebruikt.ListViewItemSorter = null;
				lvGebruikt.Items.Clear();
				string [] sRuimteSep = cbRuimte.Text.Split('-');
				// With search text one room filter text is used; without it, the same filter
				// LaadGebruikt uses for a room.
				string sRuimteFilter = StringTable.cau(44497)+sRuimteSep[0].ToString()+StringTable.cau(4957);
				if (sZoek == "")
				{
					sRuimteFilter = StringTable.cau(31496)+sRuimteSep[0].ToString()+StringTable.cau(4957);
				}
				// For the all-rooms entry no room filter applies.
				if (sRuimteSep[0].ToString() == StringTable.cau(13409))
				{
					sRuimteFilter = "";
				}
				// The search filter and the room filter are joined by plain concatenation into one
				// expression.
				string sZoekFilter = StringTable.cau(44480)+sZoek+StringTable.cau(44531);
				if (sZoek == "")
				{
					sZoekFilter = "";
				}
				// Both search passes append through VulGebruikt onto the list cleared above.
				DataView dvZoek = new DataView(dsMeetkaart.Tables[StringTable.cau(16537)],sZoekFilter+sRuimteFilter,
					StringTable.cau(5524),DataViewRowState.CurrentRows);
				VulGebruikt(dvZoek);
				sZoekFilter = StringTable.cau(44543)+sZoek+StringTable.cau(44531);
				if (sZoek == "")
				{
					sZoekFilter = "";
				}
				dvZoek = new DataView(dsMeetkaart.Tables[StringTable.cau(16537)],sZoekFilter+sRuimteFilter,
					StringTable.cau(5524),DataViewRowState.CurrentRows);
				VulGebruikt(dvZoek);
				dvZoek.Dispose();
				// A fresh sorter resets the sorting, as in LaadGebruikt.
				lvwColumnSorter = new ListViewColumnSorter();
				lvGebruikt.ListViewItemSorter = lvwColumnSorter;
			}
		}
		private void lvSelectie_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Selecting a catalogue item puts btnZoek back into catalogue mode.
			groupBox2.Text = StringTable.cau(44524);
			groupBox2.ForeColor = Color.Black;
		}
		private void txtZoek_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// Enter runs the search; the key press itself is not marked handled.
				btnZoek_Click(null,null);
			}
		}
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// bOk true is what the caller reads as OK.
			bOk = true;
			this.Close();
		}
		private void btnAnnuleer_Click(object sender, System.EventArgs e)
		{
			bOk = false;
			// The data sets are disposed on cancel. With bOk false the caller must not use them.
			dsItems.Dispose();
			dsMeetkaart.Dispose();
			this.Close();
		}
		private void btnArtikel_Click(object sender, System.EventArgs e)
		{
			// The dialog gets the font, the current remark and the two articles.
			inspectie_addartikel frmArtikel = new inspectie_addartikel();
			frmArtikel.lblFont = lblFont;
			frmArtikel.sArt1 = txtOpmerking.Text;
			frmArtikel.sArt2 = lblArtikel2.Text;
			frmArtikel.sArt3 = lblArtikel3.Text;
			frmArtikel.ShowDialog();
			if (!frmArtikel.bOk) return;
			// The first value returns into the remark text box, the other two into the hidden
			// article labels.
			txtOpmerking.Text = frmArtikel.sArt1;
			lblArtikel2.Text = frmArtikel.sArt2;
			lblArtikel3.Text = frmArtikel.sArt3;
			frmArtikel.Dispose();
			// Articles chosen in the dialog are stored at once, as if btnVervang were pressed.
			btnVervang_Click(null,null);
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true for a call from Dispose(); the designer container then disposes
			// the components it owns, such as the tooltip and image list.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(inspectie));
			this.cbSoort = new System.Windows.Forms.ComboBox();
			this.lblSoort = new System.Windows.Forms.Label();
			this.lblRuimte = new System.Windows.Forms.Label();
			this.cbRuimte = new System.Windows.Forms.ComboBox();
			this.lvAlle = new System.Windows.Forms.ListView();
			this.colAlleOmschrijving = new System.Windows.Forms.ColumnHeader();
			this.colAlleCode = new System.Windows.Forms.ColumnHeader();
			this.lvGebruikt = new System.Windows.Forms.ListView();
			this.colOmschrijving = new System.Windows.Forms.ColumnHeader();
			this.colCode = new System.Windows.Forms.ColumnHeader();
			this.colWaarde = new System.Windows.Forms.ColumnHeader();
			this.colMortel = new System.Windows.Forms.ColumnHeader();
			this.colPersoon = new System.Windows.Forms.ColumnHeader();
			this.colAantal = new System.Windows.Forms.ColumnHeader();
			this.colSleutel = new System.Windows.Forms.ColumnHeader();
			this.colRuimte = new System.Windows.Forms.ColumnHeader();
			this.colSoort = new System.Windows.Forms.ColumnHeader();
			this.colOpmerking = new System.Windows.Forms.ColumnHeader();
			this.colVolgnummer = new System.Windows.Forms.ColumnHeader();
			this.colNivKwal = new System.Windows.Forms.ColumnHeader();
			this.colNivPrio = new System.Windows.Forms.ColumnHeader();
			this.colNivCalc = new System.Windows.Forms.ColumnHeader();
			this.colStatus = new System.Windows.Forms.ColumnHeader();
			this.colArtikel2 = new System.Windows.Forms.ColumnHeader();
			this.colArtikel3 = new System.Windows.Forms.ColumnHeader();
			this.menuGebruikt = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miVerwijder = new System.Windows.Forms.ToolStripMenuItem();
			this.lvSelectie = new System.Windows.Forms.ListView();
			this.colSelectieOmschrijving = new System.Windows.Forms.ColumnHeader();
			this.colSelectieCode = new System.Windows.Forms.ColumnHeader();
			this.btnVoegToe = new System.Windows.Forms.Button();
			this.btnVervang = new System.Windows.Forms.Button();
			this.txtAantal = new System.Windows.Forms.TextBox();
			this.txtWaarde = new System.Windows.Forms.TextBox();
			this.cbMortel = new System.Windows.Forms.ComboBox();
			this.lblAantal = new System.Windows.Forms.Label();
			this.lblWaarde = new System.Windows.Forms.Label();
			this.lblMortel = new System.Windows.Forms.Label();
			this.ckPersoon = new System.Windows.Forms.CheckBox();
			this.lblSleutel = new System.Windows.Forms.Label();
			this.ep = new System.Windows.Forms.ErrorProvider(this.components);
			this.lblOpmerking = new System.Windows.Forms.Label();
			this.txtOpmerking = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblArtikel3 = new System.Windows.Forms.Label();
			this.lblArtikel2 = new System.Windows.Forms.Label();
			this.btnArtikel = new System.Windows.Forms.Button();
			this.cbNivCalc = new System.Windows.Forms.ComboBox();
			this.Alles = new System.Windows.Forms.PictureBox();
			this.lblNivCalc = new System.Windows.Forms.Label();
			this.cbNivPrio = new System.Windows.Forms.ComboBox();
			this.cbNivKwal = new System.Windows.Forms.ComboBox();
			this.lblNivKwal = new System.Windows.Forms.Label();
			this.lblNivPrio = new System.Windows.Forms.Label();
			this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnCodeer = new System.Windows.Forms.Button();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.txtZoek = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnZoek = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnAnnuleer = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.lblKlant = new System.Windows.Forms.Label();
			this.lblObject = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.menuGebruikt.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ep)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Alles)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbSoort
			// 
			this.cbSoort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSoort.FormattingEnabled = true;
			this.cbSoort.Items.AddRange(new object[] {
				StringTable.cau(44147),
				StringTable.cau(44134),
				StringTable.cau(44054),
				StringTable.cau(44058),
				StringTable.cau(44032)});
			this.cbSoort.Location = new System.Drawing.Point(281, 12);
			this.cbSoort.Name = StringTable.cau(44085);
			this.cbSoort.Size = new System.Drawing.Size(121, 21);
			this.cbSoort.TabIndex = 0;
			this.cbSoort.SelectedIndexChanged += new System.EventHandler(this.cbSoort_SelectedIndexChanged);
			this.cbSoort.Enter += new System.EventHandler(this.control_Enter);
			// 
			// lblSoort
			// 
			this.lblSoort.AutoSize = true;
			this.lblSoort.Location = new System.Drawing.Point(212, 15);
			this.lblSoort.Name = StringTable.cau(6517);
			this.lblSoort.Size = new System.Drawing.Size(52, 13);
			this.lblSoort.TabIndex = 1;
			this.lblSoort.Text = StringTable.cau(44068);
			// 
			// lblRuimte
			// 
			this.lblRuimte.AutoSize = true;
			this.lblRuimte.Location = new System.Drawing.Point(10, 15);
			this.lblRuimte.Name = StringTable.cau(4550);
			this.lblRuimte.Size = new System.Drawing.Size(40, 13);
			this.lblRuimte.TabIndex = 3;
			this.lblRuimte.Text = StringTable.cau(41404);
			// 
			// cbRuimte
			// 
			this.cbRuimte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRuimte.FormattingEnabled = true;
			this.cbRuimte.Location = new System.Drawing.Point(86, 12);
			this.cbRuimte.Name = StringTable.cau(44075);
			this.cbRuimte.Size = new System.Drawing.Size(121, 21);
			this.cbRuimte.TabIndex = 2;
			this.cbRuimte.SelectedIndexChanged += new System.EventHandler(this.cbRuimte_SelectedIndexChanged);
			this.cbRuimte.Enter += new System.EventHandler(this.control_Enter);
			this.cbRuimte.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbRuimte_KeyPress);
			this.cbRuimte.TextChanged += new System.EventHandler(this.cbRuimte_TextChanged);
			// 
			// lvAlle
			// 
			this.lvAlle.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colAlleOmschrijving,
				this.colAlleCode});
			this.lvAlle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvAlle.FullRowSelect = true;
			this.lvAlle.HideSelection = false;
			this.lvAlle.Location = new System.Drawing.Point(0, 0);
			this.lvAlle.MultiSelect = false;
			this.lvAlle.Name = StringTable.cau(44254);
			this.lvAlle.Size = new System.Drawing.Size(206, 294);
			this.lvAlle.TabIndex = 4;
			this.lvAlle.UseCompatibleStateImageBehavior = false;
			this.lvAlle.View = System.Windows.Forms.View.Details;
			this.lvAlle.SelectedIndexChanged += new System.EventHandler(this.lvAlle_SelectedIndexChanged);
			this.lvAlle.Enter += new System.EventHandler(this.control_Enter);
			// 
			// colAlleOmschrijving
			// 
			this.colAlleOmschrijving.Text = StringTable.cau(44228);
			this.colAlleOmschrijving.Width = 173;
			// 
			// colAlleCode
			// 
			this.colAlleCode.Text = StringTable.cau(44234);
			this.colAlleCode.Width = 0;
			// 
			// lvGebruikt
			// 
			this.lvGebruikt.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colOmschrijving,
				this.colCode,
				this.colWaarde,
				this.colMortel,
				this.colPersoon,
				this.colAantal,
				this.colSleutel,
				this.colRuimte,
				this.colSoort,
				this.colOpmerking,
				this.colVolgnummer,
				this.colNivKwal,
				this.colNivPrio,
				this.colNivCalc,
				this.colStatus,
				this.colArtikel2,
				this.colArtikel3});
			this.lvGebruikt.ContextMenuStrip = this.menuGebruikt;
			this.lvGebruikt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvGebruikt.ForeColor = System.Drawing.Color.Blue;
			this.lvGebruikt.FullRowSelect = true;
			this.lvGebruikt.HideSelection = false;
			this.lvGebruikt.Location = new System.Drawing.Point(0, 0);
			this.lvGebruikt.Name = StringTable.cau(44279);
			this.lvGebruikt.Size = new System.Drawing.Size(603, 149);
			this.lvGebruikt.TabIndex = 6;
			this.lvGebruikt.UseCompatibleStateImageBehavior = false;
			this.lvGebruikt.View = System.Windows.Forms.View.Details;
			this.lvGebruikt.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvGebruikt_MouseDoubleClick);
			this.lvGebruikt.SelectedIndexChanged += new System.EventHandler(this.lvGebruikt_SelectedIndexChanged);
			this.lvGebruikt.Enter += new System.EventHandler(this.lvGebruikt_Enter);
			this.lvGebruikt.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvGebruikt_ColumnClick);
			// 
			// colOmschrijving
			// 
			this.colOmschrijving.Text = StringTable.cau(45261);
			this.colOmschrijving.Width = 300;
			// 
			// colCode
			// 
			this.colCode.Text = StringTable.cau(44234);
			this.colCode.Width = 53;
			// 
			// colWaarde
			// 
			this.colWaarde.Text = StringTable.cau(45750);
			// 
			// colMortel
			// 
			this.colMortel.Text = StringTable.cau(35908);
			// 
			// colPersoon
			// 
			this.colPersoon.Text = "";
			this.colPersoon.Width = 23;
			// 
			// colAantal
			// 
			this.colAantal.Text = StringTable.cau(44280);
			// 
			// colSleutel
			// 
			this.colSleutel.Width = 0;
			// 
			// colRuimte
			// 
			this.colRuimte.Text = StringTable.cau(41404);
			this.colRuimte.Width = 30;
			// 
			// colSoort
			// 
			this.colSoort.Text = StringTable.cau(44261);
			this.colSoort.Width = 0;
			// 
			// colOpmerking
			// 
			this.colOpmerking.Text = StringTable.cau(45261);
			// 
			// colVolgnummer
			// 
			this.colVolgnummer.Text = StringTable.cau(44270);
			this.colVolgnummer.Width = 30;
			// 
			// colNivKwal
			// 
			this.colNivKwal.Text = StringTable.cau(44269);
			this.colNivKwal.Width = 30;
			// 
			// colNivPrio
			// 
			this.colNivPrio.Text = StringTable.cau(44264);
			this.colNivPrio.Width = 30;
			// 
			// colNivCalc
			// 
			this.colNivCalc.Text = StringTable.cau(44181);
			this.colNivCalc.Width = 30;
			// 
			// colStatus
			// 
			this.colStatus.Text = StringTable.cau(44179);
			this.colStatus.Width = 0;
			// 
			// colArtikel2
			// 
			this.colArtikel2.Text = StringTable.cau(44186);
			// 
			// colArtikel3
			// 
			this.colArtikel3.Text = StringTable.cau(44167);
			// 
			// menuGebruikt
			// 
			this.menuGebruikt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.miVerwijder});
			this.menuGebruikt.Name = StringTable.cau(44160);
			this.menuGebruikt.Size = new System.Drawing.Size(163, 26);
			// 
			// miVerwijder
			// 
			this.miVerwijder.Name = StringTable.cau(44213);
			this.miVerwijder.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			this.miVerwijder.Size = new System.Drawing.Size(162, 22);
			this.miVerwijder.Text = StringTable.cau(44207);
			this.miVerwijder.Click += new System.EventHandler(this.miVerwijder_Click);
			// 
			// lvSelectie
			// 
			this.lvSelectie.CheckBoxes = true;
			this.lvSelectie.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colSelectieOmschrijving,
				this.colSelectieCode});
			this.lvSelectie.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvSelectie.FullRowSelect = true;
			this.lvSelectie.HideSelection = false;
			this.lvSelectie.Location = new System.Drawing.Point(0, 0);
			this.lvSelectie.MultiSelect = false;
			this.lvSelectie.Name = StringTable.cau(44884);
			this.lvSelectie.Size = new System.Drawing.Size(393, 294);
			this.lvSelectie.TabIndex = 7;
			this.toolTip1.SetToolTip(this.lvSelectie, StringTable.cau(44871));
			this.lvSelectie.UseCompatibleStateImageBehavior = false;
			this.lvSelectie.View = System.Windows.Forms.View.Details;
			this.lvSelectie.SelectedIndexChanged += new System.EventHandler(this.lvSelectie_SelectedIndexChanged);
			this.lvSelectie.Enter += new System.EventHandler(this.control_Enter);
			// 
			// colSelectieOmschrijving
			// 
			this.colSelectieOmschrijving.Text = StringTable.cau(44900);
			this.colSelectieOmschrijving.Width = 350;
			// 
			// colSelectieCode
			// 
			this.colSelectieCode.Text = StringTable.cau(44234);
			this.colSelectieCode.Width = 0;
			// 
			// btnVoegToe
			// 
			this.btnVoegToe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnVoegToe.Location = new System.Drawing.Point(616, 51);
			this.btnVoegToe.Name = StringTable.cau(44906);
			this.btnVoegToe.Size = new System.Drawing.Size(66, 24);
			this.btnVoegToe.TabIndex = 8;
			this.btnVoegToe.Text = StringTable.cau(41112);
			this.toolTip1.SetToolTip(this.btnVoegToe, StringTable.cau(44804));
			this.btnVoegToe.UseVisualStyleBackColor = true;
			this.btnVoegToe.Click += new System.EventHandler(this.btnVoegToe_Click);
			// 
			// btnVervang
			// 
			this.btnVervang.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnVervang.Location = new System.Drawing.Point(117, 231);
			this.btnVervang.Name = StringTable.cau(45022);
			this.btnVervang.Size = new System.Drawing.Size(54, 23);
			this.btnVervang.TabIndex = 9;
			this.btnVervang.Text = StringTable.cau(41112);
			this.btnVervang.UseVisualStyleBackColor = true;
			this.btnVervang.Click += new System.EventHandler(this.btnVervang_Click);
			// 
			// txtAantal
			// 
			this.txtAantal.Location = new System.Drawing.Point(73, 19);
			this.txtAantal.MaxLength = 4;
			this.txtAantal.Name = StringTable.cau(44997);
			this.txtAantal.Size = new System.Drawing.Size(53, 20);
			this.txtAantal.TabIndex = 10;
			this.txtAantal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAantal_KeyPress);
			// 
			// txtWaarde
			// 
			this.txtWaarde.Location = new System.Drawing.Point(73, 45);
			this.txtWaarde.Name = StringTable.cau(45046);
			this.txtWaarde.Size = new System.Drawing.Size(53, 20);
			this.txtWaarde.TabIndex = 11;
			this.txtWaarde.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWaarde_KeyPress);
			// 
			// cbMortel
			// 
			this.cbMortel.FormattingEnabled = true;
			this.cbMortel.Items.AddRange(new object[] {
				StringTable.cau(45053),
				StringTable.cau(45049),
				StringTable.cau(45029),
				StringTable.cau(45024),
				StringTable.cau(45039)});
			this.cbMortel.Location = new System.Drawing.Point(73, 71);
			this.cbMortel.Name = StringTable.cau(45034);
			this.cbMortel.Size = new System.Drawing.Size(53, 21);
			this.cbMortel.TabIndex = 12;
			this.cbMortel.SelectedIndexChanged += new System.EventHandler(this.cbMortel_SelectedIndexChanged);
			this.cbMortel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMortel_KeyPress);
			// 
			// lblAantal
			// 
			this.lblAantal.AutoSize = true;
			this.lblAantal.Location = new System.Drawing.Point(5, 22);
			this.lblAantal.Name = StringTable.cau(4543);
			this.lblAantal.Size = new System.Drawing.Size(51, 13);
			this.lblAantal.TabIndex = 13;
			this.lblAantal.Text = StringTable.cau(42315);
			// 
			// lblWaarde
			// 
			this.lblWaarde.AutoSize = true;
			this.lblWaarde.Location = new System.Drawing.Point(5, 48);
			this.lblWaarde.Name = StringTable.cau(6436);
			this.lblWaarde.Size = new System.Drawing.Size(67, 13);
			this.lblWaarde.TabIndex = 14;
			this.lblWaarde.Text = StringTable.cau(44947);
			// 
			// lblMortel
			// 
			this.lblMortel.AutoSize = true;
			this.lblMortel.Location = new System.Drawing.Point(5, 74);
			this.lblMortel.Name = StringTable.cau(6619);
			this.lblMortel.Size = new System.Drawing.Size(46, 13);
			this.lblMortel.TabIndex = 15;
			this.lblMortel.Text = StringTable.cau(44935);
			// 
			// ckPersoon
			// 
			this.ckPersoon.AutoSize = true;
			this.ckPersoon.Location = new System.Drawing.Point(132, 47);
			this.ckPersoon.Name = StringTable.cau(44943);
			this.ckPersoon.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ckPersoon.Size = new System.Drawing.Size(33, 17);
			this.ckPersoon.TabIndex = 16;
			this.ckPersoon.Text = StringTable.cau(7742);
			this.ckPersoon.UseVisualStyleBackColor = true;
			// 
			// lblSleutel
			// 
			this.lblSleutel.AutoSize = true;
			this.lblSleutel.Location = new System.Drawing.Point(7, 236);
			this.lblSleutel.Name = StringTable.cau(44982);
			this.lblSleutel.Size = new System.Drawing.Size(50, 13);
			this.lblSleutel.TabIndex = 17;
			this.lblSleutel.Text = StringTable.cau(44987);
			this.lblSleutel.Visible = false;
			// 
			// ep
			// 
			this.ep.ContainerControl = this;
			// 
			// lblOpmerking
			// 
			this.lblOpmerking.AutoSize = true;
			this.lblOpmerking.Location = new System.Drawing.Point(5, 104);
			this.lblOpmerking.Name = StringTable.cau(6605);
			this.lblOpmerking.Size = new System.Drawing.Size(59, 13);
			this.lblOpmerking.TabIndex = 18;
			this.lblOpmerking.Text = StringTable.cau(18914);
			// 
			// txtOpmerking
			// 
			this.txtOpmerking.Location = new System.Drawing.Point(8, 120);
			this.txtOpmerking.MaxLength = 35;
			this.txtOpmerking.Name = StringTable.cau(44960);
			this.txtOpmerking.Size = new System.Drawing.Size(132, 20);
			this.txtOpmerking.TabIndex = 19;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.lblArtikel3);
			this.groupBox1.Controls.Add(this.lblArtikel2);
			this.groupBox1.Controls.Add(this.btnArtikel);
			this.groupBox1.Controls.Add(this.cbNivCalc);
			this.groupBox1.Controls.Add(this.Alles);
			this.groupBox1.Controls.Add(this.lblNivCalc);
			this.groupBox1.Controls.Add(this.cbNivPrio);
			this.groupBox1.Controls.Add(this.lblSleutel);
			this.groupBox1.Controls.Add(this.cbNivKwal);
			this.groupBox1.Controls.Add(this.lblNivKwal);
			this.groupBox1.Controls.Add(this.lblNivPrio);
			this.groupBox1.Controls.Add(this.txtAantal);
			this.groupBox1.Controls.Add(this.txtOpmerking);
			this.groupBox1.Controls.Add(this.btnVervang);
			this.groupBox1.Controls.Add(this.lblOpmerking);
			this.groupBox1.Controls.Add(this.txtWaarde);
			this.groupBox1.Controls.Add(this.cbMortel);
			this.groupBox1.Controls.Add(this.ckPersoon);
			this.groupBox1.Controls.Add(this.lblAantal);
			this.groupBox1.Controls.Add(this.lblMortel);
			this.groupBox1.Controls.Add(this.lblWaarde);
			this.groupBox1.Enabled = false;
			this.groupBox1.Location = new System.Drawing.Point(618, 195);
			this.groupBox1.Name = StringTable.cau(44628);
			this.groupBox1.Size = new System.Drawing.Size(177, 260);
			this.groupBox1.TabIndex = 20;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = StringTable.cau(44633);
			// 
			// lblArtikel3
			// 
			this.lblArtikel3.AutoSize = true;
			this.lblArtikel3.Location = new System.Drawing.Point(112, 95);
			this.lblArtikel3.Name = StringTable.cau(44610);
			this.lblArtikel3.Size = new System.Drawing.Size(36, 13);
			this.lblArtikel3.TabIndex = 29;
			this.lblArtikel3.Text = StringTable.cau(44610);
			this.lblArtikel3.Visible = false;
			// 
			// lblArtikel2
			// 
			this.lblArtikel2.AutoSize = true;
			this.lblArtikel2.Location = new System.Drawing.Point(70, 95);
			this.lblArtikel2.Name = StringTable.cau(44618);
			this.lblArtikel2.Size = new System.Drawing.Size(36, 13);
			this.lblArtikel2.TabIndex = 28;
			this.lblArtikel2.Text = StringTable.cau(44618);
			this.lblArtikel2.Visible = false;
			// 
			// btnArtikel
			// 
			this.btnArtikel.Image = global::conditie.Properties.Resources.ResourceImage02;
			this.btnArtikel.Location = new System.Drawing.Point(144, 118);
			this.btnArtikel.Name = StringTable.cau(44658);
			this.btnArtikel.Size = new System.Drawing.Size(23, 23);
			this.btnArtikel.TabIndex = 25;
			this.btnArtikel.UseVisualStyleBackColor = true;
			this.btnArtikel.Click += new System.EventHandler(this.btnArtikel_Click);
			// 
			// cbNivCalc
			// 
			this.cbNivCalc.FormattingEnabled = true;
			this.cbNivCalc.Location = new System.Drawing.Point(63, 202);
			this.cbNivCalc.Name = StringTable.cau(44645);
			this.cbNivCalc.Size = new System.Drawing.Size(104, 21);
			this.cbNivCalc.TabIndex = 27;
			// 
			// Alles
			// 
			this.Alles.Location = new System.Drawing.Point(155, 10);
			this.Alles.Name = StringTable.cau(44651);
			this.Alles.Size = new System.Drawing.Size(16, 16);
			this.Alles.TabIndex = 21;
			this.Alles.TabStop = false;
			this.Alles.Click += new System.EventHandler(this.Alles_Click);
			// 
			// lblNivCalc
			// 
			this.lblNivCalc.Location = new System.Drawing.Point(7, 205);
			this.lblNivCalc.Name = StringTable.cau(44574);
			this.lblNivCalc.Size = new System.Drawing.Size(57, 13);
			this.lblNivCalc.TabIndex = 26;
			this.lblNivCalc.Text = StringTable.cau(44548);
			// 
			// cbNivPrio
			// 
			this.cbNivPrio.FormattingEnabled = true;
			this.cbNivPrio.Location = new System.Drawing.Point(63, 175);
			this.cbNivPrio.Name = StringTable.cau(44557);
			this.cbNivPrio.Size = new System.Drawing.Size(104, 21);
			this.cbNivPrio.TabIndex = 25;
			// 
			// cbNivKwal
			// 
			this.cbNivKwal.FormattingEnabled = true;
			this.cbNivKwal.Location = new System.Drawing.Point(63, 149);
			this.cbNivKwal.Name = StringTable.cau(44595);
			this.cbNivKwal.Size = new System.Drawing.Size(104, 21);
			this.cbNivKwal.TabIndex = 24;
			// 
			// lblNivKwal
			// 
			this.lblNivKwal.AutoSize = true;
			this.lblNivKwal.Location = new System.Drawing.Point(5, 152);
			this.lblNivKwal.Name = StringTable.cau(44601);
			this.lblNivKwal.Size = new System.Drawing.Size(49, 13);
			this.lblNivKwal.TabIndex = 22;
			this.lblNivKwal.Text = StringTable.cau(44591);
			// 
			// lblNivPrio
			// 
			this.lblNivPrio.AutoSize = true;
			this.lblNivPrio.Location = new System.Drawing.Point(5, 178);
			this.lblNivPrio.Name = StringTable.cau(44756);
			this.lblNivPrio.Size = new System.Drawing.Size(44, 13);
			this.lblNivPrio.TabIndex = 23;
			this.lblNivPrio.Text = StringTable.cau(44762);
			// 
			// ImageList1
			// 
			this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.cau(44739))));
			this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageList1.Images.SetKeyName(0, StringTable.cau(48190));
			this.ImageList1.Images.SetKeyName(1, StringTable.cau(48172));
			this.ImageList1.Images.SetKeyName(2, StringTable.cau(44796));
			this.ImageList1.Images.SetKeyName(3, StringTable.cau(44779));
			// 
			// btnCodeer
			// 
			this.btnCodeer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCodeer.Location = new System.Drawing.Point(708, 72);
			this.btnCodeer.Name = StringTable.cau(44696);
			this.btnCodeer.Size = new System.Drawing.Size(36, 23);
			this.btnCodeer.TabIndex = 21;
			this.btnCodeer.Text = StringTable.cau(17178);
			this.btnCodeer.UseVisualStyleBackColor = true;
			this.btnCodeer.Visible = false;
			this.btnCodeer.Click += new System.EventHandler(this.btnCodeer_Click);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.Location = new System.Drawing.Point(7, 43);
			this.splitContainer1.Name = StringTable.cau(44682);
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.lvGebruikt);
			this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.splitContainer1.Size = new System.Drawing.Size(603, 447);
			this.splitContainer1.SplitterDistance = 294;
			this.splitContainer1.TabIndex = 22;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer2.Location = new System.Drawing.Point(0, 0);
			this.splitContainer2.Name = StringTable.cau(44730);
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.lvAlle);
			this.splitContainer2.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.lvSelectie);
			this.splitContainer2.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.splitContainer2.Size = new System.Drawing.Size(603, 294);
			this.splitContainer2.SplitterDistance = 206;
			this.splitContainer2.TabIndex = 0;
			// 
			// txtZoek
			// 
			this.txtZoek.Location = new System.Drawing.Point(6, 19);
			this.txtZoek.Name = StringTable.cau(44714);
			this.txtZoek.Size = new System.Drawing.Size(123, 20);
			this.txtZoek.TabIndex = 23;
			this.txtZoek.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtZoek_KeyPress);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.btnZoek);
			this.groupBox2.Controls.Add(this.txtZoek);
			this.groupBox2.Location = new System.Drawing.Point(618, 116);
			this.groupBox2.Name = StringTable.cau(53587);
			this.groupBox2.Size = new System.Drawing.Size(174, 52);
			this.groupBox2.TabIndex = 24;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = StringTable.cau(44524);
			// 
			// btnZoek
			// 
			this.btnZoek.Location = new System.Drawing.Point(135, 16);
			this.btnZoek.Name = StringTable.cau(53592);
			this.btnZoek.Size = new System.Drawing.Size(30, 23);
			this.btnZoek.TabIndex = 24;
			this.btnZoek.Text = StringTable.cau(41112);
			this.btnZoek.UseVisualStyleBackColor = true;
			this.btnZoek.Click += new System.EventHandler(this.btnZoek_Click);
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(699, 467);
			this.btnOk.Name = StringTable.cau(4599);
			this.btnOk.Size = new System.Drawing.Size(93, 23);
			this.btnOk.TabIndex = 25;
			this.btnOk.Text = StringTable.cau(53569);
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnAnnuleer
			// 
			this.btnAnnuleer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAnnuleer.Location = new System.Drawing.Point(618, 467);
			this.btnAnnuleer.Name = StringTable.cau(4593);
			this.btnAnnuleer.Size = new System.Drawing.Size(75, 23);
			this.btnAnnuleer.TabIndex = 26;
			this.btnAnnuleer.Text = StringTable.cau(41264);
			this.btnAnnuleer.UseVisualStyleBackColor = true;
			this.btnAnnuleer.Click += new System.EventHandler(this.btnAnnuleer_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = StringTable.cau(53630);
			// 
			// lblKlant
			// 
			this.lblKlant.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblKlant.Font = new System.Drawing.Font(StringTable.cau(8106), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblKlant.ForeColor = System.Drawing.Color.Blue;
			this.lblKlant.Location = new System.Drawing.Point(610, 8);
			this.lblKlant.Name = StringTable.cau(53604);
			this.lblKlant.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblKlant.Size = new System.Drawing.Size(179, 20);
			this.lblKlant.TabIndex = 27;
			this.lblKlant.Text = StringTable.cau(53604);
			this.lblKlant.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblObject
			// 
			this.lblObject.AllowDrop = true;
			this.lblObject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblObject.Font = new System.Drawing.Font(StringTable.cau(8106), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblObject.ForeColor = System.Drawing.Color.Blue;
			this.lblObject.Location = new System.Drawing.Point(613, 28);
			this.lblObject.Name = StringTable.cau(53610);
			this.lblObject.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblObject.Size = new System.Drawing.Size(179, 20);
			this.lblObject.TabIndex = 28;
			this.lblObject.Text = StringTable.cau(53610);
			this.lblObject.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = StringTable.cau(53630);
			// 
			// inspectie
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(796, 502);
			this.Controls.Add(this.lblKlant);
			this.Controls.Add(this.btnAnnuleer);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnCodeer);
			this.Controls.Add(this.btnVoegToe);
			this.Controls.Add(this.lblRuimte);
			this.Controls.Add(this.cbRuimte);
			this.Controls.Add(this.lblSoort);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.cbSoort);
			this.Controls.Add(this.lblObject);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.cau(48298))));
			this.MinimumSize = new System.Drawing.Size(812, 503);
			this.Name = StringTable.cau(53521);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = StringTable.cau(53511);
			this.Load += new System.EventHandler(this.inspectie_Load);
			this.menuGebruikt.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ep)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Alles)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
