/*
 * Event handlers on the main form for its defect articles, images, reports and clusters, all
 * sharing connectionString, clientName and the focused rows of itemList and objectList. Closing
 * the article dialog reloads the article list for the focused item, using that item's
 * pipe-separated tag as the query filter. Chosen or remotely fetched files are opened only when
 * the import succeeds. A toggle trades the lower panels for a taller tab control. A report picker
 * starts the chosen report, and a cluster query runs for the focused object.
 */
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data;

namespace conditie
{
	public partial class conditie : System.Windows.Forms.Form
	{
		private void LoadArticles(object sender, System.EventArgs e) {
			// Every later step reads the focused item's tag, so nothing is done without a focus.
			if (itemList.FocusedItem == null) return;
			
			gebreken_artikel art = new gebreken_artikel();
			art.sConnection = connectionString;
			art.sKlant = clientName;
			art.sTagFromListview = itemList.FocusedItem.Tag.ToString();
			// ShowDialog blocks, so the reload below runs only after the dialog closes and sees
			// its changes.
			art.ShowDialog();
			
			string act_sMerk = itemList.Items[itemList.FocusedItem.Index].Tag.ToString();
			// The tag's parts 0 to 7 become, in order, the merk, type, maat, loopvlak, eu_label,
			// max_belasting, max_snelheid and bouwjaar filters, so a tag with fewer than eight
			// parts throws here.
			string[] actmerk = act_sMerk.Split('|');
			string query = "SELECT * from gebreken_artikel where klant='" + EscapeSql(clientName) +
				"' and merk='" + EscapeSql(actmerk[0].ToString()) +
				"' and type='" + EscapeSql(actmerk[1].ToString()) +
				"' and maat='" + EscapeSql(actmerk[2].ToString()) +
				"' and loopvlak='" + EscapeSql(actmerk[3].ToString()) +
				"' and eu_label='" + EscapeSql(actmerk[4].ToString()) +
				"' and max_belasting='" + EscapeSql(actmerk[5].ToString()) +
				"' and max_snelheid='" + EscapeSql(actmerk[6].ToString()) +
				"' and bouwjaar='" + EscapeSql(actmerk[7].ToString()) + "'";
		  
			OdbcDataAdapter daact = OpenAdapter(query);
			// If no adapter is returned, the current article list is left as it is.
			if (daact==null) return;
			DataSet dsact = new DataSet();
			daact.Fill(dsact);
			ArticleListView.Items.Clear();
			// An empty row filter keeps every returned row, and the rows are sorted by the artikel
			// column.
			DataView vrgact = new DataView(dsact.Tables[0], "", "artikel", DataViewRowState.CurrentRows);
			foreach (DataRowView rowV in vrgact) {
				ListViewItem lvi=ArticleListView.Items.Add((string)rowV["artikel"].ToString());
				lvi.SubItems.Add((string)rowV["info"].ToString());
				lvi.SubItems.Add((string)rowV["opdatum"].ToString());
				lvi.SubItems.Add((string)rowV["opadres"].ToString());
				lvi.SubItems.Add((string)rowV["opplaats"].ToString());
				lvi.SubItems.Add((string)rowV["opdoor"].ToString());
				lvi.SubItems.Add((string)rowV["opprijs"].ToString());
				// Each article row carries the source item's tag, so its eight key fields travel
				// with it.
				lvi.Tag=itemList.Items[itemList.FocusedItem.Index].Tag.ToString();
			}
			vrgact.Dispose();
			dsact.Dispose();
		}

		private void ImportFile(object sender, System.EventArgs e) {
			openFileDialog.Filter = "JPEG (*.jpg)|*.jpg|JPEG (*.jpeg)|*.jpeg|BMP (*.bmp)|*.bmp|GIF (*.gif)|*.gif";
			openFileDialog.Title = "Afbeelding selecteren";
			if (openFileDialog.ShowDialog() != DialogResult.OK) {
				return;
			} else {
				// The file is opened only when the import returns true.
				bool someBool = ImportConditionFile(openFileDialog.FileName, true);
				if (someBool) {
					OpenMjpFromFile(openFileDialog.FileName, false);
				}
			}
			// This question is asked once a file is chosen, whatever the import returned.
			if (MessageBox.Show("JPEG bestand opslaan in CTN-Foto map?","Afbeelding uploaden", MessageBoxButtons.YesNo) == DialogResult.Yes) {
				PhotoExportRunner runner = new PhotoExportRunner();
				runner.Run(connectionString, clientName, sDateFor, Project.sMapFoto , openFileDialog.FileName);
			}
		}

		private void ToggleDetailsPanel(object sender, System.EventArgs e) {
			// An image without a tag is treated as the expanded state, so the first click
			// collapses the panels.
			if (statusPicture.Image.Tag==null) {
				statusPicture.Image.Tag="Toon afbeelding";
			}
			if (statusPicture.Image.Tag.ToString()=="Toon afbeelding") {
				statusPicture.Image = toggleImages.Images[2];
				PhotoGroup.Visible=false;
				SearchGroup.Visible=false;
				ResultsGroup.Visible=false;
				// Collapsing adds 166 pixels (182 - 16) to the tab control and moves the label
				// down by the same amount. The other branch subtracts the same amount, so two
				// clicks restore the layout.
				this.tabControl.Height=this.tabControl.Height+182-16;
				this.countLabel.Top=this.countLabel.Top+182-16;
				statusPicture.Image.Tag="Verberg afbeelding";
				return;
			}
			
			statusPicture.Image = toggleImages.Images[1];
			this.tabControl.Height=this.tabControl.Height-182+16;
			this.countLabel.Top=this.countLabel.Top-182+16;
			PhotoGroup.Visible=true;
			SearchGroup.Visible=true;
			ResultsGroup.Visible=true;
			
			// On the Opmerkingen tab, the photo group stays hidden even after the panels are
			// expanded.
			if (tabControl.SelectedTab.Text=="Opmerkingen") PhotoGroup.Visible=false;
			statusPicture.Image.Tag="Toon afbeelding";
		}

		private void ShowReportSelector(object sender, System.EventArgs e) {
		
			string appPath=System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
			string reportPath;

			reportPath=appPath + "\\reports";
			SelectReport.ShowReports reportSelector = new SelectReport.ShowReports(reportPath, "*.RPT", Project.sMapRep);
			reportSelector.ShowDialog();
			// The result is read before Dispose, which releases the dialog.
			string selectedReport=reportSelector.sParam;
			reportSelector.Dispose();
			// Constants.cCancel marks that no report was chosen.
			if (selectedReport==Constants.cCancel) return;
			StartReport(selectedReport);
		}

		private void OnReservedClick(object sender, System.EventArgs e) {
		}

		private void OnReservedLoad(object sender, System.EventArgs e) {
		}

		private void OnReservedChange(object sender, System.EventArgs e) {
		}

		private void OnReservedResize(object sender, System.EventArgs e) {
		}

		private void OnReservedTabIndex(int index) {
		}

		private void ReadRemoteFiles(object sender, System.EventArgs e) {
			
			string app_path = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

			ftp_connect ftp_conn = new ftp_connect();
			string[] sData = ftp_conn._Decodeer(StringTable.cau(17600));
			ftp_conn.sKlant = clientName;
			ftp_conn.sAppDir = app_path;

			ftp_conn._GetFiles(sData[0], sData[1], sData[2], "", "", StringTable.cau(17600));
			string fileToOpen = ftp_conn.sFileToOpen;
			ftp_conn.Dispose();
			// A returned path of four characters or fewer, such as an empty string, counts as no
			// file and stops here.
			if (fileToOpen.Length <= 4) return;
			bool logboot3 = ImportConditionFile(fileToOpen, true);
			if (logboot3) OpenMjpFromFile(fileToOpen, false);
		}

		private void FillDatabaseList(bool refresh) {
		
			using (OdbcConnection connection= new OdbcConnection())
			{
			connection.ConnectionString = connectionString;
			try
			{
				connection.Open();
			}
			catch(System.Exception e)
			{
				MessageBox.Show(e.Message, "Cluster report");
				// If the connection cannot be opened, its message is shown and no query runs.
				return;
			}

			// The code and name cells of the focused objectList row filter the query, so that list
			// must have a focused item.
			string klant = this.objectList.Items[objectList.FocusedItem.Index].SubItems[CodeColumn.Index].Text;
			string concern = this.objectList.Items[objectList.FocusedItem.Index].SubItems[ColumnName.Index].Text;
			string querycluster =
			StringTable.cau(29009) + EscapeSql(clientName) + StringTable.cau(1863) + EscapeSql(klant) + StringTable.cau(1906) + EscapeSql(concern) + StringTable.cau(4957);
			
			OdbcDataAdapter daCluster = CreateAdapter(querycluster, connection);
			DataSet dsCluster = new DataSet();
			if (daCluster==null) 
			{
				// A null adapter means there is no data for this object, and the user is told so.
				MessageBox.Show("Geen data beschikbaar");
				return;
			}
			else
			{
				dsCluster = new DataSet();
				daCluster.Fill(dsCluster);
			}
			daCluster.Dispose();
			}
		}

	}
}
