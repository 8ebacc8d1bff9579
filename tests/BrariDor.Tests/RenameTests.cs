using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BrariDor;
using Xunit;

namespace BrariDor.Tests
{
    public class RenameTests
    {
        [Fact]
        public void RenameRenamesMatchingFilesThroughTheTree()
        {
            string root = Window.TempDir();
            try
            {
                Directory.CreateDirectory(Path.Combine(root, "sub"));
                File.WriteAllText(Path.Combine(root, "a.jpg"), "a");
                File.WriteAllText(Path.Combine(root, "b.txt"), "b");
                File.WriteAllText(Path.Combine(root, "sub", "c.JPG"), "c");
                using (ThumbnailForm form = Window.Open())
                {
                    // Cancelling the folder dialog keeps the folder, though the dialog holds another.
                    form.Get<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = Path.GetTempPath();
                    form.Get<TextBox>("textBoxRenamePath").Text = root;
                    Timer cancel = new Timer { Interval = 200 };
                    cancel.Tick += (s, e) => { foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) { cancel.Stop(); open.DialogResult = DialogResult.Cancel; } };
                    cancel.Start();
                    form.Press("btnRenameSelectDir_Click");
                    Assert.Equal(root, form.Get<TextBox>("textBoxRenamePath").Text);
                    form.Get<TextBox>("tbRenameExt").Text = "jpg";
                    form.Get<TextBox>("tbAutoNumIni").Text = "7";
                    form.Get<TextBox>("tbAutoNumFormat").Text = "{##}";
                    form.Press("btnReFormatDir_Click");
                    form.Get<TextBox>("tbRenameFormat").Text += "-";
                    form.Press("btnReFormatOriName_Click");
                    // A click on the rename button while the rename runs starts no second rename.
                    form.Get<TabControl>("tabControl1").SelectedIndex = 1;
                    Button start = form.Get<Button>("btnRename");
                    bool clicked = false;
                    form.Get<RichTextBox>("rtbRenameMessage").TextChanged += (s, e) => { if (!clicked) { clicked = true; start.PerformClick(); } };
                    form.Press("btnRename_Click");
                    Assert.True(clicked);
                    Assert.True(start.Enabled);

                    string rootName = Path.GetFileName(root);
                    Assert.Equal(new[] { "b.txt", rootName + "-a07.jpg" }, Directory.GetFiles(root).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
                    Assert.Equal(new[] { "sub-c07.JPG" }, Directory.GetFiles(Path.Combine(root, "sub")).Select(Path.GetFileName));
                    Assert.Equal("a", File.ReadAllText(Path.Combine(root, rootName + "-a07.jpg")));
                    string log = form.Get<RichTextBox>("rtbRenameMessage").Text;
                    Assert.Contains(Path.Combine(root, "a.jpg"), log);
                    Assert.Contains(Path.Combine(root, "sub", "c.JPG"), log);
                    Assert.Equal(" 操作完成！", form.Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text);
                }
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void ExampleFollowsThePattern()
        {
            using (ThumbnailForm form = Window.Open())
            {
                form.Get<Label>("labelExampleOri").Text = @"D:\照片\旅行\IMG_0001.jpg";
                form.Press("btnReFormatDir_Click");
                form.Press("btnReFormatOriName_Click");
                Assert.Equal("旅行IMG_0001001.jpg", form.Get<Label>("labelExample").Text);
                form.Press("btnClearTbRenameFormat_Click");
                form.Press("btnReFormatYear_Click");
                Assert.Equal(DateTime.Now.ToString("yyyy") + "001.jpg", form.Get<Label>("labelExample").Text);
                // A start number that isn't a number leaves the example as it was.
                form.Get<TextBox>("tbAutoNumIni").Text = "";
                form.Press("btnReFormatMonth_Click");
                Assert.Equal(DateTime.Now.ToString("yyyy") + "001.jpg", form.Get<Label>("labelExample").Text);
            }
        }

        [Fact]
        public void PlaceholdersShareOneMoment()
        {
            string name = rename.renameFile("/photos/trip/a.b.jpg", "{year}{month}{day}{hour}{minute}{second}{millisecond}_{fullDate}", 1);
            Match m = Regex.Match(name, @"^(\d{17})_(\d{17})\.jpg$");
            Assert.True(m.Success, name);
            Assert.Equal(m.Groups[1].Value, m.Groups[2].Value);
            Assert.Equal("trip_a.b.jpg", rename.renameFile("/photos/trip/a.b.jpg", "{dir}_{oriName}", 1));
        }

        [Fact]
        public void CounterWidthsPadButNeverCut()
        {
            for (int width = 1; width <= 9; width++)
            {
                Assert.Equal(7.ToString(new string('0', width)) + ".jpg", rename.renameFile("/p/x.jpg", "{" + new string('#', width) + "}", 7));
            }
            Assert.Equal("123.jpg", rename.renameFile("/p/x.jpg", "{##}", 123));
        }

        [Fact]
        public void NameWithoutDotGetsNoExtension()
        {
            Assert.Equal("x1", rename.renameFile("/p/readme", "x{#}", 1));
            Assert.Equal("readme1", rename.renameFile("/p/readme", "{oriName}{#}", 1));
        }
    }
}
