/*
 * Exposes a fixed set of ribbon commands as static properties. Each property is backed by a
 * private static field that stays null until the property is first read. On first read, the
 * property builds a RibbonCommand named after itself with Ribbon as the owner type, stores it in
 * the field and returns it. Later reads return that stored instance, so every caller shares one
 * command object per name.
 */
namespace QuaneniaSoftware.Windows.Controls.Ribbon.Input
{
    /// <summary>
    /// Being static, the class holds no per-instance state, and every reader gets the same command
    /// instances.
    /// </summary>
    public static class RibbonCommands
    {
        // Fields
        private static RibbonCommand addToQuickAccessToolBarCommand;
        /// <summary>
        /// Each field is written only by its matching property below, and only while it is still
        /// null.
        /// </summary>
        private static RibbonCommand applyFilterCommand;
        private static RibbonCommand closeWindowCommand;
        private static RibbonCommand customizeQuickAccessToolBarCommand;
        private static RibbonCommand maximizeWindowCommand;
        private static RibbonCommand minimizeWindowCommand;
        private static RibbonCommand removeFromQuickAccessToolBarCommand;
        private static RibbonCommand restoreWindowCommand;
        private static RibbonCommand toggleMinimizationCommand;
        private static RibbonCommand togglePinCommand;
        private static RibbonCommand toggleQuickAccessToolBarLocationCommand;

        // Properties
        public static RibbonCommand AddToQuickAccessToolBar => addToQuickAccessToolBarCommand ?? (addToQuickAccessToolBarCommand = new RibbonCommand(nameof(AddToQuickAccessToolBar), typeof(Ribbon)));

        /// <summary>
        /// The ?? operator returns the cached field when it is set; otherwise the assignment both
        /// stores and yields the new command, so the first read creates a command named
        /// "ApplyFilter".
        /// </summary>
        public static RibbonCommand ApplyFilter => applyFilterCommand ?? (applyFilterCommand = new RibbonCommand(nameof(ApplyFilter), typeof(Ribbon)));

        public static RibbonCommand CloseWindow => closeWindowCommand ?? (closeWindowCommand = new RibbonCommand(nameof(CloseWindow), typeof(Ribbon)));

        public static RibbonCommand CustomizeQuickAccessToolBar => customizeQuickAccessToolBarCommand ?? (customizeQuickAccessToolBarCommand = new RibbonCommand(nameof(CustomizeQuickAccessToolBar), typeof(Ribbon)));

        public static RibbonCommand MaximizeWindow => maximizeWindowCommand ?? (maximizeWindowCommand = new RibbonCommand(nameof(MaximizeWindow), typeof(Ribbon)));

        public static RibbonCommand MinimizeWindow => minimizeWindowCommand ?? (minimizeWindowCommand = new RibbonCommand(nameof(MinimizeWindow), typeof(Ribbon)));

        public static RibbonCommand RemoveFromQuickAccessToolBar => removeFromQuickAccessToolBarCommand ?? (removeFromQuickAccessToolBarCommand = new RibbonCommand(nameof(RemoveFromQuickAccessToolBar), typeof(Ribbon)));

        public static RibbonCommand RestoreWindow => restoreWindowCommand ?? (restoreWindowCommand = new RibbonCommand(nameof(RestoreWindow), typeof(Ribbon)));

        public static RibbonCommand ToggleMinimization => toggleMinimizationCommand ?? (toggleMinimizationCommand = new RibbonCommand(nameof(ToggleMinimization), typeof(Ribbon)));

        public static RibbonCommand TogglePin => togglePinCommand ?? (togglePinCommand = new RibbonCommand(nameof(TogglePin), typeof(Ribbon)));

        /// <summary>
        /// nameof keeps the command name equal to the property name if the property is renamed.
        /// </summary>
        public static RibbonCommand ToggleQuickAccessToolBarLocation => toggleQuickAccessToolBarLocationCommand ?? (toggleQuickAccessToolBarLocationCommand = new RibbonCommand(nameof(ToggleQuickAccessToolBarLocation), typeof(Ribbon)));
    }
}
