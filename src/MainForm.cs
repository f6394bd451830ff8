using System;
using System.Threading;
using System.Windows.Forms;

using Sumo.LorreTra;
using Sumo.Framework;

using AudioData = CoreAudioApi.AudioVolumeNotificationData;
using AudioDevice = CoreAudioApi.MMDevice;
using AudioDeviceEnumerator = CoreAudioApi.MMDeviceEnumerator;
using AudioDeviceRole = CoreAudioApi.ERole;
using AudioDeviceType = CoreAudioApi.EDataFlow;

public sealed partial class MainForm : Form {
  /// <summary>
  /// Per-user roaming application data folder; configuratorFolder is built beneath it.
  /// </summary>
  private static readonly string dataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Pelritec";
  private static readonly string configuratorFolder = dataFolder + "\\configurator";
  private static Func<string, bool> primaryFilter = new Func<string, bool>(MatchesPrimaryFilter);
  private static Func<string, bool> secondaryFilter = new Func<string, bool>(MatchesSecondaryFilter);
  private static Profile profile;
  /// <summary>
  /// Resolved once per form as the default render endpoint for the multimedia role; the shown code
  /// never reassigns it.
  /// </summary>
  private AudioDevice device = new AudioDeviceEnumerator().GetDefaultAudioEndpoint(AudioDeviceType.eRender, AudioDeviceRole.eMultimedia);
  private SynchronizationScope scope;
  private KeyboardHook keyboardHook;
  private int volumeStep = 5;
  private bool isChanging = false;
  private SimpleTimer profileTimer;
  private ThreadStart updateThreadStart;
  private Thread updateThread;
  /// <summary>
  /// Read only when the profile timer is created, so changing it afterwards does not retime that
  /// timer.
  /// </summary>
  private double profileTimerInterval = 2.0;
  private VolumeOverlayForm volumeOverlay;
  private SimpleTimer overlayTimer;
  private bool isClosing;
  private ToolTip toolTip;
  private DigitalOutputMode digitalOutputMode;
  private ChannelMode channelMode;
  private OutputMode outputMode;

  /// <summary>
  /// Order matters. The volume handlers are attached before the stored profile volume is applied,
  /// so loading it raises OnVolumeValueChanged. The channel and digital lists are restored before
  /// their change handlers are attached, so restoring them triggers nothing.
  /// </summary>
  public MainForm() {
    InitializeComponent();
    this.scope = new SynchronizationScope();
    DisplayState.Initialize();
    ClearKeys();
    this.overlayTimer = new SimpleTimer(0.5);
    this.overlayTimer.RefreshingElapsed += new EventHandler(OnOverlayTimerElapsed);
    // The trackbar still holds its designer value of 50 here, so the overlay starts at 50 rather
    // than the profile volume.
    this.volumeOverlay = new VolumeOverlayForm(this.tbrVolume.Value);
    this.volumeOverlay.AddMuteClicked(new EventHandler(this.OnOverlayMuteClicked));
    this.volumeOverlay.AddOutputClicked(new EventHandler(this.OnOverlayOutputClicked));
    this.volumeOverlay.AddVolumeChanged(new EventHandler<Sumo.DataEventArgs<int>>(this.OnOverlayVolumeChanged));
    this.ShowStatus(DisplayState.VolumeStageText());
    this.ShowMainWindow();
    this.toolTip = new ToolTip();
    this.device.AudioEndpointVolume.OnVolumeNotification += new CoreAudioApi.AudioEndpointVolumeNotificationDelegate(this.OnVolumeNotification);
    this.tbrVolume.ValueChanged += new EventHandler(this.OnVolumeValueChanged);
    this.tbrVolume.MouseUp += new MouseEventHandler(this.OnVolumeMouseUp);
    this.tbrVolume.Scroll += new EventHandler(this.OnVolumeScroll);
    // If the output mode is neither Headphones nor Speakers, the trackbar keeps 50.
    if(this.GetOutputMode() == OutputMode.Headphones) {
      this.tbrVolume.Value = this.GetProfile().HeadphonesVolume;
    }

    if(this.GetOutputMode() == OutputMode.Speakers) {
      this.tbrVolume.Value = this.GetProfile().SpeakersVolume;
    }

    this.UpdateVolumeDisplay();
    this.Reload();
    this.ShowStatus(DisplayState.ChannelStageText());
    this.ddlChannel.Setup<ChannelMode>();
    // Set before SelectedItemChanged is subscribed, so restoring the saved mode does not call
    // OnChannelChanged.
    this.ddlChannel.SetSelectedItemByValue<ChannelMode>(this.GetChannelMode());
    this.ddlChannel.SelectedItemChanged += new EventHandler(this.OnChannelChanged);
    this.ShowStatus(DisplayState.DigitalStageText());
    this.ddlDigital.Setup<DigitalOutputMode>();
    // Set before SelectedItemChanged is subscribed, so restoring the saved mode does not call
    // OnDigitalChanged.
    this.ddlDigital.SetSelectedItemByValue<DigitalOutputMode>(this.GetDigitalOutputMode());
    this.ddlDigital.SelectedItemChanged += new EventHandler(this.OnDigitalChanged);
    this.btnUpdate.Click += new EventHandler(this.OnUpdateClick);
    this.btnProfile.Click += new EventHandler(this.OnProfileClick);
    this.icnTray.ContextMenu = new ContextMenu();
    MenuItem showMenuItem = this.icnTray.ContextMenu.MenuItems.Add("TrayMenuShow");
    showMenuItem.Click += new EventHandler(this.OnShowMenuClick);
    MenuItem gameItem = this.icnTray.ContextMenu.MenuItems.Add("TrayMenuGame");
    gameItem.Click += new EventHandler(this.OnGameMenuClick);
    MenuItem autoItem = this.icnTray.ContextMenu.MenuItems.Add("TrayMenuAuto");
    autoItem.Click += new EventHandler(this.OnAutoMenuClick);
    this.icnTray.ContextMenu.MenuItems.Add("TrayMenuInfo");
    MenuItem reloadItem = this.icnTray.ContextMenu.MenuItems.Add("TrayMenuReload");
    reloadItem.Click += new EventHandler(this.OnReloadMenuClick);
    this.icnTray.DoubleClick += new EventHandler(this.OnTrayDoubleClick);
    this.icnTray.MouseClick += new MouseEventHandler(this.OnTrayMouseClick);
    this.SizeChanged += new EventHandler(this.HandleSizeChanged);
    base.FormClosing += new FormClosingEventHandler(this.HandleFormClosing);
    this.chkKeysEnabled.CheckedChanged += new EventHandler(this.OnKeysEnabledChanged);
    this.ddlKeys.Setup<KeyFunction>();
    this.ddlKeys.SelectedItemChanged += new EventHandler(this.OnKeyFunctionChanged);
    this.txtKeys.PreviewKeyDown += new PreviewKeyDownEventHandler(this.OnKeysPreviewKeyDown);
    this.btnKeys.Click += new EventHandler(this.OnClearKeysClick);
    // The handler is already attached, so this initial selection does raise OnKeyFunctionChanged.
    this.ddlKeys.SetSelectedItemByValue<KeyFunction>(KeyFunction.ToggleOutput);
    this.keyboardHook = new KeyboardHook();
    this.keyboardHook.KeyPressed += new EventHandler<Sumo.Framework.KeyPressEventArgs>(this.OnHookKeyPressed);
    this.btnReboot.Click += new EventHandler(this.OnRebootClick);
    this.profileTimer = new SimpleTimer(profileTimerInterval);
    this.profileTimer.RefreshingElapsed += new EventHandler(this.OnProfileTimerElapsed);
    this.profileTimer.Reset();
    this.btnGame.Click += new EventHandler(this.OnGameClick);
    this.lblSupport.Click += new EventHandler(this.OnSupportClick);
    this.UpdateDisplay();
  }

  /// <summary>
  /// Lets a callback reach both the form and the hook's key event.
  /// </summary>
  private sealed class KeyPressContext {
    public MainForm Owner;
    public Sumo.Framework.KeyPressEventArgs KeyEvent;
    public KeyPressContext() {
    }

    internal sealed class KeyBindingContext {
      public KeyPressContext Parent;
      public KeyBinding Binding;
      public KeyBindingContext() {
      }
    }
  }

  private sealed class KeyMappingContext {
    public KeyFunction Function;
    public Keys Key;
    public KeyMappingContext() {
    }
  }

  private sealed class KeyFunctionContext {
    public KeyFunction Function;
    public KeyFunctionContext() {
    }
  }

  private sealed class PathContext {
    public string Path;
    public PathContext() {
    }
  }

  private sealed class VolumeNotificationContext {
    public MainForm Owner;
    public AudioData Data;
    public VolumeNotificationContext() {
    }
  }

  private sealed class ValueContext {
    public string Text;
    public ValueContext() {
    }
  }

  private sealed class UpdateContext {
    public Sumo.Framework.Dialogs.Update Update;
    public MainForm Owner;
    public bool ForceUpdate;
    public UpdateContext() {
    }
  }

  private sealed class ErrorDialogContext {
    public UpdateContext Context;
    public Exception Error;
    public ErrorDialogContext() {
    }

    /// <summary>
    /// Uses the owning form as parent; the caption is the literal text shown.
    /// </summary>
    public void ShowError() {
      MessageBox.Show(this.Context.Owner, this.Error.Message, "UpdateErrorCaption");
    }
  }

  private sealed class ChannelSwitchContext {
    public bool SurroundRequested;
    public bool ShowImage;
    public MainForm Owner;
    public ChannelSwitchContext() {
    }

    /// <summary>
    /// Surround is applied only for Speakers output and only if not already active. The return
    /// keeps both branches from running in one call. Reverting to Stereo does not check the output
    /// mode.
    /// </summary>
    public void ApplyChannelSwitch() {
      if(this.SurroundRequested && this.Owner.GetChannelMode() != ChannelMode.Surround && this.Owner.GetOutputMode() == OutputMode.Speakers) {
        this.Owner.ddlChannel.SetSelectedItemByValue<ChannelMode>(ChannelMode.Surround);
        this.Owner.ShowStatus("ChannelSurroundStatus");
        // The notification shows for 5 seconds per the argument given.
        this.Owner.ShowNotification("ChannelSurroundTitle", "ChannelSurroundText", 5f);
        return;
      }

      if(!this.SurroundRequested && this.Owner.GetChannelMode() == ChannelMode.Surround) {
        this.Owner.ddlChannel.SetSelectedItemByValue<ChannelMode>(ChannelMode.Stereo);
        this.Owner.ShowStatus("ChannelStereoStatus");
        this.Owner.ShowNotification("ChannelStereoTitle", "ChannelStereoText", 5f);
      }
    }

    /// <summary>
    /// True shows the small speaker icon; false clears the image.
    /// </summary>
    public void UpdateProfileImage() {
      this.Owner.pbxHeadphones.BackgroundImage = this.ShowImage ? ImageResources.SpeakerIconSmall() : null;
    }
  }
}
