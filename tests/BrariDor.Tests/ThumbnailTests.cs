using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrariDor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrariDor.Tests
{
    /// <summary>
    /// Opens the real main window as Program does and reaches its private controls and handlers.
    /// </summary>
    static class Window
    {
        public static ThumbnailForm Open()
        {
            ThumbnailForm form = new ThumbnailForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(this ThumbnailForm form, string name)
        {
            return (T)typeof(ThumbnailForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        public static void Press(this ThumbnailForm form, string handler)
        {
            typeof(ThumbnailForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        public static Bitmap Preview(this ThumbnailForm form)
        {
            return (Bitmap)form.Get<PictureBox>("pictureBox1").Image;
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "braridor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }

    public class ThumbnailTests
    {
        static readonly Color Grey = Color.FromArgb(128, 128, 128);

        static void SaveJpeg(string path, int width, int height)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (Bitmap b = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Teal);
                b.Save(path, ImageFormat.Jpeg);
            }
        }

        static void AssertColor(Color expected, Color actual, int tolerance = 8)
        {
            Assert.True(Math.Abs(expected.R - actual.R) <= tolerance && Math.Abs(expected.G - actual.G) <= tolerance && Math.Abs(expected.B - actual.B) <= tolerance, "expected " + expected + ", got " + actual);
        }

        [Fact]
        public void StartDrawsThePreviewFromTheSampleAtTheSetSize()
        {
            using (ThumbnailForm form = Window.Open())
            {
                Assert.Equal(3, form.Get<TabControl>("tabControl1").TabPages.Count);
                Bitmap preview = form.Preview();
                Assert.Equal(new Size(int.Parse(form.Get<TextBox>("textBoxWidth").Text), int.Parse(form.Get<TextBox>("textBoxHeight").Text)), preview.Size);
                AssertColor(Grey, preview.GetPixel(preview.Width / 2, preview.Height / 2));
                Assert.Contains(form.Get<ToolStripProgressBar>("toolStripProgressBar1"), form.Get<StatusStrip>("statusStrip1").Items.Cast<ToolStripItem>());
            }
        }

        [Fact]
        public void HelpTabExplainsBothTabs()
        {
            using (ThumbnailForm form = Window.Open())
            {
                string help = form.Get<RichTextBox>("richTextBox1").Text;
                Assert.Contains("生成缩略图", help);
                Assert.Contains("开始改名", help);
            }
        }

        [Fact]
        public void BatchWritesThumbnailsSkipsAndMirrorsIntoTheOutputFolder()
        {
            string root = Window.TempDir();
            string output = Window.TempDir();
            try
            {
                SaveJpeg(Path.Combine(root, "a.jpg"), 200, 100);
                SaveJpeg(Path.Combine(root, "sub", "b.jpg"), 100, 200);
                SaveJpeg(Path.Combine(root, "skip_c.jpg"), 80, 80);
                SaveJpeg(Path.Combine(root, "d.jpg"), 80, 80);
                File.WriteAllText(Path.Combine(root, "s_d.png"), "already there");
                using (ThumbnailForm form = Window.Open())
                {
                    form.Get<TextBox>("TextBoxSelectDir").Text = root;
                    form.Get<TextBox>("tbFileExt").Text = "*.jpg";
                    form.Get<TextBox>("tbNotPre").Text = "^skip_";
                    form.Get<TextBox>("textBoxPrefix").Text = "s_";
                    form.Get<TextBox>("textBoxWidth").Text = "50";
                    form.Get<TextBox>("textBoxHeight").Text = "40";
                    form.Get<ComboBox>("cobMode").SelectedIndex = 4;
                    form.Get<ComboBox>("comboBoxThumbFormat").SelectedIndex = 2;
                    form.Press("btnCreateThumbnail_Click");

                    using (Image a = Image.FromFile(Path.Combine(root, "s_a.png")))
                    {
                        Assert.Equal(new Size(50, 40), a.Size);
                        Assert.Equal(ImageFormat.Png.Guid, a.RawFormat.Guid);
                    }
                    Assert.True(File.Exists(Path.Combine(root, "sub", "s_b.png")));
                    Assert.False(File.Exists(Path.Combine(root, "s_skip_c.png")));
                    Assert.Equal("already there", File.ReadAllText(Path.Combine(root, "s_d.png")));
                    string skipped = form.Get<RichTextBox>("rtbEx").Text;
                    Assert.Contains("s_skip_c.png 已存在", skipped);
                    Assert.Contains("s_d.png 已存在", skipped);
                    Assert.Contains(Path.Combine(root, "sub", "s_b.png"), form.Get<RichTextBox>("rtbMessage").Text);
                    ToolStripProgressBar bar = form.Get<ToolStripProgressBar>("toolStripProgressBar1");
                    Assert.Equal(4, bar.Maximum);
                    Assert.Equal(4, bar.Value);
                    Assert.Equal("操作完毕！", form.Get<ToolStripStatusLabel>("toolStripStatusLabel1").Text);

                    // An output folder mirrors the tree; an empty skip pattern skips nothing. A
                    // click on the create button while the batch runs starts no second batch.
                    form.Get<TextBox>("tbThumbDir").Text = output;
                    form.Get<TextBox>("tbNotPre").Text = "";
                    Button create = form.Get<Button>("btnCreateThumbnail");
                    create.Enabled = true;
                    bool clicked = false;
                    form.Get<RichTextBox>("rtbMessage").TextChanged += (s, e) => { if (!clicked) { clicked = true; create.PerformClick(); } };
                    form.Press("btnCreateThumbnail_Click");
                    Assert.True(clicked);
                    Assert.True(create.Enabled);
                    Assert.Equal(4, bar.Value);
                    Assert.True(File.Exists(Path.Combine(output, "s_a.png")));
                    Assert.True(File.Exists(Path.Combine(output, "sub", "s_b.png")));
                    Assert.True(File.Exists(Path.Combine(output, "s_skip_c.png")));
                }
            }
            finally
            {
                Directory.Delete(root, true);
                Directory.Delete(output, true);
            }
        }

        [Fact]
        public void EachFormatIsSavedAsThatFormat()
        {
            string root = Window.TempDir();
            try
            {
                SaveJpeg(Path.Combine(root, "p.jpg"), 60, 60);
                using (ThumbnailForm form = Window.Open())
                {
                    form.Get<TextBox>("TextBoxSelectDir").Text = root;
                    form.Get<TextBox>("tbFileExt").Text = "p.jpg";
                    ImageFormat[] formats = { ImageFormat.Jpeg, ImageFormat.Gif, ImageFormat.Png, ImageFormat.Bmp, ImageFormat.Tiff };
                    string[] extensions = { "jpg", "gif", "png", "bmp", "tif" };
                    for (int i = 0; i < formats.Length; i++)
                    {
                        form.Get<ComboBox>("comboBoxThumbFormat").SelectedIndex = i;
                        form.Press("btnCreateThumbnail_Click");
                        using (Image thumb = Image.FromFile(Path.Combine(root, "s_p." + extensions[i])))
                        {
                            Assert.Equal(formats[i].Guid, thumb.RawFormat.Guid);
                        }
                    }
                }
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void EachScaleModeGivesItsSize()
        {
            using (ThumbnailForm form = Window.Open())
            {
                form.Get<TextBox>("textBoxWidth").Text = "120";
                form.Get<TextBox>("textBoxHeight").Text = "60";
                // The sample is 400 x 300: Auto, Cut, WidthFirst, HightFirst, Constraint.
                Size[] sizes = { new Size(80, 60), new Size(120, 60), new Size(120, 90), new Size(80, 60), new Size(120, 60) };
                for (int i = 0; i < sizes.Length; i++)
                {
                    form.Get<ComboBox>("cobMode").SelectedIndex = i;
                    Assert.Equal(sizes[i], form.Preview().Size);
                }
            }
        }

        [Fact]
        public void CutTakesTheUndistortedCentre()
        {
            using (ThumbnailForm form = Window.Open())
            using (Bitmap striped = new Bitmap(300, 100))
            {
                using (Graphics g = Graphics.FromImage(striped))
                {
                    g.Clear(Color.Red);
                    g.FillRectangle(Brushes.Lime, 100, 0, 100, 100);
                }
                form.Get<TextBox>("textBoxWidth").Text = "50";
                form.Get<TextBox>("textBoxHeight").Text = "50";
                form.Get<ComboBox>("cobMode").SelectedIndex = 1;
                Bitmap cut = (Bitmap)form.ProcessImage(striped);
                Assert.Equal(new Size(50, 50), cut.Size);
                AssertColor(Color.Lime, cut.GetPixel(2, 25));
                AssertColor(Color.Lime, cut.GetPixel(47, 25));
            }
        }

        [Fact]
        public void CornersAndBorderRedrawThePreview()
        {
            using (ThumbnailForm form = Window.Open())
            {
                form.Get<Label>("lbCornerColor").BackColor = Color.Red;
                form.Get<CheckBox>("cbCorner").Checked = true;
                form.Get<TextBox>("tbCornerSize").Text = "20";
                Bitmap preview = form.Preview();
                AssertColor(Color.Red, preview.GetPixel(1, 1));
                AssertColor(Color.Red, preview.GetPixel(preview.Width - 2, preview.Height - 2));
                AssertColor(Grey, preview.GetPixel(20, 1));
                AssertColor(Grey, preview.GetPixel(preview.Width / 2, preview.Height / 2));

                form.Get<CheckBox>("cbCorner").Checked = false;
                form.Get<Label>("lbBorderColor").BackColor = Color.Blue;
                form.Get<CheckBox>("cbBorder").Checked = true;
                form.Get<TextBox>("tbBorderWidth").Text = "6";
                preview = form.Preview();
                AssertColor(Color.Blue, preview.GetPixel(3, preview.Height / 2));
                AssertColor(Color.Blue, preview.GetPixel(preview.Width / 2, preview.Height - 3));
                AssertColor(Grey, preview.GetPixel(10, preview.Height / 2));

                // With corners on as well, the border follows the rounded corner.
                form.Get<CheckBox>("cbCorner").Checked = true;
                preview = form.Preview();
                AssertColor(Color.Red, preview.GetPixel(1, 1));
                AssertColor(Color.Blue, preview.GetPixel(3, preview.Height / 2));
            }
        }

        [Fact]
        public void WatermarksLandAtTheirPositions()
        {
            using (ThumbnailForm form = Window.Open())
            {
                Bitmap mark = new Bitmap(10, 10);
                using (Graphics g = Graphics.FromImage(mark)) g.Clear(Color.Blue);
                form.Get<PictureBox>("pbWaterMark").Image = mark;
                form.Get<CheckBox>("cbWaterMark").Checked = true;
                form.Get<ComboBox>("cbMarkPosition").SelectedIndex = 3;
                Bitmap preview = form.Preview();
                AssertColor(Color.Blue, preview.GetPixel(preview.Width - 5, preview.Height - 5));
                AssertColor(Grey, preview.GetPixel(5, 5));
                form.Get<ComboBox>("cbMarkPosition").SelectedIndex = 8;
                preview = form.Preview();
                AssertColor(Color.Blue, preview.GetPixel(preview.Width / 2, preview.Height / 2));
                AssertColor(Grey, preview.GetPixel(preview.Width - 5, preview.Height - 5));

                form.Get<CheckBox>("cbWaterMark").Checked = false;
                form.Get<Label>("lbFontWaterMarkColor").BackColor = Color.Red;
                form.Get<Label>("lbFontWaterMarkFont").Font = new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold);
                form.Get<TextBox>("tbFontWaterMarkText").Text = "WWW";
                form.Get<CheckBox>("cbFontWaterMark").Checked = true;
                form.Get<ComboBox>("cbFontMarkPosition").SelectedIndex = 2;
                preview = form.Preview();
                Assert.True(CountRed(preview, 0, preview.Height / 2, preview.Width / 2, preview.Height) > 20);
                Assert.Equal(0, CountRed(preview, 0, 0, preview.Width, preview.Height / 2));
            }
        }

        static int CountRed(Bitmap image, int left, int top, int right, int bottom)
        {
            int count = 0;
            for (int x = left; x < right; x++)
                for (int y = top; y < bottom; y++)
                    if (image.GetPixel(x, y).R > 200 && image.GetPixel(x, y).G < 80) count++;
            return count;
        }
    }
}
