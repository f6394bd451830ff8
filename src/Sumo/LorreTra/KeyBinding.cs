/*
 * Lists the actions a key can trigger and pairs one action with a Windows Forms Keys value.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Sumo.LorreTra
{
    public enum KeyFunction { 
        [Description("Toggle Output")]
        ToggleOutput,
        [Description("Volume Up")]
        VolumeUp,
        [Description("Volume Down")]
        VolumeDown,
        [Description("Volume Mute")]
        VolumeMute,
        [Description("Skype Answer Call")]
        SkypeAnswerCall,
        [Description("Skype End Call")]
        SkypeEndCall,
        [Description("Skype Video Start")]
        SkypeVideoStart,
        [Description("Skype Video Stop")]
        SkypeVideoStop,
        [Description("Skype Redial")]
        SkypeRedial
    };

    public class KeyBinding
    {
        /// <summary>
        /// Leaves KeyFunction at ToggleOutput and Key at Keys.None, since both enums are 0 there;
        /// being public and parameterless, it also meets XmlSerializer's need.
        /// </summary>
        public KeyBinding() { }

        public KeyBinding(KeyFunction function, Keys key)
        {
            this.KeyFunction = function;
            this.Key = key;
        }
        public KeyFunction KeyFunction { get; set; }
        public Keys Key { get; set; }
    }
}
