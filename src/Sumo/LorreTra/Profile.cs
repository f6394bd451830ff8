/*
 * Gathers settings: key bindings, startup and update flags, a volume for each of two outputs, and
 * a nested GameSettings; Default() supplies the stock values.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
namespace Sumo.LorreTra
{
    public class Profile
    {
        public Profile()
        {
            this.KeyBindings = new List<KeyBinding>();

            this.GameSettings = new GameSettings();
        }
        public List<KeyBinding> KeyBindings { get; set; }
        public bool RunAtStartup { get; set; }
        
        public int HeadphonesVolume { get; set; }
        public int SpeakersVolume { get; set; }
        public GameSettings GameSettings { get; set; }

        public DateTime DelayUpdatesUntil { get; set; }
        public bool CheckForUpdates { get; set; }

        #region Stock Values
        
        /// <summary>
        /// Starts from the constructor, so KeyBindings stays empty and DelayUpdatesUntil keeps
        /// default(DateTime), which is DateTime.MinValue; the volumes become 25 for headphones and
        /// 100 for speakers.
        /// </summary>
        public static Profile Default() {
            var profile = new Profile();
            profile.RunAtStartup = true;

            profile.HeadphonesVolume = 25;
            profile.SpeakersVolume = 100;

            profile.GameSettings = GameSettings.Default();

            profile.CheckForUpdates = true;

            return profile;
        }
        #endregion

    }
}
