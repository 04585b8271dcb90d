namespace ProjectManageApp.Model
{
    /// <summary>
    /// Carries one option's id, display name and a selected flag.
    /// </summary>
    public class SelectModel
    {
        public string id { get; set; }

        public string name { get; set; }

        public bool selected { get; set; }
    }
}
