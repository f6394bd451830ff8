using System;
using System.IO;
using System.Linq;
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
    public void CheckForUpdatesOffersANewerVersionAndNoDelaysTheAutomaticCheckAWeek()
    {
        using (var form = Ui.NewMainForm())
        {
            // The feed holds a newer version only after the form's own automatic check, and only in this test.
            Ui.Field<System.Threading.Thread>(form, "updateThread").Join();
            var feed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update-test.xml");
            File.WriteAllText(feed, "<update><version>99.0.0.0</version><download>https://download.test/x</download></update>");
            // Answers the message box: No where it offers the update, else its only button.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray())
                {
                    var buttons = box.Controls.OfType<Button>().ToArray();
                    Ui.Call(buttons.FirstOrDefault(b => b.Text == "No") ?? buttons[0], "OnClick", EventArgs.Empty);
                }
            };
            try
            {
                timer.Start();
                Ui.Call(Ui.Find<Button>(form, "btnUpdate"), "OnClick", EventArgs.Empty);
                Assert.True(Ui.PumpUntil(() => Ui.Profile.DelayUpdatesUntil > DateTime.Now.AddDays(6)));
            }
            finally
            {
                timer.Stop();
                File.Delete(feed);
            }
        }
    }
}
