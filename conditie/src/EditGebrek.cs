/*
 * Read-only dialog for one defect. Form_Load copies sT700, sFocus and sArtikeltekst into two
 * labels and a read-only text box, so the caller must set these fields before the form loads. OK,
 * which Enter also reaches because it is the AcceptButton, raises _HighLightFocus with sGoto when
 * there is a subscriber and then closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IbvUsr;

namespace conditie
{
	/// <summary>
	/// Shows the defect handed in: its object reference, its key and the article text. OK raises
	/// _HighLightFocus with the item tag (sGoto), so the caller selects that item again.
	/// </summary>
	public class EditGebrek : Form
	{
		public delegate void HighLightFocus(string tag);

		public string CurUser = "";
		public cParameters cParms;
		public cProject cPrj;
		public string sGoto = "";
		public string sFocus = "";
		public string sArtikeltekst = "";
		public string sT700 = "";
		private IContainer components;
		private Label lblObject;
		private Label lblGebrek;
		private TextBox txtArtikel;
		private Button okButton;

		public event EditGebrek.HighLightFocus _HighLightFocus;

		public EditGebrek()
		{
			InitializeComponent();
		}

		private void Form_Load(object sender, EventArgs e)
		{
			lblObject.Text = sT700;
			lblGebrek.Text = sFocus;
			txtArtikel.Text = sArtikeltekst;
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			// With no subscriber the dialog only closes.
			if (_HighLightFocus != null)
			{
				_HighLightFocus(sGoto);
			}
			this.Close();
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
			this.lblObject = new Label();
			this.lblGebrek = new Label();
			this.txtArtikel = new TextBox();
			this.okButton = new Button();
			this.SuspendLayout();
			this.lblObject.Location = new Point(12, 12);
			this.lblObject.Size = new Size(360, 13);
			this.lblGebrek.Location = new Point(12, 32);
			this.lblGebrek.Size = new Size(360, 13);
			this.txtArtikel.Location = new Point(12, 54);
			this.txtArtikel.Multiline = true;
			this.txtArtikel.ReadOnly = true;
			this.txtArtikel.ScrollBars = ScrollBars.Vertical;
			this.txtArtikel.Size = new Size(360, 100);
			this.txtArtikel.TabStop = false;
			this.okButton.Location = new Point(297, 164);
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			this.okButton.Click += new EventHandler(OkButton_Click);
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(384, 199);
			this.Controls.Add(this.lblObject);
			this.Controls.Add(this.lblGebrek);
			this.Controls.Add(this.txtArtikel);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Gebrek";
			this.Load += new EventHandler(Form_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
