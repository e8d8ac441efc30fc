/*
 * Resolves paths against the program's base directory.
 */
using System;
using System.IO;

namespace Gleaner.Common
{
    public class SysInfo
    {
        /// <summary>
        /// 程序根目录
        /// </summary>
        public static string ApplicationBaseDirectory
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// 程序根目录下相对路径的绝对路径
        /// </summary>
        public static string ConvertToFullPath(string relativePath)
        {
            return ConvertToFullPath(ApplicationBaseDirectory, relativePath);
        }

        public static string ConvertToFullPath(string baseDirectory, string relativePath)
        {
            // Path.Combine returns relativePath alone when it is rooted, and GetFullPath resolves
            // "..", so "../x" points outside the base folder.
            return Path.GetFullPath(Path.Combine(baseDirectory, relativePath));
        }
    }
}
