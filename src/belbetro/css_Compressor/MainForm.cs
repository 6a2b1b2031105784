/*
 * A WinForms tool that reformats CSS text, either rewriting the selected .css files under a chosen
 * folder or transforming text typed into an on-form RichTextBox. Choosing a folder fills
 * listViewFiles with one row per file, keeping the full path in SubItems[1]. The compress button
 * later reads that path for each checked row. Both modes pass text through SelectUnCompressStyle,
 * which picks the horizontal or vertical BaseLib transform from the style radio buttons. The
 * fields path and rich are shared between the handlers and stay null until a folder is picked or
 * the mode is first switched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Css.Common;
using ARongCode.IO;
using ARongCode;
using ARongCode.Controls;

namespace css_Compressor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Copied from chbGetSubDir only when a folder is picked, so toggling that box later has no
        /// effect until the folder is chosen again.
        /// </summary>
        private bool isGetSubDir = false;
        /// <summary>
        /// Used as both the window title and the caption of every message box the form shows.
        /// </summary>
        private readonly static string ApplicationName = "CSS unCompressor(CSS解压器)";
        /// <summary>
        /// Css文件目录
        /// </summary>
        private String path = null;
        /// <summary>
        /// Text-mode editor, created lazily by radioFromFile_CheckedChanged rather than by the
        /// designer.
        /// </summary>
        private RichTextBox rich = null;
        public MainForm()
        {
            InitializeComponent();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            this.Text = MainForm.ApplicationName;
            this.DrawColumns();            
        }

        /// <summary>
        /// 选择Css目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectPath_Click(object sender, EventArgs e)
        {
            path = ARongCode.Controls.FolderBrowser.SelectPath(folderBrowserDialog1);
            if (path != null && path != "")
            {
                tbPath.Text = path;

                isGetSubDir = chbGetSubDir.Checked;

                // Clearing first stops a second folder pick from appending to the previous list.
                BaseLib.ClearListViewItems(listViewFiles);
                //从对话框返回的路径，获取.css的文件名
                FileInfo[] files = BaseLib.CssFilesName(path, isGetSubDir);
                for (int i = 0; i < files.Length; i++)
                {
                    FileInfo file = files[i];
                    // The first column is left empty and the full path goes into the second
                    // column, which btnCompress_Click reads back as SubItems[1].
                    ListViewItem item = new ListViewItem();
                    item.SubItems.Add(file.FullName);
                    listViewFiles.Items.Add(item);
                }
                SelectAll();
            }
        }

        /// <summary>
        /// 初始化ListViewFiles控件
        /// </summary>
        private void DrawColumns()
        {
            BaseLib.DrawColumns(listViewFiles);
        }
        /// <summary>
        /// 文本方式选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioFromTxt_CheckedChanged(object sender, EventArgs e)
        {
            panelFile.Visible = false;
        }

        /// <summary>
        /// 文件方式选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioFromFile_CheckedChanged(object sender, EventArgs e)
        {
            panelFile.Visible = true;
            // CheckedChanged fires on both check and uncheck, so this runs when switching to text
            // mode too; the ?? reuses one box instead of creating a new one on each switch.
            rich = rich ?? new RichTextBox();
            // Same size and location as panelFile, so the editor occupies the area the file list
            // leaves when hidden.
            rich.Size = new Size(496, 205);
            rich.Location = new Point(12, 107);
            this.Controls.Add(rich);
        }

        /// <summary>
        /// 解压按钮。备份，读文件，被压缩文件内容替换文件文本，保存文件，释放。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCompress_Click(object sender, EventArgs e)
        {
            // The folder check also applies in text mode, so a folder must be chosen before typed
            // text can be converted.
            if (!BaseLib.EmptyPath(path, MainForm.ApplicationName))
            {

                if (radioFromFile.Checked)
                {
                    if (chbBakFiles.Checked)
                    {
                        // Backup runs before any file is rewritten.
                        BackUp();
                    }
                    try
                    {
                        for (int i = 0; i < listViewFiles.Items.Count; i++)
                        {
                            if (listViewFiles.Items[i].Checked)
                            {
                                UnCompress(listViewFiles.Items[i].SubItems[1].Text);
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        // An exception escaping UnCompress ends the loop, so later checked files
                        // stay untouched and the success message is skipped.
                        MessageBox.Show(err.Message,MainForm.ApplicationName);
                        return;
                    }
                }
                else
                {
                    // rich is non-null here, because reaching text mode unchecks radioFromFile and
                    // that handler creates the box.
                    rich.Text = SelectUnCompressStyle(rich.Text);
                }

                MessageBox.Show("解压成功！", MainForm.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 解压
        /// </summary>
        /// <param name="fileName"></param>
        private void UnCompress(string fileName)
        {
            String contents = null;
            try
            {
                // The reader is disposed before WriteToFile runs, so the file is closed again
                // before it is overwritten at the same path.
                using (StreamReader rd = new StreamReader(fileName, Encoding.Default))
                {
                    contents = rd.ReadToEnd();
                    contents = SelectUnCompressStyle(contents);
                }
            }
            catch (Exception err)
            {
                // A read or conversion error is reported here and the file is left as it was, so
                // the caller's loop goes on with the next file.
                MessageBox.Show(err.Message);
                return;
            }
            ARongCode.IO.File.WriteToFile(fileName, contents);
        }

        /// <summary>
        ///  选择解压方式
        /// </summary>
        /// <returns></returns>
        private String SelectUnCompressStyle(String contents)
        {
            // Both buttons sit in panelStyle as one radio group, so at most one of the two
            // transforms is applied.
            if (radioHorizontal.Checked)
            {
                contents = StyleHorizontal(contents);
            }

            if (radioVertical.Checked)
            {
                contents = StyleVertical(contents);
            }
            return contents;
        }

        /// <summary>
        /// 横向解压
        /// </summary>
        /// <param name="contents"></param>
        private String StyleHorizontal(String contents)
        {
            return BaseLib.StyleHorizontal(contents);
        }

        /// <summary>
        /// 纵向解压
        /// </summary>
        /// <param name="contents"></param>
        private String StyleVertical(String contents)
        {
            return BaseLib.StyleVertical(contents);
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbUnSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Fires on both check and uncheck, so every click of this box runs the inversion.
            FListView.UnSelect(listViewFiles);
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            SelectAll();
        }

        private void SelectAll()
        {
            FListView.SelectAll(listViewFiles);
        }

        private void BackUp()
        {
            BaseLib.BackupFiles(listViewFiles, path, "compression", MainForm.ApplicationName);
        }
    }
}
