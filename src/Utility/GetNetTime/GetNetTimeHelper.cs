/*
 * Reads the current time from a public website. A HEAD request fetches only the headers, and the
 * Date header, which HTTP sends in GMT, is parsed and converted to local time. Each public method
 * asks a different site; every failure, from a timeout to an unparsable header, becomes null or an
 * empty string instead of an exception.
 */
using System;
using System.Globalization;
using System.Net;

namespace Utility.GetNetTime
{
    /// <summary>取网络时间：读公共网站 HTTP 应答的 Date 头，换成本地时间。</summary>
    public class GetNetTimeHelper
    {
        /// <summary>单次请求的超时（毫秒）。</summary>
        private const int TimeoutMs = 3000;

        /// <summary>百度的服务器时间；取不到时为 null。</summary>
        public DateTime? getWebTime()
        {
            return ReadDateHeader("http://www.baidu.com");
        }

        /// <summary>国家授时中心网站的服务器时间；取不到时为 null。</summary>
        public DateTime? DataStandardTime()
        {
            return ReadDateHeader("http://www.ntsc.ac.cn");
        }

        /// <summary>北京时间网站的服务器时间，格式 "yyyy-MM-dd HH:mm:ss"；取不到时为 ""。</summary>
        public string GetNetDateTime()
        {
            DateTime? t = ReadDateHeader("http://www.bjtime.cn");
            return t.HasValue ? t.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : string.Empty;
        }

        private static DateTime? ReadDateHeader(string url)
        {
            HttpWebResponse response = null;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "HEAD";
                // Both limits are 3000 ms, so an unreachable site fails quickly instead of holding
                // up the caller.
                request.Timeout = TimeoutMs;
                request.ReadWriteTimeout = TimeoutMs;
                // A redirect response is kept as it is, because its own Date header is enough.
                request.AllowAutoRedirect = false;
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException ex)
                {
                    // 4xx/5xx 应答也带 Date 头。
                    response = ex.Response as HttpWebResponse;
                }
                if (response == null)
                    return null;
                return ParseHttpDate(response.Headers["Date"]);
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // Closing releases the connection whether the header parsed or not, and also for
                // responses taken from a WebException.
                if (response != null)
                    response.Close();
            }
        }

        private static DateTime? ParseHttpDate(string value)
        {
            if (string.IsNullOrEmpty(value))
                return null;
            DateTime utc;
            // The "r" format (for example "Sun, 06 Nov 1994 08:49:37 GMT") is tried first. The
            // looser parse accepts other layouts, and both treat a time without a zone as UTC.
            if (DateTime.TryParseExact(value.Trim(), "r", CultureInfo.InvariantCulture,
                    DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out utc)
                || DateTime.TryParse(value.Trim(), CultureInfo.InvariantCulture,
                    DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out utc))
            {
                // SpecifyKind marks the value as UTC so that ToLocalTime shifts it; for example,
                // 08:00 UTC becomes 16:00 in UTC+8.
                return DateTime.SpecifyKind(utc, DateTimeKind.Utc).ToLocalTime();
            }
            return null;
        }
    }
}
