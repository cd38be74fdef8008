using System;
using System.Reflection;
using System.Windows.Forms;
using edgelocatie;
using Microsoft.Web.WebView2.WinForms;
using Xunit;

public class WeblocatieTests
{
	// Raises a control's Click as a mouse click does, so the form's own wiring runs.
	internal static void Click(Control control)
	{
		typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
	}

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
			int height = form.Height;
			var expand = form.Controls.Find("btnExpand", true)[0];
			Click(expand);
			Assert.Equal(23, form.Height);
			Click(expand);
			Assert.Equal(height, form.Height);
		}
	}
}
