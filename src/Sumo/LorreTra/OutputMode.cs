/*
 * Two output targets, Headphones = 0 and Speakers = 1.
 */
namespace Sumo.LorreTra
{
    public enum OutputMode { Headphones = 0, Speakers = 1}
}
