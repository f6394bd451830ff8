using System;
using System.Linq;
using System.Windows.Forms;
using SKYPE4COMLib;
using Sumo.Framework.Dialogs;
using Sumo.LorreTra;
using Xunit;

public class HotkeyTests
{
    private static void Bind(MainForm form, KeyFunction function, Keys key)
    {
        Ui.Find<FancyEnumDropDownList>(form, "ddlKeys").SetSelectedItemByValue(function);
        Ui.Call(Ui.Find<TextBox>(form, "txtKeys"), "OnPreviewKeyDown", new PreviewKeyDownEventArgs(key));
    }

    /// <summary>
    /// A key as the keyboard hook sees it reach the program's windows.
    /// </summary>
    private static void Press(MainForm form, Keys key)
    {
        var message = Message.Create(IntPtr.Zero, 0x0100, (IntPtr)key, IntPtr.Zero);
        Ui.Field<Sumo.Framework.KeyboardHook>(form, "keyboardHook").PreFilterMessage(ref message);
        Ui.Pump(100);
    }

    [Fact]
    public void PressedKeyBecomesTheSelectedFunctionsOnlyKey()
    {
        using (var form = Ui.NewMainForm())
        {
            var keyText = Ui.Find<TextBox>(form, "txtKeys");
            Bind(form, KeyFunction.VolumeUp, Keys.Control | Keys.F5);
            Bind(form, KeyFunction.VolumeUp, Keys.Control | Keys.F6);
            Assert.Equal(Keys.Control | Keys.F6, Ui.Profile.KeyBindings.Single(b => b.KeyFunction == KeyFunction.VolumeUp).Key);
            Assert.Equal("Ctrl+F6", keyText.Text);

            Ui.Find<FancyEnumDropDownList>(form, "ddlKeys").SetSelectedItemByValue(KeyFunction.VolumeDown);
            Assert.Equal(string.Empty, keyText.Text);
            Ui.Find<FancyEnumDropDownList>(form, "ddlKeys").SetSelectedItemByValue(KeyFunction.VolumeUp);
            Assert.Equal("Ctrl+F6", keyText.Text);

            Ui.Call(Ui.Find<Button>(form, "btnKeys"), "OnClick", EventArgs.Empty);
            Assert.Empty(Ui.Profile.KeyBindings);
            Assert.Equal(string.Empty, keyText.Text);
        }
    }

    [Fact]
    public void BoundVolumeKeysRunOnlyWhileHotkeysAreOn()
    {
        using (var form = Ui.NewMainForm())
        {
            var slider = Ui.Find<TrackBar>(form, "tbrVolume");
            Bind(form, KeyFunction.VolumeUp, Keys.F5);
            Bind(form, KeyFunction.VolumeDown, Keys.F4);
            Press(form, Keys.F5);
            Assert.Equal(25, slider.Value);

            Ui.Find<CheckBox>(form, "chkKeysEnabled").Checked = true;
            Press(form, Keys.F5);
            Assert.Equal(30, slider.Value);
            Press(form, Keys.F4);
            Press(form, Keys.F4);
            Assert.Equal(20, slider.Value);

            // Kept within the slider's range.
            slider.Value = 98;
            Press(form, Keys.F5);
            Assert.Equal(100, slider.Value);
        }
    }

    [Fact]
    public void SkypeKeysAnswerVideoEndAndRedialACall()
    {
        // A new Skype client, with a call from echo123 ringing shortly after it starts.
        typeof(SkypeCallController).GetField("skype", Ui.Any).SetValue(null, null);
        Environment.SetEnvironmentVariable("LORRETRA_SKYPE_CALL", "echo123");
        try
        {
            using (var form = Ui.NewMainForm())
            {
                var skype = Ui.Field<Skype>(typeof(SkypeCallController), "skype");
                Ui.Find<CheckBox>(form, "chkKeysEnabled").Checked = true;
                Bind(form, KeyFunction.SkypeAnswerCall, Keys.F6);
                Bind(form, KeyFunction.SkypeEndCall, Keys.F7);
                Bind(form, KeyFunction.SkypeVideoStart, Keys.F8);
                Bind(form, KeyFunction.SkypeVideoStop, Keys.F9);
                Bind(form, KeyFunction.SkypeRedial, Keys.F10);
                Assert.True(Ui.PumpUntil(() => skype.ActiveCalls.Count == 1));
                var call = skype.ActiveCalls[1];
                Assert.Equal(CallStatus.clsRinging, call.Status);

                Press(form, Keys.F6);
                Assert.Equal(CallStatus.clsInProgress, call.Status);
                Press(form, Keys.F8);
                Assert.Equal(VideoSendStatus.vssRunning, call.VideoSendStatus);
                Press(form, Keys.F9);
                Assert.Equal(VideoSendStatus.vssStopped, call.VideoSendStatus);
                Press(form, Keys.F7);
                Assert.Equal(CallStatus.clsFinished, call.Status);
                Assert.Equal(0, skype.ActiveCalls.Count);

                Press(form, Keys.F10);
                Assert.Equal(1, skype.ActiveCalls.Count);
                Assert.Equal("echo123", skype.ActiveCalls[1].PartnerHandle);
                Press(form, Keys.F7);
            }
        }
        finally
        {
            Environment.SetEnvironmentVariable("LORRETRA_SKYPE_CALL", null);
        }
    }
}
