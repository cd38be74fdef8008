/*
 * Builds the weblocatie form directly and drives its controls by finding them by name, then
 * clicking them or raising their events through MainForm. The checks cover navigation with the
 * recorded last address, folding to the header, full-screen toggling, keep-on-top and the
 * border-style menu. Tests that compare sizes or bounds call Show first.
 */
using System;
using System.Windows.Forms;
using edgelocatie;
using Microsoft.Web.WebView2.WinForms;
using Xunit;

public class WeblocatieTests
{
	[Fact]
	public void LocatieShowPutsTheBrowserOnTheAddressAndRecordsIt()
	{
		using (var form = new weblocatie())
		{
			form.LocatieShow("https://example.org/kaart?x=1");
			var browser = (WebView2)form.Controls.Find("webView2", true)[0];
			Assert.Equal(new Uri("https://example.org/kaart?x=1"), browser.Source);
			Assert.Equal("https://example.org/kaart?x=1", form.sLastLocatie);
		}
	}

	[Fact]
	public void MalformedAddressLeavesTheLastLocationAsItWas()
	{
		using (var form = new weblocatie())
		{
			form.LocatieShow("https://example.org/a");
			// A text that is not an absolute address makes LocatieShow throw UriFormatException.
			// In that case sLastLocatie keeps the previous address.
			Assert.Throws<UriFormatException>(() => form.LocatieShow("geen adres"));
			Assert.Equal("https://example.org/a", form.sLastLocatie);
		}
	}

	[Fact]
	public void ExpandButtonFoldsToTheHeaderAndUnfoldsToTheHeightItHad()
	{
		using (var form = new weblocatie())
		{
			form.Show();
			// Records the shown height so that unfolding can be checked against it.
			int height = form.Height;
			var expand = form.Controls.Find("btnExpand", true)[0];
			MainForm.Click(expand);
			// When folded, the form is 23 pixels high.
			Assert.Equal(23, form.Height);
			MainForm.Click(expand);
			Assert.Equal(height, form.Height);
		}
	}

	[Fact]
	public void HeaderDoubleClickFillsTheScreenAndASecondGivesBackTheBounds()
	{
		using (var form = new weblocatie())
		{
			form.Show();
			// Records the bounds before the first double-click, since the second one must restore
			// exactly these.
			var bounds = form.Bounds;
			var header = form.Controls.Find("pbHeader", true)[0];
			MainForm.Raise(header, "OnDoubleClick");
			Assert.Equal(Screen.PrimaryScreen.Bounds, form.Bounds);
			MainForm.Raise(header, "OnDoubleClick");
			Assert.Equal(bounds, form.Bounds);
		}
	}

	[Fact]
	public void HeaderDoubleClickFillsTheScreenWhenTheWindowStartsLeftOfIt()
	{
		using (var form = new weblocatie())
		{
			form.Show();
			// A negative Left puts the window partly off the screen. The full-screen bounds must
			// still match the primary screen.
			form.Left = -10;
			MainForm.Raise(form.Controls.Find("pbHeader", true)[0], "OnDoubleClick");
			Assert.Equal(Screen.PrimaryScreen.Bounds, form.Bounds);
		}
	}

	[Fact]
	public void KeepOnTopBoxSetsTopMost()
	{
		using (var form = new weblocatie())
		{
			form.Show();
			var box = form.Controls.Find("checkBoxKeepOnTop", true)[0];
			MainForm.Click(box);
			Assert.True(form.TopMost);
			MainForm.Click(box);
			Assert.False(form.TopMost);
		}
	}

	[Fact]
	public void HeaderMenuSetsTheBorderStyleAndMovesTheCheckMark()
	{
		using (var form = new weblocatie())
		{
			// The menu items are taken by position: item 0 is the fixed style and item 1 the
			// sizeable one.
			var menu = form.Controls.Find("pbHeader", true)[0].ContextMenuStrip.Items;
			var fixedItem = (ToolStripMenuItem)menu[0];
			var sizeable = (ToolStripMenuItem)menu[1];
			MainForm.Click(sizeable);
			Assert.Equal(FormBorderStyle.SizableToolWindow, form.FormBorderStyle);
			Assert.True(sizeable.Checked && !fixedItem.Checked);
			MainForm.Click(fixedItem);
			Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
			Assert.True(fixedItem.Checked && !sizeable.Checked);
		}
	}
}
