/*
 * Shows the photos of one defect in a small always-on-top tool window. _ChangePicture refills the
 * list from the first table of dsFoto and then shows the given file. Choosing a list entry shows
 * the file of the row at the same index.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace objecten
{
	/// <summary>
	/// Topmost picture window for the photos of a defect. dsFoto holds one row per photo (the
	/// caller's columns 22582 = file and 22581 = description); the list shows them and a choice
	/// shows that photo. _ChangePicture shows sGebrek and the given file; null clears the picture.
	/// </summary>
	public class FloaterFotoGebreken : Form
	{
		public DataSet dsFoto;
		public string sGebrek = "";
		private IContainer components;
		private Label lblGebrek;
		private ListBox lstFotos;
		private PictureBox PicBox;

		public FloaterFotoGebreken()
		{
			InitializeComponent();
		}

		public void _ChangePicture(string sBestand)
		{
			lblGebrek.Text = sGebrek;
			lstFotos.Items.Clear();
			if (dsFoto != null && dsFoto.Tables.Count > 0)
			{
				foreach (DataRow row in dsFoto.Tables[0].Rows)
				{
					lstFotos.Items.Add(row[StringTable.cau(22581)].ToString());
				}
			}
			ShowPicture(sBestand);
		}

		private void ShowPicture(string sBestand)
		{
			PicBox.Image = null;
			if (sBestand == null)
			{
				return;
			}
			// A file that cannot be opened or decoded leaves the picture empty.
			try
			{
				FileStream fstream = new FileStream(sBestand, FileMode.Open, FileAccess.Read);
				using (Image loaded = Image.FromStream(fstream))
				{
					// Image.FromStream needs its stream for the image's whole life, so a copy into
					// a new Bitmap is shown and the stream and loaded image can be released.
					PicBox.Image = new Bitmap(loaded);
				}
				fstream.Close();
			}
			catch
			{
			}
		}

		private void lstFotos_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index -1 means no entry is selected, so nothing is shown.
			if (lstFotos.SelectedIndex < 0 || dsFoto == null)
			{
				return;
			}
			// List index equals row index because _ChangePicture adds one entry per row, in row
			// order.
			ShowPicture(dsFoto.Tables[0].Rows[lstFotos.SelectedIndex][StringTable.cau(22582)].ToString());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			lblGebrek = new Label();
			lstFotos = new ListBox();
			PicBox = new PictureBox();
			((ISupportInitialize)PicBox).BeginInit();
			this.SuspendLayout();
			lblGebrek.Dock = DockStyle.Top;
			lblGebrek.Name = "lblGebrek";
			lblGebrek.Size = new Size(320, 20);
			lblGebrek.TextAlign = ContentAlignment.MiddleLeft;
			lstFotos.Dock = DockStyle.Bottom;
			lstFotos.Name = "lstFotos";
			lstFotos.Size = new Size(320, 56);
			lstFotos.TabIndex = 0;
			lstFotos.SelectedIndexChanged += new EventHandler(lstFotos_SelectedIndexChanged);
			PicBox.Dock = DockStyle.Fill;
			PicBox.Name = "PicBox";
			PicBox.SizeMode = PictureBoxSizeMode.Zoom;
			PicBox.TabStop = false;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(320, 300);
			this.Controls.Add(PicBox);
			this.Controls.Add(lstFotos);
			this.Controls.Add(lblGebrek);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Name = "FloaterFotoGebreken";
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.Text = "Foto's";
			((ISupportInitialize)PicBox).EndInit();
			this.ResumeLayout(false);
		}
	}
}
