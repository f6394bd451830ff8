using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Sumo.Framework.Dialogs;
using Sumo.LorreTra;
using Xunit;

public class ProfileTests
{
    private const string RunKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";

    private static object RunValue()
    {
        using (var key = Registry.CurrentUser.OpenSubKey(RunKey))
            return key == null ? null : key.GetValue("LorreTra");
    }

    [Fact]
    public void VolumeAndKeyBindingComeBackAfterARestart()
    {
        using (var form = Ui.NewMainForm())
        {
            Ui.Find<TrackBar>(form, "tbrVolume").Value = 42;
            Ui.Find<FancyEnumDropDownList>(form, "ddlKeys").SetSelectedItemByValue(KeyFunction.VolumeMute);
            Ui.Call(Ui.Find<TextBox>(form, "txtKeys"), "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Control | Keys.Shift | Keys.F5));
        }

        using (var form = Ui.NewMainForm(keepProfile: true))
        {
            Assert.Equal(42, Ui.Find<TrackBar>(form, "tbrVolume").Value);
            var binding = Assert.Single(Ui.Profile.KeyBindings);
            Assert.Equal(KeyFunction.VolumeMute, binding.KeyFunction);
            Assert.Equal(Keys.Control | Keys.Shift | Keys.F5, binding.Key);
        }
    }

    [Fact]
    public void ReloadTakesAnEditOfTheFile()
    {
        using (var form = Ui.NewMainForm())
        {
            var path = Ui.ProfilePath;
            File.WriteAllText(path, File.ReadAllText(path).Replace("<HeadphonesVolume>25<", "<HeadphonesVolume>70<"));
            Ui.Call(form, "OnReloadMenuClick", form, EventArgs.Empty);
            Assert.Equal(70, Ui.Find<TrackBar>(form, "tbrVolume").Value);
        }
    }

    [Fact]
    public void AutoAddsAndRemovesTheRunValue()
    {
        using (var form = Ui.NewMainForm())
        {
            var autoItem = Ui.Field<NotifyIcon>(form, "icnTray").ContextMenu.MenuItems[2];
            Assert.True(autoItem.Checked);
            Assert.Matches("^\".+\" /background$", (string)RunValue());

            Ui.Call(form, "OnAutoMenuClick", form, EventArgs.Empty);
            Assert.False(autoItem.Checked);
            Assert.Null(RunValue());
            Assert.False(Ui.Profile.RunAtStartup);

            Ui.Call(form, "OnAutoMenuClick", form, EventArgs.Empty);
            Assert.NotNull(RunValue());
        }
    }

    [Fact]
    public void UpdateFeedTellsWhetherANewerVersionExists()
    {
        var feed = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        var running = typeof(MainForm).Assembly.GetName().Version;
        foreach (var version in new[] { "99.0.0.0", "0.9.0.0" })
        {
            File.WriteAllText(feed, "<update><version>" + version + "</version><download>https://download.test/x</download></update>");
            var update = new Update(feed);
            update.Check();
            Assert.Equal(version == "99.0.0.0", update.IsNewerThan(running));
            Assert.Equal("https://download.test/x", update.DownloadAddress);
        }

        Assert.ThrowsAny<Exception>(() => new Update(feed + ".missing").Check());
    }
}
