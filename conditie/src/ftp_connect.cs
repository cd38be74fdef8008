/*
 * Shows a dialog that lists one FTP directory and lets the user move through it, either to pick a
 * file whose last three characters equal sTabel or to send a local file plus several companion
 * files into the current directory. A caller fills the public fields (sAppDir, sKlant, lblFont)
 * and calls _GetFiles, which lists the directory and, when the form is not yet visible, opens it
 * modally. Selecting list rows re-enters _GetFiles with the new path held in sPath. The hidden
 * labels label3 to label6 and lblToFile carry the selected file, the credentials, the root path
 * and the file to send between the event handlers. After the dialog closes, sFileToOpen holds the
 * chosen remote path or is empty, and _Codeer and _Decodeer store and read back site, level and an
 * encoded password in an XML file beside the executable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace conditie
{
	public class ftp_connect : System.Windows.Forms.Form
	{
		#region UDS
		/// <summary>
		/// Current remote directory. The first _GetFiles call sets it to the root path, and
		/// _list_ftp_db then changes it and passes it back as the new path to list; uploads and
		/// deletes also build their targets from it.
		/// </summary>
		public string sPath = "";
		/// <summary>
		/// Base name that send_to_ftp uses for two of the companion files; it is public so a caller
		/// can replace it before sending.
		/// </summary>
		public string sKlant = StringTable.Get(48706);	
		/// <summary>
		/// Local folder that send_to_ftp reads the companion files from; it stays empty unless a
		/// caller sets it.
		/// </summary>
		public string sAppDir = "";
		/// <summary>
		/// Result for the caller: the remote path chosen with btnUp, or empty after Cancel.
		/// </summary>
		public string sFileToOpen = "";
		/// <summary>
		/// Three-character ending that a file name must have to stay in the listing; each _GetFiles
		/// call copies it from the sTable argument.
		/// </summary>
		public string sTabel = "";
		/// <summary>
		/// Both buttons clear this before Close, so a _GetFiles call made after that no longer
		/// opens the dialog.
		/// </summary>
		private bool bExitforpgm = true;  // default beginpositie = afsluiten programma
		#endregion
		#region Overrides
		/// <summary>
		/// Its Font is applied to the list and buttons on load and is passed to the confirmation
		/// box, so callers set it before the form is shown.
		/// </summary>
		public Label lblFont = new Label();
		#endregion
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView lvFTP;
		private System.Windows.Forms.ColumnHeader kkName;
		private System.Windows.Forms.ColumnHeader kkSize;
		/// <summary>
		/// Hidden labels used as shared state: label3 holds the full path of the selected file
		/// (empty when none), label4 the root path, label5 the value passed as password and label6
		/// the value passed as user name.
		/// </summary>
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.ContextMenuStrip cmsDelFTp;
		private System.Windows.Forms.ToolStripMenuItem mnuDelFTP;
		/// <summary>
		/// Hidden; holds the local file to send, or is empty in pick mode.
		/// </summary>
		private System.Windows.Forms.Label lblToFile;
		/// <summary>
		/// Visible caption showing the current path relative to the root, followed by the file
		/// name; its bold font also marks directory rows.
		/// </summary>
		private System.Windows.Forms.Label lblToUse;
		private System.Windows.Forms.ToolTip toolTip1;

		public ftp_connect()
		{
			initialize_component();
		}
		/// <summary>
		/// Lists sNewPathName (or sPathName when that is empty) into lvFTP and sets the form up for
		/// send mode when this or an earlier call gave a local file, otherwise for pick mode.
		/// sFtpSite and sAccess are passed as user name and password. If the first request fails,
		/// it shows the error and returns without opening the form.
		/// </summary>
		public void _GetFiles(string sFtpSite,string sAccess,string sPathName,string sNewPathName,string sFileName, string sTable)
		{
			// The loop runs once; break leaves it normally, while return also skips the ShowDialog
			// at the end.
			do
			{
				// lblToFile starts with its designer placeholder text. The first call clears it so
				// that the emptiness test below decides whether a file is to be sent.
				if (lblToFile.Text == StringTable.Get(48718))
				{
					lblToFile.Text = "";
				}

				// Only the first call sets sPath; later calls keep the directory the user has
				// moved to.
				if (sPath == "")
				{
					sPath = sPathName;
				}
				label6.Text = sFtpSite;
				label5.Text = sAccess;
				label4.Text = sPathName;
				sTabel = sTable;

				// A file name is taken only while none is set, so calls from the handlers, which
				// pass an empty name, keep the file given first.
				if (lblToFile.Text == "")
				{
					lblToFile.Text = sFileName;
					lblToUse.Text = sFileName;
					lblToUse.Visible = true;
				}

				if (sNewPathName == "")
				{
					sNewPathName = sPathName;
				}

				// Send mode hides btnUp; pick mode hides btnDown and moves btnUp into its place.
				if (lblToFile.Text != "")
				{
					this.Text = StringTable.Get(48752);
					btnUp.Visible = false;
				}
				else
				{
					this.Text = StringTable.Get(48750);
					btnDown.Visible = false;
					btnUp.Top = btnDown.Top;
					btnUp.Visible = true;
				}

				lblToUse.Text = sNewPathName.Substring(sPathName.Length) + StringTable.Get(48670) + lblToFile.Text;

				// The first response gives one entry name per line; if it fails, the error is
				// shown and the call ends.
				FtpWebRequest reqFTP = (FtpWebRequest)FtpWebRequest.Create(sNewPathName);
				reqFTP.Method = StringTable.Get(48668);
				reqFTP.Credentials = new NetworkCredential(sFtpSite,sAccess);
				FtpWebResponse responseFTPm = null;

				try
				{
					responseFTPm = (FtpWebResponse)reqFTP.GetResponse();
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
					return;
				}

			
				Stream ftpStreamFF = responseFTPm.GetResponseStream();
				StreamReader ffReader = new StreamReader(ftpStreamFF);

				// A second listing of the same path is read whole into lsLines so _FindListLine
				// can match each name to its line. This request sits outside the try, so its
				// exceptions reach the caller.
				FtpWebRequest reqFTPls = (FtpWebRequest)FtpWebRequest.Create(sNewPathName);
				reqFTPls.Method = StringTable.Get(48665);
				reqFTPls.Credentials = new NetworkCredential(sFtpSite,sAccess);
				FtpWebResponse responseFTP = (FtpWebResponse)reqFTPls.GetResponse();
				Stream ftpStream = responseFTP.GetResponseStream();
				StreamReader ftphulpReader = new StreamReader(ftpStream);

				lvFTP.Items.Clear();

				List<string> lsLines = new List<string>();
				for (String l = ftphulpReader.ReadLine(); l != null; l = ftphulpReader.ReadLine())
				{
					lsLines.Add(l);
				}
				String file = ffReader.ReadLine(); //bestand
				String kenmer = _FindListLine(lsLines, file); //dir of file
				// Each name gets a row with one subitem per column (the list has two columns, so
				// SubItems[1] exists) and the default kind text; the row is then filtered.
				while (file != null)
				{						
					ListViewItem aa = lvFTP.Items.Add("");
					for (int i = 1; i < lvFTP.Columns.Count; i++)
					{
						aa.SubItems.Add("");
					}
					aa.SubItems[0].Text =  file;
					aa.SubItems[1].Text = StringTable.Get(22205);

					// When the matched line starts with the character from StringTable.Get(48642),
					// the row gets the directory kind and is drawn blue and bold.
					if (kenmer != null && kenmer.Length > 0 && kenmer.Substring(0,1) == StringTable.Get(48642))
					{
						aa.SubItems[1].Text = StringTable.Get(18313);
						aa.ForeColor = System.Drawing.Color.Blue;
						aa.Font = lblToUse.Font;
					}

					string sKind = aa.SubItems[1].Text;
					// Non-directory rows are kept only when the name has at least four characters
					// and its last three equal sTabel. For example, with sTabel "abc", "x.abc"
					// stays while "abc" and "x.txt" are removed.
					if (sKind == StringTable.Get(22205))
					{
						if (file.Length < 4)
						{
							aa.Remove();
						}
						else if (file.Substring(file.Length-3,3)!= sTabel)
						{
							aa.Remove();
						}
					}
					else if (sKind == StringTable.Get(18313))
					{
						// Directory rows: one name is always hidden. The name from 48640 is
						// relabelled with the text that _list_ftp_db treats as going up, and it is
						// removed at the root, where sNewPathName equals sPathName; that last test
						// uses file, which keeps the original name.
						if (file == StringTable.Get(7151))
						{
							aa.Remove();
						}
							
						if (file == StringTable.Get(48640))
						{
							aa.SubItems[0].Text = StringTable.Get(48655);
						}
						if (sPathName == sNewPathName && file == StringTable.Get(48640))
						{
							aa.Remove();
						}
					}

					// The next name is read before its matching line. A null name ends the loop,
					// and _FindListLine returns null for it.
					file = ffReader.ReadLine();
					kenmer = _FindListLine(lsLines, file);
				}
				ffReader.Close();
				ftphulpReader.Close();
				ftpStreamFF.Close();
				ftpStream.Close();
				break;
			} while (true);

			// When an event handler re-lists, the form is already visible, so the call only
			// refreshes the list.
			if (this.Visible)
			{
				return;
			}
			// The first call opens the dialog modally; control returns to the caller when the user
			// closes it.
			if(bExitforpgm)
			{
				ShowDialog();
			}
		}

		/// <summary>
		/// Returns the first line that equals file or ends with a space followed by file, e.g. a
		/// line ending in " report1" for the name "report1". Returns null when file is null or
		/// nothing matches. The search is linear, so listing n entries costs about n² comparisons.
		/// </summary>
		private static string _FindListLine(List<string> lines, string file)
		{
			if (file == null)
			{
				return null;
			}
			foreach (string l in lines)
			{
				if (l == file || l.EndsWith(" " + file))
				{
					return l;
				}
			}
			return null;
		}

		/// <summary>
		/// Runs on every selection change. A focused up-row moves sPath one level up and a
		/// directory row moves into that directory; both then re-list. A file row only records its
		/// full path in label3 for delete and pick, and with no focused item the method just clears
		/// label3.
		/// </summary>
		private void _list_ftp_db(object sender, System.EventArgs e)
		{
			do
			{
				label3.Text = "";
				if (lvFTP.FocusedItem == null)
				{
					return;
				}

				if (lvFTP.FocusedItem.Text == StringTable.Get(48655))
				{
					string[] n = sPath.Split('/');
					if (n.Length == 3)
					{
						return;
					}	
					string sTemp = "";
					for (int i = 0; i < n.Length-1; i++)
					{
						sTemp = sTemp + n[i].ToString() + StringTable.Get(48670);
					}
					sTemp = sTemp.Substring(0,sTemp.Length - 1);
					sPath = sTemp;

				}
				else if (lvFTP.FocusedItem.SubItems[1].Text == StringTable.Get(18313))
				{
					sPath = sPath + StringTable.Get(48670) + lvFTP.FocusedItem.SubItems[0].Text;
				}
				else
				{
					label3.Text = sPath + StringTable.Get(48670) + lvFTP.FocusedItem.SubItems[0].Text;
					break;
				}

				// Passes an empty file name so the file to send, set earlier, stays in lblToFile.
				_GetFiles(label6.Text,label5.Text,label4.Text,sPath,"",sTabel);
			
			break;
			} while (true);
		}
		/// <summary>
		/// Reads the whole local file sSrcNaam into one array and writes it into the request stream
		/// of a request to sDestName, with sFtpSite and sAccess as user name and password. Returns
		/// false on any exception, including a missing local file, and true otherwise.
		/// </summary>
		public bool _WriteFiles(string sFtpSite,string sAccess,string sDestName,string sSrcNaam)
		{
			try
			{
				FtpWebRequest reqFTP;
				reqFTP = (FtpWebRequest)FtpWebRequest.Create(sDestName);
				reqFTP.Credentials = new NetworkCredential(sFtpSite,sAccess);
				reqFTP.KeepAlive = false;
				reqFTP.Method = StringTable.Get(48692);
				reqFTP.UseBinary = true;

				reqFTP.UsePassive = true;
				byte[] buffer;

				FileStream fsUpload = File.OpenRead(sSrcNaam);
				buffer = new byte[fsUpload.Length];
				fsUpload.Read(buffer, 0, buffer.Length);
				fsUpload.Close();

				Stream strm = reqFTP.GetRequestStream();
				strm.Write(buffer, 0, buffer.Length);
				strm.Close();
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Needs a file row selected (label3 set) and a Yes answer; it then sends the request for
		/// that path and re-lists sPath. Errors from the request are not caught here.
		/// </summary>
		private void _del_ftp_db(object sender, System.EventArgs e)
		{
			if (label3.Text == "")
			{
				return;
			}
			if (MessageBox.Show(StringTable.Get(24452) + label3.Text + StringTable.Get(48689),
				StringTable.Get(48679),MessageBoxButtons.YesNo,MessageBoxIcon.Question) 
				== DialogResult.No )
			{
				return;
			}
			FtpWebRequest reqFTP = (FtpWebRequest)FtpWebRequest.Create(label3.Text);
			reqFTP.Method = StringTable.Get(48854);
			reqFTP.Credentials = new NetworkCredential(label6.Text,label5.Text);
			FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();
			_GetFiles(label6.Text,label5.Text,label4.Text,sPath,"",sTabel);

		}

		/// <summary>
		/// Send button: writes the local file from lblToFile into sPath under its own name and
		/// re-lists, then sends the sKlant file from sAppDir, a fixed companion file and a second
		/// sKlant-based file. Any exception stops the remaining steps and is shown with a prefix;
		/// only full success shows the confirmation box.
		/// </summary>
		private void send_to_ftp(object sender, System.EventArgs e)
		{
			try
			{
				string sFile = Path.GetFileName(lblToFile.Text);
				do
				{
					string sDestUsed = sPath + StringTable.Get(48670) + sFile;
					string sSrcNaam = lblToFile.Text;
					FtpWebRequest reqFTP;
					reqFTP = (FtpWebRequest)FtpWebRequest.Create(sDestUsed);
					reqFTP.Credentials = new NetworkCredential(label6.Text,label5.Text);
					reqFTP.UsePassive = true;
					reqFTP.UseBinary = true;
					reqFTP.KeepAlive = false;
					reqFTP.Method = StringTable.Get(48692);
					FileStream fsUpload = File.OpenRead(sSrcNaam);
					byte[] buffer = new byte[fsUpload.Length];
					fsUpload.Read(buffer, 0, buffer.Length);
					fsUpload.Close();

					Stream strm = reqFTP.GetRequestStream();
					strm.Write(buffer, 0, buffer.Length);
					strm.Close();
					_GetFiles(label6.Text,label5.Text,label4.Text,sPath,"",sTabel);

					// The LastModified value of this response is compared with the local copy's
					// last write time.
					sDestUsed = sPath + StringTable.Get(48670) + sKlant + StringTable.Get(16631);
					FtpWebRequest reqFTPls = (FtpWebRequest)FtpWebRequest.Create(sDestUsed);
					reqFTPls.UseBinary = true;
					reqFTPls.Credentials = new NetworkCredential(label6.Text,label5.Text);
					reqFTPls.Method = StringTable.Get(48851);
					DateTime dt;
					FtpWebResponse responseFTP;
					string sAppDirXML;
					try
					{
						responseFTP = (FtpWebResponse)reqFTPls.GetResponse();
						dt = responseFTP.LastModified;

						//
						// kijken of local kopie nieuwer is
						//
						sAppDirXML = sAppDir + StringTable.Get(48670) + sKlant + StringTable.Get(16631);

						DateTime Fout = System.IO.File.GetLastWriteTime(sAppDirXML);
						TimeSpan ts;
						// The local copy is sent again only when it is at least one whole day
						// newer. A copy 36 hours ahead gives Days 1 and a send, 20 hours gives 0,
						// and an older local copy gives a negative value.
						ts = Fout-dt;
						if (ts.Days > 0)
						{
							sAppDirXML = sAppDir + StringTable.Get(48670) + sKlant + StringTable.Get(16631);

							reqFTP = (FtpWebRequest)FtpWebRequest.Create(sDestUsed);
							reqFTP.Credentials = new NetworkCredential(label6.Text,label5.Text);
							reqFTP.UsePassive = true;
							reqFTP.UseBinary = true;
							reqFTP.KeepAlive = false;
							reqFTP.Method = StringTable.Get(48692);
							fsUpload = File.OpenRead(sAppDirXML);
							buffer = new byte[fsUpload.Length];
							fsUpload.Read(buffer, 0, buffer.Length);
							fsUpload.Close();
							strm = reqFTP.GetRequestStream();
							strm.Write(buffer, 0, buffer.Length);
							strm.Close();
						}
					}
					catch
					{
						// If the request or the time check fails, the local copy is sent without
						// comparing; a failure here goes to the outer catch and skips the
						// remaining files.
						sAppDirXML = sAppDir + StringTable.Get(48670) + sKlant + StringTable.Get(16631);
						reqFTP = (FtpWebRequest)FtpWebRequest.Create(sDestUsed);
						reqFTP.Credentials = new NetworkCredential(label6.Text,label5.Text);
						reqFTP.UsePassive = true;
						reqFTP.UseBinary = true;
						reqFTP.KeepAlive = false;
						reqFTP.Method = StringTable.Get(48692);
						fsUpload = File.OpenRead(sAppDirXML);
						buffer = new byte[fsUpload.Length];
						fsUpload.Read(buffer, 0, buffer.Length);
						fsUpload.Close();
						strm = reqFTP.GetRequestStream();
						strm.Write(buffer, 0, buffer.Length);
						strm.Close();
					}

					// Companion files are sent even when the compare step skipped its upload.
					sDestUsed = sPath + StringTable.Get(48860);
					sSrcNaam = sAppDir + StringTable.Get(48846);
					reqFTP = (FtpWebRequest)FtpWebRequest.Create(sDestUsed);
					reqFTP.Credentials = new NetworkCredential(label6.Text,label5.Text);
					reqFTP.UsePassive = true;
					reqFTP.UseBinary = true;
					reqFTP.KeepAlive = false;
					reqFTP.Method = StringTable.Get(48692);
					fsUpload = File.OpenRead(sSrcNaam);
					buffer = new byte[fsUpload.Length];
					fsUpload.Read(buffer, 0, buffer.Length);
					fsUpload.Close();
					strm = reqFTP.GetRequestStream();
					strm.Write(buffer, 0, buffer.Length);
					strm.Close();

					sDestUsed = sPath + StringTable.Get(48881) + sKlant + StringTable.Get(24072);
					sSrcNaam = sAppDir + StringTable.Get(48881) + sKlant + StringTable.Get(24072);
					reqFTP = (FtpWebRequest)FtpWebRequest.Create(sDestUsed);
					reqFTP.Credentials = new NetworkCredential(label6.Text,label5.Text);
					reqFTP.UsePassive = true;
					reqFTP.UseBinary = true;
					reqFTP.KeepAlive = false;
					reqFTP.Method = StringTable.Get(48692);
					fsUpload = File.OpenRead(sSrcNaam);
					buffer = new byte[fsUpload.Length];
					fsUpload.Read(buffer, 0, buffer.Length);
					fsUpload.Close();
					strm = reqFTP.GetRequestStream();
					strm.Write(buffer, 0, buffer.Length);
					strm.Close();
					break;
				}while(true);
				// Shown only when every send succeeded.
				to_messagebox f10m = new to_messagebox(StringTable.Get(13820),StringTable.Get(48892),1500,lblFont);
				f10m.ShowDialog();
				f10m.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(StringTable.Get(48875) + ex.Message,StringTable.Get(13820));
			}
		}

		/// <summary>
		/// Fonts are set here, not in the designer, so they follow whatever lblFont the caller
		/// supplied; the bold copy on lblToUse is later reused for directory rows.
		/// </summary>
		private void form_loaded(object sender, System.EventArgs e)
		{
			lvFTP.Font = btnCancel.Font = btnCancel.Font = btnDown.Font = lblFont.Font;
			Font ff = new Font(lblFont.Font,FontStyle.Bold);
			lblToUse.Font = ff;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Clearing both means the caller sees no chosen file and a later _GetFiles call does
			// not reopen the dialog.
			sFileToOpen = "";
			bExitforpgm = false;
			this.Close();
		}

		private void btnUp_Click(object sender, System.EventArgs e)
		{
			do
			{
				// With no file row selected, sFileToOpen keeps its previous value.
				if (label3.Text == "")
				{
					break;
				}
				sFileToOpen = label3.Text;
				break;
			}while(true);

			bExitforpgm = false;
			this.Close();
		}
		/// <summary>
		/// Reads the XML file in the executable's folder and returns [column 41303, decoded
		/// password, column 41296] for table sTable. These are the same three values _Codeer stores
		/// as site, password and level. All three stay empty when the file or the table is missing;
		/// an existing table must have a row.
		/// </summary>
		public string[] _Decodeer(string sTable)
		{
			string sAppName = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
			string[] s = new string[3];
	
			do
			{
				string sDir = sAppName + StringTable.Get(48781);
				s[0] = s[1] = s[2]="";
				DataSet dsDB = new DataSet();
				if (System.IO.File.Exists(sDir))
				{
					dsDB.ReadXml(sDir);
					if (dsDB.Tables[sTable] == null)
					{
						break;
					}
					DataRow rr = dsDB.Tables[sTable].Rows[0];
					string sPassWork = rr[StringTable.Get(48818)].ToString();
					char[] c1 = sPassWork.ToCharArray();
						char[] c2 = StringTable.Get(48831).ToCharArray();
						string sTemp = "";
					for (int i = 0; i < sPassWork.Length;i++)
					{
						// Reverses _Codeer character by character by subtracting the key character
						// and 60; e.g. stored code 210 with key code 50 gives 100. The key must be
						// at least as long as the stored text.
						sTemp = sTemp + (char)(c1[i] - c2[i] - 60);
					}
					s[0] = rr[StringTable.Get(41303)].ToString();
					s[1] = sTemp;
					s[2] = rr[StringTable.Get(41296)].ToString();
				}
				break;
			}while(true);
			return s;
		}

		/// <summary>
		/// Loads the XML file if it exists and adds table sTable, with three columns and one empty
		/// row, when it is missing. It then sets site and level in row 0, stores the encoded
		/// password and writes the whole dataset back, so other tables in the file are kept.
		/// </summary>
		public void _Codeer(string sTable, string sLevel, string sPass, string sSite)
		{
			string sAppName = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
			DataSet dsDB = new DataSet();
			do
			{
				if(System.IO.File.Exists(sAppName + StringTable.Get(48781)))
				{
					dsDB.ReadXml(sAppName + StringTable.Get(48781));
				}
				if (dsDB.Tables[sTable] == null)
				{
					dsDB.Tables.Add(sTable);
					dsDB.Tables[sTable].Columns.Add(StringTable.Get(41303));
					dsDB.Tables[sTable].Columns.Add(StringTable.Get(48818));
					dsDB.Tables[sTable].Columns.Add(StringTable.Get(41296));
					DataRow dr = dsDB.Tables[sTable].Rows.Add(new object[]{});
					dr[StringTable.Get(41303)] = dr[StringTable.Get(48818)] = dr[StringTable.Get(41296)] = "";
					break;
				}
				break;
			}while(true);

			dsDB.Tables[sTable].Rows[0][StringTable.Get(41303)] = sSite;
			dsDB.Tables[sTable].Rows[0][StringTable.Get(41296)] = sLevel;

			do
			{
				string sPassWork = sPass;
				char[] c1 = sPassWork.ToCharArray();
				char[] c2 = new char[c1.Length];
				char[] ome3 = StringTable.Get(48831).ToCharArray();
				int i1;
				for (i1 = 0; i1 < sPassWork.Length; i1++)
				{
					// Each character code becomes the password code plus the key code plus 60,
					// e.g. 100 with key 50 gives 210. The key must be at least as long as the
					// password.
					c2[i1] = (char)(c1[i1] + ome3[i1] + 60);
				}
				sPass = "";
				for (i1 = 0; i1 < sPassWork.Length; i1++)
				{
					sPass = sPass + c2[i1];
				}
				break;
			}while(true);

			dsDB.Tables[sTable].Rows[0][StringTable.Get(48818)] = sPass;
			// Replaces the whole file with the updated dataset.
			dsDB.WriteXml(sAppName + StringTable.Get(48781));
			dsDB.Dispose();
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void initialize_component()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ftp_connect));
			this.lvFTP = new System.Windows.Forms.ListView();
			this.kkName = new System.Windows.Forms.ColumnHeader();
			this.kkSize = new System.Windows.Forms.ColumnHeader();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.cmsDelFTp = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuDelFTP = new System.Windows.Forms.ToolStripMenuItem();
			this.lblToFile = new System.Windows.Forms.Label();
			this.lblToUse = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cmsDelFTp.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvFTP
			// 
			this.lvFTP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			// Two columns, so each row built in _GetFiles gets exactly one extra subitem.
			this.lvFTP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.kkName,
            this.kkSize});
			// Right-click menu whose single item calls _del_ftp_db.
			this.lvFTP.ContextMenuStrip = this.cmsDelFTp;
			this.lvFTP.FullRowSelect = true;
			this.lvFTP.HideSelection = false;
			this.lvFTP.Location = new System.Drawing.Point(6, 33);
			this.lvFTP.MultiSelect = false;
			this.lvFTP.Name = StringTable.Get(41306);
			this.lvFTP.Size = new System.Drawing.Size(229, 227);
			this.lvFTP.TabIndex = 3;
			this.lvFTP.UseCompatibleStateImageBehavior = false;
			this.lvFTP.View = System.Windows.Forms.View.Details;
			// Selection changes drive navigation through _list_ftp_db.
			this.lvFTP.SelectedIndexChanged += new System.EventHandler(this._list_ftp_db);
			// 
			// kkName
			// 
			this.kkName.Text = StringTable.Get(41292);
			this.kkName.Width = 180;
			// 
			// kkSize
			// 
			this.kkSize.Text = StringTable.Get(14797);
			this.kkSize.Width = 30;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(315, 80);
			this.label3.Name = StringTable.Get(41329);
			this.label3.Size = new System.Drawing.Size(49, 13);
			this.label3.TabIndex = 11;
			this.label3.Text = StringTable.Get(41329);
			// These labels stay hidden; they hold state, not display text.
			this.label3.Visible = false;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(315, 58);
			this.label4.Name = StringTable.Get(41316);
			this.label4.Size = new System.Drawing.Size(56, 13);
			this.label4.TabIndex = 10;
			this.label4.Text = StringTable.Get(41316);
			this.label4.Visible = false;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(315, 33);
			this.label5.Name = StringTable.Get(41323);
			this.label5.Size = new System.Drawing.Size(52, 13);
			this.label5.TabIndex = 9;
			this.label5.Text = StringTable.Get(41323);
			this.label5.Visible = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(315, 11);
			this.label6.Name = StringTable.Get(41233);
			this.label6.Size = new System.Drawing.Size(50, 13);
			this.label6.TabIndex = 8;
			this.label6.Text = StringTable.Get(41233);
			this.label6.Visible = false;
			// 
			// btnDown
			// 
			this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDown.Location = new System.Drawing.Point(241, 208);
			this.btnDown.Name = StringTable.Get(41220);
			this.btnDown.Size = new System.Drawing.Size(75, 23);
			this.btnDown.TabIndex = 12;
			this.btnDown.Text = StringTable.Get(41226);
			this.btnDown.UseVisualStyleBackColor = true;
			// btnDown starts the upload chain in send_to_ftp.
			this.btnDown.Click += new System.EventHandler(this.send_to_ftp);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(241, 237);
			this.btnCancel.Name = StringTable.Get(4593);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Text = StringTable.Get(41264);
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnUp
			// 
			this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUp.Location = new System.Drawing.Point(241, 179);
			this.btnUp.Name = StringTable.Get(41254);
			this.btnUp.Size = new System.Drawing.Size(75, 23);
			this.btnUp.TabIndex = 14;
			this.btnUp.Text = StringTable.Get(45563);
			this.btnUp.UseVisualStyleBackColor = true;
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// cmsDelFTp
			// 
			this.cmsDelFTp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDelFTP});
			this.cmsDelFTp.Name = StringTable.Get(41258);
			this.cmsDelFTp.Size = new System.Drawing.Size(153, 48);
			// 
			// mnuDelFTP
			// 
			this.mnuDelFTP.Name = StringTable.Get(41438);
			this.mnuDelFTP.Size = new System.Drawing.Size(152, 22);
			this.mnuDelFTP.Text = StringTable.Get(41409);
			this.mnuDelFTP.Click += new System.EventHandler(this._del_ftp_db);
			// 
			// lblToFile
			// 
			this.lblToFile.AutoSize = true;
			this.lblToFile.Location = new System.Drawing.Point(315, 104);
			this.lblToFile.Name = StringTable.Get(48718);
			this.lblToFile.Size = new System.Drawing.Size(79, 13);
			this.lblToFile.TabIndex = 15;
			// _GetFiles treats this initial text as meaning that no file has been chosen yet.
			this.lblToFile.Text = StringTable.Get(48718);
			this.lblToFile.Visible = false;
			// 
			// lblToUse
			// 
			this.lblToUse.AutoSize = true;
			this.lblToUse.Font = new System.Drawing.Font(StringTable.Get(8106), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblToUse.ForeColor = System.Drawing.Color.Blue;
			this.lblToUse.Location = new System.Drawing.Point(3, 9);
			this.lblToUse.Name = StringTable.Get(41461);
			this.lblToUse.Size = new System.Drawing.Size(70, 13);
			this.lblToUse.TabIndex = 16;
			this.lblToUse.Text = StringTable.Get(41461);
			this.lblToUse.Visible = false;
			// 
			// ftp_connect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(325, 273);
			this.Controls.Add(this.lblToUse);
			this.Controls.Add(this.lblToFile);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.lvFTP);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(48298))));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringTable.Get(41465);
			this.Text = StringTable.Get(41465);
			this.Load += new System.EventHandler(this.form_loaded);
			this.cmsDelFTp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
