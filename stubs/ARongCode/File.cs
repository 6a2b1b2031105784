// Stand-in for the ARongCode utility library's ARongCode.IO.File, which can't be had:
// a small working replacement holding only the member css_Compressor calls.
using System.Text;

namespace ARongCode.IO
{
    public static class File
    {
        /// <summary>
        /// 用 contents 替换文件原有的内容（Encoding.Default，与读文件时相同，不写BOM）
        /// </summary>
        public static void WriteToFile(string fileName, string contents)
        {
            System.IO.File.WriteAllBytes(fileName, Encoding.Default.GetBytes(contents));
        }
    }
}
