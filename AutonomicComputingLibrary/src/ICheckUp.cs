namespace AutonomicComputingLibrary
{
    using System.Collections.Generic;

    /// <summary>
    /// Describes health values.
    /// </summary>
    public enum Health
    {
        /// <summary>
        /// Is healthy.
        /// </summary>
        Positive,

        /// <summary>
        /// Health problems occurred.
        /// </summary>
        Negative,

        /// <summary>
        /// An error occurred while determining health.
        /// </summary>
        UnableToDetermine,

        /// <summary>
        /// Health checks has been paused.
        /// </summary>
        Paused
    }

    /// <summary>
    /// Checks the health of an ACL instance.
    /// </summary>
    public interface ICheckUp
    {
        /// <summary>
        /// Pauses the health check.
        /// </summary>
        void Pause();

        /// <summary>
        /// Gets the health of an ACL instance.
        /// </summary>
        /// <returns>A value indicating the current health.</returns>
        Health? CheckUP();

        /// <summary>
        /// Returns the health history.
        /// </summary>
        /// <param name="position">The amount of entries to return.</param>
        /// <returns>A list of health values.</returns>
        List<System.Tuple<Health, string>> GetHealthHistory(int position);
    }
}
