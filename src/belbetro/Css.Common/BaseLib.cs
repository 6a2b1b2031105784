/*
 * Lists and backs up .css files in a WinForms ListView, and rewrites compressed CSS text either as
 * one rule per line or as one declaration per line. Formatting is a single pass over the text.
 * Format starts WriteItems at index 0. WriteItems walks one nesting level: it recurses into blocks
 * that hold rules and hands plain rules to ReadDeclarations and WriteRule. Every reader shares one
 * index passed by ref and leaves it just past what it consumed. ScanTo and Skip step over quoted
 * strings, comments and parentheses, so a ; { or } inside them never ends a statement.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Css.Common
{
    /// <summary>
    /// 公共方法：文件列表、备份和CSS解压
    /// </summary>
    public static class BaseLib
    {
        /// <summary>
        /// 初始化文件列表的列：勾选列和文件路径列
        /// </summary>
        public static void DrawColumns(ListView list)
        {
            list.Columns.Add("", 24);
            list.Columns.Add("文件路径", 460);
        }

        /// <summary>
        /// 清空文件列表
        /// </summary>
        public static void ClearListViewItems(ListView list)
        {
            list.Items.Clear();
        }

        /// <summary>
        /// 获取目录下的.css文件，withSubDirs为true时包括所有子目录
        /// </summary>
        public static FileInfo[] CssFilesName(string path, bool withSubDirs)
        {
            // All files are fetched and then filtered on Extension, so only names ending exactly
            // in .css (in any case) are kept; b.cssx and c.txt are dropped.
            FileInfo[] files = new DirectoryInfo(path).GetFiles("*", withSubDirs ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            return Array.FindAll(files, file => file.Extension.Equals(".css", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// 未选择目录时提示并返回true
        /// </summary>
        public static bool EmptyPath(string path, string caption)
        {
            if (String.IsNullOrEmpty(path))
            {
                MessageBox.Show("请先选择CSS文件目录！", caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 把勾选的文件按相对路径复制到 path 下新建的备份目录（tag_时间）
        /// </summary>
        public static void BackupFiles(ListView list, string path, string tag, string caption)
        {
            // Full path plus exactly one trailing separator, so StartsWith matches only files
            // under the folder and Substring gives the part below it. For example, root C:\css\
            // and file C:\css\sub\a.css give sub\a.css.
            string root = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // The name has one-second resolution. The folder itself is only created by
            // CreateDirectory when a checked file is copied.
            string backupDir = Path.Combine(path, tag + "_" + DateTime.Now.ToString("yyyyMMddHHmmss"));
            foreach (ListViewItem item in list.Items)
            {
                if (!item.Checked)
                {
                    continue;
                }
                // Column 1 is the path column added by DrawColumns and holds the full file name.
                string fileName = item.SubItems[1].Text;
                // A file outside root is backed up by its bare name at the top of the backup
                // folder.
                string relative = fileName.StartsWith(root) ? fileName.Substring(root.Length) : Path.GetFileName(fileName);
                try
                {
                    string target = Path.Combine(backupDir, relative);
                    // Creates backupDir and any subfolder such as sub in one call, and does
                    // nothing if they already exist.
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    // Overwrite is false, so a name already present in the backup folder throws
                    // and is reported by the catch below.
                    System.IO.File.Copy(fileName, target, false);
                }
                catch (Exception err)
                {
                    // Each failing file gets its own message, and the loop goes on with the next
                    // checked item.
                    MessageBox.Show("备份失败：" + fileName + Environment.NewLine + err.Message, caption);
                }
            }
        }

        /// <summary>
        /// 横向解压：每条规则一行
        /// </summary>
        public static string StyleHorizontal(string contents)
        {
            return Format(contents, false);
        }

        /// <summary>
        /// 纵向解压：每条声明一行
        /// </summary>
        public static string StyleVertical(string contents)
        {
            return Format(contents, true);
        }

        private static string Format(string contents, bool vertical)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            // Null input is treated as empty, and empty or whitespace-only input returns "".
            WriteItems(sb, contents ?? "", ref i, 0, vertical);
            return sb.ToString();
        }

        /// <summary>
        /// 写出一层中的语句、注释、规则和块，直到该层的 } 或文本结束
        /// </summary>
        private static void WriteItems(StringBuilder sb, string css, ref int i, int level, bool vertical)
        {
            // Four spaces per nesting level: level 0 has none and level 1 has four.
            string indent = new string(' ', level * 4);
            while (i < css.Length)
            {
                int start = i;
                // Whitespace and stray semicolons between items produce nothing, so "a:b;;" leaves
                // no empty lines.
                if (Char.IsWhiteSpace(css[i]) || css[i] == ';')
                {
                    i++;
                }
                else if (css[i] == '}')
                {
                    // At top level an unmatched } is consumed and dropped. In a nested call it
                    // closes the block, and i is left just past it for the caller.
                    i++;
                    if (level > 0)
                    {
                        return;
                    }
                }
                else if (IsComment(css, i))
                {
                    i = Skip(css, i);
                    // A comment is copied verbatim on its own line. An unclosed comment runs to
                    // the end of the text.
                    sb.Append(indent).Append(css, start, i - start).Append(Environment.NewLine);
                }
                else
                {
                    // head runs to the first ; { or } outside strings, parentheses and comments.
                    // For example, in @charset "utf-8";body{ it stops at the ;.
                    i = ScanTo(css, i, ";{}");
                    string head = Clean(css.Substring(start, i - start));
                    // A head not followed by { is a statement. The ; or } is not consumed here:
                    // the loop skips a ;, and a } is left to close the enclosing block, as with
                    // @import "y"} inside @supports.
                    if (i == css.Length || css[i] != '{')
                    {
                        sb.Append(indent).Append(head).Append(';').Append(Environment.NewLine);
                    }
                    else if (HoldsRules(css, i + 1))
                    {
                        // 块中含有规则（如 @media）：单独一行，内容缩进一级
                        i++;
                        sb.Append(indent).Append(head).Append(" {").Append(Environment.NewLine);
                        // The recursive call consumes everything up to and including the matching
                        // }, so i then points past the whole block.
                        WriteItems(sb, css, ref i, level + 1, vertical);
                        sb.Append(indent).Append('}').Append(Environment.NewLine);
                    }
                    else
                    {
                        // Steps over the {; ReadDeclarations then consumes up to and including the
                        // closing }.
                        i++;
                        WriteRule(sb, head, ReadDeclarations(css, ref i), indent, vertical);
                    }
                }
            }
        }

        /// <summary>
        /// 从 i 起到 } 之前是否还有 {，即块中含有规则
        /// </summary>
        private static bool HoldsRules(string css, int i)
        {
            // Looks ahead on a copy of the index. "p{..." after @media screen{ meets { first and
            // returns true; "margin:0}" meets } first and returns false, as does an empty block
            // "x{}".
            i = ScanTo(css, i, "{}");
            return i < css.Length && css[i] == '{';
        }

        /// <summary>
        /// 读出规则中的声明和注释，直到 } 或文本结束
        /// </summary>
        private static List<string> ReadDeclarations(string css, ref int i)
        {
            List<string> parts = new List<string>();
            while (i < css.Length && css[i] != '}')
            {
                int start = i;
                if (Char.IsWhiteSpace(css[i]) || css[i] == ';')
                {
                    i++;
                }
                else if (IsComment(css, i))
                {
                    i = Skip(css, i);
                    // A comment inside a rule becomes its own part, unchanged.
                    parts.Add(css.Substring(start, i - start));
                }
                else
                {
                    // A declaration ends only at a ; or } outside strings and parentheses, so
                    // url(data:image/png;base64,AB==) and "A;B" stay whole.
                    i = ScanTo(css, i, ";}");
                    // Every declaration gets exactly one trailing ;, whether or not the source had
                    // one before the }.
                    parts.Add(Clean(css.Substring(start, i - start)) + ";");
                }
            }
            // Steps past the }. If the text ended first, i becomes Length + 1, which still ends
            // the callers' i < css.Length loops.
            i++;
            return parts;
        }

        private static void WriteRule(StringBuilder sb, string selector, List<string> parts, string indent, bool vertical)
        {
            // Horizontal gives "sel { a; b; }" and vertical puts each part on its own line, four
            // spaces deeper than the selector. A rule with no parts gives "sel { }" or "sel {"
            // followed by "}".
            sb.Append(indent).Append(selector).Append(" {");
            foreach (string part in parts)
            {
                if (vertical)
                {
                    sb.Append(Environment.NewLine).Append(indent).Append("    ").Append(part);
                }
                else
                {
                    sb.Append(' ').Append(part);
                }
            }
            sb.Append(vertical ? Environment.NewLine + indent + "}" : " }").Append(Environment.NewLine);
        }

        /// <summary>
        /// 找到引号、括号和注释之外的第一个停止符，没有时返回文本长度
        /// </summary>
        private static int ScanTo(string css, int i, string stops)
        {
            // Counts open parentheses so that stop characters inside them are ignored. An extra )
            // never drives the count below zero.
            int parens = 0;
            while (i < css.Length && (parens > 0 || stops.IndexOf(css[i]) < 0))
            {
                if (css[i] == '(')
                {
                    parens++;
                }
                else if (css[i] == ')' && parens > 0)
                {
                    parens--;
                }
                // Skip moves over a whole string or comment at once, so nothing inside them is
                // checked against stops or parens.
                i = Skip(css, i);
            }
            return i;
        }

        /// <summary>
        /// 跳过从 i 开始的字符串、注释或单个字符
        /// </summary>
        private static int Skip(string css, int i)
        {
            if (css[i] == '"' || css[i] == '\'')
            {
                // A backslash skips the next character, so an escaped quote does not close the
                // string. An unclosed string runs to the end of the text.
                int j = i + 1;
                while (j < css.Length && css[j] != css[i])
                {
                    j += css[j] == '\\' ? 2 : 1;
                }
                // After a trailing backslash j can pass the end by one, so the result is capped at
                // Length.
                return Math.Min(j + 1, css.Length);
            }
            if (IsComment(css, i))
            {
                int end = css.IndexOf("*/", i + 2, StringComparison.Ordinal);
                return end < 0 ? css.Length : end + 2;
            }
            return i + 1;
        }

        private static bool IsComment(string css, int i)
        {
            // Checks the bounds first, so a / at the very end is not read past.
            return css[i] == '/' && i + 1 < css.Length && css[i + 1] == '*';
        }

        /// <summary>
        /// 去掉首尾空白，引号和注释之外的连续空白变成一个空格
        /// </summary>
        private static string Clean(string text)
        {
            // Each run of whitespace becomes one space, while strings and comments are copied
            // whole through Skip, so "p  q" keeps both spaces. Trim then drops any leading or
            // trailing space. For example, "  a  >\n b" gives "a > b".
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < text.Length)
            {
                if (Char.IsWhiteSpace(text[i]))
                {
                    while (i < text.Length && Char.IsWhiteSpace(text[i]))
                    {
                        i++;
                    }
                    sb.Append(' ');
                }
                else
                {
                    int next = Skip(text, i);
                    sb.Append(text, i, next - i);
                    i = next;
                }
            }
            return sb.ToString().Trim();
        }
    }
}
