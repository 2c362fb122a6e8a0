/*
 * Reads, writes and deletes INI file entries by passing each call straight to the Windows
 * profile-string functions in kernel32. The class holds no state: every static method takes the
 * file path, section and key it works on.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace 地狱之旅
{
    class INI
    {
        [DllImport("kernel32")]
        static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal,
            int size, string filePath);

        /// <summary> 写入ini键值
        ///</summary> 
        /// <param name="path">ini路径</param>
        /// <param name="section">节名</param>
        /// <param name="key">键名</param>
        /// <param name="val">键值</param>
        public static void WriteIni(string path, string section, string key, string val) //ini路径
        {
            WritePrivateProfileString(section, key, val, path);
        }


        public static string ReadIni(string filePath, string section, string key, string def, StringBuilder retVal, int size)
        {
            // The API copies at most size characters into retVal, counting the terminating null,
            // so retVal needs at least that capacity.
            GetPrivateProfileString(section, key, def, retVal, size, filePath);
            return retVal.ToString();
        }

        public static string ReadIni(string filePath, string section, string key)
        {
            // An empty default makes a missing section or key come back as an empty string.
            string def = "";
            // A 255-character buffer holds 254 characters plus the null, so longer values are cut
            // to 254.
            StringBuilder retVal = new StringBuilder(255);
            int size = 255;
            GetPrivateProfileString(section, key, def, retVal, size, filePath);
            return retVal.ToString();
        }

        /// <summary>
        /// def is returned whenever the section or key is absent.
        /// </summary>
        public static string ReadIni(string filePath, string section, string key, string def)
        {
            StringBuilder retVal = new StringBuilder(255);
            int size = 255;
            GetPrivateProfileString(section, key, def, retVal, size, filePath);
            return retVal.ToString();
        }
    
        /// <summary>
        /// 删除ini文件下指定段落中的键
        /// </summary>
        public static void DelIni(string filePath, string section, string key)
        {
            // A null value makes the API remove the key.
            WritePrivateProfileString(section, key, null, filePath);
        }

        /// <summary>
        /// 删除ini文件下指定段落
        /// </summary>
        public static void DelIni(string filePath, string section)
        {
            // A null key removes the whole section with all its keys.
            WritePrivateProfileString(section, null, null, filePath);
        }
    }

    //功能简析:
    //写/读操作ini文件类
}
