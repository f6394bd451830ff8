// Stand-in for CoreAudioApi, the wrapper of the Windows audio endpoint (Core Audio) that this
// machine lacks. It keeps one default playback endpoint in memory, shared by every caller, raises
// OnVolumeNotification on each change and writes one line per change to standard error.
using System;

namespace CoreAudioApi
{
    public enum EDataFlow
    {
        eRender
    }

    public enum ERole
    {
        eMultimedia
    }

    public delegate void AudioEndpointVolumeNotificationDelegate(AudioVolumeNotificationData data);

    public class AudioVolumeNotificationData
    {
        public AudioVolumeNotificationData(float masterVolume)
        {
            this.MasterVolume = masterVolume;
        }

        public float MasterVolume { get; private set; }
    }

    public class AudioEndpointVolume
    {
        private readonly object sync = new object();
        private float level = 0.5f;
        private bool mute;

        public event AudioEndpointVolumeNotificationDelegate OnVolumeNotification;

        public float MasterVolumeLevelScalar
        {
            get { return this.level; }
            set
            {
                if (value < 0f || value > 1f)
                    throw new ArgumentOutOfRangeException("value");
                this.Change(value, this.mute);
            }
        }

        public bool Mute
        {
            get { return this.mute; }
            set { this.Change(this.level, value); }
        }

        private void Change(float newLevel, bool newMute)
        {
            lock (this.sync)
            {
                if (newLevel == this.level && newMute == this.mute)
                    return;
                this.level = newLevel;
                this.mute = newMute;
            }
            Console.Error.WriteLine("audio endpoint: volume {0:0.00}, mute {1}", newLevel, newMute ? "on" : "off");
            var handler = this.OnVolumeNotification;
            if (handler != null)
                handler(new AudioVolumeNotificationData(newLevel));
        }
    }

    public class MMDevice
    {
        internal MMDevice()
        {
            this.AudioEndpointVolume = new AudioEndpointVolume();
        }

        public AudioEndpointVolume AudioEndpointVolume { get; private set; }
    }

    public class MMDeviceEnumerator
    {
        private static readonly MMDevice defaultRender = new MMDevice();

        /// <summary>
        /// The one default playback endpoint, the same for every caller.
        /// </summary>
        public MMDevice GetDefaultAudioEndpoint(EDataFlow dataFlow, ERole role)
        {
            return defaultRender;
        }
    }
}
