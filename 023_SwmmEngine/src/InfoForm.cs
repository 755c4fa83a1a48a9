/*
 * Shows the program's version in a small fixed dialog and checks on demand whether a newer release
 * exists. The constructor stores the running version. The button click downloads a small update
 * file into the executable's folder, reads the latest version and a download file name from it,
 * then deletes it. It compares the two versions with System.Version and, if newer, turns the link
 * label into a link built from that file name. Clicking the link hands its URL to Process.Start.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace SwmmEngine;

public class InfoForm : Form
{
	private IContainer components;

	private Label versionLabel;

	private LinkLabel updateLinkLabel;

	private Label descriptionLabel;

	private Label noteLabel;

	private Button checkUpdateButton;

	/// <summary>
	/// Name of the update file, used both as the URL argument and as the local file name.
	/// </summary>
	private string updateFileName = Module1.aad<string>(1515008077);

	/// <summary>
	/// Replaced by the second line of the downloaded update file; the update link URL is built from
	/// it.
	/// </summary>
	private string downloadFileName = Module1.aaf<string>(1825094787);

	private string currentVersion = Module1.aaf<string>(1825094787);

	/// <summary>
	/// InitializeComponent must run first because SetTexts writes to the labels it creates; the
	/// argument replaces the field initializer's value of currentVersion.
	/// </summary>
	public InfoForm(string b)
	{
		InitializeComponent();
		currentVersion = b;
		SetTexts();
	}

	private void SetTexts()
	{
		versionLabel.Text = string.Format(Module1.aaf<string>(-84408311), currentVersion);
		descriptionLabel.Text = Module1.aad<string>(-4248902);
		noteLabel.Text = Module1.aaf<string>(188113012);
		checkUpdateButton.Text = Module1.aae<string>(-1610156069);
		updateLinkLabel.Visible = Module1.aab<int>(1010301174) != 0;
	}

	/// <summary>
	/// Every path returns the same value, so callers learn of failure only through latestVersion,
	/// which gets a fixed string when the download throws or the file is missing. On success it
	/// reads exactly two lines, version then file name, and deletes the file afterward.
	/// </summary>
	private int GetLatestVersion(out string latestVersion)
	{
		string directory = Path.GetDirectoryName(Application.ExecutablePath);
		bool downloaded = Module1.aac<int>(-1080427285) != 0;
		try
		{
			string url = string.Format(Module1.aaf<string>(933863273), updateFileName);
			new WebClient().DownloadFile(url, string.Concat(directory, Module1.aab<string>(142911716), updateFileName));
			downloaded = Module1.aae<int>(20252753) != 0;
		}
		catch
		{
			downloaded = Module1.aaf<int>(1679857412) != 0;
		}
		if (!downloaded)
		{
			latestVersion = Module1.aaf<string>(1825094787);
			return Module1.aae<int>(20252753);
		}
		string filePath = string.Concat(directory, Module1.aaf<string>(-1668895886), updateFileName);
		if (!File.Exists(filePath))
		{
			latestVersion = Module1.aae<string>(960057637);
			return Module1.aae<int>(20252753);
		}
		StreamReader reader = new StreamReader(filePath);
		latestVersion = reader.ReadLine();
		downloadFileName = reader.ReadLine();
		reader.Close();
		File.Delete(filePath);
		return Module1.aae<int>(20252753);
	}

	/// <summary>
	/// A Module1 substring is replaced in both strings before System.Version parses them, which
	/// throws on malformed input; a negative result means strA is older.
	/// </summary>
	public int CompareVersions(string strA, string strB)
	{
		Version versionA = new Version(strA.Replace(Module1.aac<string>(-236009733), Module1.aad<string>(-2067134971)));
		Version versionB = new Version(strB.Replace(Module1.aac<string>(-236009733), Module1.aad<string>(-2067134971)));
		return versionA.CompareTo(versionB);
	}

	private void CheckUpdateButton_Click(object b, EventArgs e)
	{
		string latestVersion;
		string buttonText = checkUpdateButton.Text;
		bool updateAvailable = Module1.aae<int>(1663788148) != 0;
		checkUpdateButton.Text = Module1.aac<string>(1392956991);
		// The download blocks the UI thread, so Refresh repaints the temporary button text before
		// it starts.
		Refresh();
		if (GetLatestVersion(out latestVersion) == Module1.aab<int>(-1437548473))
		{
			// A fixed string returned by GetLatestVersion short-circuits with a message instead of
			// comparing versions.
			if (string.Equals(latestVersion, Module1.aad<string>(812682158)))
			{
				updateLinkLabel.Visible = Module1.aac<int>(-1080427285) != 0;
				updateLinkLabel.Text = Module1.aab<string>(710004366);
				return;
			}
			if (CompareVersions(currentVersion, latestVersion) < Module1.aac<int>(-1080427285))
			{
				updateAvailable = Module1.aac<int>(1437590068) != 0;
			}
			if (updateAvailable)
			{
				updateLinkLabel.Visible = Module1.aad<int>(86341554) != 0;
				string linkText = string.Concat(Module1.aac<string>(1838057963), latestVersion, Module1.aad<string>(-249030735));
				updateLinkLabel.Text = linkText;
				updateLinkLabel.Links.Clear();
				// The link spans all of linkText, and its URL comes from downloadFileName, so it
				// is only meaningful after a successful GetLatestVersion.
				updateLinkLabel.Links.Add(Module1.aaf<int>(1679857412), linkText.Length, string.Format(Module1.aaf<string>(933863273), downloadFileName));
			}
			else
			{
				updateLinkLabel.Visible = Module1.aad<int>(86341554) != 0;
				updateLinkLabel.Text = Module1.aac<string>(506208992);
			}
		}
		// Restores the caption saved before the check.
		checkUpdateButton.Text = buttonText;
		Refresh();
	}

	private void UpdateLinkLabel_LinkClicked(object b, LinkLabelLinkClickedEventArgs e)
	{
		try
		{
			// Any failure to start the URL is swallowed silently.
			Process.Start(e.Link.LinkData.ToString());
		}
		catch
		{
		}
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
		ComponentResourceManager resources = new ComponentResourceManager(typeof(InfoForm));
		versionLabel = new Label();
		updateLinkLabel = new LinkLabel();
		descriptionLabel = new Label();
		noteLabel = new Label();
		checkUpdateButton = new Button();
		SuspendLayout();
		versionLabel.AutoSize = Module1.aab<int>(-1437548473) != 0;
		versionLabel.Location = new Point(Module1.aab<int>(-1583526554), Module1.aad<int>(-813699660));
		versionLabel.Name = Module1.aad<string>(-1296745856);
		versionLabel.Size = new Size(Module1.aac<int>(283658506), Module1.aab<int>(-685231836));
		versionLabel.TabIndex = Module1.aab<int>(1010301174);
		versionLabel.Text = Module1.aab<string>(1681253529);
		updateLinkLabel.AutoSize = Module1.aab<int>(-1437548473) != 0;
		updateLinkLabel.Location = new Point(Module1.aac<int>(846808507), Module1.aac<int>(-1354518738));
		updateLinkLabel.Name = Module1.aaf<string>(2032242238);
		updateLinkLabel.Size = new Size(Module1.aaf<int>(-2135441110), Module1.aaf<int>(331984306));
		updateLinkLabel.TabIndex = Module1.aad<int>(86341554);
		updateLinkLabel.TabStop = Module1.aac<int>(1437590068) != 0;
		updateLinkLabel.Text = Module1.aab<string>(1810411936);
		updateLinkLabel.LinkClicked += UpdateLinkLabel_LinkClicked;
		descriptionLabel.AutoSize = Module1.aab<int>(-1437548473) != 0;
		descriptionLabel.Location = new Point(Module1.aab<int>(-1583526554), Module1.aad<int>(-1763782262));
		descriptionLabel.Name = Module1.aab<string>(-615011479);
		descriptionLabel.Size = new Size(Module1.aac<int>(283658506), Module1.aaf<int>(331984306));
		descriptionLabel.TabIndex = Module1.aaf<int>(1679857412);
		descriptionLabel.Text = Module1.aad<string>(-1314767664);
		noteLabel.AutoSize = Module1.aaf<int>(-958808601) != 0;
		noteLabel.Location = new Point(Module1.aab<int>(-1583526554), Module1.aae<int>(337896572));
		noteLabel.Name = Module1.aab<string>(1361264577);
		noteLabel.Size = new Size(Module1.aad<int>(-150916800), Module1.aae<int>(1327822646));
		noteLabel.TabIndex = Module1.aaf<int>(1679857412);
		noteLabel.Text = Module1.aae<string>(1713558087);
		checkUpdateButton.Location = new Point(Module1.aad<int>(2063142619), Module1.aac<int>(2031825574));
		checkUpdateButton.Name = Module1.aaf<string>(-1043745859);
		checkUpdateButton.Size = new Size(Module1.aab<int>(213132073), Module1.aae<int>(1209609834));
		checkUpdateButton.TabIndex = Module1.aab<int>(561153815);
		checkUpdateButton.Text = Module1.aad<string>(1083009278);
		checkUpdateButton.UseVisualStyleBackColor = Module1.aad<int>(86341554) != 0;
		checkUpdateButton.Click += CheckUpdateButton_Click;
		AutoScaleDimensions = new SizeF(Module1.aaf<float>(919373642), Module1.aac<float>(1446800588));
		AutoScaleMode = (AutoScaleMode)Module1.aac<int>(1437590068);
		ClientSize = new Size(Module1.aac<int>(1173860450), Module1.aad<int>(1904445790));
		Controls.Add(checkUpdateButton);
		Controls.Add(descriptionLabel);
		Controls.Add(updateLinkLabel);
		Controls.Add(noteLabel);
		Controls.Add(versionLabel);
		FormBorderStyle = (FormBorderStyle)Module1.aac<int>(-783309532);
		Icon = (Icon)resources.GetObject(Module1.aad<string>(636488114));
		MaximizeBox = Module1.aab<int>(1010301174) != 0;
		MinimizeBox = Module1.aab<int>(1010301174) != 0;
		Name = Module1.aae<string>(405988194);
		ShowIcon = Module1.aab<int>(1010301174) != 0;
		ShowInTaskbar = Module1.aaf<int>(1679857412) != 0;
		StartPosition = (FormStartPosition)Module1.aac<int>(-2116309818);
		Text = Module1.aac<string>(655343526);
		TopMost = Module1.aaf<int>(1679857412) != 0;
		ResumeLayout();
	}
}
