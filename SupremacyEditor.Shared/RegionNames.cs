namespace SupremacyEditor
{
    /// <summary>
    /// The names of the editor's regions.
    /// </summary>
    public static class RegionNames
    {
        public const string EntityToolWindows = "EntityToolWindows";
    }
}
