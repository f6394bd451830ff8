/*
 * Edits a cloned copy of the game settings through check box, path and text boxes, and hands the
 * copy back by GetSettings, so the caller's settings change only if it takes that copy. Every edit
 * runs UpdateSettings, which rebuilds all list fields from the current text. A timer rescans
 * running processes and shows on the Current Process tab the first one whose name matches the
 * allowed list and no blocked entry. Populate walks the chosen folder for .exe files on a worker
 * thread while a shared modal progress dialog waits, then writes the found files, after the
 * existing allowed entries, into the allowed box. The worker and the timer hand their results to
 * the controls through scope.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using Sumo.LorreTra;
using Sumo.LorreTra.Properties;
using Sumo.Framework;

public sealed partial class GameProfileControl : UserControl {
  /// <summary>
  /// Created on the first populate and reused by every later worker thread.
  /// </summary>
  private ThreadStart populateThreadStart;
  /// <summary>
  /// The current populate worker; StartPopulate aborts it and replaces it with a new thread.
  /// </summary>
  private Thread populateThread;
  /// <summary>
  /// Carries results from the worker thread and the timer to the controls.
  /// </summary>
  private SynchronizationScope scope;
  private double processTimerInterval = 2.0;
  /// <summary>
  /// Drives OnProcessTimerElapsed; stopped when the host form closes.
  /// </summary>
  private SimpleTimer processTimer;
  /// <summary>
  /// The cloned settings under edit; UpdateSettings writes each control change into it.
  /// </summary>
  private GameSettings settings;
  private ChannelMode channelMode;

  /// <summary>
  /// gameSettings is cloned, so edits reach the caller only through GetSettings; the controls are
  /// filled from the original, which holds the same values as the clone.
  /// </summary>
  public GameProfileControl(GameSettings gameSettings, ChannelMode channelMode) {
    this.InitializeComponent();
    this.scope = new SynchronizationScope();
    this.SetChannelMode(channelMode);
    this.SetSettings(Sumo.CloneHelper.Clone<GameSettings>(gameSettings));
    this.chkEnabled.Checked = gameSettings.GameProfileEnabled;
    this.fscFile.Text = gameSettings.GameFolder;
    this.txtWhitelist.Text = string.Join(Environment.NewLine, gameSettings.GameWhiteList.ToArray());
    this.txtBlacklist.Text = string.Join(Environment.NewLine, gameSettings.GameBlackList.ToArray());
    this.txtIgnore.Text = string.Join(Environment.NewLine, gameSettings.PopulateIgnoreList.ToArray());
    // Handlers are attached only after all boxes are filled, so filling them does not run
    // UpdateSettings while later boxes are still empty.
    this.chkEnabled.CheckedChanged += new EventHandler(this.OnEnabledChanged);
    this.fscFile.TextChanged += new EventHandler(this.OnFolderChanged);
    this.txtWhitelist.TextChanged += new EventHandler(this.OnWhitelistChanged);
    this.txtBlacklist.TextChanged += new EventHandler(this.OnBlacklistChanged);
    this.txtIgnore.TextChanged += new EventHandler(this.OnIgnoreListChanged);
    this.btnPopulate.Click += new EventHandler(this.OnPopulateClick);
    this.processTimer = new SimpleTimer(this.processTimerInterval);
    this.processTimer.RefreshingElapsed += new EventHandler(this.OnProcessTimerElapsed);
    this.processTimer.RefreshingStart();
    this.processTimer.Reset();
    // ParentForm is looked up at Load, once the control sits in its host form.
    base.Load += new EventHandler(this.HandleLoad);
  }

  /// <summary>
  /// One panel for all instances, shown as the body of progressHost.
  /// </summary>
  private static AboutPanel progressPanel = new AboutPanel();
  /// <summary>
  /// Static, so all instances share one progress dialog. PopulateFiles sets its DialogResult
  /// through scope, on the UI thread.
  /// </summary>
  private static Sumo.Framework.Dialogs.ToolboxHost progressHost = new Sumo.Framework.Dialogs.ToolboxHost("Populating", progressPanel, false);

  public GameSettings GetSettings() {
    return this.settings;
  }

  public void SetSettings(GameSettings value) {
    this.settings = value;
  }

  private ChannelMode GetChannelMode() {
    return this.channelMode;
  }

  private void SetChannelMode(ChannelMode value) {
    this.channelMode = value;
  }

  private void HandleLoad(object sender, EventArgs e) {
    // Stops the process timer when the host form closes, so it no longer fires for a closed
    // dialog.
    this.ParentForm.FormClosing += new FormClosingEventHandler(this.HandleParentFormClosing);
  }

  private void HandleParentFormClosing(object sender, FormClosingEventArgs e) {
    this.processTimer.RefreshingStop();
  }

  /// <summary>
  /// The timer is stopped during the scan and started again after it, so scans cannot overlap.
  /// Blocked entries are tested first, so a process named in both lists is skipped. Only an entry's
  /// file name counts, so an allowed entry "D:\Games\game.exe" matches the process "game".
  /// </summary>
  private void OnProcessTimerElapsed(object sender, EventArgs e) {
    bool blacklisted;
    bool whitelisted;
    ProcessEntryContext entry;
    ProcessScanContext scan = new ProcessScanContext();
    scan.Owner = this;
    this.processTimer.RefreshingStop();
    scan.Found = false;
    scan.MatchedName = string.Empty;
    // A process that throws while being read, for example one that exited mid-scan, is skipped by
    // the empty catch.
    foreach(Process process in Process.GetProcesses()) {
      try {
        entry = new ProcessEntryContext();
        entry.Scan = scan;
        entry.ProcessName = process.ProcessName;
        if (string.IsNullOrEmpty(entry.ProcessName)) {
          continue;
        }

        blacklisted = this.GetSettings().GameBlackList.Where(new Func<string, bool>(
          entry.MatchesBlacklistEntry)).Count() > 0;
        whitelisted = this.GetSettings().GameWhiteList.Where(new Func<string, bool>(
          entry.MatchesWhitelistEntry)).Count() > 0;
        if (blacklisted) {
          scan.Found = false;
          continue;
        }

        if (whitelisted) {
          scan.Found = true;
          scan.MatchedName = process.ProcessName;
          break;
        }
      }
      catch(Exception) {
      }
    }

    // ShowResult puts the matched name into the Current Process box, or clears it when nothing
    // matched.
    this.scope.Begin(new Action(scan.ShowResult));
    this.processTimer.RefreshingStart();
  }

  private void OnIgnoreListChanged(object sender, EventArgs e) {
    this.UpdateSettings();
  }

  private void OnPopulateClick(object sender, EventArgs e) {
    this.Populate();
  }

  /// <summary>
  /// Called when the dialog ends without OK: the Cancel button, or the Abort set by FailScan.
  /// </summary>
  private void StopPopulate() {
    if(this.populateThread.IsAlive) {
      this.populateThread.Abort();
    }
  }

  /// <summary>
  /// A Thread can be started only once, so each populate builds a new one around the shared
  /// ThreadStart, aborting any earlier worker first.
  /// </summary>
  private void StartPopulate() {
    if(this.populateThreadStart == null) {
      this.populateThreadStart = new ThreadStart(this.PopulateFiles);
    }

    if(this.populateThread != null) {
      this.populateThread.Abort();
    }

    this.populateThread = new Thread(this.populateThreadStart);
    this.populateThread.Name = "GameProfilePopulate";
    this.populateThread.Start();
  }

  /// <summary>
  /// Runs on the worker thread. Keeps every .exe below the folder, searched recursively, that is
  /// neither already allowed (same full path, ignoring case) nor ignored, then puts the allowed
  /// entries in front: allowed C:\G\a.exe with found a.exe and b.exe gives C:\G\a.exe, C:\G\b.exe.
  /// </summary>
  private void PopulateFiles() {
    string[] files;
    bool whitelisted;
    Func<string, bool> whitelistFilter;
    FileEntryContext entry;
    FileScanContext scan = new FileScanContext();
    scan.Owner = this;
    try {
      files = Sumo.Directory.GetFiles(this.fscFile.Text, "*.exe", SearchOption.AllDirectories);
      scan.Files = new List<string>();
      whitelistFilter = null;
      // One entry serves all files; the filter is bound to it once and so compares with whatever
      // FilePath the current pass has set.
      entry = new FileEntryContext();
      entry.Scan = scan;
      foreach(string file in files) {
        entry.FilePath = file;
        if(whitelistFilter == null) {
          whitelistFilter = new Func<string, bool>(entry.MatchesFile);
        }

        whitelisted = this.GetSettings().GameWhiteList.Where(whitelistFilter).Count() > 0;
        if(!whitelisted && !this.IsIgnored(entry.FilePath)) {
          scan.Files.Add(entry.FilePath);
        }
      }
    }
    catch(Exception ex) when(!(ex is ThreadAbortException)) {
      // An unreadable subfolder or an invalid ignore pattern ends the scan with an error, and the
      // whitelist is left as it was.
      scan.Error = ex;
      this.scope.Begin(new Action(scan.FailScan));
      return;
    }

    // Populate treats OK as normal completion; any other dialog result aborts this thread. The
    // result is set on the UI thread, inside the dialog's own loop.
    this.scope.Begin(new Action(scan.FinishScan));
    // ApplyFiles sets the allowed box's text, which through OnWhitelistChanged also rewrites the
    // settings lists.
    scan.Files.InsertRange(0, this.GetSettings().GameWhiteList.ToArray());
    this.scope.Begin(new Action(scan.ApplyFiles));
  }

  /// <summary>
  /// An entry holding a backslash is matched, ignoring case, against the full path; any other
  /// against the lower-cased file name without extension. So "setup" ignores C:\G\Setup.exe, while
  /// "unins\d+" contains a backslash and is tested against the whole path.
  /// </summary>
  private bool IsIgnored(string value) {
    string fileName;
    bool isFileMatch;
    fileName = Sumo.Path.GetFileNameWithoutExtension(value).ToLower();
    foreach(string item in this.GetSettings().PopulateIgnoreList) {
      isFileMatch = false;
      if(item.Contains("\\")) {
        isFileMatch = Sumo.RegEx.GetMatches(value, item, RegexOptions.IgnoreCase).Count > 0;
      } else {
        isFileMatch = Sumo.RegEx.GetMatches(fileName, item, RegexOptions.IgnoreCase).Count > 0;
      }

      // The first matching entry decides; an empty list ignores nothing.
      if (isFileMatch) { return true; }
    }

    return false;
  }

  /// <summary>
  /// The worker starts before the modal dialog so it runs while ShowDialog waits; FinishScan ends
  /// the wait with OK, and any other result stops the worker.
  /// </summary>
  private void Populate() {
    string targetFolder;
    targetFolder = this.fscFile.Text;
    // An empty or missing folder only shows a message; no worker starts.
    if(string.IsNullOrEmpty(targetFolder) || !Sumo.Directory.Exists(targetFolder)) {
      MessageBox.Show(string.Format(Resources.GameProfilesFolderInvalidMessage), Resources.FeatureName);
      return;
    }

    this.StartPopulate();
    if(progressHost.ShowDialog() != DialogResult.OK) {
      this.StopPopulate();
    }
  }

  private void OnBlacklistChanged(object sender, EventArgs e) {
    this.UpdateSettings();
  }

  private void OnWhitelistChanged(object sender, EventArgs e) {
    this.UpdateSettings();
  }

  private void OnFolderChanged(object sender, EventArgs e) {
    this.UpdateSettings();
  }

  private void OnEnabledChanged(object sender, EventArgs e) {
    this.UpdateSettings();
  }

  /// <summary>
  /// Rebuilds all five settings from the controls on any single change. Lists split on CR, LF, ';'
  /// and ',' with empty parts dropped: "a.exe;b.exe\r\n\r\nc" gives a.exe, b.exe, c; spaces stay,
  /// so "a, b" gives "a" and " b".
  /// </summary>
  private void UpdateSettings() {
    this.GetSettings().GameProfileEnabled = this.chkEnabled.Checked;
    this.GetSettings().GameFolder = this.fscFile.Text;
    this.GetSettings().GameWhiteList = this.txtWhitelist.Text.Split(new[] {
      '\r', '\n', ';', ','}, StringSplitOptions.RemoveEmptyEntries).ToList();
    this.GetSettings().GameBlackList = this.txtBlacklist.Text.Split(new[] {
      '\r', '\n', ';', ','}, StringSplitOptions.RemoveEmptyEntries).ToList();
    this.GetSettings().PopulateIgnoreList = this.txtIgnore.Text.Split(new[] {
      '\r', '\n', ';', ','}, StringSplitOptions.RemoveEmptyEntries).ToList();
  }

  private sealed partial class ProcessScanContext {
    /// <summary>
    /// Result of one process scan, carried from OnProcessTimerElapsed to ShowResult.
    /// </summary>
    public bool Found;
    public string MatchedName;
    public GameProfileControl Owner;
    public ProcessScanContext() {
    }

    public void ShowResult() {
      this.Owner.txtProcess.Text = this.Found ? this.MatchedName : string.Empty;
    }
  }

  private sealed partial class ProcessEntryContext {
    /// <summary>
    /// Per-process state whose methods serve as Where filters over the two lists.
    /// </summary>
    public ProcessScanContext Scan;
    public string ProcessName;
    public ProcessEntryContext() {
    }

    public bool MatchesBlacklistEntry(string entry) {
      return this.MatchesEntry(entry);
    }

    public bool MatchesWhitelistEntry(string entry) {
      return this.MatchesEntry(entry);
    }

    /// <summary>
    /// The entry names this process: its file name without extension, ignoring case.
    /// </summary>
    private bool MatchesEntry(string entry) {
      return string.Equals(Sumo.Path.GetFileNameWithoutExtension(entry), this.ProcessName, StringComparison.OrdinalIgnoreCase);
    }
  }

  private sealed partial class FileScanContext {
    /// <summary>
    /// Files kept by PopulateFiles; the allowed entries are put in front before ApplyFiles.
    /// </summary>
    public List<string> Files;
    /// <summary>
    /// Set before FailScan is queued; its Message is shown.
    /// </summary>
    public Exception Error;
    public GameProfileControl Owner;
    public FileScanContext() {
    }

    public void FinishScan() {
      // Gives the shared dialog OK, the result Populate takes as success.
      progressHost.DialogResult = DialogResult.OK;
    }

    public void FailScan() {
      // Abort makes Populate stop the worker, which has already returned.
      progressHost.DialogResult = DialogResult.Abort;
      MessageBox.Show(this.Error.Message, Resources.FeatureName);
    }

    public void ApplyFiles() {
      this.Owner.txtWhitelist.Text = string.Join(Environment.NewLine, this.Files.ToArray());
    }
  }

  private sealed partial class FileEntryContext {
    public FileScanContext Scan;
    public string FilePath;
    public FileEntryContext() {
    }

    /// <summary>
    /// Exact full-path comparison ignoring case, unlike the name-only matching of running
    /// processes.
    /// </summary>
    public bool MatchesFile(string entry) {
      return string.Equals(entry, this.FilePath, StringComparison.OrdinalIgnoreCase);
    }
  }
}
