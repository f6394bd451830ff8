/*
 * Runs the tray application: it keeps a volume slider, the default playback endpoint and a stored
 * profile in step, and answers the tray icon, a volume overlay and global hotkeys. The profile is
 * one static object read from an XML file by GetProfile and written back by SaveProfile after most
 * changes. Volume flows both ways: slider changes set the endpoint, and endpoint notifications
 * move the slider under the isChanging guard. A timer scans running processes against the game
 * lists to switch the channel mode, and update checks run on a background thread. Work from other
 * threads reaches the controls through scope.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;

using Sumo.LorreTra;
using Sumo.Framework;

using AudioData = CoreAudioApi.AudioVolumeNotificationData;
using AudioDevice = CoreAudioApi.MMDevice;
using AudioDeviceEnumerator = CoreAudioApi.MMDeviceEnumerator;
using AudioDeviceRole = CoreAudioApi.ERole;
using AudioDeviceType = CoreAudioApi.EDataFlow;

public sealed partial class MainForm : Form {
  private static readonly string dataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Pelritec";
  private static readonly string configuratorFolder = dataFolder + "\\configurator";
  /// <summary>
  /// The profile file sits in a configurator subfolder under the roaming application data folder.
  /// </summary>
  private static readonly string profilePath = configuratorFolder + "\\Profile.xml";
  /// <summary>
  /// Built once at type load; they read the static profile at call time, so they follow every
  /// reload.
  /// </summary>
  private static Func<string, bool> whitelistFilter = new Func<string, bool>(MatchesWhitelist);
  private static Func<string, bool> blacklistFilter = new Func<string, bool>(MatchesBlacklist);
  /// <summary>
  /// Shared by all code here; each GetProfile call replaces it with the file's content, so
  /// in-memory changes not yet saved are lost at the next GetProfile.
  /// </summary>
  private static Profile profile;
  /// <summary>
  /// The default render endpoint for the multimedia role, taken once at construction and never
  /// reassigned.
  /// </summary>
  private AudioDevice device = new AudioDeviceEnumerator().GetDefaultAudioEndpoint(AudioDeviceType.eRender, AudioDeviceRole.eMultimedia);
  private SynchronizationScope scope;
  private KeyboardHook keyboardHook;
  /// <summary>
  /// Slider points added or removed per volume hotkey press.
  /// </summary>
  private int volumeStep = 5;
  /// <summary>
  /// True only while ApplyVolume moves the slider, so OnVolumeValueChanged does not write the
  /// endpoint's own value back to it.
  /// </summary>
  private bool isChanging = false;
  private SimpleTimer profileTimer;
  private ThreadStart updateThreadStart;
  private Thread updateThread;
  private double profileTimerInterval = 2.0;
  private VolumeOverlayForm volumeOverlay;
  private SimpleTimer overlayTimer;
  /// <summary>
  /// Set before a restart so HandleFormClosing lets the form close instead of hiding it.
  /// </summary>
  private bool isClosing;
  private ToolTip toolTip;
  private DigitalOutputMode digitalOutputMode;
  private ChannelMode channelMode;
  /// <summary>
  /// Chooses which stored volume the slider uses; assigned only in OnOverlayOutputClicked.
  /// </summary>
  private OutputMode outputMode;

  /// <summary>
  /// Order matters: slider handlers are attached before the profile volume is applied, and the tray
  /// menu is built after Reload, whose UpdateDisplay therefore finds no menu yet.
  /// </summary>
  public MainForm() {
    InitializeComponent();
    this.scope = new SynchronizationScope();
    // Must run before ShowOverlay, which places the overlay from the bounds taken here.
    DisplayState.Initialize();
    ClearKeys();
    this.overlayTimer = new SimpleTimer(0.5);
    this.overlayTimer.RefreshingElapsed += new EventHandler(OnOverlayTimerElapsed);
    // The overlay starts at the slider's designer value, 50, before any profile is read.
    this.volumeOverlay = new VolumeOverlayForm(this.tbrVolume.Value);
    this.volumeOverlay.AddMuteClicked(new EventHandler(this.OnOverlayMuteClicked));
    this.volumeOverlay.AddOutputClicked(new EventHandler(this.OnOverlayOutputClicked));
    this.volumeOverlay.AddVolumeChanged(new EventHandler<Sumo.DataEventArgs<int>>(this.OnOverlayVolumeChanged));
    this.ShowStatus(DisplayState.VolumeStageText());
    this.ShowMainWindow();
    this.toolTip = new ToolTip();
    this.device.AudioEndpointVolume.OnVolumeNotification += new CoreAudioApi.AudioEndpointVolumeNotificationDelegate(this.OnVolumeNotification);
    // Attached before the profile volume is set, so setting it also sets the endpoint volume and
    // saves the profile through OnVolumeValueChanged.
    this.tbrVolume.ValueChanged += new EventHandler(this.OnVolumeValueChanged);
    this.tbrVolume.MouseUp += new MouseEventHandler(this.OnVolumeMouseUp);
    this.tbrVolume.Scroll += new EventHandler(this.OnVolumeScroll);
    // Each branch calls GetProfile, reading the file again before the slider takes the stored
    // volume.
    if(this.GetOutputMode() == OutputMode.Headphones) {
      this.tbrVolume.Value = this.GetProfile().HeadphonesVolume;
    }

    if(this.GetOutputMode() == OutputMode.Speakers) {
      this.tbrVolume.Value = this.GetProfile().SpeakersVolume;
    }

    this.UpdateVolumeDisplay();
    // Reads the profile once more, sets the slider again and may start an automatic update check.
    this.Reload();
    this.ShowStatus(DisplayState.ChannelStageText());
    this.ddlChannel.Setup<ChannelMode>();
    this.ddlChannel.SetSelectedItemByValue<ChannelMode>(this.GetChannelMode());
    // Attached after the stored mode is selected, so that selection does not pass through
    // OnChannelChanged.
    this.ddlChannel.SelectedItemChanged += new EventHandler(this.OnChannelChanged);
    this.ShowStatus(DisplayState.DigitalStageText());
    this.ddlDigital.Setup<DigitalOutputMode>();
    this.ddlDigital.SetSelectedItemByValue<DigitalOutputMode>(this.GetDigitalOutputMode());
    this.ddlDigital.SelectedItemChanged += new EventHandler(this.OnDigitalChanged);
    this.btnUpdate.Click += new EventHandler(this.OnUpdateClick);
    this.btnProfile.Click += new EventHandler(this.OnProfileClick);
    // Item order matters: UpdateDisplay sets the check marks of items 1 and 2 by index, the game
    // and startup toggles.
    this.icnTray.ContextMenu = new ContextMenu();
    MenuItem showMenuItem = this.icnTray.ContextMenu.MenuItems.Add("TrayMenuShow");
    showMenuItem.Click += new EventHandler(this.OnShowMenuClick);
    MenuItem gameItem = this.icnTray.ContextMenu.MenuItems.Add("TrayMenuGame");
    gameItem.Click += new EventHandler(this.OnGameMenuClick);
    MenuItem autoItem = this.icnTray.ContextMenu.MenuItems.Add("TrayMenuAuto");
    autoItem.Click += new EventHandler(this.OnAutoMenuClick);
    // The info item gets no click handler.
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
    this.ddlKeys.SetSelectedItemByValue<KeyFunction>(KeyFunction.ToggleOutput);
    // Global key presses reach RunBindings through scope.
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
  /// Reads the profile file into the static profile, or takes the stock profile when there is none.
  /// </summary>
  private Profile GetProfile() {
    if(File.Exists(profilePath)) {
      using(FileStream stream = File.OpenRead(profilePath)) {
        profile = (Profile) (new XmlSerializer(typeof(Profile)).Deserialize(stream));
      }
    } else {
      profile = Profile.Default();
    }

    return profile;
  }

  private void SaveProfile() {
    // Creating a folder that exists does nothing, so every save may call it; File.Create replaces
    // the old file.
    Directory.CreateDirectory(configuratorFolder);
    using(FileStream stream = File.Create(profilePath)) {
      new XmlSerializer(typeof(Profile)).Serialize(stream, profile);
    }
  }

  /// <summary>
  /// Reads the profile again and applies it. The automatic update check runs when it is on and its
  /// delay has passed.
  /// </summary>
  private void Reload() {
    this.GetProfile();
    // Setting the slider runs OnVolumeValueChanged, which sets the endpoint and saves the profile
    // just read.
    this.tbrVolume.Value = this.GetOutputMode() == OutputMode.Speakers ? profile.SpeakersVolume : profile.HeadphonesVolume;
    // Refreshes the key box for the selected function from the reloaded bindings.
    if(this.ddlKeys.SelectedItem != null) {
      this.OnKeyFunctionChanged(this, EventArgs.Empty);
    }

    this.ApplyRunAtStartup();
    SkypeCallController.InitializeSkype();
    // A declined update pushes DelayUpdatesUntil a week ahead, so reloads skip the check until
    // then.
    if(profile.CheckForUpdates && profile.DelayUpdatesUntil < DateTime.Now) {
      this.StartUpdate(false);
    }

    this.UpdateDisplay();
  }

  /// <summary>
  /// Writes the current user's Run value when RunAtStartup is on, and removes it when off.
  /// </summary>
  private void ApplyRunAtStartup() {
    using(RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run")) {
      if(profile.RunAtStartup) {
        // The path is quoted so spaces in it survive; starts from this value get the /background
        // argument.
        key.SetValue(Application.ProductName, "\"" + Application.ExecutablePath + "\" /background");
      } else {
        // false: a value that is already missing is not treated as an error.
        key.DeleteValue(Application.ProductName, false);
      }
    }
  }

  public void ShowMainWindow() {
    // Before the first Shown the start decides whether the window shows.
    if(!DisplayState.IsLoaded) {
      return;
    }

    // Opacity starts at 0 in the designer; raising it makes the window visible.
    this.Opacity = 1;
    this.WindowState = FormWindowState.Normal;
    this.Show();
    this.Activate();
  }

  private void ShowStatus(string text) {
    this.lblAutoMic.Text = text;
  }

  private void ShowNotification(string title, string text, float seconds) {
    // Seconds become milliseconds: 5f gives 5000.
    this.icnTray.ShowBalloonTip((int) (seconds * 1000), title, text, ToolTipIcon.Info);
  }

  private void UpdateDisplay() {
    // The menu is null while the constructor's early Reload runs.
    if(this.icnTray.ContextMenu != null) {
      this.icnTray.ContextMenu.MenuItems[1].Checked = profile.GameSettings.GameProfileEnabled;
      this.icnTray.ContextMenu.MenuItems[2].Checked = profile.RunAtStartup;
    }

    this.UpdateVolumeDisplay();
  }

  private void UpdateVolumeDisplay() {
    // Tray tooltip built from the form's title and the slider value, for example "<title> 50%
    // (muted)".
    this.icnTray.Text = string.Format("{0} {1}%{2}", this.Text, this.tbrVolume.Value, this.device.AudioEndpointVolume.Mute ? " (muted)" : string.Empty);
  }

  private OutputMode GetOutputMode() {
    return this.outputMode;
  }

  private ChannelMode GetChannelMode() {
    return this.channelMode;
  }

  private DigitalOutputMode GetDigitalOutputMode() {
    return this.digitalOutputMode;
  }

  private void OnChannelChanged(object sender, EventArgs e) {
    // channelMode follows the drop-down only through this handler.
    this.channelMode = this.ddlChannel.GetSelectedItemValue<ChannelMode>();
  }

  private void OnDigitalChanged(object sender, EventArgs e) {
    this.digitalOutputMode = this.ddlDigital.GetSelectedItemValue<DigitalOutputMode>();
  }

  /// <summary>
  /// A change that came from the endpoint (isChanging) is stored but not written back to it.
  /// </summary>
  private void OnVolumeValueChanged(object sender, EventArgs e) {
    if(!this.isChanging) {
      // The slider's 1..100 becomes the endpoint scalar 0.01..1.0: 50 gives 0.5.
      this.device.AudioEndpointVolume.MasterVolumeLevelScalar = this.tbrVolume.Value / 100f;
    }

    if(this.GetOutputMode() == OutputMode.Speakers) {
      profile.SpeakersVolume = this.tbrVolume.Value;
    } else {
      profile.HeadphonesVolume = this.tbrVolume.Value;
    }

    // Each value change writes the profile file, so dragging the slider saves once per step.
    this.SaveProfile();
    this.UpdateVolumeDisplay();
  }

  private void OnVolumeNotification(AudioData data) {
    VolumeNotificationContext context = new VolumeNotificationContext();
    context.Owner = this;
    context.Data = data;
    // The slider is touched only in ApplyVolume, which runs through scope.
    this.scope.Begin(new Action(context.ApplyVolume));
  }

  private void OnVolumeScroll(object sender, EventArgs e) {
    if(Control.MouseButtons != MouseButtons.Left) {
      return;
    }

    // The value appears at the slider's right edge, 10 pixels above the pointer, for 500 ms, and
    // only while the left button drags.
    Point position = new Point(this.tbrVolume.Width, this.tbrVolume.PointToClient(Control.MousePosition).Y - 10);
    this.toolTip.Show(this.tbrVolume.Value.ToString(), this.tbrVolume, position, 500);
  }

  private void OnVolumeMouseUp(object sender, MouseEventArgs e) {
    SystemSounds.Beep.Play();
  }

  private void OnOverlayVolumeChanged(object sender, Sumo.DataEventArgs<int> e) {
    // The slider is not set here; it follows when the endpoint reports the change through
    // OnVolumeNotification.
    this.device.AudioEndpointVolume.MasterVolumeLevelScalar = e.Value / 100f;
  }

  private void OnOverlayMuteClicked(object sender, EventArgs e) {
    this.device.AudioEndpointVolume.Mute = !this.device.AudioEndpointVolume.Mute;
  }

  /// <summary>
  /// Switches between headphones and speakers; the slider takes the stored volume of the new output.
  /// </summary>
  private void OnOverlayOutputClicked(object sender, EventArgs e) {
    // outputMode must change before the slider is set: the slider's handler stores the value under
    // the current output, so in the other order the new volume would be filed under the previous
    // output.
    this.outputMode = this.outputMode == OutputMode.Headphones ? OutputMode.Speakers : OutputMode.Headphones;
    DisplayState.OutputMode = this.outputMode;
    // Setting the slider also sets the endpoint to that stored volume and saves the profile.
    this.tbrVolume.Value = this.outputMode == OutputMode.Speakers ? profile.SpeakersVolume : profile.HeadphonesVolume;
    this.volumeOverlay.QueueOutputIconUpdate();
  }

  private void OnOverlayTimerElapsed(object sender, EventArgs e) {
    // Stopping first makes each left click open the overlay only once.
    this.overlayTimer.RefreshingStop();
    this.scope.Begin(new Action(this.ShowOverlay));
  }

  private void ShowOverlay() {
    // Bottom right of the working area: an area from (0,0) to (1920,1040) and an overlay of
    // 300x100 give (1620, 940).
    this.volumeOverlay.Location = DisplayState.GetOverlayLocation(this.volumeOverlay.Size);
    this.volumeOverlay.Show();
    this.volumeOverlay.Activate();
  }

  /// <summary>
  /// A left click opens the overlay once overlayTimer elapses, unless a double click stops it first.
  /// </summary>
  private void OnTrayMouseClick(object sender, MouseEventArgs e) {
    if(e.Button == MouseButtons.Left) {
      this.overlayTimer.Reset();
    }
  }

  private void OnTrayDoubleClick(object sender, EventArgs e) {
    this.overlayTimer.RefreshingStop();
    this.ShowMainWindow();
  }

  private void OnShowMenuClick(object sender, EventArgs e) {
    this.ShowMainWindow();
  }

  private void OnGameMenuClick(object sender, EventArgs e) {
    // Saved at once; OnProfileTimerElapsed reads the flag on its next tick.
    profile.GameSettings.GameProfileEnabled = !profile.GameSettings.GameProfileEnabled;
    this.SaveProfile();
    this.UpdateDisplay();
  }

  private void OnAutoMenuClick(object sender, EventArgs e) {
    profile.RunAtStartup = !profile.RunAtStartup;
    this.SaveProfile();
    // The Run value changes right away, not only at the next Reload.
    this.ApplyRunAtStartup();
    this.UpdateDisplay();
  }

  private void OnReloadMenuClick(object sender, EventArgs e) {
    this.Reload();
  }

  private void HandleSizeChanged(object sender, EventArgs e) {
    // Minimizing hides the window, leaving only the tray icon.
    if(this.WindowState == FormWindowState.Minimized) {
      this.Hide();
    }
  }

  /// <summary>
  /// Closing by the user hides the window to the tray, unless the program is closing itself.
  /// </summary>
  private void HandleFormClosing(object sender, FormClosingEventArgs e) {
    // Other close reasons, such as system shutdown, close normally.
    if(e.CloseReason == CloseReason.UserClosing && !this.isClosing) {
      e.Cancel = true;
      this.Hide();
    }
  }

  private void ClearKeys() {
    this.txtKeys.Text = string.Empty;
  }

  private void OnKeysEnabledChanged(object sender, EventArgs e) {
    this.ShowStatus(this.chkKeysEnabled.Checked ? "Hotkeys on" : "Hotkeys off");
  }

  private void OnKeyFunctionChanged(object sender, EventArgs e) {
    KeyFunctionContext context = new KeyFunctionContext();
    context.Function = this.ddlKeys.GetSelectedItemValue<KeyFunction>();
    // Shows the first binding for the selected function, or an empty box when there is none.
    KeyBinding binding = profile.KeyBindings.FirstOrDefault(new Func<KeyBinding, bool>(context.MatchesBinding));
    if(binding == null) {
      this.ClearKeys();
    } else {
      this.txtKeys.Text = new KeysConverter().ConvertToString(binding.Key);
    }
  }

  /// <summary>
  /// The pressed key, with its modifiers, becomes the selected function's key, replacing its old one.
  /// </summary>
  private void OnKeysPreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
    KeyMappingContext context = new KeyMappingContext();
    context.Function = this.ddlKeys.GetSelectedItemValue<KeyFunction>();
    context.Key = e.KeyData;
    // Marks every key, Tab and arrows included, as input for the box, so it is recorded instead of
    // moving focus.
    e.IsInputKey = true;
    // Removing first keeps one binding per function on this path; a key may still be bound to
    // several functions, and RunBindings runs them all. Ctrl+Up is stored as Up combined with
    // Control.
    profile.KeyBindings.RemoveAll(new Predicate<KeyBinding>(context.MatchesFunction));
    profile.KeyBindings.Add(new KeyBinding(context.Function, context.Key));
    this.txtKeys.Text = new KeysConverter().ConvertToString(context.Key);
    this.SaveProfile();
  }

  private void OnClearKeysClick(object sender, EventArgs e) {
    KeyFunctionContext context = new KeyFunctionContext();
    context.Function = this.ddlKeys.GetSelectedItemValue<KeyFunction>();
    // Drops every binding of the selected function, then saves.
    profile.KeyBindings.RemoveAll(new Predicate<KeyBinding>(context.MatchesBinding));
    this.ClearKeys();
    this.SaveProfile();
  }

  private void OnHookKeyPressed(object sender, Sumo.Framework.KeyPressEventArgs e) {
    KeyPressContext context = new KeyPressContext();
    context.Owner = this;
    context.KeyEvent = e;
    // RunBindings acts on the press through scope.
    this.scope.Begin(new Action(context.RunBindings));
  }

  private static bool MatchesWhitelist(string processName) {
    ValueContext context = new ValueContext();
    context.Text = processName;
    return profile.GameSettings.GameWhiteList.Any(new Func<string, bool>(context.MatchesEntry));
  }

  private static bool MatchesBlacklist(string processName) {
    ValueContext context = new ValueContext();
    context.Text = processName;
    return profile.GameSettings.GameBlackList.Any(new Func<string, bool>(context.MatchesEntry));
  }

  /// <summary>
  /// While the game profile is on: a black-listed process clears what was found, the first
  /// white-listed one is the running game. The result switches the channel mode on the UI thread.
  /// </summary>
  private void OnProfileTimerElapsed(object sender, EventArgs e) {
    // When off, no scan runs and the channel mode stays as it is.
    if(!profile.GameSettings.GameProfileEnabled) {
      return;
    }

    ChannelSwitchContext context = new ChannelSwitchContext();
    context.Owner = this;
    foreach(Process process in Process.GetProcesses()) {
      // A process that throws when its name is read, for example one that exited, is skipped by
      // the empty catch.
      try {
        // Blocked names are tested first, so a process on both lists counts as blocked; the first
        // allowed process ends the scan with surround requested, otherwise the request stays
        // false.
        if(blacklistFilter(process.ProcessName)) {
          context.SurroundRequested = false;
          continue;
        }

        if(whitelistFilter(process.ProcessName)) {
          context.SurroundRequested = true;
          break;
        }
      }
      catch(Exception) {
      }
    }

    // The image follows the scan alone, whether or not ApplyChannelSwitch changes the mode.
    context.ShowImage = context.SurroundRequested;
    this.scope.Begin(new Action(context.ApplyChannelSwitch));
    this.scope.Begin(new Action(context.UpdateProfileImage));
  }

  private void OnGameClick(object sender, EventArgs e) {
    // The control edits a clone; only OK copies it back into the profile, so Cancel discards every
    // edit.
    GameProfileControl control = new GameProfileControl(profile.GameSettings, this.GetChannelMode());
    using(Sumo.Framework.Dialogs.ToolboxHost host = new Sumo.Framework.Dialogs.ToolboxHost("Game Config", control, true)) {
      if(host.ShowDialog(this) == DialogResult.OK) {
        profile.GameSettings = control.GetSettings();
        this.SaveProfile();
        this.UpdateDisplay();
      }
    }
  }

  /// <summary>
  /// Saves, then opens the profile file with the system's handler.
  /// </summary>
  private void OnProfileClick(object sender, EventArgs e) {
    this.SaveProfile();
    // Saving first makes sure the file exists and holds the current state before it opens.
    Process.Start(profilePath.Replace('\\', Path.DirectorySeparatorChar));
  }

  private void OnRebootClick(object sender, EventArgs e) {
    // Set first so HandleFormClosing lets the restart close the form.
    this.isClosing = true;
    Application.Restart();
  }

  private void OnSupportClick(object sender, EventArgs e) {
    // The address comes from the application's configuration setting SupportAddress.
    Process.Start(ConfigurationManager.AppSettings["SupportAddress"]);
  }

  private void OnUpdateClick(object sender, EventArgs e) {
    this.StartUpdate(true);
  }

  /// <summary>
  /// Checks the update feed on updateThread; forceUpdate also reports "no update" and failures.
  /// </summary>
  private void StartUpdate(bool forceUpdate) {
    UpdateContext context = new UpdateContext();
    context.Owner = this;
    context.ForceUpdate = forceUpdate;
    context.Update = new Sumo.Framework.Dialogs.Update(ConfigurationManager.AppSettings["UpdateFeed"]);
    // Each call makes a new thread; as a background thread it does not keep the process alive at
    // exit.
    this.updateThreadStart = new ThreadStart(context.Run);
    this.updateThread = new Thread(this.updateThreadStart);
    this.updateThread.IsBackground = true;
    this.updateThread.Start();
  }

  /// <summary>
  /// Carries one hook key press to the form, where RunBindings acts on it.
  /// </summary>
  private sealed class KeyPressContext {
    public MainForm Owner;
    public Sumo.Framework.KeyPressEventArgs KeyEvent;
    public KeyPressContext() {
    }

    /// <summary>
    /// Runs, on the UI thread, every function bound to the pressed key while the hotkeys are on.
    /// </summary>
    public void RunBindings() {
      // Presses are ignored while the hotkey check box is off.
      if(!this.Owner.chkKeysEnabled.Checked) {
        return;
      }

      // A copy is walked, so the binding list may change during the loop without breaking it;
      // every binding whose key equals the pressed key runs, in list order.
      foreach(KeyBinding binding in profile.KeyBindings.ToArray()) {
        if(binding.Key == this.KeyEvent.Key) {
          KeyBindingContext context = new KeyBindingContext();
          context.Parent = this;
          context.Binding = binding;
          context.Run();
        }
      }
    }

    /// <summary>
    /// Runs one binding's function: volume keys move the slider, the rest call the form's own
    /// handlers or SkypeCallController.
    /// </summary>
    internal sealed class KeyBindingContext {
      public KeyPressContext Parent;
      public KeyBinding Binding;
      public KeyBindingContext() {
      }

      public void Run() {
        MainForm owner = this.Parent.Owner;
        switch(this.Binding.KeyFunction) {
          case KeyFunction.ToggleOutput:
            owner.OnOverlayOutputClicked(owner, EventArgs.Empty);
            break;
          case KeyFunction.VolumeUp:
            // Clamped to the slider range: at 98 up gives 100, at 3 down gives 1; the slider
            // change then sets the endpoint and saves.
            owner.tbrVolume.Value = Math.Min(owner.tbrVolume.Maximum, owner.tbrVolume.Value + owner.volumeStep);
            break;
          case KeyFunction.VolumeDown:
            owner.tbrVolume.Value = Math.Max(owner.tbrVolume.Minimum, owner.tbrVolume.Value - owner.volumeStep);
            break;
          case KeyFunction.VolumeMute:
            owner.OnOverlayMuteClicked(owner, EventArgs.Empty);
            break;
          case KeyFunction.SkypeAnswerCall:
            SkypeCallController.AnswerCall();
            break;
          case KeyFunction.SkypeEndCall:
            SkypeCallController.HangUpCall();
            break;
          case KeyFunction.SkypeVideoStart:
            SkypeCallController.StartVideoSend();
            break;
          case KeyFunction.SkypeVideoStop:
            SkypeCallController.StopVideoSend();
            break;
          case KeyFunction.SkypeRedial:
            SkypeCallController.RedialCall();
            break;
        }
      }
    }
  }

  /// <summary>
  /// Predicate state for removing a function's old binding before its new one is added.
  /// </summary>
  private sealed class KeyMappingContext {
    public KeyFunction Function;
    public Keys Key;
    public KeyMappingContext() {
    }

    public bool MatchesFunction(KeyBinding binding) {
      return binding.KeyFunction == this.Function;
    }
  }

  /// <summary>
  /// Predicate state for finding or removing the bindings of one function.
  /// </summary>
  private sealed class KeyFunctionContext {
    public KeyFunction Function;
    public KeyFunctionContext() {
    }

    public bool MatchesBinding(KeyBinding binding) {
      return binding.KeyFunction == this.Function;
    }
  }

  private sealed class PathContext {
    public string Path;
    public PathContext() {
    }
  }

  /// <summary>
  /// Carries one endpoint volume notification to ApplyVolume.
  /// </summary>
  private sealed class VolumeNotificationContext {
    public MainForm Owner;
    public AudioData Data;
    public VolumeNotificationContext() {
    }

    /// <summary>
    /// Moves the slider to the endpoint's volume without writing it back (isChanging).
    /// </summary>
    public void ApplyVolume() {
      this.Owner.isChanging = true;
      // The endpoint scalar times 100, rounded, floored at the slider minimum: 0.4567 gives 46,
      // 0.004 gives 0 and so 1, since the TrackBar rejects values below Minimum.
      this.Owner.tbrVolume.Value = Math.Max(this.Owner.tbrVolume.Minimum, Convert.ToInt32(this.Data.MasterVolume * 100));
      // Cleared at once, so later user changes write to the endpoint again.
      this.Owner.isChanging = false;
      this.Owner.UpdateVolumeDisplay();
    }
  }

  private sealed class ValueContext {
    public string Text;
    public ValueContext() {
    }

    /// <summary>
    /// The list entry names the process Text: its file name without extension, ignoring case.
    /// </summary>
    public bool MatchesEntry(string entry) {
      return string.Equals(Sumo.Path.GetFileNameWithoutExtension(entry), this.Text, StringComparison.OrdinalIgnoreCase);
    }
  }

  /// <summary>
  /// State for one update check, built per StartUpdate call and run on its thread.
  /// </summary>
  private sealed class UpdateContext {
    public Sumo.Framework.Dialogs.Update Update;
    public MainForm Owner;
    public bool ForceUpdate;
    public UpdateContext() {
    }

    /// <summary>
    /// Runs on updateThread; the answer is shown on the UI thread. A failure is shown only when forced.
    /// </summary>
    public void Run() {
      try {
        this.Update.Check();
      }
      catch(Exception error) {
        if(this.ForceUpdate) {
          ErrorDialogContext context = new ErrorDialogContext();
          context.Context = this;
          context.Error = error;
          // The error dialog is shown through scope, not from the update thread.
          this.Owner.scope.Begin(new Action(context.ShowError));
        }

        return;
      }

      this.Owner.scope.Begin(new Action(this.ShowResult));
    }

    /// <summary>
    /// A newer version is offered: Yes opens its download, No delays the automatic check a week.
    /// </summary>
    public void ShowResult() {
      // Compared with this assembly's version; when the feed is not newer, only a forced check
      // says so.
      if(!this.Update.IsNewerThan(typeof(MainForm).Assembly.GetName().Version)) {
        if(this.ForceUpdate) {
          MessageBox.Show(this.Owner, "You have the newest version.", "Check for Updates");
        }

        return;
      }

      string text = string.Format("Version {0} is available. Download it now?\n(No asks again in a week.)", this.Update.Version);
      if(MessageBox.Show(this.Owner, text, "Check for Updates", MessageBoxButtons.YesNo) == DialogResult.Yes) {
        Process.Start(this.Update.DownloadAddress);
      } else {
        // A week from now; Reload skips the automatic check until then.
        profile.DelayUpdatesUntil = DateTime.Now.AddDays(7);
        this.Owner.SaveProfile();
      }
    }
  }

  /// <summary>
  /// Carries a failed forced update check to the form for its error dialog.
  /// </summary>
  private sealed class ErrorDialogContext {
    public UpdateContext Context;
    public Exception Error;
    public ErrorDialogContext() {
    }

    public void ShowError() {
      MessageBox.Show(this.Context.Owner, this.Error.Message, "UpdateErrorCaption");
    }
  }

  /// <summary>
  /// Scan result handed from OnProfileTimerElapsed to the form through scope.
  /// </summary>
  private sealed class ChannelSwitchContext {
    public bool SurroundRequested;
    public bool ShowImage;
    public MainForm Owner;
    public ChannelSwitchContext() {
    }

    public void ApplyChannelSwitch() {
      // Surround is chosen only while the output is speakers and the mode is not already surround.
      if(this.SurroundRequested && this.Owner.GetChannelMode() != ChannelMode.Surround && this.Owner.GetOutputMode() == OutputMode.Speakers) {
        this.Owner.ddlChannel.SetSelectedItemByValue<ChannelMode>(ChannelMode.Surround);
        this.Owner.ShowStatus("ChannelSurroundStatus");
        this.Owner.ShowNotification("ChannelSurroundTitle", "ChannelSurroundText", 5f);
        return;
      }

      // Stereo returns whenever no allowed game runs and the mode is surround, whatever the
      // output.
      if(!this.SurroundRequested && this.Owner.GetChannelMode() == ChannelMode.Surround) {
        this.Owner.ddlChannel.SetSelectedItemByValue<ChannelMode>(ChannelMode.Stereo);
        this.Owner.ShowStatus("ChannelStereoStatus");
        this.Owner.ShowNotification("ChannelStereoTitle", "ChannelStereoText", 5f);
      }
    }

    public void UpdateProfileImage() {
      // Shows the speaker icon while surround is requested and clears the image otherwise.
      this.Owner.pbxHeadphones.BackgroundImage = this.ShowImage ? ImageResources.SpeakerIconSmall : null;
    }
  }
}
