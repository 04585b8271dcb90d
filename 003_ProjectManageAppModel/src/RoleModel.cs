namespace ProjectManageApp.Model
{
    /// <summary>
    /// Flat role record; granted authorities are held as single authIds and authNames strings, next
    /// to the bAll and bValid flags.
    /// </summary>
    public class RoleModel
    {
        public string sGuid { get; set; }
        public int iSort { get; set; }
        public string sName { get; set; }
        public bool bAll { get; set; }
        public bool bValid { get; set; }
        public string authIds { get; set; }
        public string authNames { get; set; }
    }
}
