/*
 * A Windows Forms user control that shows four stacked BetterListView tables, each under an orange
 * header panel, filled from the tables of a DataSet with per-row counts and an optional bold
 * totals row. The caller passes results to _dsGenerate, which rebuilds every list, sizes each list
 * to its item count and then calls _AdjustTops to restack the visible sections. Each section can
 * be hidden with a label on its header, which brings up a small collapsed tab along the top of the
 * control, and restored with the label on that tab. Both paths update iVisible and restack.
 * iVisible is the state these handlers share, and the control's Load event sets all four flags to
 * 1 before the first layout.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentOwl.BetterListView;

namespace conditie.usercontrols {
	/// <summary>
	/// Layout state lives in two places: the iVisible flags and the list heights set by
	/// _dsGenerate, and _AdjustTops reads both.
	/// </summary>
	public class analyse : UserControl {

		/// <summary>
		/// analyse switch handling delegate
		/// </summary>
		public delegate void _cm_analyze_switch();

		#region events
		/// <summary>
		/// analyse switch handling event
		/// </summary>
		public event _cm_analyze_switch cm_analyze_switch;
		#endregion

		/// <summary>
		/// One flag per section, index 0 for section 1 through index 3 for section 4. A value of 1
		/// means the header and list are shown and take space in _AdjustTops; any other value means
		/// the section is skipped. All four start at 0 until the Load handler sets them to 1.
		/// </summary>
		public int[] iVisible = new int[4];

		public analyse() {
			InitializeComponent();
			
			#region clear designer placeholder rows
			// The designer gives each list one placeholder row. Its cell texts are blanked here
			// but the row itself is kept, so each list shows an empty row until _dsGenerate clears
			// and refills it. The work sits between BeginUpdate and EndUpdate so each list
			// repaints once.
			this.lvSection4.BeginUpdate();
			this.lvSection1.BeginUpdate();
			this.lvSection3.BeginUpdate();
			this.lvSection2.BeginUpdate();
			
			#region lvSection4
			BetterListViewItem poItemJP = this.lvSection4.Items[0];
			// SubItems index 0 is the first column's text, so looping to Columns.Count covers
			// every column. This needs the placeholder row to have at least as many sub-items as
			// the list has columns; the designer rows have 5, 10, 10 and 14, matching the column
			// counts.
			for (int i = 0; i < this.lvSection4.Columns.Count; i++) {
				poItemJP.SubItems[i].Text = "";
			}
			#endregion
			
			#region lvSection1
			BetterListViewItem poItemHH = this.lvSection1.Items[0];
			for (int i = 0; i < this.lvSection1.Columns.Count; i++) {
				poItemHH.SubItems[i].Text = "";
			}
			#endregion
			
			#region lvSection3
			BetterListViewItem poItemIG = this.lvSection3.Items[0];
			for (int i = 0; i < this.lvSection3.Columns.Count; i++) {
				poItemIG.SubItems[i].Text = "";
			}
			#endregion

			#region lvSection2
			BetterListViewItem poItemHV = this.lvSection2.Items[0];
			for (int i = 0; i < this.lvSection2.Columns.Count; i++) {
				poItemHV.SubItems[i].Text = "";
			}
			#endregion
			
			this.lvSection4.EndUpdate();
			this.lvSection1.EndUpdate();
			this.lvSection3.EndUpdate();
			this.lvSection2.EndUpdate();
			#endregion
			
		}
		
		#region event handling methods

		void AnalyseLoad(object sender, EventArgs e) {
			BetterListViewItem oItem = this.lvSection3.Items[0];
			// Must be false before the per-cell BackColor below, or the row's own style would
			// apply to every cell and the red would not show.
			oItem.UseItemStyleForSubItems = false;
			oItem.SubItems[0].Text = StringTable.cau(41112);
			oItem.SubItems[3].BackColor = Color.Red;
		}
		
		/// <summary>
		/// Wired to the control's Load event in InitializeComponent. It marks all four sections
		/// visible and stacks them, so the first layout replaces the designer's fixed positions.
		/// </summary>
		void _PanelHHExpand(object sender, EventArgs e) {
			this.iVisible[0] = this.iVisible[1] = this.iVisible[2] = this.iVisible[3] = 1;
			_AdjustTops();			
		}

		/// <summary>
		/// Hides section 1 (wired to lblHide1): its collapsed tab appears in the strip above the
		/// content panel, its header and list disappear, and clearing flag 0 lets _AdjustTops move
		/// the sections below it up.
		/// </summary>
		void _PanelJBHide(object sender, EventArgs e) {			
			this.pnlCollapsed1.Visible = true;
			this.pnlHeader1.Visible = false;
			this.lvSection1.Visible = false;
			this.iVisible[0] = 0;
			_AdjustTops();			
		}

		/// <summary>
		/// Stacks the visible sections inside pnlContent in the order 1 to 4, starting at y 4. Each
		/// visible header goes at y and its list 40 pixels below. y then advances by 40, plus the
		/// list height (58 + (items - 1) * 22, the formula _dsGenerate uses to set Height), plus an
		/// 8-pixel gap. Example: section 1 with 3 items puts its header at 4 and its list at 44,
		/// and y becomes 4 + 40 + 44 + 66 = 154, where the next visible header goes.
		/// </summary>
		void _AdjustTops() {
			int y = 4;

			if (this.iVisible[0] == 1) {			
				this.pnlHeader1.Top = y;
				this.lvSection1.Top = y + 40;
			
				y += 40;
				// A list with zero items makes this term -22, so an empty section still advances y
				// by 84 (40 + 36 + 8). Only Top is set here; heights come from _dsGenerate.
				y += (this.lvSection1.Items.Count - 1) * 22 + 8 + 58;
			}
			
			if (this.iVisible[1] == 1) {			
				this.pnlHeader2.Top = y;
				this.lvSection2.Top = y + 40;
			
				y += 40;
				y += (this.lvSection2.Items.Count - 1) * 22 + 8 + 58;
			}

			if (this.iVisible[2] == 1) {			
				this.pnlHeader3.Top = y;
				this.lvSection3.Top = y + 40;
			
				y += 40;
				y += (this.lvSection3.Items.Count - 1) * 22 + 8 + 58;
			}
			
			if (this.iVisible[3] == 1) {			
				this.pnlHeader4.Top = y;
				this.lvSection4.Top = y + 40;
			
				y += 40;
				y += (this.lvSection4.Items.Count - 1) * 22 + 8 + 58;
			}
			
		}
		
		/// <summary>
		/// Same pattern as the section 1 hide handler, for flag index 1; hidden sections add
		/// nothing to y, so the following ones close the gap.
		/// </summary>
		void _PanelSection2Hide(object sender, System.EventArgs e) {		
			this.pnlCollapsed2.Visible = true;
			this.pnlHeader2.Visible = false;
			this.lvSection2.Visible = false;
			this.iVisible[1] = 0;
			_AdjustTops();			
		}
		
		void _PanelSection3Hide(object sender, System.EventArgs e) {		
			this.pnlCollapsed3.Visible = true;
			this.pnlHeader3.Visible = false;
			this.lvSection3.Visible = false;
			this.iVisible[2] = 0;
			_AdjustTops();			
		}
		
		void _PanelSection4Hide(object sender, System.EventArgs e) {		
			this.pnlCollapsed4.Visible = true;
			this.pnlHeader4.Visible = false;
			this.lvSection4.Visible = false;
			this.iVisible[3] = 0;
			_AdjustTops();			
		}
		
		#region public methods
		/// <summary>
		/// generate ListView subitems for certain dataset
		/// </summary>
		public void _dsGenerate(DataSet dsResult) {
			// Rebuilds all four lists from dsResult. Each section reads one named table, and every
			// row becomes one item. The first two cells of a row are copied as text; the remaining
			// cells are copied and also summed into totals. Items keep table order, since nothing
			// is sorted here.
			this.lvSection2.BeginUpdate();
			this.lvSection2.Items.Clear();
			int[] totals = new int[8];
			// If the named table is absent, the DataTableCollection indexer returns null and .Rows
			// throws. Each numeric cell must parse as Int32: an empty cell, or DBNull (whose
			// string is empty), makes Int32.Parse throw FormatException and stops the rebuild
			// partway.
			foreach (DataRow dr in dsResult.Tables[StringTable.cau(32883)].Rows) {
				BetterListViewItem oItem = this.lvSection2.Items.Add(dr[StringTable.cau(38395)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(38372)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42174)].ToString());
				// totals[k] holds the sum of the cell at SubItems index k + 2, so totals[0]
				// belongs to the third column; for example, two rows with 3 and 5 give totals[0] =
				// 8.
				totals[0] += Int32.Parse(dr[StringTable.cau(42174)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42150)].ToString());
				totals[1] += Int32.Parse(dr[StringTable.cau(42150)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42158)].ToString());
				totals[2] += Int32.Parse(dr[StringTable.cau(42158)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42838)].ToString());
				totals[3] += Int32.Parse(dr[StringTable.cau(42838)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42846)].ToString());
				totals[4] += Int32.Parse(dr[StringTable.cau(42846)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42822)].ToString());
				totals[5] += Int32.Parse(dr[StringTable.cau(42822)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42830)].ToString());
				totals[6] += Int32.Parse(dr[StringTable.cau(42830)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42167)].ToString());
				totals[7] += Int32.Parse(dr[StringTable.cau(42167)].ToString());

				// The count columns, indexes 2 to 8, are centered and the last one, index 9, is
				// right-aligned, matching the header alignment the designer sets for these
				// columns.
				for (int i = 2; i < 9; i++) {
					oItem.SubItems[i].AlignHorizontal = TextAlignmentHorizontal.Center;
				}

				oItem.SubItems[9].AlignHorizontal = TextAlignmentHorizontal.Right;

				// Must be false before the BackColor assignments below, or the per-cell colors
				// would not show.
				oItem.UseItemStyleForSubItems = false;
				// Columns 3 to 8 get fixed background colors, with 3-4 and 6-7 sharing a color,
				// while columns 0 to 2 and 9 keep the list default.
				oItem.SubItems[3].BackColor = oItem.SubItems[4].BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(0)))), ((Int32)(((Byte)(192)))), ((Int32)(((Byte)(0)))));
				oItem.SubItems[5].BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(255)))), ((Int32)(((Byte)(255)))), ((Int32)(((Byte)(128)))));
				oItem.SubItems[6].BackColor = oItem.SubItems[7].BackColor = System.Drawing.Color.Orange;
				oItem.SubItems[8].BackColor = System.Drawing.Color.Red;
			}

			// A totals row is added only when there are at least two data rows, so a single data
			// row shows without a sum line and an empty table shows nothing. The row puts its
			// label in the first column, leaves the second empty and places each sum under the
			// column it was taken from.
			if (this.lvSection2.Items.Count > 1) {
				BetterListViewItem oItem = this.lvSection2.Items.Add(StringTable.cau(50609));
				oItem.SubItems.Add("");
				oItem.SubItems.Add(totals[0].ToString());
				oItem.SubItems.Add(totals[1].ToString());
				oItem.SubItems.Add(totals[2].ToString());
				oItem.SubItems.Add(totals[3].ToString());
				oItem.SubItems.Add(totals[4].ToString());
				oItem.SubItems.Add(totals[5].ToString());
				oItem.SubItems.Add(totals[6].ToString());
				oItem.SubItems.Add(totals[7].ToString());

				for (int i = 2; i < 9; i++) {
					oItem.SubItems[i].AlignHorizontal = TextAlignmentHorizontal.Center;
				}

				oItem.SubItems[9].AlignHorizontal = TextAlignmentHorizontal.Right;
				// lblBoldFont is a hidden label that serves as the source of this bold font; no
				// per-cell colors are set on the totals row.
				oItem.Font = this.lblBoldFont.Font;
			}

			// Height grows 22 pixels per item beyond the first: 4 items (3 rows plus totals) give
			// 58 + 3 * 22 = 124. _AdjustTops repeats this formula, so the two must change
			// together.
			this.lvSection2.Height = 58 + (this.lvSection2.Items.Count - 1) * 22;

			// Section 3 repeats section 2 step for step on a different table, with the same
			// columns, alignment and colors; totals is re-created so no sums carry over.
			this.lvSection3.BeginUpdate();
			this.lvSection3.Items.Clear();
			totals = new int[8];
			foreach (DataRow dr in dsResult.Tables[StringTable.cau(32795)].Rows) {
				BetterListViewItem oItem = this.lvSection3.Items.Add(dr[StringTable.cau(38395)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(38372)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42174)].ToString());
				totals[0] += Int32.Parse(dr[StringTable.cau(42174)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42150)].ToString());
				totals[1] += Int32.Parse(dr[StringTable.cau(42150)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42158)].ToString());
				totals[2] += Int32.Parse(dr[StringTable.cau(42158)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42838)].ToString());
				totals[3] += Int32.Parse(dr[StringTable.cau(42838)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42846)].ToString());
				totals[4] += Int32.Parse(dr[StringTable.cau(42846)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42822)].ToString());
				totals[5] += Int32.Parse(dr[StringTable.cau(42822)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42830)].ToString());
				totals[6] += Int32.Parse(dr[StringTable.cau(42830)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42167)].ToString());
				totals[7] += Int32.Parse(dr[StringTable.cau(42167)].ToString());

				for (int i = 2; i < 9; i++) {
					oItem.SubItems[i].AlignHorizontal = TextAlignmentHorizontal.Center;
				}
				
				oItem.SubItems[9].AlignHorizontal = TextAlignmentHorizontal.Right;
				oItem.UseItemStyleForSubItems = false;
				
				oItem.SubItems[3].BackColor = oItem.SubItems[4].BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(0)))), ((Int32)(((Byte)(192)))), ((Int32)(((Byte)(0)))));
				oItem.SubItems[5].BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(255)))), ((Int32)(((Byte)(255)))), ((Int32)(((Byte)(128)))));
				oItem.SubItems[6].BackColor = oItem.SubItems[7].BackColor = System.Drawing.Color.Orange;
				oItem.SubItems[8].BackColor = System.Drawing.Color.Red;
			}

			if (this.lvSection3.Items.Count > 1) {
				BetterListViewItem oItem = this.lvSection3.Items.Add(StringTable.cau(50609));
				oItem.SubItems.Add("");
				oItem.SubItems.Add(totals[0].ToString());
				oItem.SubItems.Add(totals[1].ToString());
				oItem.SubItems.Add(totals[2].ToString());
				oItem.SubItems.Add(totals[3].ToString());
				oItem.SubItems.Add(totals[4].ToString());
				oItem.SubItems.Add(totals[5].ToString());
				oItem.SubItems.Add(totals[6].ToString());
				oItem.SubItems.Add(totals[7].ToString());

				for (int i = 2; i < 9; i++) {
					oItem.SubItems[i].AlignHorizontal = TextAlignmentHorizontal.Center;
				}
				
				oItem.SubItems[9].AlignHorizontal = TextAlignmentHorizontal.Right;
				oItem.Font = this.lblBoldFont.Font;
			}

			this.lvSection3.Height = 58 + (this.lvSection3.Items.Count - 1) * 22;

			this.lvSection1.BeginUpdate();
			this.lvSection1.Items.Clear();
			// Section 1 has five columns: two text cells and three summed ones, with no cell
			// colors; totals[0..2] map to indexes 2 to 4.
			totals = new int[3];
			foreach (DataRow dr in dsResult.Tables[StringTable.cau(42217)].Rows) {
				BetterListViewItem oItem = this.lvSection1.Items.Add(dr[StringTable.cau(38395)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(38372)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42140)].ToString());
				totals[0] += Int32.Parse(dr[StringTable.cau(42140)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42126)].ToString());
				totals[1] += Int32.Parse(dr[StringTable.cau(42126)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42167)].ToString());
				totals[2] += Int32.Parse(dr[StringTable.cau(42167)].ToString());

				// Only indexes 2 and 3 are centered; index 4 is the right-aligned last column.
				for (int i = 2; i < 4; i++) {
					oItem.SubItems[i].AlignHorizontal = TextAlignmentHorizontal.Center;
				}

				oItem.SubItems[4].AlignHorizontal = TextAlignmentHorizontal.Right;
			}

			if (this.lvSection1.Items.Count > 1) {
				BetterListViewItem oItem = this.lvSection1.Items.Add(StringTable.cau(50609));
				oItem.SubItems.Add("");
				oItem.SubItems.Add(totals[0].ToString());
				oItem.SubItems.Add(totals[1].ToString());
				oItem.SubItems.Add(totals[2].ToString());

				for (int i = 2; i < 4; i++) {
					oItem.SubItems[i].AlignHorizontal = TextAlignmentHorizontal.Center;
				}

				oItem.SubItems[4].AlignHorizontal = TextAlignmentHorizontal.Right;
				oItem.Font = this.lblBoldFont.Font;
			}

			this.lvSection1.Height = 58 + (this.lvSection1.Items.Count - 1) * 22;

			this.lvSection4.BeginUpdate();
			this.lvSection4.Items.Clear();
			// Section 4 has fourteen columns, twelve of them summed into totals[0..11] for indexes
			// 2 to 13.
			totals = new int[12];
			foreach (DataRow dr in dsResult.Tables[StringTable.cau(32809)].Rows) {
				BetterListViewItem oItem = this.lvSection4.Items.Add(dr[StringTable.cau(38395)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(38372)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42174)].ToString());
				totals[0] += Int32.Parse(dr[StringTable.cau(42174)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42150)].ToString());
				totals[1] += Int32.Parse(dr[StringTable.cau(42150)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42158)].ToString());
				totals[2] += Int32.Parse(dr[StringTable.cau(42158)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42838)].ToString());
				totals[3] += Int32.Parse(dr[StringTable.cau(42838)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42846)].ToString());
				totals[4] += Int32.Parse(dr[StringTable.cau(42846)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42822)].ToString());
				totals[5] += Int32.Parse(dr[StringTable.cau(42822)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42830)].ToString());
				totals[6] += Int32.Parse(dr[StringTable.cau(42830)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42870)].ToString());
				totals[7] += Int32.Parse(dr[StringTable.cau(42870)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42878)].ToString());
				totals[8] += Int32.Parse(dr[StringTable.cau(42878)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42854)].ToString());
				totals[9] += Int32.Parse(dr[StringTable.cau(42854)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42862)].ToString());
				totals[10] += Int32.Parse(dr[StringTable.cau(42862)].ToString());
				oItem.SubItems.Add(dr[StringTable.cau(42167)].ToString());
				totals[11] += Int32.Parse(dr[StringTable.cau(42167)].ToString());

				for (int i = 2; i < 13; i++) {
					oItem.SubItems[i].AlignHorizontal = TextAlignmentHorizontal.Center;
				}

				oItem.SubItems[13].AlignHorizontal = TextAlignmentHorizontal.Right;
				oItem.UseItemStyleForSubItems = false;
				// Colored in pairs 3-4, 5-6, 7-8, 9-10 and 11-12; indexes 2 and 13 keep the
				// default.
				oItem.SubItems[3].BackColor = oItem.SubItems[4].BackColor = Color.Red;
				oItem.SubItems[5].BackColor = oItem.SubItems[6].BackColor = Color.Orange;
				oItem.SubItems[7].BackColor = oItem.SubItems[8].BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(255)))), ((Int32)(((Byte)(255)))), ((Int32)(((Byte)(128)))));
				oItem.SubItems[9].BackColor = oItem.SubItems[10].BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(128)))), ((Int32)(((Byte)(255)))), ((Int32)(((Byte)(128)))));
				oItem.SubItems[11].BackColor = oItem.SubItems[12].BackColor = System.Drawing.Color.FromArgb(((Int32)(((Byte)(0)))), ((Int32)(((Byte)(192)))), ((Int32)(((Byte)(0)))));
			}

			if (this.lvSection4.Items.Count > 1) {
				BetterListViewItem oItem = this.lvSection4.Items.Add(StringTable.cau(50609));
				oItem.SubItems.Add("");
				oItem.SubItems.Add(totals[0].ToString());
				oItem.SubItems.Add(totals[1].ToString());
				oItem.SubItems.Add(totals[2].ToString());
				oItem.SubItems.Add(totals[3].ToString());
				oItem.SubItems.Add(totals[4].ToString());
				oItem.SubItems.Add(totals[5].ToString());
				oItem.SubItems.Add(totals[6].ToString());
				oItem.SubItems.Add(totals[7].ToString());
				oItem.SubItems.Add(totals[8].ToString());
				oItem.SubItems.Add(totals[9].ToString());
				oItem.SubItems.Add(totals[10].ToString());
				oItem.SubItems.Add(totals[11].ToString());

				for (int i = 2; i < 13; i++) {
					oItem.SubItems[i].AlignHorizontal = TextAlignmentHorizontal.Center;
				}

				oItem.SubItems[13].AlignHorizontal = TextAlignmentHorizontal.Right;
				oItem.Font = this.lblBoldFont.Font;
			}

			// The EndUpdate calls come only after all four lists are filled, so repainting is held
			// back for the whole rebuild.
			this.lvSection4.Height = 58 + (this.lvSection4.Items.Count - 1) * 22;
			this.lvSection4.EndUpdate();

			this.lvSection1.EndUpdate();

			this.lvSection3.EndUpdate();
			this.lvSection2.EndUpdate();

			// Restacks last because item counts and heights changed above. Sections hidden at this
			// point stay hidden; when shown again they are placed correctly, because each Show
			// handler also calls _AdjustTops.
			_AdjustTops();
			
		}
		#endregion
		
		/// <summary>
		/// Reverses the section 1 hide handler: hides the collapsed tab, shows the header and list,
		/// sets flag 0 back to 1 and restacks. The section returns to its fixed place in the order
		/// 1 to 4, whatever order sections are reopened in.
		/// </summary>
		void _PanelSection1Show(object sender, System.EventArgs e) {		
			this.pnlCollapsed1.Visible = false;
			this.pnlHeader1.Visible = true;
			this.lvSection1.Visible = true; 
			this.iVisible[0] = 1;
			_AdjustTops();			
		}
		
		void _PanelSection2Show(object sender, System.EventArgs e) {		
			this.pnlCollapsed2.Visible = false;
			this.pnlHeader2.Visible = true;
			this.lvSection2.Visible = true; 
			this.iVisible[1] = 1;
			_AdjustTops();			
		}
		
		void _PanelSection3Show(object sender, System.EventArgs e) {		
			this.pnlCollapsed3.Visible = false;
			this.pnlHeader3.Visible = true;
			this.lvSection3.Visible = true; 
			this.iVisible[2] = 1;
			_AdjustTops();			
		}
		
		/// <summary>
		/// Same as the other Show handlers for flag index 3; section 4 always lands below any
		/// visible sections 1 to 3.
		/// </summary>
		void _PanelSection4Show(object sender, System.EventArgs e) {		
			this.pnlCollapsed4.Visible = false;
			this.pnlHeader4.Visible = true;
			this.lvSection4.Visible = true; 
			this.iVisible[3] = 1;
			
			_AdjustTops();			
		}
		
		/// <summary>
		/// update handler
		/// </summary>
		void _SwitchClick(object sender, System.EventArgs e) {
			// Raises cm_analyze_switch to its subscribers; the control does nothing else with the
			// click.
			this.cm_analyze_switch();
		}		
		
		#endregion
		
		#region object clean-up methods
		/// <summary>
		/// When called from Dispose(), first disposes the designer's component container if one
		/// exists, then lets the base class dispose the control and its children.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing )
			{
				if( this.components != null )
				{
					this.components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Forms Designer generated code
		private System.ComponentModel.IContainer components;
		private ComponentOwl.BetterListView.BetterListView lvSection1;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection1_1;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection1_2;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection1_3;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection1_4;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection1_5;
		private System.Windows.Forms.Panel pnlHeader1;
		private System.Windows.Forms.Label lblHide1;
		private System.Windows.Forms.Label lblTitle1;
		private System.Windows.Forms.Panel pnlHeader2;
		private System.Windows.Forms.Label lblHide2;
		private System.Windows.Forms.Label lblLegend2b;
		private System.Windows.Forms.Label lblLegend2a;
		private System.Windows.Forms.Label lblTitle2;
		private ComponentOwl.BetterListView.BetterListView lvSection2;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection2_1;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection2_2;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection2_3;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection2_4;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection2_5;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection2_6;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection2_7;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection2_8;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection2_9;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection2_10;
		private ComponentOwl.BetterListView.BetterListView lvSection3;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection3_1;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection3_2;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection3_3;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection3_4;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection3_5;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection3_6;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection3_7;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection3_8;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection3_9;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection3_10;
		private System.Windows.Forms.Panel pnlHeader3;
		private System.Windows.Forms.Label lblHide3;
		private System.Windows.Forms.Label lblLegend3b;
		private System.Windows.Forms.Label lblLegend3a;
		private System.Windows.Forms.Label lblTitle3;
		private System.Windows.Forms.Panel pnlHeader4;
		private System.Windows.Forms.Label lblHide4;
		private System.Windows.Forms.Label lblLegend4b;
		private System.Windows.Forms.Label lblLegend4a;
		private System.Windows.Forms.Label lblTitle4;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection4_1;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection4_2;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection4_3;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection4_4;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection4_5;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection4_6;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection4_7;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection4_8;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection4_9;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection4_10;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection4_11;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection4_12;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection4_13;
		private ComponentOwl.BetterListView.BetterListViewColumnHeader colSection4_14;
		private ComponentOwl.BetterListView.BetterListView lvSection4;
		private System.Windows.Forms.Panel pnlCollapsed1;
		private System.Windows.Forms.Label lblShow1;
		private System.Windows.Forms.Label lblCollapsedTitle1;
		private System.Windows.Forms.Panel pnlCollapsed3;
		private System.Windows.Forms.Label lblShow3;
		private System.Windows.Forms.Label lblCollapsedTitle3;
		private System.Windows.Forms.Panel pnlCollapsed2;
		private System.Windows.Forms.Label lblShow2;
		private System.Windows.Forms.Label lblCollapsedTitle2;
		private System.Windows.Forms.Panel pnlCollapsed4;
		private System.Windows.Forms.Label lblCollapsedTitle4;
		private System.Windows.Forms.Label lblShow4;
		/// <summary>
		/// Never shown; it exists so _dsGenerate can take its bold Font for totals rows.
		/// </summary>
		private System.Windows.Forms.Label lblBoldFont;
		/// <summary>
		/// Scrolling host for the four headers and lists. The collapsed tabs are direct children of
		/// the control, outside this panel, so they stay in place while the content scrolls.
		/// </summary>
		private System.Windows.Forms.Panel pnlContent;
		private System.Windows.Forms.PictureBox pictureBox;

		/// <summary>
		/// Builds the four lists with their columns and one placeholder row each, plus the orange
		/// headers with their hide labels. It also places four collapsed tabs at x 38, 232, 426 and
		/// 620 in the 42-pixel strip above pnlContent, all starting hidden. Section 4's header and
		/// list are 777 wide, the others 602. Each hide and show label's Click goes to its matching
		/// handler, and the control's Load goes to _PanelHHExpand.
		/// </summary>
		private void InitializeComponent() {
			this.lvSection1 = new ComponentOwl.BetterListView.BetterListView();
			this.colSection1_1 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection1_2 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection1_3 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection1_4 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection1_5 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.pnlHeader1 = new System.Windows.Forms.Panel();
			this.lblHide1 = new System.Windows.Forms.Label();
			this.lblTitle1 = new System.Windows.Forms.Label();
			this.pnlHeader2 = new System.Windows.Forms.Panel();
			this.lblHide2 = new System.Windows.Forms.Label();
			this.lblLegend2b = new System.Windows.Forms.Label();
			this.lblLegend2a = new System.Windows.Forms.Label();
			this.lblTitle2 = new System.Windows.Forms.Label();
			this.lvSection2 = new ComponentOwl.BetterListView.BetterListView();
			this.colSection2_1 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection2_2 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection2_3 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection2_4 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection2_5 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection2_6 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection2_7 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection2_8 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection2_9 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection2_10 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.lvSection3 = new ComponentOwl.BetterListView.BetterListView();
			this.colSection3_1 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection3_2 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection3_3 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection3_4 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection3_5 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection3_6 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection3_7 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection3_8 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection3_9 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection3_10 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.pnlHeader3 = new System.Windows.Forms.Panel();
			this.lblHide3 = new System.Windows.Forms.Label();
			this.lblLegend3b = new System.Windows.Forms.Label();
			this.lblLegend3a = new System.Windows.Forms.Label();
			this.lblTitle3 = new System.Windows.Forms.Label();
			this.pnlHeader4 = new System.Windows.Forms.Panel();
			this.lblHide4 = new System.Windows.Forms.Label();
			this.lblLegend4b = new System.Windows.Forms.Label();
			this.lblLegend4a = new System.Windows.Forms.Label();
			this.lblTitle4 = new System.Windows.Forms.Label();
			this.colSection4_1 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection4_2 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection4_3 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection4_4 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection4_5 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection4_6 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection4_7 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection4_8 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection4_9 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection4_10 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection4_11 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection4_12 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection4_13 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.colSection4_14 = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
			this.lvSection4 = new ComponentOwl.BetterListView.BetterListView();
			this.pnlCollapsed1 = new System.Windows.Forms.Panel();
			this.lblShow1 = new System.Windows.Forms.Label();
			this.lblCollapsedTitle1 = new System.Windows.Forms.Label();
			this.pnlCollapsed3 = new System.Windows.Forms.Panel();
			this.lblShow3 = new System.Windows.Forms.Label();
			this.lblCollapsedTitle3 = new System.Windows.Forms.Label();
			this.pnlCollapsed2 = new System.Windows.Forms.Panel();
			this.lblShow2 = new System.Windows.Forms.Label();
			this.lblCollapsedTitle2 = new System.Windows.Forms.Label();
			this.pnlCollapsed4 = new System.Windows.Forms.Panel();
			this.lblCollapsedTitle4 = new System.Windows.Forms.Label();
			this.lblShow4 = new System.Windows.Forms.Label();
			this.lblBoldFont = new System.Windows.Forms.Label();
			this.pnlContent = new System.Windows.Forms.Panel();
			ComponentOwl.BetterListView.BetterListViewItem betterListViewItem1 = new ComponentOwl.BetterListView.BetterListViewItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem1 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem2 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem3 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem4 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewItem betterListViewItem2 = new ComponentOwl.BetterListView.BetterListViewItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem5 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem6 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem7 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem8 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem9 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem10 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem11 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem12 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem13 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewItem betterListViewItem3 = new ComponentOwl.BetterListView.BetterListViewItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem14 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem15 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem16 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem17 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem18 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem19 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem20 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem21 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem22 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem23 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem24 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem25 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem26 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem27 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem28 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem29 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem30 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem31 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem32 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem33 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem34 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewSubItem betterListViewSubItem35 = new ComponentOwl.BetterListView.BetterListViewSubItem();
			ComponentOwl.BetterListView.BetterListViewItem betterListViewItem4 = new ComponentOwl.BetterListView.BetterListViewItem();
			((System.ComponentModel.ISupportInitialize)(this.lvSection1)).BeginInit();
			this.pnlHeader1.SuspendLayout();
			this.pnlHeader2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lvSection2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lvSection3)).BeginInit();
			this.pnlHeader3.SuspendLayout();
			this.pnlHeader4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lvSection4)).BeginInit();
			this.pnlCollapsed1.SuspendLayout();
			this.pnlCollapsed3.SuspendLayout();
			this.pnlCollapsed2.SuspendLayout();
			this.pnlCollapsed4.SuspendLayout();
			this.pnlContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// betterListViewItem1
			// 
			betterListViewItem1.Name = StringTable.cau(50616);
			betterListViewItem1.SubItems.Add(betterListViewSubItem1);
			betterListViewItem1.SubItems.Add(betterListViewSubItem2);
			betterListViewItem1.SubItems.Add(betterListViewSubItem3);
			betterListViewItem1.SubItems.Add(betterListViewSubItem4);
			betterListViewItem1.Text = StringTable.cau(50260);
			betterListViewSubItem1.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem1.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem1.Name = StringTable.cau(50270);
			betterListViewSubItem1.Text = StringTable.cau(50249);
			betterListViewSubItem2.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem2.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem2.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem2.Name = StringTable.cau(50293);
			betterListViewSubItem2.Text = StringTable.cau(20631);
			betterListViewSubItem3.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem3.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem3.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem3.Name = StringTable.cau(50284);
			betterListViewSubItem3.Text = StringTable.cau(49582);
			betterListViewSubItem4.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Right;
			betterListViewSubItem4.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem4.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem4.Name = StringTable.cau(50183);
			betterListViewSubItem4.Text = StringTable.cau(15923);
			// 
			// betterListViewItem2
			// 
			betterListViewItem2.Name = StringTable.cau(50238);
			betterListViewItem2.SubItems.Add(betterListViewSubItem5);
			betterListViewItem2.SubItems.Add(betterListViewSubItem6);
			betterListViewItem2.SubItems.Add(betterListViewSubItem7);
			betterListViewItem2.SubItems.Add(betterListViewSubItem8);
			betterListViewItem2.SubItems.Add(betterListViewSubItem9);
			betterListViewItem2.SubItems.Add(betterListViewSubItem10);
			betterListViewItem2.SubItems.Add(betterListViewSubItem11);
			betterListViewItem2.SubItems.Add(betterListViewSubItem12);
			betterListViewItem2.SubItems.Add(betterListViewSubItem13);
			betterListViewItem2.Text = StringTable.cau(50260);
			betterListViewItem2.UseItemStyleForSubItems = false;
			betterListViewSubItem5.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem5.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem5.Name = StringTable.cau(50218);
			betterListViewSubItem5.Text = StringTable.cau(50249);
			betterListViewSubItem6.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem6.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem6.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem6.Name = StringTable.cau(50373);
			betterListViewSubItem6.Text = StringTable.cau(24382);
			betterListViewSubItem7.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem7.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			betterListViewSubItem7.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem7.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem7.Name = StringTable.cau(50428);
			betterListViewSubItem7.Text = StringTable.cau(24372);
			betterListViewSubItem8.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem8.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			betterListViewSubItem8.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem8.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem8.Name = StringTable.cau(50327);
			betterListViewSubItem8.Text = StringTable.cau(7716);
			betterListViewSubItem9.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem9.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			betterListViewSubItem9.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem9.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem9.Name = StringTable.cau(50318);
			betterListViewSubItem9.Text = StringTable.cau(50361);
			betterListViewSubItem10.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem10.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
			betterListViewSubItem10.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem10.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem10.Name = StringTable.cau(50343);
			betterListViewSubItem10.Text = StringTable.cau(51039);
			betterListViewSubItem11.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem11.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
			betterListViewSubItem11.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem11.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem11.Name = StringTable.cau(51037);
			betterListViewSubItem11.Text = StringTable.cau(24370);
			betterListViewSubItem12.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem12.BackColor = System.Drawing.Color.Red;
			betterListViewSubItem12.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem12.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem12.Name = StringTable.cau(51061);
			betterListViewSubItem12.Text = StringTable.cau(24368);
			betterListViewSubItem13.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Right;
			betterListViewSubItem13.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem13.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem13.Name = StringTable.cau(51053);
			betterListViewSubItem13.Text = StringTable.cau(50949);
			// 
			// betterListViewItem3
			// 
			betterListViewItem3.Name = StringTable.cau(50944);
			betterListViewItem3.SubItems.Add(betterListViewSubItem14);
			betterListViewItem3.SubItems.Add(betterListViewSubItem15);
			betterListViewItem3.SubItems.Add(betterListViewSubItem16);
			betterListViewItem3.SubItems.Add(betterListViewSubItem17);
			betterListViewItem3.SubItems.Add(betterListViewSubItem18);
			betterListViewItem3.SubItems.Add(betterListViewSubItem19);
			betterListViewItem3.SubItems.Add(betterListViewSubItem20);
			betterListViewItem3.SubItems.Add(betterListViewSubItem21);
			betterListViewItem3.SubItems.Add(betterListViewSubItem22);
			betterListViewItem3.Text = StringTable.cau(50260);
			betterListViewItem3.UseItemStyleForSubItems = false;
			betterListViewSubItem14.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem14.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem14.Name = StringTable.cau(51004);
			betterListViewSubItem14.Text = StringTable.cau(50249);
			betterListViewSubItem15.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem15.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem15.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem15.Name = StringTable.cau(51156);
			betterListViewSubItem15.Text = StringTable.cau(24382);
			betterListViewSubItem16.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem16.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			betterListViewSubItem16.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem16.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem16.Name = StringTable.cau(51148);
			betterListViewSubItem16.Text = StringTable.cau(1230);
			betterListViewSubItem17.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem17.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			betterListViewSubItem17.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem17.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem17.Name = StringTable.cau(51172);
			betterListViewSubItem17.Text = StringTable.cau(7716);
			betterListViewSubItem18.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem18.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			betterListViewSubItem18.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem18.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem18.Name = StringTable.cau(51100);
			betterListViewSubItem18.Text = StringTable.cau(50361);
			betterListViewSubItem19.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem19.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
			betterListViewSubItem19.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem19.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem19.Name = StringTable.cau(51124);
			betterListViewSubItem19.Text = StringTable.cau(51039);
			betterListViewSubItem20.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem20.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
			betterListViewSubItem20.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem20.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem20.Name = StringTable.cau(51116);
			betterListViewSubItem20.Text = StringTable.cau(24370);
			betterListViewSubItem21.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem21.BackColor = System.Drawing.Color.Red;
			betterListViewSubItem21.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem21.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem21.Name = StringTable.cau(50756);
			betterListViewSubItem21.Text = StringTable.cau(24368);
			betterListViewSubItem22.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Right;
			betterListViewSubItem22.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem22.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem22.Name = StringTable.cau(50812);
			betterListViewSubItem22.Text = StringTable.cau(50949);
			// 
			// betterListViewItem4
			// 
			betterListViewSubItem23.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem23.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem23.Name = StringTable.cau(50708);
			betterListViewSubItem23.Text = StringTable.cau(50249);
			betterListViewSubItem24.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem24.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem24.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem24.Name = StringTable.cau(50700);
			betterListViewSubItem24.Text = StringTable.cau(24382);
			betterListViewSubItem25.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem25.BackColor = System.Drawing.Color.Red;
			betterListViewSubItem25.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem25.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem25.Name = StringTable.cau(50724);
			betterListViewSubItem25.Text = StringTable.cau(24372);
			betterListViewSubItem26.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem26.BackColor = System.Drawing.Color.Red;
			betterListViewSubItem26.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem26.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem26.Name = StringTable.cau(50908);
			betterListViewSubItem26.Text = StringTable.cau(7716);
			betterListViewSubItem27.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem27.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
			betterListViewSubItem27.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem27.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem27.Name = StringTable.cau(50932);
			betterListViewSubItem27.Text = StringTable.cau(50361);
			betterListViewSubItem28.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem28.BackColor = System.Drawing.Color.FromArgb(255, 128, 0);
			betterListViewSubItem28.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem28.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem28.Name = StringTable.cau(50924);
			betterListViewSubItem28.Text = StringTable.cau(51039);
			betterListViewSubItem29.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem29.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			betterListViewSubItem29.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem29.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem29.Name = StringTable.cau(50820);
			betterListViewSubItem29.Text = StringTable.cau(24370);
			betterListViewSubItem30.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem30.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			betterListViewSubItem30.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem30.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem30.Name = StringTable.cau(50876);
			betterListViewSubItem30.Text = StringTable.cau(24368);
			betterListViewSubItem31.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem31.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
			betterListViewSubItem31.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem31.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem31.Name = StringTable.cau(51540);
			betterListViewSubItem31.Text = StringTable.cau(50949);
			betterListViewSubItem32.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem32.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
			betterListViewSubItem32.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem32.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem32.Name = StringTable.cau(51532);
			betterListViewSubItem32.Text = StringTable.cau(51556);
			betterListViewSubItem33.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem33.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			betterListViewSubItem33.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem33.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem33.Name = StringTable.cau(51554);
			betterListViewSubItem33.Text = StringTable.cau(24372);
			betterListViewSubItem34.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			betterListViewSubItem34.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			betterListViewSubItem34.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem34.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem34.Name = StringTable.cau(51482);
			betterListViewSubItem34.Text = StringTable.cau(24382);
			betterListViewSubItem35.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Right;
			betterListViewSubItem35.CheckBoxAppearance = ComponentOwl.BetterListView.BetterListViewCheckBoxAppearance.Hide;
			betterListViewSubItem35.CheckState = System.Windows.Forms.CheckState.Unchecked;
			betterListViewSubItem35.Name = StringTable.cau(51506);
			betterListViewSubItem35.Text = StringTable.cau(51498);
			betterListViewItem4.Name = StringTable.cau(51670);
			betterListViewItem4.SubItems.Add(betterListViewSubItem23);
			betterListViewItem4.SubItems.Add(betterListViewSubItem24);
			betterListViewItem4.SubItems.Add(betterListViewSubItem25);
			betterListViewItem4.SubItems.Add(betterListViewSubItem26);
			betterListViewItem4.SubItems.Add(betterListViewSubItem27);
			betterListViewItem4.SubItems.Add(betterListViewSubItem28);
			betterListViewItem4.SubItems.Add(betterListViewSubItem29);
			betterListViewItem4.SubItems.Add(betterListViewSubItem30);
			betterListViewItem4.SubItems.Add(betterListViewSubItem31);
			betterListViewItem4.SubItems.Add(betterListViewSubItem32);
			betterListViewItem4.SubItems.Add(betterListViewSubItem33);
			betterListViewItem4.SubItems.Add(betterListViewSubItem34);
			betterListViewItem4.SubItems.Add(betterListViewSubItem35);
			betterListViewItem4.Text = StringTable.cau(50260);
			betterListViewItem4.UseItemStyleForSubItems = false;
			// 
			// lvSection1
			// 
			this.lvSection1.Columns.Add(this.colSection1_1);
			this.lvSection1.Columns.Add(this.colSection1_2);
			this.lvSection1.Columns.Add(this.colSection1_3);
			this.lvSection1.Columns.Add(this.colSection1_4);
			this.lvSection1.Columns.Add(this.colSection1_5);
			this.lvSection1.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvSection1.Items.Add(betterListViewItem1);
			this.lvSection1.Location = new System.Drawing.Point(38, 43);
			this.lvSection1.Name = StringTable.cau(51650);
			this.lvSection1.Size = new System.Drawing.Size(602, 60);
			this.lvSection1.TabIndex = 0;
			// 
			// colSection1_1
			// 
			this.colSection1_1.Name = StringTable.cau(51703);
			this.colSection1_1.Text = StringTable.cau(8511);
			this.colSection1_1.Width = 70;
			// 
			// colSection1_2
			// 
			this.colSection1_2.Name = StringTable.cau(51706);
			this.colSection1_2.Text = StringTable.cau(17803);
			this.colSection1_2.Width = 79;
			// 
			// colSection1_3
			// 
			this.colSection1_3.Name = StringTable.cau(51681);
			this.colSection1_3.Text = StringTable.cau(51604);
			this.colSection1_3.Width = 91;
			// 
			// colSection1_4
			// 
			this.colSection1_4.Name = StringTable.cau(51591);
			this.colSection1_4.Text = StringTable.cau(51593);
			this.colSection1_4.Width = 117;
			// 
			// colSection1_5
			// 
			this.colSection1_5.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Right;
			this.colSection1_5.Name = StringTable.cau(51621);
			this.colSection1_5.Text = StringTable.cau(51625);
			this.colSection1_5.Width = 75;
			// 
			// pnlHeader1
			// 
			this.pnlHeader1.BackColor = System.Drawing.Color.Orange;
			this.pnlHeader1.Controls.Add(this.lblHide1);
			this.pnlHeader1.Controls.Add(this.lblTitle1);
			this.pnlHeader1.Location = new System.Drawing.Point(38, 3);
			this.pnlHeader1.Name = StringTable.cau(7752);
			this.pnlHeader1.Size = new System.Drawing.Size(602, 35);
			this.pnlHeader1.TabIndex = 1;
			// 
			// lblHide1
			// 
			this.lblHide1.AutoSize = true;
			this.lblHide1.BackColor = System.Drawing.Color.Orange;
			this.lblHide1.Font = new System.Drawing.Font(StringTable.cau(4189), 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHide1.ForeColor = System.Drawing.Color.White;
			this.lblHide1.Location = new System.Drawing.Point(556, -6);
			this.lblHide1.Name = StringTable.cau(51292);
			this.lblHide1.Size = new System.Drawing.Size(46, 40);
			this.lblHide1.TabIndex = 9;
			this.lblHide1.Text = StringTable.cau(51268);
			this.lblHide1.Click += new System.EventHandler(this._PanelJBHide);
			// 
			// lblTitle1
			// 
			this.lblTitle1.AutoSize = true;
			this.lblTitle1.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle1.ForeColor = System.Drawing.Color.White;
			this.lblTitle1.Location = new System.Drawing.Point(13, 10);
			this.lblTitle1.Name = StringTable.cau(51264);
			this.lblTitle1.Size = new System.Drawing.Size(107, 15);
			this.lblTitle1.TabIndex = 0;
			this.lblTitle1.Text = StringTable.cau(51317);
			// 
			// pnlHeader2
			// 
			this.pnlHeader2.BackColor = System.Drawing.Color.Orange;
			this.pnlHeader2.Controls.Add(this.lblHide2);
			this.pnlHeader2.Controls.Add(this.lblLegend2b);
			this.pnlHeader2.Controls.Add(this.lblLegend2a);
			this.pnlHeader2.Controls.Add(this.lblTitle2);
			this.pnlHeader2.Location = new System.Drawing.Point(38, 111);
			this.pnlHeader2.Name = StringTable.cau(49047);
			this.pnlHeader2.Size = new System.Drawing.Size(602, 35);
			this.pnlHeader2.TabIndex = 2;
			// 
			// lblHide2
			// 
			this.lblHide2.AutoSize = true;
			this.lblHide2.BackColor = System.Drawing.Color.Orange;
			this.lblHide2.Font = new System.Drawing.Font(StringTable.cau(4189), 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHide2.ForeColor = System.Drawing.Color.White;
			this.lblHide2.Location = new System.Drawing.Point(556, -6);
			this.lblHide2.Name = StringTable.cau(51298);
			this.lblHide2.Size = new System.Drawing.Size(46, 40);
			this.lblHide2.TabIndex = 10;
			this.lblHide2.Text = StringTable.cau(51268);
			this.lblHide2.Click += new System.EventHandler(this._PanelSection2Hide);
			// 
			// lblLegend2b
			// 
			this.lblLegend2b.AutoSize = true;
			this.lblLegend2b.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLegend2b.ForeColor = System.Drawing.Color.White;
			this.lblLegend2b.Location = new System.Drawing.Point(354, 17);
			this.lblLegend2b.Name = StringTable.cau(6605);
			this.lblLegend2b.Size = new System.Drawing.Size(184, 15);
			this.lblLegend2b.TabIndex = 8;
			this.lblLegend2b.Text = StringTable.cau(51306);
			// 
			// lblLegend2a
			// 
			this.lblLegend2a.AutoSize = true;
			this.lblLegend2a.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLegend2a.ForeColor = System.Drawing.Color.White;
			this.lblLegend2a.Location = new System.Drawing.Point(354, 3);
			this.lblLegend2a.Name = StringTable.cau(4543);
			this.lblLegend2a.Size = new System.Drawing.Size(207, 15);
			this.lblLegend2a.TabIndex = 6;
			this.lblLegend2a.Text = StringTable.cau(51254);
			// 
			// lblTitle2
			// 
			this.lblTitle2.AutoSize = true;
			this.lblTitle2.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle2.ForeColor = System.Drawing.Color.White;
			this.lblTitle2.Location = new System.Drawing.Point(13, 10);
			this.lblTitle2.Name = StringTable.cau(6517);
			this.lblTitle2.Size = new System.Drawing.Size(143, 15);
			this.lblTitle2.TabIndex = 0;
			this.lblTitle2.Text = StringTable.cau(32870);
			// 
			// lvSection2
			// 
			this.lvSection2.Columns.Add(this.colSection2_1);
			this.lvSection2.Columns.Add(this.colSection2_2);
			this.lvSection2.Columns.Add(this.colSection2_3);
			this.lvSection2.Columns.Add(this.colSection2_4);
			this.lvSection2.Columns.Add(this.colSection2_5);
			this.lvSection2.Columns.Add(this.colSection2_6);
			this.lvSection2.Columns.Add(this.colSection2_7);
			this.lvSection2.Columns.Add(this.colSection2_8);
			this.lvSection2.Columns.Add(this.colSection2_9);
			this.lvSection2.Columns.Add(this.colSection2_10);
			this.lvSection2.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvSection2.Items.Add(betterListViewItem2);
			this.lvSection2.Location = new System.Drawing.Point(38, 152);
			this.lvSection2.Name = StringTable.cau(51409);
			this.lvSection2.Size = new System.Drawing.Size(602, 58);
			this.lvSection2.TabIndex = 3;
			// 
			// colSection2_1
			// 
			this.colSection2_1.Name = StringTable.cau(51399);
			this.colSection2_1.Text = StringTable.cau(8511);
			this.colSection2_1.Width = 70;
			// 
			// colSection2_2
			// 
			this.colSection2_2.Name = StringTable.cau(51402);
			this.colSection2_2.Text = StringTable.cau(17803);
			this.colSection2_2.Width = 79;
			// 
			// colSection2_3
			// 
			this.colSection2_3.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection2_3.Name = StringTable.cau(51441);
			this.colSection2_3.Text = StringTable.cau(51428);
			this.colSection2_3.Width = 50;
			// 
			// colSection2_4
			// 
			this.colSection2_4.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection2_4.Name = StringTable.cau(51425);
			this.colSection2_4.Text = StringTable.cau(1230);
			this.colSection2_4.Width = 50;
			// 
			// colSection2_5
			// 
			this.colSection2_5.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection2_5.Name = StringTable.cau(51433);
			this.colSection2_5.Text = StringTable.cau(24374);
			this.colSection2_5.Width = 50;
			// 
			// colSection2_6
			// 
			this.colSection2_6.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection2_6.Name = StringTable.cau(51345);
			this.colSection2_6.Text = StringTable.cau(24370);
			this.colSection2_6.Width = 50;
			// 
			// colSection2_7
			// 
			this.colSection2_7.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection2_7.Name = StringTable.cau(51353);
			this.colSection2_7.Text = StringTable.cau(24368);
			this.colSection2_7.Width = 50;
			// 
			// colSection2_8
			// 
			this.colSection2_8.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection2_8.Name = StringTable.cau(51329);
			this.colSection2_8.Text = StringTable.cau(24382);
			this.colSection2_8.Width = 50;
			// 
			// colSection2_9
			// 
			this.colSection2_9.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection2_9.Name = StringTable.cau(51337);
			this.colSection2_9.Text = StringTable.cau(24372);
			this.colSection2_9.Width = 50;
			// 
			// colSection2_10
			// 
			this.colSection2_10.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Right;
			this.colSection2_10.Name = StringTable.cau(51377);
			this.colSection2_10.Text = StringTable.cau(42167);
			this.colSection2_10.Width = 50;
			// 
			// lvSection3
			// 
			this.lvSection3.AllowMultiColumnSorting = false;
			this.lvSection3.Columns.Add(this.colSection3_1);
			this.lvSection3.Columns.Add(this.colSection3_2);
			this.lvSection3.Columns.Add(this.colSection3_3);
			this.lvSection3.Columns.Add(this.colSection3_4);
			this.lvSection3.Columns.Add(this.colSection3_5);
			this.lvSection3.Columns.Add(this.colSection3_6);
			this.lvSection3.Columns.Add(this.colSection3_7);
			this.lvSection3.Columns.Add(this.colSection3_8);
			this.lvSection3.Columns.Add(this.colSection3_9);
			this.lvSection3.Columns.Add(this.colSection3_10);
			this.lvSection3.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvSection3.HideSelectionMode = ComponentOwl.BetterListView.BetterListViewHideSelectionMode.Disable;
			this.lvSection3.Items.Add(betterListViewItem3);
			this.lvSection3.Location = new System.Drawing.Point(38, 260);
			this.lvSection3.Name = StringTable.cau(51362);
			this.lvSection3.Size = new System.Drawing.Size(602, 61);
			this.lvSection3.TabIndex = 5;
			// 
			// colSection3_1
			// 
			this.colSection3_1.Name = StringTable.cau(52054);
			this.colSection3_1.Text = StringTable.cau(8511);
			this.colSection3_1.Width = 70;
			// 
			// colSection3_2
			// 
			this.colSection3_2.Name = StringTable.cau(52061);
			this.colSection3_2.Text = StringTable.cau(17803);
			this.colSection3_2.Width = 79;
			// 
			// colSection3_3
			// 
			this.colSection3_3.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection3_3.Name = StringTable.cau(52032);
			this.colSection3_3.Text = StringTable.cau(51428);
			this.colSection3_3.Width = 50;
			// 
			// colSection3_4
			// 
			this.colSection3_4.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection3_4.Name = StringTable.cau(52087);
			this.colSection3_4.Text = StringTable.cau(1230);
			this.colSection3_4.Width = 50;
			// 
			// colSection3_5
			// 
			this.colSection3_5.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection3_5.Name = StringTable.cau(52095);
			this.colSection3_5.Text = StringTable.cau(24374);
			this.colSection3_5.Width = 50;
			// 
			// colSection3_6
			// 
			this.colSection3_6.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection3_6.Name = StringTable.cau(52071);
			this.colSection3_6.Text = StringTable.cau(24370);
			this.colSection3_6.Width = 50;
			// 
			// colSection3_7
			// 
			this.colSection3_7.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection3_7.Name = StringTable.cau(52079);
			this.colSection3_7.Text = StringTable.cau(24368);
			this.colSection3_7.Width = 50;
			// 
			// colSection3_8
			// 
			this.colSection3_8.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection3_8.Name = StringTable.cau(51991);
			this.colSection3_8.Text = StringTable.cau(24382);
			this.colSection3_8.Width = 50;
			// 
			// colSection3_9
			// 
			this.colSection3_9.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection3_9.Name = StringTable.cau(51999);
			this.colSection3_9.Text = StringTable.cau(24372);
			this.colSection3_9.Width = 50;
			// 
			// colSection3_10
			// 
			this.colSection3_10.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Right;
			this.colSection3_10.Name = StringTable.cau(51975);
			this.colSection3_10.Text = StringTable.cau(42167);
			this.colSection3_10.Width = 50;
			// 
			// pnlHeader3
			// 
			this.pnlHeader3.BackColor = System.Drawing.Color.Orange;
			this.pnlHeader3.Controls.Add(this.lblHide3);
			this.pnlHeader3.Controls.Add(this.lblLegend3b);
			this.pnlHeader3.Controls.Add(this.lblLegend3a);
			this.pnlHeader3.Controls.Add(this.lblTitle3);
			this.pnlHeader3.Location = new System.Drawing.Point(38, 219);
			this.pnlHeader3.Name = StringTable.cau(51976);
			this.pnlHeader3.Size = new System.Drawing.Size(602, 35);
			this.pnlHeader3.TabIndex = 4;
			// 
			// lblHide3
			// 
			this.lblHide3.AutoSize = true;
			this.lblHide3.BackColor = System.Drawing.Color.Orange;
			this.lblHide3.Font = new System.Drawing.Font(StringTable.cau(4189), 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHide3.ForeColor = System.Drawing.Color.White;
			this.lblHide3.Location = new System.Drawing.Point(556, -6);
			this.lblHide3.Name = StringTable.cau(52019);
			this.lblHide3.Size = new System.Drawing.Size(46, 40);
			this.lblHide3.TabIndex = 11;
			this.lblHide3.Text = StringTable.cau(51268);
			this.lblHide3.Click += new System.EventHandler(this._PanelSection3Hide);
			// 
			// lblLegend3b
			// 
			this.lblLegend3b.AutoSize = true;
			this.lblLegend3b.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLegend3b.ForeColor = System.Drawing.Color.White;
			this.lblLegend3b.Location = new System.Drawing.Point(354, 18);
			this.lblLegend3b.Name = StringTable.cau(6619);
			this.lblLegend3b.Size = new System.Drawing.Size(184, 15);
			this.lblLegend3b.TabIndex = 7;
			this.lblLegend3b.Text = StringTable.cau(51306);
			// 
			// lblLegend3a
			// 
			this.lblLegend3a.AutoSize = true;
			this.lblLegend3a.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLegend3a.ForeColor = System.Drawing.Color.White;
			this.lblLegend3a.Location = new System.Drawing.Point(354, 3);
			this.lblLegend3a.Name = StringTable.cau(6436);
			this.lblLegend3a.Size = new System.Drawing.Size(207, 15);
			this.lblLegend3a.TabIndex = 7;
			this.lblLegend3a.Text = StringTable.cau(51254);
			// 
			// lblTitle3
			// 
			this.lblTitle3.AutoSize = true;
			this.lblTitle3.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle3.ForeColor = System.Drawing.Color.White;
			this.lblTitle3.Location = new System.Drawing.Point(13, 10);
			this.lblTitle3.Name = StringTable.cau(4550);
			this.lblTitle3.Size = new System.Drawing.Size(196, 15);
			this.lblTitle3.TabIndex = 0;
			this.lblTitle3.Text = StringTable.cau(52027);
			// 
			// pnlHeader4
			// 
			this.pnlHeader4.BackColor = System.Drawing.Color.Orange;
			this.pnlHeader4.Controls.Add(this.lblHide4);
			this.pnlHeader4.Controls.Add(this.lblLegend4b);
			this.pnlHeader4.Controls.Add(this.lblLegend4a);
			this.pnlHeader4.Controls.Add(this.lblTitle4);
			this.pnlHeader4.Location = new System.Drawing.Point(38, 327);
			this.pnlHeader4.Name = StringTable.cau(52184);
			this.pnlHeader4.Size = new System.Drawing.Size(777, 35);
			this.pnlHeader4.TabIndex = 6;
			// 
			// lblHide4
			// 
			this.lblHide4.AutoSize = true;
			this.lblHide4.BackColor = System.Drawing.Color.Orange;
			this.lblHide4.Font = new System.Drawing.Font(StringTable.cau(4189), 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHide4.ForeColor = System.Drawing.Color.White;
			this.lblHide4.Location = new System.Drawing.Point(731, -6);
			this.lblHide4.Name = StringTable.cau(52163);
			this.lblHide4.Size = new System.Drawing.Size(46, 40);
			this.lblHide4.TabIndex = 12;
			this.lblHide4.Text = StringTable.cau(51268);
			this.lblHide4.Click += new System.EventHandler(this._PanelSection4Hide);
			// 
			// lblLegend4b
			// 
			this.lblLegend4b.AutoSize = true;
			this.lblLegend4b.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLegend4b.ForeColor = System.Drawing.Color.White;
			this.lblLegend4b.Location = new System.Drawing.Point(354, 18);
			this.lblLegend4b.Name = StringTable.cau(48542);
			this.lblLegend4b.Size = new System.Drawing.Size(209, 15);
			this.lblLegend4b.TabIndex = 7;
			this.lblLegend4b.Text = StringTable.cau(52171);
			// 
			// lblLegend4a
			// 
			this.lblLegend4a.AutoSize = true;
			this.lblLegend4a.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLegend4a.ForeColor = System.Drawing.Color.White;
			this.lblLegend4a.Location = new System.Drawing.Point(354, 3);
			this.lblLegend4a.Name = StringTable.cau(34578);
			this.lblLegend4a.Size = new System.Drawing.Size(203, 15);
			this.lblLegend4a.TabIndex = 7;
			this.lblLegend4a.Text = StringTable.cau(52114);
			// 
			// lblTitle4
			// 
			this.lblTitle4.AutoSize = true;
			this.lblTitle4.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle4.ForeColor = System.Drawing.Color.White;
			this.lblTitle4.Location = new System.Drawing.Point(13, 10);
			this.lblTitle4.Name = StringTable.cau(34563);
			this.lblTitle4.Size = new System.Drawing.Size(175, 15);
			this.lblTitle4.TabIndex = 0;
			this.lblTitle4.Text = StringTable.cau(32988);
			// 
			// colSection4_1
			// 
			this.colSection4_1.Name = StringTable.cau(52154);
			this.colSection4_1.Text = StringTable.cau(8511);
			this.colSection4_1.Width = 70;
			// 
			// colSection4_2
			// 
			this.colSection4_2.Name = StringTable.cau(52129);
			this.colSection4_2.Text = StringTable.cau(17803);
			this.colSection4_2.Width = 79;
			// 
			// colSection4_3
			// 
			this.colSection4_3.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection4_3.Name = StringTable.cau(51796);
			this.colSection4_3.Text = StringTable.cau(14403);
			this.colSection4_3.Width = 50;
			// 
			// colSection4_4
			// 
			this.colSection4_4.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection4_4.Name = StringTable.cau(51804);
			this.colSection4_4.Text = StringTable.cau(1230);
			this.colSection4_4.Width = 50;
			// 
			// colSection4_5
			// 
			this.colSection4_5.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection4_5.Name = StringTable.cau(51780);
			this.colSection4_5.Text = StringTable.cau(24374);
			this.colSection4_5.Width = 50;
			// 
			// colSection4_6
			// 
			this.colSection4_6.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection4_6.Name = StringTable.cau(51788);
			this.colSection4_6.Text = StringTable.cau(24370);
			this.colSection4_6.Width = 50;
			// 
			// colSection4_7
			// 
			this.colSection4_7.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection4_7.Name = StringTable.cau(51828);
			this.colSection4_7.Text = StringTable.cau(24368);
			this.colSection4_7.Width = 50;
			// 
			// colSection4_8
			// 
			this.colSection4_8.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection4_8.Name = StringTable.cau(51836);
			this.colSection4_8.Text = StringTable.cau(24382);
			this.colSection4_8.Width = 50;
			// 
			// colSection4_9
			// 
			this.colSection4_9.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection4_9.Name = StringTable.cau(51812);
			this.colSection4_9.Text = StringTable.cau(24372);
			this.colSection4_9.Width = 50;
			// 
			// colSection4_10
			// 
			this.colSection4_10.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection4_10.Name = StringTable.cau(51820);
			this.colSection4_10.Text = StringTable.cau(51556);
			this.colSection4_10.Width = 50;
			// 
			// colSection4_11
			// 
			this.colSection4_11.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection4_11.Name = StringTable.cau(51732);
			this.colSection4_11.Text = StringTable.cau(50361);
			this.colSection4_11.Width = 50;
			// 
			// colSection4_12
			// 
			this.colSection4_12.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection4_12.Name = StringTable.cau(51740);
			this.colSection4_12.Text = StringTable.cau(51039);
			this.colSection4_12.Width = 50;
			// 
			// colSection4_13
			// 
			this.colSection4_13.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Center;
			this.colSection4_13.Name = StringTable.cau(51716);
			this.colSection4_13.Text = StringTable.cau(49582);
			this.colSection4_13.Width = 50;
			// 
			// colSection4_14
			// 
			this.colSection4_14.AlignHorizontal = ComponentOwl.BetterListView.TextAlignmentHorizontal.Right;
			this.colSection4_14.Name = StringTable.cau(51725);
			this.colSection4_14.Text = StringTable.cau(42167);
			this.colSection4_14.Width = 50;
			// 
			// lvSection4
			// 
			this.lvSection4.Columns.Add(this.colSection4_1);
			this.lvSection4.Columns.Add(this.colSection4_2);
			this.lvSection4.Columns.Add(this.colSection4_3);
			this.lvSection4.Columns.Add(this.colSection4_4);
			this.lvSection4.Columns.Add(this.colSection4_5);
			this.lvSection4.Columns.Add(this.colSection4_6);
			this.lvSection4.Columns.Add(this.colSection4_7);
			this.lvSection4.Columns.Add(this.colSection4_8);
			this.lvSection4.Columns.Add(this.colSection4_9);
			this.lvSection4.Columns.Add(this.colSection4_10);
			this.lvSection4.Columns.Add(this.colSection4_11);
			this.lvSection4.Columns.Add(this.colSection4_12);
			this.lvSection4.Columns.Add(this.colSection4_13);
			this.lvSection4.Columns.Add(this.colSection4_14);
			this.lvSection4.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lvSection4.Items.Add(betterListViewItem4);
			this.lvSection4.Location = new System.Drawing.Point(38, 368);
			this.lvSection4.Name = StringTable.cau(51774);
			this.lvSection4.Size = new System.Drawing.Size(777, 61);
			this.lvSection4.TabIndex = 7;
			// 
			// pnlCollapsed1
			// 
			this.pnlCollapsed1.BackColor = System.Drawing.Color.Orange;
			this.pnlCollapsed1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlCollapsed1.Controls.Add(this.lblShow1);
			this.pnlCollapsed1.Controls.Add(this.lblCollapsedTitle1);
			this.pnlCollapsed1.Location = new System.Drawing.Point(38, 3);
			this.pnlCollapsed1.Name = StringTable.cau(51758);
			this.pnlCollapsed1.Size = new System.Drawing.Size(195, 35);
			this.pnlCollapsed1.TabIndex = 10;
			this.pnlCollapsed1.Visible = false;
			// 
			// lblShow1
			// 
			this.lblShow1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblShow1.AutoSize = true;
			this.lblShow1.BackColor = System.Drawing.Color.Orange;
			this.lblShow1.Font = new System.Drawing.Font(StringTable.cau(4189), 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblShow1.ForeColor = System.Drawing.Color.White;
			this.lblShow1.Location = new System.Drawing.Point(144, -8);
			this.lblShow1.Name = StringTable.cau(51753);
			this.lblShow1.Size = new System.Drawing.Size(46, 40);
			this.lblShow1.TabIndex = 9;
			this.lblShow1.Text = StringTable.cau(51934);
			this.lblShow1.Click += new System.EventHandler(this._PanelSection1Show);
			// 
			// lblCollapsedTitle1
			// 
			this.lblCollapsedTitle1.AutoSize = true;
			this.lblCollapsedTitle1.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCollapsedTitle1.ForeColor = System.Drawing.Color.White;
			this.lblCollapsedTitle1.Location = new System.Drawing.Point(13, 10);
			this.lblCollapsedTitle1.Name = StringTable.cau(54102);
			this.lblCollapsedTitle1.Size = new System.Drawing.Size(107, 15);
			this.lblCollapsedTitle1.TabIndex = 0;
			this.lblCollapsedTitle1.Text = StringTable.cau(51317);
			// 
			// pnlCollapsed3
			// 
			this.pnlCollapsed3.BackColor = System.Drawing.Color.Orange;
			this.pnlCollapsed3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlCollapsed3.Controls.Add(this.lblShow3);
			this.pnlCollapsed3.Controls.Add(this.lblCollapsedTitle3);
			this.pnlCollapsed3.Location = new System.Drawing.Point(426, 3);
			this.pnlCollapsed3.Name = StringTable.cau(51930);
			this.pnlCollapsed3.Size = new System.Drawing.Size(195, 35);
			this.pnlCollapsed3.TabIndex = 11;
			this.pnlCollapsed3.Visible = false;
			// 
			// lblShow3
			// 
			this.lblShow3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblShow3.AutoSize = true;
			this.lblShow3.BackColor = System.Drawing.Color.Orange;
			this.lblShow3.Font = new System.Drawing.Font(StringTable.cau(4189), 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblShow3.ForeColor = System.Drawing.Color.White;
			this.lblShow3.Location = new System.Drawing.Point(144, -8);
			this.lblShow3.Name = StringTable.cau(51909);
			this.lblShow3.Size = new System.Drawing.Size(46, 40);
			this.lblShow3.TabIndex = 11;
			this.lblShow3.Text = StringTable.cau(51934);
			this.lblShow3.Click += new System.EventHandler(this._PanelSection3Show);
			// 
			// lblCollapsedTitle3
			// 
			this.lblCollapsedTitle3.AutoSize = true;
			this.lblCollapsedTitle3.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCollapsedTitle3.ForeColor = System.Drawing.Color.White;
			this.lblCollapsedTitle3.Location = new System.Drawing.Point(1, 10);
			this.lblCollapsedTitle3.Name = StringTable.cau(14432);
			this.lblCollapsedTitle3.Size = new System.Drawing.Size(135, 15);
			this.lblCollapsedTitle3.TabIndex = 0;
			this.lblCollapsedTitle3.Text = StringTable.cau(51914);
			// 
			// pnlCollapsed2
			// 
			this.pnlCollapsed2.BackColor = System.Drawing.Color.Orange;
			this.pnlCollapsed2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlCollapsed2.Controls.Add(this.lblShow2);
			this.pnlCollapsed2.Controls.Add(this.lblCollapsedTitle2);
			this.pnlCollapsed2.Location = new System.Drawing.Point(232, 3);
			this.pnlCollapsed2.Name = StringTable.cau(51941);
			this.pnlCollapsed2.Size = new System.Drawing.Size(195, 35);
			this.pnlCollapsed2.TabIndex = 12;
			this.pnlCollapsed2.Visible = false;
			// 
			// lblShow2
			// 
			this.lblShow2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblShow2.AutoSize = true;
			this.lblShow2.BackColor = System.Drawing.Color.Orange;
			this.lblShow2.Font = new System.Drawing.Font(StringTable.cau(4189), 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblShow2.ForeColor = System.Drawing.Color.White;
			this.lblShow2.Location = new System.Drawing.Point(144, -8);
			this.lblShow2.Name = StringTable.cau(51948);
			this.lblShow2.Size = new System.Drawing.Size(46, 40);
			this.lblShow2.TabIndex = 10;
			this.lblShow2.Text = StringTable.cau(51934);
			this.lblShow2.Click += new System.EventHandler(this._PanelSection2Show);
			// 
			// lblCollapsedTitle2
			// 
			this.lblCollapsedTitle2.AutoSize = true;
			this.lblCollapsedTitle2.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCollapsedTitle2.ForeColor = System.Drawing.Color.White;
			this.lblCollapsedTitle2.Location = new System.Drawing.Point(3, 10);
			this.lblCollapsedTitle2.Name = StringTable.cau(34531);
			this.lblCollapsedTitle2.Size = new System.Drawing.Size(143, 15);
			this.lblCollapsedTitle2.TabIndex = 0;
			this.lblCollapsedTitle2.Text = StringTable.cau(32870);
			// 
			// pnlCollapsed4
			// 
			this.pnlCollapsed4.BackColor = System.Drawing.Color.Orange;
			this.pnlCollapsed4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlCollapsed4.Controls.Add(this.lblCollapsedTitle4);
			this.pnlCollapsed4.Controls.Add(this.lblShow4);
			this.pnlCollapsed4.Location = new System.Drawing.Point(620, 3);
			this.pnlCollapsed4.Name = StringTable.cau(51861);
			this.pnlCollapsed4.Size = new System.Drawing.Size(195, 35);
			this.pnlCollapsed4.TabIndex = 13;
			this.pnlCollapsed4.Visible = false;
			// 
			// lblCollapsedTitle4
			// 
			this.lblCollapsedTitle4.AutoSize = true;
			this.lblCollapsedTitle4.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCollapsedTitle4.ForeColor = System.Drawing.Color.White;
			this.lblCollapsedTitle4.Location = new System.Drawing.Point(9, 9);
			this.lblCollapsedTitle4.Name = StringTable.cau(51868);
			this.lblCollapsedTitle4.Size = new System.Drawing.Size(109, 15);
			this.lblCollapsedTitle4.TabIndex = 10;
			this.lblCollapsedTitle4.Text = StringTable.cau(51844);
			// 
			// lblShow4
			// 
			this.lblShow4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblShow4.AutoSize = true;
			this.lblShow4.BackColor = System.Drawing.Color.Orange;
			this.lblShow4.Font = new System.Drawing.Font(StringTable.cau(4189), 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblShow4.ForeColor = System.Drawing.Color.White;
			this.lblShow4.Location = new System.Drawing.Point(147, -8);
			this.lblShow4.Name = StringTable.cau(51888);
			this.lblShow4.Size = new System.Drawing.Size(46, 40);
			this.lblShow4.TabIndex = 9;
			this.lblShow4.Text = StringTable.cau(51934);
			this.lblShow4.Click += new System.EventHandler(this._PanelSection4Show);
			// 
			// lblBoldFont
			// 
			this.lblBoldFont.AutoSize = true;
			this.lblBoldFont.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBoldFont.Location = new System.Drawing.Point(746, 22);
			this.lblBoldFont.Name = StringTable.cau(51897);
			this.lblBoldFont.Size = new System.Drawing.Size(45, 15);
			this.lblBoldFont.TabIndex = 14;
			this.lblBoldFont.Text = StringTable.cau(51897);
			this.lblBoldFont.Visible = false;
			// 
			// pnlContent
			// 
			this.pnlContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlContent.AutoScroll = true;
			this.pnlContent.Controls.Add(this.pnlHeader1);
			this.pnlContent.Controls.Add(this.lblBoldFont);
			this.pnlContent.Controls.Add(this.lvSection1);
			this.pnlContent.Controls.Add(this.pnlHeader2);
			this.pnlContent.Controls.Add(this.lvSection2);
			this.pnlContent.Controls.Add(this.pnlHeader3);
			this.pnlContent.Controls.Add(this.lvSection3);
			this.pnlContent.Controls.Add(this.pnlHeader4);
			this.pnlContent.Controls.Add(this.lvSection4);
			this.pnlContent.Location = new System.Drawing.Point(0, 42);
			this.pnlContent.Name = StringTable.cau(51873);
			this.pnlContent.Size = new System.Drawing.Size(847, 438);
			this.pnlContent.TabIndex = 15;
			// 
			// analyse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlContent);
			this.Controls.Add(this.pnlCollapsed4);
			this.Controls.Add(this.pnlCollapsed2);
			this.Controls.Add(this.pnlCollapsed3);
			this.Controls.Add(this.pnlCollapsed1);
			this.Font = new System.Drawing.Font(StringTable.cau(4189), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = StringTable.cau(51880);
			this.Size = new System.Drawing.Size(853, 483);
			this.Load += new System.EventHandler(this._PanelHHExpand);
			((System.ComponentModel.ISupportInitialize)(this.lvSection1)).EndInit();
			this.pnlHeader1.ResumeLayout(false);
			this.pnlHeader1.PerformLayout();
			this.pnlHeader2.ResumeLayout(false);
			this.pnlHeader2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lvSection2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lvSection3)).EndInit();
			this.pnlHeader3.ResumeLayout(false);
			this.pnlHeader3.PerformLayout();
			this.pnlHeader4.ResumeLayout(false);
			this.pnlHeader4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lvSection4)).EndInit();
			this.pnlCollapsed1.ResumeLayout(false);
			this.pnlCollapsed1.PerformLayout();
			this.pnlCollapsed3.ResumeLayout(false);
			this.pnlCollapsed3.PerformLayout();
			this.pnlCollapsed2.ResumeLayout(false);
			this.pnlCollapsed2.PerformLayout();
			this.pnlCollapsed4.ResumeLayout(false);
			this.pnlCollapsed4.PerformLayout();
			this.pnlContent.ResumeLayout(false);
			this.pnlContent.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
