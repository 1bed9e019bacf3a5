/*
 * Ten snake-case brain entry names, meeting_point = 0 through hunted_recently = 9.
 */
namespace MinecraftCommandHelper3Core.Enum
{
    public enum EnumBrain
    {
        meeting_point,
        home,
        job_site,
        last_slept,
        last_woken,
        last_worked_at_poi,
        angry_at,
        admiring_item,
        admiring_disabled,
        hunted_recently
    }
}
