/*
 * Each test gets a fresh folder holding freedb-style entries and a disc table of contents, both
 * named through environment variables. It then opens the dialog via Burner.CreateNetworkTags and
 * answers it from Application.Idle once the dialog is visible. The environment variables are
 * process-wide, and the assembly-wide ban on parallel tests keeps the tests from clashing over
 * them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelnoVex;
using Xunit;

/// <summary>
/// The "Tags from network" dialog over the stand-in drive and freedb folder; needs a display.
/// </summary>
public class NetworkTagsDialogTests
{
	// A four-track disc whose freedb disc ID is 2803b504.
	const string Toc = "150\n17285\n35460\n52190\n71330\n";
	readonly string m_strFolder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

	public NetworkTagsDialogTests()
	{
		// Two entries share one disc ID in different categories, so both match; the third has
		// another ID and must not appear.
		WriteEntry("rock", "2803b504", "The Lanterns / Harbour Lights", "Low Tide", "Signal Fires");
		WriteEntry("misc", "2803b504", "Various / Harbour Lights (Live)", "Low Tide (Live)");
		WriteEntry("misc", "7a0a1f03", "Someone Else / Another Disc", "One");
		Environment.SetEnvironmentVariable("BELNOVEX_FREEDB_DIR", Path.Combine(m_strFolder, "freedb"));
		UseDisc(Toc);
	}

	void WriteEntry(string category, string discID, string title, params string[] tracks)
	{
		string folder = Directory.CreateDirectory(Path.Combine(m_strFolder, "freedb", category)).FullName;
		// A DTITLE of the form Artist / Title shows up as separate artist and title columns, as
		// the expected rows show.
		File.WriteAllLines(Path.Combine(folder, discID), new[] { "# xmcd", "DISCID=" + discID, "DTITLE=" + title }
			.Concat(tracks.Select((track, i) => "TTITLE" + i + "=" + track)));
	}

	void UseDisc(string toc)
	{
		string path = Path.Combine(m_strFolder, "disc.toc");
		File.WriteAllText(path, toc);
		Environment.SetEnvironmentVariable("BELNOVEX_DRIVE0_TOC", path);
	}

	/// <summary>
	/// Opens the dialog for drive 0 and hands it, once shown, to the action that answers it.
	/// </summary>
	static NetworkTags CreateNetworkTags(Burner burner, Action<Form, ListView> answer)
	{
		EventHandler onIdle = null;
		// Declared before it is assigned so the lambda can remove itself; it ignores idle ticks
		// until the dialog is open and visible, then answers exactly once.
		onIdle = (s, e) =>
		{
			Form dialog = Application.OpenForms.OfType<InternetDBDlg>().FirstOrDefault();
			if (dialog == null || !dialog.Visible)
				return;
			Application.Idle -= onIdle;
			answer(dialog, (ListView)dialog.Controls["m_tblMatches"]);
		};
		Application.Idle += onIdle;
		try
		{
			return burner.CreateNetworkTags(0);
		}
		finally
		{
			// Removes the handler when the call ends before the dialog shows, so it cannot fire
			// during a later test.
			Application.Idle -= onIdle;
		}
	}

	static string[] Row(ListViewItem item)
	{
		return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray();
	}

	[Fact]
	public void OkOnTheSecondMatchGivesTagsHoldingThatEntry()
	{
		using (Burner burner = new Burner())
		{
			string[][] rows = null;
			NetworkTags tags = CreateNetworkTags(burner, (dialog, matches) =>
			{
				rows = matches.Items.Cast<ListViewItem>().Select(Row).ToArray();
				// The rows come back with misc first, so index 1 is the rock entry.
				matches.Items[1].Selected = true;
				((Button)dialog.Controls["m_btnOk"]).PerformClick();
			});

			Assert.Equal(new[]
			{
				new[] { "misc", "Various", "Harbour Lights (Live)", "2803b504" },
				new[] { "rock", "The Lanterns", "Harbour Lights", "2803b504" }
			}, rows);
			Assert.NotNull(tags);
			// Fields 0 to 3 are category, artist, title and disc ID, followed by tracks; the
			// tracks come from the rock entry, not the live one.
			Assert.Equal(new[] { "rock", "The Lanterns", "Harbour Lights", "2803b504", "Low Tide", "Signal Fires" },
				Enumerable.Range(0, 6).Select(field => Engine.Tag(burner, tags.m_hHandle, field)));
			tags.Dispose();
		}
	}

	[Fact]
	public void CancelGivesNoTags()
	{
		using (Burner burner = new Burner())
		{
			NetworkTags tags = CreateNetworkTags(burner, (dialog, matches) =>
			{
				matches.Items[0].Selected = true;
				((Button)dialog.Controls["m_btnCancel"]).PerformClick();
			});
			Assert.Null(tags);
		}
	}

	[Fact]
	public void ADiscWithoutMatchesShowsNoMatchStatus()
	{
		// Set before the Burner is created, replacing the table of contents written by the
		// constructor.
		UseDisc("150\n20000\n");
		using (Burner burner = new Burner())
		{
			string status = null;
			int rows = -1;
			CreateNetworkTags(burner, (dialog, matches) =>
			{
				status = dialog.Controls["lblStatus"].Text;
				rows = matches.Items.Count;
				((Button)dialog.Controls["m_btnOk"]).PerformClick();
			});
			Assert.Equal("No matches found.", status);
			Assert.Equal(0, rows);
		}
	}

	[Fact]
	public void NoDiscInTheDriveFailsTheQuery()
	{
		// No file is ever written at this path, so the query fails before any dialog shows.
		Environment.SetEnvironmentVariable("BELNOVEX_DRIVE0_TOC", Path.Combine(m_strFolder, "missing.toc"));
		using (Burner burner = new Burner())
		{
			Assert.Throws<InvalidOperationException>(() => burner.CreateNetworkTags(0));
		}
	}
}
