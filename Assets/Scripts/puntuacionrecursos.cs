/// <summary>
/// Groups the string keys for five achievements and one leaderboard as constants, so callers share
/// one spelling of each ID.
/// </summary>
public static class puntuacionrecursos {
    public const string achievement_veteran = "ACHIEVEMENT_VETERAN_ID";
    public const string achievement_coach = "ACHIEVEMENT_COACH_ID";
    public const string achievement_expert = "ACHIEVEMENT_EXPERT_ID";
    public const string achievement_rookie = "ACHIEVEMENT_ROOKIE_ID";
    public const string achievement_legend = "ACHIEVEMENT_LEGEND_ID";

    public const string leaderboard_posicion_1 = "LEADERBOARD_POSICION_1_ID";

}
