using System.Linq;
using System.Net.NetworkInformation;
using System.Web;

namespace ProjectManageApp.Utility
{
    /// <summary>
    /// 请求相关信息
    /// </summary>
    public static class RequestHelper
    {
        /// <summary>
        /// 当前请求的客户端IP，没有请求时为空
        /// </summary>
        public static string GetIP()
        {
            HttpContext context = HttpContext.Current;
            if (context == null)
            {
                return string.Empty;
            }
            return context.Request.UserHostAddress ?? string.Empty;
        }

        /// <summary>
        /// 本机网卡的MAC地址，如 00-1A-2B-3C-4D-5E；没有网卡时为空
        /// </summary>
        public static string GetMAC()
        {
            PhysicalAddress address = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress())
                .FirstOrDefault(a => a.GetAddressBytes().Length > 0);
            if (address == null)
            {
                return string.Empty;
            }
            return string.Join("-", address.GetAddressBytes().Select(b => b.ToString("X2")));
        }
    }
}
