// Stand-in for the ARongCode utility library's ARongCode.Controls, which can't be had:
// a small working replacement holding only the members css_Compressor calls.
using System.Windows.Forms;

namespace ARongCode.Controls
{
    public static class FolderBrowser
    {
        /// <summary>
        /// 显示目录对话框，确定时返回所选目录，否则返回 null
        /// </summary>
        public static string SelectPath(FolderBrowserDialog dialog)
        {
            return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedPath : null;
        }
    }

    public static class FListView
    {
        /// <summary>
        /// 全选
        /// </summary>
        public static void SelectAll(ListView list)
        {
            foreach (ListViewItem item in list.Items)
            {
                item.Checked = true;
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        public static void UnSelect(ListView list)
        {
            foreach (ListViewItem item in list.Items)
            {
                item.Checked = !item.Checked;
            }
        }
    }
}
