/*
 * Describes a two-level navigation menu: each Menu carries a parent value, a title and a list of
 * MenuList entries, and each entry holds a target, title and href string.
 */
using System.Collections.Generic;

namespace ProjectManageApp.Model
{
    /// <summary>
    /// The target value is exposed through the property ptarget, not target, so any code reading it
    /// by name must use ptarget.
    /// </summary>
    public class MenuList
    {
        private string _target;
        private string _title;
        private string _href;

        /// <summary>
        /// target
        /// </summary>
        public string ptarget
        {
            get { return this._target; }
            set { this._target = value; }
        }

        /// <summary>
        /// title
        /// </summary>
        public string title
        {
            get { return this._title; }
            set { this._title = value; }
        }

        /// <summary>
        /// href
        /// </summary>
        public string href
        {
            get { return this._href; }
            set { this._href = value; }
        }
    }

    /// <summary>
    /// One menu group; it holds no behavior beyond storing its three values.
    /// </summary>
    public class Menu
    {
        private string _parent;
        private string _title;
        private List<MenuList> _menuList;

        public string parent
        {
            get { return this._parent; }
            set { _parent = value; }
        }

        public string title
        {
            get { return this._title; }
            set { _title = value; }
        }

        /// <summary>
        /// Starts as null; a caller must assign a list before adding entries, or Add throws.
        /// </summary>
        public List<MenuList> menuList
        {
            get { return this._menuList; }
            set { _menuList = value; }
        }

    }
}
