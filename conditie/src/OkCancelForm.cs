using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace conditie
{
	/// <summary>
	/// Dialog with OK and cancel at the bottom right, each of which closes it with its
	/// DialogResult. The dialogs that derive from it put their own controls above the buttons and
	/// give it its size; they end with ResumeLayout(true), so that the buttons move to the new
	/// size at once (ResumeLayout(false) keeps them where they were under Mono).
	/// </summary>
	public class OkCancelForm : Form
	{
		private IContainer components;
		protected Button btnOk;
		protected Button btnCancel;

		public OkCancelForm()
		{
			InitializeComponent();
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
			btnOk = new Button();
			btnCancel = new Button();
			this.SuspendLayout();
			btnOk.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnOk.DialogResult = DialogResult.OK;
			btnOk.Location = new Point(220, 126);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 1;
			btnOk.Text = "OK";
			btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(301, 126);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 2;
			btnCancel.Text = "Annuleren";
			this.AcceptButton = btnOk;
			this.CancelButton = btnCancel;
			this.ClientSize = new Size(384, 157);
			this.Controls.Add(btnOk);
			this.Controls.Add(btnCancel);
			this.Name = "OkCancelForm";
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
