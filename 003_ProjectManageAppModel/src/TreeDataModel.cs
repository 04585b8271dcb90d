namespace ProjectManageApp.Model
{
    /// <summary>
    /// Flat node record: an id, a name and a pid string, with no child list.
    /// </summary>
    public class TreeDataModel
    {
        public string id { get; set; }

        public string name { get; set; }

        public string pid { get; set; }
    }
}
