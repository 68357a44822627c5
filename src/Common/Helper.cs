/*
 * Logger.Error writes the local time in round-trip "O" format, then the exception's ToString text,
 * to standard error.
 */
namespace Common.Helper
{
    #region Logger

    public static class Logger
    {
        public static void Error(System.Exception ex)
        {
            System.Console.Error.WriteLine($"{System.DateTime.Now:O} {ex}");
        }
    }

    #endregion
}
