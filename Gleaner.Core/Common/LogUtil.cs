/*
 * Configures log4net from the program's config on first use, then exposes one shared logger named
 * Gleaner.
 */
using log4net;
using log4net.Config;

namespace Gleaner.Common
{
    public class LogUtil
    {
        /// <summary>
        /// 日志, 配置在程序配置文件的log4net节
        /// </summary>
        public static readonly ILog Log;

        static LogUtil()
        {
            XmlConfigurator.Configure();
            Log = LogManager.GetLogger("Gleaner");
        }
    }
}
