/*
 * Image preparation modes, where AutorotateAndScale combines the rotate and scale flags.
 */
namespace Common
{
    public enum RotateAndScaleMode
    {
        AutorotateOnly = 1,
        ScaleOnly = 2,
        AutorotateAndScale = AutorotateOnly | ScaleOnly,//3
        Ignore = 4
    }
}
