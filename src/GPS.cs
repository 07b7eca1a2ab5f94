/// <summary>
/// Holds nine public string constants, six named as achievements and three as leaderboards, so code
/// can refer to each identifier by a compile-time name. Because they are const, their values are
/// copied into calling code when it is compiled.
/// </summary>
public static class GPS
{
    public const string achievement_the_first_sip = "YOUR_ACHIEVEMENT_ID_THE_FIRST_SIP";
    public const string achievement_excellent = "YOUR_ACHIEVEMENT_ID_EXCELLENT";
    public const string achievement_big_boss = "YOUR_ACHIEVEMENT_ID_BIG_BOSS";
    public const string achievement_awakening_of_the_beast = "YOUR_ACHIEVEMENT_ID_AWAKENING_OF_THE_BEAST";
    public const string achievement_worker = "YOUR_ACHIEVEMENT_ID_WORKER";
    public const string leaderboard_hacking = "YOUR_LEADERBOARD_ID_HACKING";
    public const string achievement_hacked = "YOUR_ACHIEVEMENT_ID_HACKED";
    public const string leaderboard_begging = "YOUR_LEADERBOARD_ID_BEGGING";
    public const string leaderboard_factory = "YOUR_LEADERBOARD_ID_FACTORY";
}
