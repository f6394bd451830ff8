using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Sumo.Framework.Dialogs;
using Sumo.LorreTra;
using Xunit;

public class GameProfileTests
{
    private static readonly string RunningProcess = Process.GetCurrentProcess().ProcessName;

    private static ToolboxHost Progress
    {
        get { return Ui.Field<ToolboxHost>(typeof(GameProfileControl), "progressHost"); }
    }

    /// <summary>
    /// Hosts the control as the Game Config button does; closing the host stops its process timer.
    /// </summary>
    private static ToolboxHost Host(GameSettings settings, out GameProfileControl control)
    {
        Ui.UseWinFormsContext();
        control = new GameProfileControl(settings, ChannelMode.Stereo);
        var host = new ToolboxHost("Game Config", control, true);
        host.Show();
        return host;
    }

    [Fact]
    public void PopulateAddsNewExeFilesAfterTheOldEntriesAndSkipsExcludedOnes()
    {
        var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(Path.Combine(folder, "sub"));
        foreach (var file in new[] { "a.exe", "sub/b.exe", "setup.exe", "readme.txt" })
            File.WriteAllText(Path.Combine(folder, file), string.Empty);
        var old = Path.Combine(folder, "a.exe");
        var settings = new GameSettings { GameFolder = folder, GameWhiteList = { "old.exe", old.ToUpperInvariant() }, PopulateIgnoreList = { "^setup$" } };

        GameProfileControl control;
        using (var host = Host(settings, out control))
        {
            Ui.Call(Ui.Find<Button>(control, "btnPopulate"), "OnClick", EventArgs.Empty);
            Assert.True(Ui.PumpUntil(() => control.GetSettings().GameWhiteList.Count == 3));
            Assert.Equal(new[] { "old.exe", old.ToUpperInvariant(), Path.Combine(folder, "sub/b.exe") }, control.GetSettings().GameWhiteList);
            // The dialog edits a copy: the profile's settings change only on OK.
            Assert.Equal(2, settings.GameWhiteList.Count);
            host.Close();
        }
    }

    [Fact]
    public void PopulateWithAnInvalidIgnorePatternShowsTheErrorAndKeepsTheWhitelist()
    {
        var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "a.exe"), string.Empty);
        var settings = new GameSettings { GameFolder = folder, GameWhiteList = { "old.exe" }, PopulateIgnoreList = { "(" } };

        var shown = new List<string>();
        var watch = Stopwatch.StartNew();
        var timer = new Timer { Interval = 200 };
        timer.Tick += (sender, e) =>
        {
            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && (f != Progress || watch.ElapsedMilliseconds > 5000)).ToArray())
            {
                // Mono's message box keeps its text in this field.
                shown.Add(box == Progress ? "still populating" : Ui.Field<string>(box, "msgbox_text"));
                Ui.Call(box == Progress ? Ui.Find<Button>(box, "btnCancel") : box.Controls.OfType<Button>().First(), "OnClick", EventArgs.Empty);
            }
        };
        GameProfileControl control;
        using (var host = Host(settings, out control))
        {
            timer.Start();
            Ui.Call(Ui.Find<Button>(control, "btnPopulate"), "OnClick", EventArgs.Empty);
            timer.Stop();
            Assert.Contains("(", Assert.Single(shown));
            Assert.Equal("old.exe", Ui.Find<TextBox>(control, "txtWhitelist").Text);
            host.Close();
        }
    }

    [Fact]
    public void CurrentProcessTabShowsTheRunningGameUnlessBlocked()
    {
        var settings = new GameSettings { GameWhiteList = { "nothing.exe", "/opt/" + RunningProcess.ToUpperInvariant() + ".exe" } };
        GameProfileControl control;
        using (var host = Host(settings, out control))
        {
            var shown = Ui.Find<TextBox>(control, "txtProcess");
            Assert.True(Ui.PumpUntil(() => shown.Text == RunningProcess));

            Ui.Find<TextBox>(control, "txtBlacklist").Text = RunningProcess + ".exe";
            Assert.True(Ui.PumpUntil(() => shown.Text == string.Empty));
            host.Close();
        }
    }

    [Fact]
    public void RunningGameSwitchesSpeakersToSurroundAndBack()
    {
        using (var form = Ui.NewMainForm())
        {
            var channel = Ui.Find<FancyEnumDropDownList>(form, "ddlChannel");
            Ui.Profile.GameSettings.GameProfileEnabled = true;
            Ui.Profile.GameSettings.GameWhiteList.Add(RunningProcess + ".exe");

            // Headphones never switch to surround.
            Ui.Pump(2500);
            Assert.Equal(ChannelMode.Stereo, channel.GetSelectedItemValue<ChannelMode>());

            var overlay = Ui.Field<VolumeOverlayForm>(form, "volumeOverlay");
            Ui.Call(Ui.Find<Button>(overlay, "buttonSource"), "OnClick", EventArgs.Empty);
            Assert.True(Ui.PumpUntil(() => channel.GetSelectedItemValue<ChannelMode>() == ChannelMode.Surround));
            Assert.Equal(ChannelMode.Surround, Ui.Call(form, "GetChannelMode"));
            Assert.Equal("ChannelSurroundStatus", Ui.Find<Label>(form, "lblAutoMic").Text);
            Assert.NotNull(Ui.Find<PictureBox>(form, "pbxHeadphones").BackgroundImage);

            Ui.Profile.GameSettings.GameWhiteList.Clear();
            Assert.True(Ui.PumpUntil(() => channel.GetSelectedItemValue<ChannelMode>() == ChannelMode.Stereo));
            Assert.Null(Ui.Find<PictureBox>(form, "pbxHeadphones").BackgroundImage);
        }
    }

    [Fact]
    public void GameConfigKeepsTheEditedSettingsOnlyOnOk()
    {
        using (var form = Ui.NewMainForm())
        {
            foreach (var button in new[] { "btnCancel", "btnOk" })
            {
                var timer = new Timer { Interval = 300 };
                timer.Tick += (sender, e) =>
                {
                    timer.Stop();
                    var host = Application.OpenForms.OfType<ToolboxHost>().Single(f => f.Visible);
                    Ui.Find<TextBox>(host, "txtWhitelist").Text = "game.exe" + Environment.NewLine + button;
                    Ui.Call(Ui.Find<Button>(host, button), "OnClick", EventArgs.Empty);
                };
                timer.Start();
                Ui.Call(Ui.Find<Button>(form, "btnGame"), "OnClick", EventArgs.Empty);
                Assert.Equal(button == "btnOk", Ui.Profile.GameSettings.GameWhiteList.Contains(button));
            }

            Assert.Equal(new[] { "game.exe", "btnOk" }, Ui.Profile.GameSettings.GameWhiteList);
            Assert.Contains("<string>btnOk</string>", File.ReadAllText(Ui.ProfilePath));
        }
    }
}
