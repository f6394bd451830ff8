using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using Sumo;
using Sumo.Framework;

/// <summary>
/// Fixed 52x450 borderless top-most overlay. The slider mirrors the default playback endpoint's
/// volume and reports user changes through VolumeChanged.
/// </summary>
public sealed class VolumeOverlayForm : Form
{
	private System.ComponentModel.IContainer components = null;
	private Panel fader;
	private TrackBar trackBar;
	private Button buttonMute;
	private Button buttonSource;
	private EventHandler<DataEventArgs<int>> volumeChanged;
	private EventHandler muteClicked;
	private EventHandler outputClicked;
	private SynchronizationScope synchronization;
	private ToolTip toolTip;

	/// <summary>
	/// The default render endpoint is looked up once, when the form is constructed, and used for
	/// the form's whole lifetime.
	/// </summary>
	private CoreAudioApi.MMDevice device = (new CoreAudioApi.MMDeviceEnumerator()).GetDefaultAudioEndpoint(CoreAudioApi.EDataFlow.eRender, CoreAudioApi.ERole.eMultimedia);

	public VolumeOverlayForm(int volume)
	{
		this.InitializeComponent();
		this.synchronization = new SynchronizationScope();
		this.toolTip = new ToolTip();
		// Set before ValueChanged is wired, so the starting value raises no VolumeChanged. The
		// slider range is 0 to 100, and the TrackBar throws for values outside it.
		this.trackBar.Value = volume;

		this.device.AudioEndpointVolume.OnVolumeNotification += new CoreAudioApi.AudioEndpointVolumeNotificationDelegate(device_OnVolumeNotification);
		this.trackBar.ValueChanged += new EventHandler(trackBar_ValueChanged);
		this.trackBar.MouseUp += new MouseEventHandler(trackBar_MouseUp);
		this.trackBar.Scroll += new EventHandler(trackBar_Scroll);
		this.buttonMute.Click += new EventHandler(buttonMute_Click);
		this.buttonSource.Click += new EventHandler(buttonSource_Click);
		this.QueueMuteIconUpdate();
		this.QueueOutputIconUpdate();
		this.Load += new EventHandler(VolumeOverlayForm_Load);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && (this.components != null))
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		var resources = new System.ComponentModel.ComponentResourceManager(typeof(VolumeOverlayForm));
		this.fader = new Panel();
		this.trackBar = new TrackBar();
		this.buttonMute = new Button();
		this.buttonSource = new Button();
		this.fader.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
		this.SuspendLayout();

		// fader
		this.fader.Controls.Add(this.trackBar);
		this.fader.Controls.Add(this.buttonMute);
		this.fader.Controls.Add(this.buttonSource);
		this.fader.Dock = DockStyle.Fill;
		this.fader.Location = new Point(0, 0);
		this.fader.Margin = new Padding(0);
		this.fader.Name = "fader";
		this.fader.Size = new Size(52, 450);
		this.fader.TabIndex = 16;

		// trackBar
		this.trackBar.AutoSize = false;
		this.trackBar.BackColor = Color.FromArgb(64, 64, 64);
		this.trackBar.Dock = DockStyle.Fill;
		this.trackBar.LargeChange = 10;
		this.trackBar.Location = new Point(0, 52);
		this.trackBar.Margin = new Padding(0);
		this.trackBar.Maximum = 100;
		this.trackBar.Name = "trackBar";
		this.trackBar.Orientation = Orientation.Vertical;
		this.trackBar.Size = new Size(52, 346);
		this.trackBar.TabIndex = 16;
		this.trackBar.TickFrequency = 10;
		this.trackBar.TickStyle = TickStyle.Both;

		// buttonMute
		this.buttonMute.BackgroundImageLayout = ImageLayout.Stretch;
		this.buttonMute.Dock = DockStyle.Bottom;
		this.buttonMute.Location = new Point(0, 398);
		this.buttonMute.Margin = new Padding(0);
		this.buttonMute.MaximumSize = new Size(52, 52);
		this.buttonMute.MinimumSize = new Size(52, 52);
		this.buttonMute.Name = "buttonMuteSelected";
		this.buttonMute.Size = new Size(52, 52);
		this.buttonMute.TabIndex = 17;
		this.buttonMute.UseVisualStyleBackColor = true;

		// buttonSource
		this.buttonSource.BackgroundImageLayout = ImageLayout.Stretch;
		this.buttonSource.Dock = DockStyle.Top;
		this.buttonSource.Location = new Point(0, 0);
		this.buttonSource.Margin = new Padding(0);
		this.buttonSource.MaximumSize = new Size(52, 52);
		this.buttonSource.MinimumSize = new Size(52, 52);
		this.buttonSource.Name = "buttonSource";
		this.buttonSource.Size = new Size(52, 52);
		this.buttonSource.TabIndex = 18;
		this.buttonSource.UseVisualStyleBackColor = true;

		// VolumeOverlayForm
		this.AutoScaleMode = AutoScaleMode.Inherit;
		this.ClientSize = new Size(52, 450);
		this.ControlBox = false;
		this.Controls.Add(this.fader);
		this.FormBorderStyle = FormBorderStyle.None;
		this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
		this.MaximumSize = new Size(52, 450);
		this.MinimumSize = new Size(52, 450);
		this.Name = "LorreTraForm";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.Manual;
		this.Text = "LorreTraForm";
		this.TopMost = true;
		this.fader.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Lock-free subscribe. If another thread swapped the delegate between the read and the
	/// exchange, the loop retries, so no handler is lost.
	/// </summary>
	public void AddVolumeChanged(EventHandler<DataEventArgs<int>> value)
	{
		EventHandler<DataEventArgs<int>> lastHandler;
		EventHandler<DataEventArgs<int>> currentHandler = this.volumeChanged;
		do
		{
			lastHandler = currentHandler;
			EventHandler<DataEventArgs<int>> newHandler = (EventHandler<DataEventArgs<int>>)EventHandler.Combine(lastHandler, value);
			currentHandler = System.Threading.Interlocked.CompareExchange(ref this.volumeChanged, newHandler, lastHandler);
		} while (currentHandler != lastHandler);
	}

	public void RemoveVolumeChanged(EventHandler<DataEventArgs<int>> value)
	{
		EventHandler<DataEventArgs<int>> lastHandler;
		EventHandler<DataEventArgs<int>> currentHandler = this.volumeChanged;
		do
		{
			lastHandler = currentHandler;
			EventHandler<DataEventArgs<int>> newHandler = (EventHandler<DataEventArgs<int>>)EventHandler.Remove(lastHandler, value);
			currentHandler = System.Threading.Interlocked.CompareExchange(ref this.volumeChanged, newHandler, lastHandler);
		} while (currentHandler != lastHandler);
	}

	/// <summary>
	/// Same compare-exchange retry pattern as VolumeChanged.
	/// </summary>
	public void AddMuteClicked(EventHandler value)
	{
		EventHandler lastHandler;
		EventHandler currentHandler = this.muteClicked;
		do
		{
			lastHandler = currentHandler;
			EventHandler newHandler = (EventHandler)EventHandler.Combine(lastHandler, value);
			currentHandler = System.Threading.Interlocked.CompareExchange(ref this.muteClicked, newHandler, lastHandler);
		} while (currentHandler != lastHandler);
	}

	public void RemoveMuteClicked(EventHandler value)
	{
		EventHandler lastHandler;
		EventHandler currentHandler = this.muteClicked;
		do
		{
			lastHandler = currentHandler;
			EventHandler newHandler = (EventHandler)EventHandler.Remove(lastHandler, value);
			currentHandler = System.Threading.Interlocked.CompareExchange(ref this.muteClicked, newHandler, lastHandler);
		} while (currentHandler != lastHandler);
	}

	public void AddOutputClicked(EventHandler value)
	{
		EventHandler lastHandler;
		EventHandler currentHandler = this.outputClicked;
		do
		{
			lastHandler = currentHandler;
			EventHandler newHandler = (EventHandler)EventHandler.Combine(lastHandler, value);
			currentHandler = System.Threading.Interlocked.CompareExchange(ref this.outputClicked, newHandler, lastHandler);
		} while (currentHandler != lastHandler);
	}

	public void RemoveOutputClicked(EventHandler value)
	{
		EventHandler lastHandler;
		EventHandler currentHandler = this.outputClicked;
		do
		{
			lastHandler = currentHandler;
			EventHandler newHandler = (EventHandler)EventHandler.Remove(lastHandler, value);
			currentHandler = System.Threading.Interlocked.CompareExchange(ref this.outputClicked, newHandler, lastHandler);
		} while (currentHandler != lastHandler);
	}

	void trackBar_Scroll(object sender, EventArgs e)
	{
		// The value tip shows only while dragging with the left button, not for keyboard or wheel
		// changes.
		if (Control.MouseButtons != MouseButtons.Left)
			return;

		// バルーンチップはつまみに合わせて表示する
		var pos = new Point(-25, this.trackBar.PointToClient(Control.MousePosition).Y - 10);
		// X = -25 puts the tip left of the slider, and Y is 10 px above the cursor. The tip stays
		// for 500 ms.
		this.toolTip.Show(this.trackBar.Value.ToString(), this.trackBar, pos, 500);
	}

	void trackBar_MouseUp(object sender, MouseEventArgs e)
	{
		SystemSounds.Beep.Play();
	}

	void VolumeOverlayForm_Load(object sender, EventArgs e)
	{
		this.trackBar.Focus();
		// A low-level mouse hook sees clicks anywhere on the desktop, not just inside this window.
		MouseHook.Hook(HookType.WH_MOUSE_LL);
		MouseHook.MouseDown += new EventHandler<MouseEventArgs>(MouseHook_MouseDown);
	}

	void MouseHook_MouseDown(object sender, MouseEventArgs e)
	{
		var rect = NativeMethods.GetWindowRect(this.Handle);
		// Grows the zone 40 px above and below, so a 450 px high window gives a 530 px zone.
		// Clicks just past the ends don't hide the overlay.
		rect.Inflate(0, 40);

		if (!rect.Contains(Cursor.Position))
			this.Hide();
	}

	void device_OnVolumeNotification(CoreAudioApi.AudioVolumeNotificationData data)
	{
		synchronization.Begin(() =>
		{
			// Detached while the device value is written to the slider, so a device-side change is
			// not echoed back as VolumeChanged.
			this.trackBar.ValueChanged -= new EventHandler(this.trackBar_ValueChanged);
			// MasterVolume is a 0 to 1 scalar. For example, 0.456 becomes 45.6, which rounds to
			// 46.
			this.trackBar.Value = Convert.ToInt32(data.MasterVolume * 100);
			this.trackBar.ValueChanged += new EventHandler(this.trackBar_ValueChanged);

			this.UpdateMuteButton();
		});
	}

	public void QueueMuteIconUpdate() { synchronization.Begin(() => this.UpdateMuteButton()); }
	public void QueueOutputIconUpdate() { synchronization.Begin(() => this.UpdateSourceButton()); }

	void buttonMute_Click(object sender, EventArgs e)
	{
		Event.OnEventHandler(this.muteClicked, this);
	}

	void trackBar_ValueChanged(object sender, EventArgs e)
	{
		Event.OnEventHandler<int>(this.volumeChanged, this, this.trackBar.Value);
	}

	void buttonSource_Click(object sender, EventArgs e)
	{
		Event.OnEventHandler(this.outputClicked, this);
	}

	void UpdateMuteButton()
	{
		// Reads the endpoint's current mute state rather than the notification data.
		if (device.AudioEndpointVolume.Mute)
			this.buttonMute.BackgroundImage = ImageResources.VolumeMutedImage;
		else
			this.buttonMute.BackgroundImage = ImageResources.VolumeImage;
	}

	void UpdateSourceButton()
	{
		Image image;

		// Speakers shows the speaker image; any other mode shows the headphone image.
		switch (DisplayState.OutputMode)
		{
			case Sumo.LorreTra.OutputMode.Speakers:
				image = ImageResources.SpeakerOutputImage;
				break;
			default:
				image = ImageResources.HeadphoneOutputImage;
				break;
		}

		this.buttonSource.BackgroundImage = ImageHelper.ResizeImage(image, this.buttonSource.Size, true, InterpolationMode.HighQualityBicubic);
		// Disposing the source after resizing relies on the resized image not sharing it.
		image.Dispose();
	}
}
