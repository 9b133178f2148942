namespace AutonomicComputingLibrary.MAPE.Monitor.Main
{
    using System;

    /// <summary>
    /// Monitor interface.
    /// </summary>
    internal interface IMonitor
    {
        /// <summary>
        /// Gets or sets the heart rate.
        /// </summary>
        int HeartRate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the monitor is paused.
        /// </summary>
        bool monitorPaused { get; set; }

        /// <summary>
        /// Gets or sets the error message
        /// </summary>
        string msgErr { get; set; }

        /// <summary>
        /// Gets or sets the last error message.
        /// </summary>
        string lastMsgErr { get; set; }

        /// <summary>
        /// Gets or sets the warning message.
        /// </summary>
        string msgWarning { get; set; }

        /// <summary>
        /// Gets or sets the last warning message.
        /// </summary>
        string lastMsgWarning { get; set; }

        /// <summary>
        /// Gets or sets the information message.
        /// </summary>
        string msgInfo { get; set; }

        /// <summary>
        /// Gets or sets the last information message.
        /// </summary>
        string lastMsgInfo { get; set; }

        /// <summary>
        /// Gets or sets the start time.
        /// </summary>
        DateTime startTime { get; set; }

        /// <summary>
        /// Freezes the monitor temporarily.
        /// </summary>
        void PauseMonitor();

        /// <summary>
        /// Freezes the execution of the monitor until a certain time.
        /// <param name="pauseTime">The date and time duration to freeze the monitor for.</param>
        /// </summary>
        void PauseMonitor(DateTime pauseTime);

        /// <summary>
        /// Starts the monitor.
        /// </summary>
        void StartMonitor();

        /// <summary>
        /// Stops the monitor.
        /// </summary>
        void StopMonitor();

        /// <summary>
        /// Resets the monitor.
        /// </summary>
        void ResetMonitor();

        /// <summary>
        /// Sends messages to a specific ACL instance.
        /// </summary>
        /// <param name="sendMessageTo">Object to send the message to.</param>
        void SendMessage(object sendMessageTo);

        /// <summary>
        /// Sends message to all communicating ACL instances.
        /// </summary>
        void SendMessageBroadcast();
    }
}
