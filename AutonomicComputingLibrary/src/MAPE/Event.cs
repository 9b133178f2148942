using System;

namespace AutonomicComputingLibrary.MAPE
{
    /// <summary>
    /// Event action delegate
    /// </summary>
    /// <param name="obj">
    /// Object that instantiated the delegate.
    /// </param>
    /// <param name="e">
    /// Event.
    /// </param>
    public delegate void AlertHandler(object obj, ACLAlert e);
}
