using System.Web.Caching;

namespace ProjectManageApp.Core.Caching
{
    /// <summary>
    /// 缓存管理
    /// </summary>
    public interface ICacheManager
    {
        /// <summary>
        /// 取缓存项，不存在时返回null
        /// </summary>
        object Get(string key);

        /// <summary>
        /// 加入缓存项，seconds秒后过期
        /// </summary>
        void Insert(string key, object value, double seconds, CacheItemPriority priority);

        /// <summary>
        /// 移除键与正则表达式pattern匹配的缓存项
        /// </summary>
        void RemoveByPattern(string pattern);
    }
}
