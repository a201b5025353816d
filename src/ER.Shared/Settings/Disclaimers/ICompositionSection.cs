namespace ER.Shared.Settings.Disclaimers
{
    /// <summary>
    /// Describes how disclaimer, signature or subject was composed
    /// </summary>
    public interface ICompositionSection
    {
        /// <summary>
        /// These members are read-only; a section cannot be changed through this contract.
        /// </summary>
        bool Visible { get; }
        string Content { get; }
        CompositionSectionOptions Options { get; }
        string DisplayName { get; }
    }
}
