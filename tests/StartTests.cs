using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Sumo.Framework.Dialogs;
using Xunit;

public class StartTests
{
    private static MainForm Start(string handler)
    {
        // A new process: nothing has loaded yet.
        DisplayState.IsLoaded = false;
        var form = Ui.NewMainForm();
        var method = typeof(Startup).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Static);
        form.Shown += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), method);
        form.Show();
        Ui.Pump(300);
        return form;
    }

    [Fact]
    public void NormalStartShowsTheWindowWithItsListsFilled()
    {
        using (var form = Start("form_StartNormal"))
        {
            Assert.True(form.Visible);
            Assert.Equal(1.0, form.Opacity);
            var channel = Ui.Find<FancyEnumDropDownList>(form, "ddlChannel");
            var digital = Ui.Find<FancyEnumDropDownList>(form, "ddlDigital");
            var keys = Ui.Find<FancyEnumDropDownList>(form, "ddlKeys");
            Assert.Equal(new[] { "Stereo (2CH)", "Stereo (6CH)" }, channel.Items.Cast<object>().Select(i => i.ToString()));
            Assert.Equal(new[] { "Dolby Digital Live", "DTS Interactive" }, digital.Items.Cast<object>().Select(i => i.ToString()));
            Assert.Equal(9, keys.Items.Count);
            Assert.Equal("Stereo (2CH)", channel.Text);
            // The digital output is unset: a value that names no member selects nothing.
            Assert.Equal(-1, digital.SelectedIndex);
            Assert.Equal("Toggle Output", keys.Text);
        }
    }

    [Fact]
    public void BackgroundStartLeavesOnlyTheTrayIcon()
    {
        using (var form = Start("form_StartMinimized"))
        {
            Assert.False(form.Visible);
            Assert.False(form.IsDisposed);
        }
    }
}
