namespace sylaRix.Tools
{
    /// <summary>A copy of the program started with --test-instance: it signs in to no eBay account.</summary>
    public static class TestInstance
    {
        public static bool Active { get; set; }

        public static string Title(string name) => Active ? name + " (test instance)" : name;
    }
}
