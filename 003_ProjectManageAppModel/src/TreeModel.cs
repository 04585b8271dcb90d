using System.Collections.Generic;

namespace ProjectManageApp.Model
{
    /// <summary>
    /// Tree node that nests itself through children, allowing any depth; children stays null until
    /// a list is assigned.
    /// </summary>
    public class TreeModel
    {
        public string id { get; set; }

        public string attributes { get; set; }

        public List<TreeModel> children { get; set; }

        public string state { get; set; }

        public string text { get; set; }

        /// <summary>
        /// The @ prefix is required because checked is a C# keyword.
        /// </summary>
        public bool @checked { get; set; }
    }
}
