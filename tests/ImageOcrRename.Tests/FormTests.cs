/*
 * Drives the real form1 window from xUnit: it runs the form on its own STA thread and pushes
 * buttons, mouse and drop events through the same handlers the program uses. Each test starts with
 * a fresh setup. The image and log folders beside the assembly are wiped, the working directory
 * becomes a temporary folder, and that folder gets a setting.xml holding one preset. A WinForms
 * timer closes any modal dialog with the current answer and records its title, so tests can assert
 * on the list of dialog titles. Private controls are reached by field name through reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using ImageOcrRename;
using Xunit;

// form1を画面に出して、ボタン・マウス・ドロップをプログラムと同じ経路で操作する
public class FormTests : IDisposable
{
    /// <summary>
    /// Folders form1 is expected to pick at start, relative to the assembly's directory; they are
    /// static, so all tests share and reset them.
    /// </summary>
    static readonly string exeDir = Path.GetDirectoryName(typeof(form1).Assembly.Location);
    static readonly string imageDir = Path.Combine(exeDir, "image");
    static readonly string logDir = Path.Combine(exeDir, "log");
    readonly string work = Path.Combine(Path.GetTempPath(), "ocrtest_" + Guid.NewGuid().ToString("N"));
    readonly string oldDir = Environment.CurrentDirectory;

    // 表示されたダイアログのタイトルと、そこで押す答え
    readonly List<string> dialogs = new List<string>();
    /// <summary>
    /// Closing the dialogs with this value lets a test choose its answer per case; it must be set
    /// before the press that opens the dialog.
    /// </summary>
    DialogResult answer = DialogResult.Yes;

    public FormTests()
    {
        // Each folder is deleted and recreated so files left by an earlier test cannot change file
        // counts or log lookups.
        foreach (string d in new[] { imageDir, logDir })
        {
            if (Directory.Exists(d)) Directory.Delete(d, true);
            Directory.CreateDirectory(d);
        }
        Directory.CreateDirectory(work);
        // setting.xml is written and read relative to this directory, so presets stay inside the
        // temporary folder and Presets() reads the same file.
        Environment.CurrentDirectory = work;
        File.WriteAllText("setting.xml", "<presets>\n<preset><name>p1</name><position>1,2,3,4</position></preset>\n</presets>");
    }

    public void Dispose()
    {
        Environment.CurrentDirectory = oldDir;
        // Dispose runs after every test, so this removes the temporary folder and any setting.xml
        // changes made in it.
        Directory.Delete(work, true);
    }

    // 白地に黒で文字を描いた画像を作る
    static string Img(string folder, string name, int w, int h, params (string text, int x, int y)[] words)
    {
        string path = Path.Combine(folder, name);
        using (var bmp = new Bitmap(w, h))
        using (var g = Graphics.FromImage(bmp))
        using (var font = new Font("IPAGothic", 48, GraphicsUnit.Pixel))
        {
            g.Clear(Color.White);
            // Each word is drawn in black with its top-left corner at (x, y) in 48-pixel text;
            // with no words the image is plain white, which the no-text OCR case uses.
            foreach (var word in words) g.DrawString(word.text, font, Brushes.Black, word.x, word.y);
            bmp.Save(path);
        }
        return path;
    }

    // UIスレッドでform1を起動し、モーダルダイアログにはanswerで答える
    void Run(Action<form1> body)
    {
        Exception err = null;
        var t = new Thread(() =>
        {
            // The timer runs on this UI thread, so its ticks also fire inside the nested message
            // loop of a modal dialog, which otherwise would block PerformClick forever.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the set first, because setting DialogResult closes the dialog and
                // changes OpenForms while it is being walked.
                foreach (Form d in Application.OpenForms.Cast<Form>().Where(d => d.Modal).ToList())
                {
                    dialogs.Add(d.Text);
                    d.DialogResult = answer;
                }
            };
            // Starting before the form is created means dialogs raised while form1 loads and shows
            // are answered too.
            timer.Start();
            try
            {
                using (var f = new form1())
                {
                    f.Show();
                    body(f);
                    f.Close();
                }
            }
            catch (Exception e) { err = e; }
            timer.Dispose();
        });
        // WinForms controls and drag-and-drop data need a single-threaded apartment.
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        t.Join();
        // Rethrowing on the test thread with the captured stack keeps the original failure
        // location, so a failed Assert inside body still fails the test.
        if (err != null) ExceptionDispatchInfo.Capture(err).Throw();
    }

    static T Get<T>(form1 f, string name)
    {
        // Looks up a private instance field of form1 by name; a misspelled name gives a null
        // FieldInfo and the call then throws NullReferenceException.
        return (T)typeof(form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
    }

    static string Txt(form1 f, string name) { return Get<Control>(f, name).Text; }

    static void Set(form1 f, string name, string value) { Get<Control>(f, name).Text = value; }

    static void Press(form1 f, string name) { Get<Button>(f, name).PerformClick(); }

    /// <summary>
    /// Fills the region boxes in X, Y, W, H order; RegionNow reads them back in the same order.
    /// </summary>
    static void Region(form1 f, string x, string y, string w, string h)
    {
        Set(f, "txtRecX", x); Set(f, "txtRecY", y); Set(f, "txtRecW", w); Set(f, "txtRecH", h);
    }

    static string[] RegionNow(form1 f)
    {
        return new[] { Txt(f, "txtRecX"), Txt(f, "txtRecY"), Txt(f, "txtRecW"), Txt(f, "txtRecH") };
    }

    [Fact]
    public void Start_ShowsFoldersFirstImageAndPresets()
    {
        // a.png is created after b.jpg yet expected first, so the list is in name order. The
        // 1920×1080 image yields a preview scale of 0.5.
        Img(imageDir, "b.jpg", 100, 100);
        Img(imageDir, "a.png", 1920, 1080);
        Run(f =>
        {
            Assert.Empty(dialogs);
            Assert.Equal(imageDir, Txt(f, "txtImgFolder"));
            Assert.Equal(Path.Combine(exeDir, "tessdata"), Txt(f, "txtDicFolder"));
            Assert.Equal(logDir, Txt(f, "txtLogFolder"));
            Assert.Equal("a.png", Txt(f, "txtImgFile"));
            Assert.NotNull(Get<PictureBox>(f, "PictureBox1").Image);
            Assert.Equal(0.5, f.perImg);
            Assert.Equal(new[] { "1920", "1080", "1", "2" },
                new[] { "lblWidth", "lblHeight", "lblFileNow", "lblFileAll" }.Select(n => Txt(f, n)));
            var combo = Get<ComboBox>(f, "cmbPreset");
            // The preset combo starts with an empty item, then one item per preset in setting.xml.
            Assert.Equal(new[] { "", "p1" }, Enumerable.Range(0, combo.Items.Count).Select(i => combo.GetItemText(combo.Items[i])));
        });
    }

    [Fact]
    public void Start_MissingImageFolder_ShowsErrorAndWritesLog()
    {
        Directory.Delete(imageDir);
        // ログフォルダはまだ決まっていないので、ログはルートに書かれる
        string root = Path.DirectorySeparatorChar.ToString();
        // Snapshot of existing root logs, so the new one can be found with Except and Single.
        var before = Directory.GetFiles(root, "log_*.txt");
        Run(f =>
        {
            Assert.Equal(new[] { "エラー" }, dialogs);
            Assert.Contains("画像フォルダがみつかりませんでした：" + imageDir, Txt(f, "txtMsg"));
        });
        string log = Directory.GetFiles(root, "log_*.txt").Except(before).Single();
        Assert.Contains(imageDir, File.ReadAllText(log));
        File.Delete(log);
    }

    [Fact]
    public void Browse_NextPrevStopAtEndsAndEmptyFolderSaysSo()
    {
        // Three extensions, created out of order; browsing must visit a.png, b.jpeg, c.bmp.
        foreach (string n in new[] { "c.bmp", "a.png", "b.jpeg" }) Img(imageDir, n, 50, 50);
        Run(f =>
        {
            var prev = Get<Button>(f, "btnPrevImg");
            var next = Get<Button>(f, "btnNextImg");
            Assert.False(prev.Enabled);
            Press(f, "btnNextImg");
            Assert.Equal("b.jpeg", Txt(f, "txtImgFile"));
            Press(f, "btnNextImg");
            Assert.Equal(new[] { "c.bmp", "3" }, new[] { Txt(f, "txtImgFile"), Txt(f, "lblFileNow") });
            Assert.True(prev.Enabled);
            Assert.False(next.Enabled);
            Press(f, "btnPrevImg");
            Press(f, "btnPrevImg");
            Assert.Equal(new[] { "a.png", "1" }, new[] { Txt(f, "txtImgFile"), Txt(f, "lblFileNow") });
            Assert.False(prev.Enabled);

            // Emptying the folder and pressing refresh must give an error dialog, a count of 0 and
            // a disabled next button.
            foreach (string file in Directory.GetFiles(imageDir)) File.Delete(file);
            Press(f, "btnReflesh");
            Assert.Equal(new[] { "エラー" }, dialogs);
            Assert.Contains("対象フォルダ内に画像ファイルがありません。", Txt(f, "txtMsg"));
            Assert.Equal("0", Txt(f, "lblFileAll"));
            Assert.False(next.Enabled);
        });
    }

    [Fact]
    public void Folder_DroppedFolderBecomesImageFolder()
    {
        Img(imageDir, "a.png", 50, 50);
        string other = Directory.CreateDirectory(Path.Combine(work, "other")).FullName;
        Img(other, "x.png", 50, 50);
        Img(other, "y.png", 50, 50);
        Run(f =>
        {
            var data = new DataObject(DataFormats.FileDrop, new[] { other });
            // OnDragDrop is protected, so it is invoked through reflection with a FileDrop list
            // holding just the folder path, as a real drop would.
            typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(f, new object[] { new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
            Assert.Equal(new[] { other, "x.png", "2" }, new[] { Txt(f, "txtImgFolder"), Txt(f, "txtImgFile"), Txt(f, "lblFileAll") });
        });
    }

    [Fact]
    public void Region_DragOnPreviewGivesOriginalPixelsInEitherDirection()
    {
        Img(imageDir, "a.png", 1920, 1080);
        Run(f =>
        {
            var pic = Get<PictureBox>(f, "PictureBox1");
            MethodInfo down = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo up = typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance);
            // Both drags cover the same rectangle from opposite corners. At scale 0.5, preview
            // (100,50)-(300,250) becomes original X=200, Y=100, W=(300-100)/0.5=400, H=400.
            foreach (var drag in new[] { new[] { 100, 50, 300, 250 }, new[] { 300, 250, 100, 50 } })
            {
                down.Invoke(pic, new object[] { new MouseEventArgs(MouseButtons.Left, 1, drag[0], drag[1], 0) });
                up.Invoke(pic, new object[] { new MouseEventArgs(MouseButtons.Left, 1, drag[2], drag[3], 0) });
                Assert.Equal(new[] { "200", "100", "400", "400" }, RegionNow(f));
            }
        });
    }

    [Fact]
    public void Region_AllRemainAndClear()
    {
        Img(imageDir, "a.png", 1920, 1080);
        Run(f =>
        {
            Press(f, "btnAll");
            Assert.Equal(new[] { "0", "0", "1920", "1080" }, RegionNow(f));
            // With only X and Y set, Remain fills the rest of the 1920×1080 image:
            // W=1920-1000=920, H=1080-80=1000.
            Region(f, "1000", "80", "", "");
            Press(f, "btnRemain");
            Assert.Equal(new[] { "1000", "80", "920", "1000" }, RegionNow(f));
            Press(f, "btnClear");
            Assert.Equal(new[] { "", "", "", "" }, RegionNow(f));
            Assert.Empty(dialogs);
            // Remain with empty X and Y must raise an error and leave every box empty.
            Press(f, "btnRemain");
            Assert.Equal(new[] { "エラー" }, dialogs);
            Assert.Equal(new[] { "", "", "", "" }, RegionNow(f));
        });
    }

    [Fact]
    public void Region_UpDownChangeBy10AndStopAtEdges()
    {
        Img(imageDir, "a.png", 1920, 1080);
        Run(f =>
        {
            // Steps are 10 and may not pass the image edge: W 1905→1915 fits (0+1915≤1920) but
            // 1925 does not; H 10→20 reaches 1060+20=1080, so the next press is refused.
            Region(f, "0", "1060", "1905", "10");
            Press(f, "btnUpW"); Press(f, "btnUpH");
            Assert.Equal(new[] { "1915", "20" }, new[] { Txt(f, "txtRecW"), Txt(f, "txtRecH") });
            Press(f, "btnUpW"); Press(f, "btnUpH");
            Assert.Equal(new[] { "1915", "20" }, new[] { Txt(f, "txtRecW"), Txt(f, "txtRecH") });
            Region(f, "0", "0", "10", "5");
            // Going down, W 10→0 and then stays at 0; H 5 cannot drop by 10, so it stays 5.
            Press(f, "btnDownW"); Press(f, "btnDownW"); Press(f, "btnDownH");
            Assert.Equal(new[] { "0", "5" }, new[] { Txt(f, "txtRecW"), Txt(f, "txtRecH") });
        });
    }

    [Fact]
    public void Ocr_EnglishWholeImageAndRegion()
    {
        Img(imageDir, "a.png", 900, 300, ("Invoice", 40, 40), ("2024", 500, 40), ("Total:", 40, 180), ("150", 500, 180));
        Run(f =>
        {
            Get<RadioButton>(f, "rdoEng").Checked = true;
            Press(f, "btnOcr");
            // The whole-image result joins the lines with no separator, drops the colon and keeps
            // the space inside a line.
            Assert.Equal("Invoice 2024Total 150", Txt(f, "txtOcr"));
            // This region, X 480–780 and Y 20–120, holds only the word drawn at (500,40).
            Region(f, "480", "20", "300", "100");
            Press(f, "btnOcr");
            Assert.Equal("2024", Txt(f, "txtOcr"));
            Assert.Empty(dialogs);
        });
    }

    [Fact]
    public void Ocr_JapaneseKeepsKanaAndKanjiOnly()
    {
        Img(imageDir, "a.png", 900, 200, ("請求書 のお知らせ！", 40, 60));
        Run(f =>
        {
            // No language is chosen here, so the default setting is used; the space and the
            // full-width exclamation mark must be removed.
            Press(f, "btnOcr");
            Assert.Equal("請求書のお知らせ", Txt(f, "txtOcr"));
        });
    }

    [Fact]
    public void Ocr_NoTextSaysNoValidString()
    {
        Img(imageDir, "a.png", 300, 200);
        Run(f =>
        {
            Press(f, "btnOcr");
            // A blank image gives this fixed marker text instead of an empty box.
            Assert.Equal("★有効文字列がありません★", Txt(f, "txtOcr"));
        });
    }

    /// <summary>
    /// On a 300×200 image each row breaks one rule: non-numeric X, negative Y, width past 300,
    /// height past 200.
    /// </summary>
    [Theory]
    [InlineData("a", "0", "10", "10")]
    [InlineData("0", "-1", "10", "10")]
    [InlineData("0", "0", "301", "10")]
    [InlineData("0", "0", "10", "201")]
    public void Ocr_BadRegionGivesErrorAndNoOcr(string x, string y, string w, string h)
    {
        Img(imageDir, "a.png", 300, 200, ("abc", 10, 10));
        Run(f =>
        {
            Region(f, x, y, w, h);
            Set(f, "txtOcr", "before");
            Press(f, "btnOcr");
            Assert.Equal(new[] { "エラー" }, dialogs);
            // The OCR box keeping its old text shows that OCR never ran after the error.
            Assert.Equal("before", Txt(f, "txtOcr"));
        });
    }

    [Fact]
    public void Rename_WithBeepRenamesFileAndList()
    {
        Img(imageDir, "a.png", 50, 50);
        Img(imageDir, "b.png", 50, 50);
        Run(f =>
        {
            Assert.True(Get<CheckBox>(f, "chkBeep").Checked);
            Set(f, "txtOcr", "請求書");
            Press(f, "btnRename");
            Assert.Empty(dialogs);
            Assert.Equal(new[] { "b.png", "請求書.png" }, Directory.GetFiles(imageDir).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal("請求書.png", Txt(f, "txtImgFile"));
            // Next then previous must land on the renamed file, so the form's file list was
            // updated along with the disk.
            Press(f, "btnNextImg");
            Press(f, "btnPrevImg");
            Assert.Equal("請求書.png", Txt(f, "txtImgFile"));
        });
    }

    [Theory]
    [InlineData("")]
    [InlineData("a:b")]
    [InlineData("b")]
    public void Rename_BadNameGivesErrorAndKeepsFile(string name)
    {
        Img(imageDir, "a.png", 50, 50);
        Img(imageDir, "b.png", 50, 50);
        Run(f =>
        {
            Set(f, "txtOcr", name);
            Press(f, "btnRename");
            Assert.Equal(new[] { "エラー" }, dialogs);
            Assert.Equal(new[] { "a.png", "b.png" }, Directory.GetFiles(imageDir).Select(Path.GetFileName).OrderBy(n => n));
        });
    }

    [Fact]
    public void Rename_ConfirmAnsweredNoKeepsFile()
    {
        Img(imageDir, "a.png", 50, 50);
        Run(f =>
        {
            Get<CheckBox>(f, "chkDialog").Checked = true;
            Set(f, "txtOcr", "new");
            // With the confirm box on, answering No must leave the file and the current name
            // unchanged.
            answer = DialogResult.No;
            Press(f, "btnRename");
            Assert.Equal(new[] { "質問" }, dialogs);
            Assert.True(File.Exists(Path.Combine(imageDir, "a.png")));
            Assert.Equal("a.png", Txt(f, "txtImgFile"));
        });
    }

    [Fact]
    public void Log_UnexpectedErrorIsWrittenInShiftJis()
    {
        Img(imageDir, "a.png", 50, 50);
        Run(f =>
        {
            // Deleting the shown file behind the form's back makes the rename fail in a way the
            // form does not check for ahead of time.
            File.Delete(Path.Combine(imageDir, "a.png"));
            Set(f, "txtOcr", "new");
            Press(f, "btnRename");
            Assert.Equal(new[] { "エラー" }, dialogs);
        });
        string log = Directory.GetFiles(logDir).Single();
        // Log names carry an eight-digit and a six-digit stamp. The text must decode as Shift_JIS.
        Assert.Matches(@"log_\d{8}_\d{6}\.txt$", log);
        string text = File.ReadAllText(log, System.Text.Encoding.GetEncoding("shift_jis"));
        Assert.StartsWith("new.pngへのリネーム時に、想定外のエラー発生。", text);
    }

    static string[] Presets()
    {
        // Gives "name=position" strings in document order, so tests can compare setting.xml
        // contents as a plain array.
        return XDocument.Load("setting.xml").Descendants("preset")
            .Select(p => p.Element("name").Value + "=" + p.Element("position").Value).ToArray();
    }

    [Fact]
    public void Preset_AddOverwriteChooseUpdateDelete()
    {
        Img(imageDir, "a.png", 1920, 1080);
        Run(f =>
        {
            var combo = Get<ComboBox>(f, "cmbPreset");
            Region(f, "10", "20", "30", "40");
            Set(f, "txtNewPresetName", "p2");
            Press(f, "btnAddXml");
            Assert.Equal(new[] { "p1=1,2,3,4", "p2=10,20,30,40" }, Presets());
            // Items are now the empty item, p1 and p2; re-adding p1 below overwrites its position
            // without adding an item.
            Assert.Equal(3, combo.Items.Count);
            Region(f, "5", "6", "7", "8");
            Set(f, "txtNewPresetName", "p1");
            Press(f, "btnAddXml");
            Assert.Equal(new[] { "p1=5,6,7,8", "p2=10,20,30,40" }, Presets());

            Press(f, "btnClear");
            // Index 2 is p2; selecting it loads its stored region into the boxes after Clear
            // emptied them.
            combo.SelectedIndex = 2;
            Assert.Equal(new[] { "10", "20", "30", "40" }, RegionNow(f));

            // 変更：範囲を変えてから、プリセット名をコンボに入力する
            Region(f, "1", "1", "1", "1");
            combo.SelectedIndex = -1;
            ((TextBox)typeof(ComboBox).GetField("textbox_ctrl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(combo)).Text = "p2";
            Press(f, "btnUpdXml");
            Assert.Equal(new[] { "p1=5,6,7,8", "p2=1,1,1,1" }, Presets());

            // 削除：範囲の違うプリセットを選んでも選択が残る
            combo.SelectedIndex = 1;
            Assert.Equal("p1", combo.Text);
            Assert.Equal(new[] { "5", "6", "7", "8" }, RegionNow(f));
            Press(f, "btnDelXml");
            Assert.Equal(new[] { "p2=1,1,1,1" }, Presets());
            Assert.Equal(2, combo.Items.Count);
            // Add, overwrite, update and delete each ask one question, all answered Yes.
            Assert.Equal(new[] { "質問", "質問", "質問", "質問" }, dialogs);
        });
    }

    [Theory]
    [InlineData("", "1")]
    [InlineData("p3", "x")]
    public void Preset_EmptyOrNonNumericGivesErrorAndKeepsXml(string name, string x)
    {
        Img(imageDir, "a.png", 100, 100);
        string before = File.ReadAllText("setting.xml");
        Run(f =>
        {
            Region(f, x, "1", "1", "1");
            Set(f, "txtNewPresetName", name);
            Press(f, "btnAddXml");
            Assert.Equal(new[] { "エラー" }, dialogs);
        });
        // Comparing the raw file text shows that a failed add writes nothing at all to
        // setting.xml.
        Assert.Equal(before, File.ReadAllText("setting.xml"));
    }
}
