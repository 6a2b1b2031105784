/*
 * Drives MainForm through its private fields and click handlers, reached by reflection, and checks
 * the results on disk and in its controls. Each test gets a new shown form and its own temp
 * folder, and Dispose removes both. Call runs a handler while a WinForms timer closes any other
 * open Form and records that form's caption. ChooseFolder sets the subfolder checkbox and the
 * folder dialog's path before clicking the select button.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace css_Compressor.Tests
{
    /// <summary>
    /// 通过 MainForm 自己的控件和事件测试每项功能；模态对话框由定时器代为回答
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts with its own form and
        /// folder.
        /// </summary>
        private readonly MainForm form = new MainForm();
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public MainFormTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        private T Get<T>(string name)
        {
            // Reads a private instance field by its designer name and casts it to T, so a renamed
            // control makes the lookup fail.
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// 调用私有方法；其间出现的对话框：accept 时按确定，否则按取消。返回对话框的标题
        /// </summary>
        private string Call(string method, bool accept, params object[] args)
        {
            string caption = null;
            // A WinForms timer ticks on the UI thread, so its Tick also runs while a handler
            // blocks in a modal dialog's message loop.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // Takes a snapshot with ToArray, because closing a form changes
                    // Application.OpenForms while it is being enumerated. If several forms close,
                    // caption keeps the last one's text.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                    {
                        caption = dialog.Text;
                        (accept ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
                    }
                };
                timer.Start();
                // Blocks until the handler returns. The timer is disposed right after, and null is
                // returned if no form was seen.
                typeof(MainForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
            }
            return caption;
        }

        private string[] ListedFiles(bool checkedOnly = false)
        {
            // Returns the full paths from column 1, sorted so they compare against arrays built in
            // any order. With checkedOnly, only ticked items are returned.
            return Get<ListView>("listViewFiles").Items.Cast<ListViewItem>()
                .Where(item => item.Checked || !checkedOnly).Select(item => item.SubItems[1].Text).OrderBy(n => n).ToArray();
        }

        private string Write(string name, string contents)
        {
            string file = Path.Combine(dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, contents);
            return file;
        }

        private void ChooseFolder(bool withSubDirs, bool accept = true)
        {
            Get<CheckBox>("chbGetSubDir").Checked = withSubDirs;
            Get<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = dir;
            // Handlers are called with sender null and EventArgs.Empty. accept false is the case
            // where the list is expected to stay as it was.
            Call("btnSelectPath_Click", accept, null, EventArgs.Empty);
        }

        [Fact]
        public void StartShowsTitleColumnsAndIcon()
        {
            Assert.Equal("CSS unCompressor(CSS解压器)", form.Text);
            Assert.Equal(2, Get<ListView>("listViewFiles").Columns.Count);
            Assert.NotNull(form.Icon);
        }

        [Fact]
        public void ChoosingFolderListsItsCssFilesTickedAndCancelKeepsList()
        {
            string a = Write("a.css", ""), b = Write("sub/b.css", "");
            ChooseFolder(true);
            Assert.Equal(dir, Get<TextBox>("tbPath").Text);
            // With subfolders on, every found file is expected to be listed and ticked.
            Assert.Equal(new[] { a, b }, ListedFiles(true));
            ChooseFolder(false);
            Assert.Equal(new[] { a }, ListedFiles());
            ChooseFolder(true, false);
            Assert.Equal(new[] { a }, ListedFiles());
        }

        [Fact]
        public void SelectAllTicksEveryFileAndUnSelectInvertsTicks()
        {
            string a = Write("a.css", ""), b = Write("b.css", "");
            ChooseFolder(false);
            Get<ListView>("listViewFiles").Items[0].Checked = false;
            // Finds which path went unticked, since the list order is not fixed.
            string untickedFirst = ListedFiles().Except(ListedFiles(true)).Single();
            Get<CheckBox>("chbUnSelect").Checked = true;
            // Inverting the ticks should leave only that one file ticked.
            Assert.Equal(new[] { untickedFirst }, ListedFiles(true));
            Get<CheckBox>("chbSelectAll").Checked = true;
            Assert.Equal(new[] { a, b }, ListedFiles(true));
        }

        [Fact]
        public void UncompressRewritesOnlyTickedFilesAfterFolderIsChosen()
        {
            string a = Write("a.css", "a{b:c;d:e}"), b = Write("b.css", "b{c:d}");
            Get<RadioButton>("radioVertical").Checked = true;
            Get<CheckBox>("chbBakFiles").Checked = false;
            // Before any folder is chosen, a click is expected to raise a form with the main title
            // and leave a.css untouched.
            Assert.Equal("CSS unCompressor(CSS解压器)", Call("btnCompress_Click", true, null, EventArgs.Empty));
            Assert.Equal("a{b:c;d:e}", File.ReadAllText(a));

            ChooseFolder(false);
            // Unticks b.css so that only a.css should be rewritten.
            Get<ListView>("listViewFiles").Items.Cast<ListViewItem>().Single(item => item.SubItems[1].Text == b).Checked = false;
            Call("btnCompress_Click", true, null, EventArgs.Empty);
            string nl = Environment.NewLine;
            Assert.Equal("a {" + nl + "    b:c;" + nl + "    d:e;" + nl + "}" + nl, File.ReadAllText(a));
            // The first byte is 'a', so no byte order mark was written.
            Assert.Equal((byte)'a', File.ReadAllBytes(a)[0]);
            Assert.Equal("b{c:d}", File.ReadAllText(b));
            // With backup unchecked, no backup folder may appear.
            Assert.Empty(Directory.GetDirectories(dir));

            // 读不到的文件不写回，其余勾选的文件照常解压
            Write("a.css", "a{b:c;d:e}");
            ChooseFolder(false);
            ListView list = Get<ListView>("listViewFiles");
            // Deleting the first listed file makes it unreadable. It is expected not to be created
            // again, while the other ticked file is still reformatted.
            File.Delete(list.Items[0].SubItems[1].Text);
            Call("btnCompress_Click", true, null, EventArgs.Empty);
            Assert.False(File.Exists(list.Items[0].SubItems[1].Text));
            Assert.EndsWith("}" + nl, File.ReadAllText(list.Items[1].SubItems[1].Text));
        }

        [Fact]
        public void TextModeShowsOneTextBoxAndUncompressesItsText()
        {
            Get<RadioButton>("radioFromTxt").Checked = true;
            Get<RadioButton>("radioFromFile").Checked = true;
            // Switching modes twice checks that returning to text mode still leaves exactly one
            // RichTextBox on the form.
            Get<RadioButton>("radioFromTxt").Checked = true;
            Assert.False(Get<Panel>("panelFile").Visible);
            RichTextBox rich = form.Controls.OfType<RichTextBox>().Single();
            Assert.Same(Get<RichTextBox>("rich"), rich);
            rich.Text = "a{b:c}";
            ChooseFolder(false);
            Call("btnCompress_Click", true, null, EventArgs.Empty);
            // The RichTextBox stores line ends as \n, so they are restored to NewLine before
            // comparing. Although a folder was chosen, the box text is what gets converted.
            Assert.Equal("a { b:c; }" + Environment.NewLine, rich.Text.Replace("\n", Environment.NewLine));
        }

        [Fact]
        public void BackUpCopiesTickedFilesAtRelativePathsBeforeUncompressing()
        {
            Write("a.css", "a{b:c}");
            Write("sub/a.css", "s{t:u}");
            string c = Write("c.css", "c{d:e}");
            ChooseFolder(true);
            Get<ListView>("listViewFiles").Items.Cast<ListViewItem>().Single(item => item.SubItems[1].Text == c).Checked = false;
            Call("btnCompress_Click", true, null, EventArgs.Empty);
            // Exactly one backup folder is expected, named with the compression tag.
            string backup = Directory.GetDirectories(dir, "compression_*").Single();
            Assert.Equal(new[] { "a.css", Path.Combine("sub", "a.css") },
                Directory.GetFiles(backup, "*", SearchOption.AllDirectories).Select(f => f.Substring(backup.Length + 1)).OrderBy(n => n));
            Assert.Equal("a{b:c}", File.ReadAllText(Path.Combine(backup, "a.css")));
            Assert.Equal("s{t:u}", File.ReadAllText(Path.Combine(backup, "sub", "a.css")));
            // The backup holds the old text, and the original a.css is then rewritten in the
            // default horizontal style.
            Assert.Equal("a { b:c; }" + Environment.NewLine, File.ReadAllText(Path.Combine(dir, "a.css")));
        }
    }
}
