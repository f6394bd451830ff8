/*
 * Digital output encodings; DTSInteractive takes the implicit value 2, following DolbyDigitalLive
 * = 1.
 */
using System.ComponentModel;

namespace Sumo.LorreTra
{
    public enum DigitalOutputMode {
        [Description("Dolby Digital Live")]
        DolbyDigitalLive = 1,
        [Description("DTS Interactive")]
        DTSInteractive}
}
