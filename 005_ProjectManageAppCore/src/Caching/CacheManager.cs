using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Caching;

namespace ProjectManageApp.Core.Caching
{
    /// <summary>
    /// 基于System.Web.HttpRuntime.Cache的缓存管理
    /// </summary>
    public class CacheManager : ICacheManager
    {
        private Cache Cache
        {
            get { return HttpRuntime.Cache; }
        }

        public object Get(string key)
        {
            return this.Cache.Get(key);
        }

        public void Insert(string key, object value, double seconds, CacheItemPriority priority)
        {
            if (value == null)
            {
                return;
            }
            this.Cache.Insert(key, value, null, DateTime.Now.AddSeconds(seconds), Cache.NoSlidingExpiration, priority, null);
        }

        public void RemoveByPattern(string pattern)
        {
            Regex regex = new Regex(pattern, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            List<string> keys = new List<string>();
            foreach (DictionaryEntry entry in this.Cache)
            {
                if (regex.IsMatch(entry.Key.ToString()))
                {
                    keys.Add(entry.Key.ToString());
                }
            }
            foreach (string key in keys)
            {
                this.Cache.Remove(key);
            }
        }
    }
}
