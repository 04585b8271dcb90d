namespace ProjectManageApp.Model
{
    /// <summary>
    /// Flat operator record in which any number of roles is carried as one roleIds string and one
    /// roleNames string, and Timestamp is plain text.
    /// </summary>
    public class OperatorModel
    {
        public string sGuid { get; set; }
        public int iSort { get; set; }
        public string sName { get; set; }
        public string sLoginName { get; set; }
        public string sPassWord { get; set; }
        public bool bValid { get; set; }
        public string roleIds { get; set; }
        public string roleNames { get; set; }

        public string Timestamp { get; set; }
    }
}
