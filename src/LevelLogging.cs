/*
 * Ranks log entry severity from information (0) through user error (1) to error (2).
 */
namespace Valnovex.RAD2D
{
    public enum LevelLogging : int
    {
        LogInformation = 0,
        LogUserError,
        LogError,
    }
}
