/*
 * Names the schedules on which a package update check can run.
 */
namespace JalsaVex
{
    public enum CheckIntervals
    {
        Never,
        Daily,
        Weekly,
        Monthly,
        EveryStart
    };
}
