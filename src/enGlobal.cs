namespace Valnovex.RAD2D
{
    #region Logging Related

    /// <summary>
    /// Controls the Logging levels of the RAD Automation Framework. The Logging
    /// information gets redirected to the Log files specified.
    /// </summary>
    public enum LevelLogging
    {
        /// <summary>
        /// Logs the entry and exit of RAD Methods
        /// </summary>
        LogInformation,

        /// <summary>
        /// Logs Exceptions caused by wrong usage of RAD objects
        /// Example: Removing an object that was never created
        /// </summary>
        LogUserError,

        /// <summary>
        /// Logs Exceptions caused by programming errors in the underlying
        /// code
        /// </summary>
        LogError,
    }

    #endregion Logging Related

    /// <summary>
    /// Describes the types of a comment.
    /// </summary>
    public enum CommentType
    {
        /// <summary>
        /// Non erronuos event which are caught
        /// like "Method Entered"
        /// </summary>
        Information,

        /// <summary>
        /// Erroneous event caught and related info
        /// </summary>
        Error,
    }
}
