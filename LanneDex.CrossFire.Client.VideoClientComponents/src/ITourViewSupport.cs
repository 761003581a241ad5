namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    /// <summary>
    /// Require to be available to the ui for interactive tours
    /// </summary>
    public interface ITourViewSupport
    {
        /// <summary>
        /// Gotoes the preset.
        /// </summary>
        /// <param name="preset">The preset.</param>
        void GotoPreset(SharedPreset preset);

        /// <summary>
        /// Gotoes the pattern.
        /// </summary>
        /// <param name="pattern">The pattern.</param>
        void GotoPattern(int pattern);

        /// <summary>
        /// Shows the overlay.
        /// </summary>
        /// <param name="show">if set to <c>true</c> [show].</param>
        void ShowOverlay(bool show);
    }
}
