namespace AutonomicComputingLibrary.CHOP
{
    /// <summary>
    /// Configuration interface.
    /// </summary>
    internal interface IConfig
    {
        /// <summary>
        /// Sets the path to the CHOP log folder.
        /// </summary>
        void setLogPath();

        /// <summary>
        /// Gets or sets the path to the CHOP log folder.
        /// </summary>
        int LogPath { get; set; }

        /// <summary>
        /// Enables CHOP logging.
        /// </summary>
        int EnableLogging { get; set; }
    }
}
