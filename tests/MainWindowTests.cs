using System;
using System.Windows.Forms;
using CoreAudioApi;
using Sumo.LorreTra;
using Xunit;

public class MainWindowTests
{
    private static readonly AudioEndpointVolume Endpoint =
        new MMDeviceEnumerator().GetDefaultAudioEndpoint(EDataFlow.eRender, ERole.eMultimedia).AudioEndpointVolume;

    private static void ClickOverlayButton(MainForm form, string name)
    {
        var overlay = Ui.Field<VolumeOverlayForm>(form, "volumeOverlay");
        Ui.Call(Ui.Find<Button>(overlay, name), "OnClick", EventArgs.Empty);
        Ui.Pump(100);
    }

    [Fact]
    public void SliderSetsTheEndpointAndTheEndpointMovesTheSlider()
    {
        using (var form = Ui.NewMainForm())
        {
            var slider = Ui.Find<TrackBar>(form, "tbrVolume");
            Assert.Equal(25, slider.Value);
            // The start's own change reaches the slider first, so that an echo cannot replay it.
            Ui.Pump(200);
            slider.Value = 40;
            Assert.Equal(0.40f, Endpoint.MasterVolumeLevelScalar, 3);
            Assert.Equal(40, Ui.Profile.HeadphonesVolume);

            // Between two slider steps, so that writing the slider's 60 back would change the endpoint.
            Endpoint.MasterVolumeLevelScalar = 0.603f;
            Assert.True(Ui.PumpUntil(() => slider.Value == 60));
            Assert.Equal(60, Ui.Profile.HeadphonesVolume);
            Assert.Equal(0.603f, Endpoint.MasterVolumeLevelScalar);
        }
    }

    [Fact]
    public void SourceButtonSwitchesOutputAndTakesItsStoredVolume()
    {
        using (var form = Ui.NewMainForm())
        {
            var slider = Ui.Find<TrackBar>(form, "tbrVolume");
            ClickOverlayButton(form, "buttonSource");
            Assert.Equal(OutputMode.Speakers, DisplayState.OutputMode);
            Assert.Equal(100, slider.Value);
            Assert.Equal(1f, Endpoint.MasterVolumeLevelScalar, 3);

            slider.Value = 80;
            ClickOverlayButton(form, "buttonSource");
            Assert.Equal(OutputMode.Headphones, DisplayState.OutputMode);
            Assert.Equal(25, slider.Value);
            Assert.Equal(80, Ui.Profile.SpeakersVolume);
        }
    }

    [Fact]
    public void MuteButtonTogglesTheEndpointMute()
    {
        using (var form = Ui.NewMainForm())
        {
            var muted = Endpoint.Mute;
            ClickOverlayButton(form, "buttonMuteSelected");
            Assert.Equal(!muted, Endpoint.Mute);
            ClickOverlayButton(form, "buttonMuteSelected");
            Assert.Equal(muted, Endpoint.Mute);
        }
    }

    [Fact]
    public void TrayClickOpensTheOverlayAndDoubleClickTheWindow()
    {
        DisplayState.IsLoaded = true;
        using (var form = Ui.NewMainForm())
        {
            var overlay = Ui.Field<VolumeOverlayForm>(form, "volumeOverlay");
            var click = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            form.Hide();
            Ui.Call(form, "OnTrayMouseClick", form, click);
            Assert.True(Ui.PumpUntil(() => overlay.Visible, 3000));
            var area = Screen.PrimaryScreen.WorkingArea;
            Assert.Equal(area.Right, overlay.Right);
            Assert.Equal(area.Bottom, overlay.Bottom);
            overlay.Hide();

            // A double click within the overlay's delay shows the window instead.
            Ui.Call(form, "OnTrayMouseClick", form, click);
            Ui.Call(form, "OnTrayDoubleClick", form, EventArgs.Empty);
            Ui.Pump(1000);
            Assert.False(overlay.Visible);
            Assert.True(form.Visible);
        }
    }

    [Fact]
    public void MinimizingAndClosingHideToTheTray()
    {
        DisplayState.IsLoaded = true;
        using (var form = Ui.NewMainForm())
        {
            form.WindowState = FormWindowState.Minimized;
            Ui.Pump(200);
            Assert.False(form.Visible);

            form.ShowMainWindow();
            Assert.True(form.Visible);
            form.Close();
            Ui.Pump(200);
            Assert.False(form.Visible);
            Assert.False(form.IsDisposed);
        }
    }
}
