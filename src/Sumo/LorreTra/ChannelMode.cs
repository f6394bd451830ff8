/*
 * Channel layouts with display descriptions; the values are 0 and 2, with none for 1.
 */
using System.ComponentModel;

namespace Sumo.LorreTra
{
    public enum ChannelMode { 
        [Description("Stereo (2CH)")]
        Stereo = 0,
        [Description("Stereo (6CH)")]
        Surround = 2,
    }
}
