namespace AutonomicComputingLibrary.MAPE
{
    /// <summary>
    /// Plan interface.
    /// </summary>
    internal interface IPlan
    {
        /// <summary>
        /// Compare the health determined by each plan.
        /// </summary>
        /// <param name="A">A plan.</param>
        /// <param name="B">A plan.</param>
        void ComparePlans(IPlan A, IPlan B);

        /// <summary>
        /// Decides which plan will be executed.
        /// </summary>
        void PickAPlan();
    }
}
