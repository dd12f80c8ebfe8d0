/*
 * Runs a Windows Forms tool that previews the images in a folder, runs Tesseract OCR over the
 * whole image or a chosen rectangle, cleans the recognised text and renames the image file to that
 * text. On load it checks for the image, tessdata and log folders beside the executable, lists the
 * images, shows the first one and loads named rectangle presets from setting.xml into a combo box.
 * idxFile points at the current entry in imgFiles, and the preview scale perImg turns mouse drags
 * on the preview into rectangle values in original-image pixels. Presets are stored as "x,y,w,h"
 * strings and are kept in step with the rectangle boxes by the isLoadEnd and isPresetSet flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Tesseract;
using WinF = System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Linq;
using System.Collections;
using System.Data;

namespace ImageOcrRename
{
    public partial class form1 : Form
    {
        /**************開発メモ******************
          ●画像中の文字列を取得できるツールを作成する。
             使用OCR：Tesseract

          ☆その他
            自動回転などの機能は要らない。
        ******************************************/
        private bool isLoadEnd = false;
        /// <summary>
        /// True only while cmbPreset_SelectedValueChanged writes the four rectangle boxes. Their
        /// TextChanged handlers call resetCombo, which would otherwise jump the combo back to the
        /// blank row halfway through applying a preset.
        /// </summary>
        private bool isPresetSet = false; // プリセットを画面にセット中
        /// <summary>
        /// Step in original-image pixels for the width and height arrow buttons; plusWidth and
        /// plusHeight add or subtract it once per click.
        /// </summary>
        private const int unitPixel = 10; // 読取範囲調整の単位

        // 画像ファイル名とインデックスを取得
        ArrayList imgFiles = null;
        /// <summary>
        /// Zero-based position of the shown file in imgFiles, or -1 before any list is loaded;
        /// chgPrevNextBtn treats -1 as nothing loaded and disables both arrows.
        /// </summary>
        private int idxFile = -1;

        /// <summary>
        /// Line break appended by showMsg and used inside the multi-line error texts.
        /// </summary>
        private String nl = Environment.NewLine;

        // 対象とする画像ファイルの種類
        private string[] imgKind = new string[] { "*.jpg", "*.jpeg", "*.png", "*.bmp" };

        // ファイル名に使ってはいけない文字
        private string[] ngChar = new string[] { @"\", "\"", "/", ":", "*", "?", "<", ">", "|" };

        // プレビュー画像の倍率
        public double perImg;

        /// <summary>
        /// Builds the designer controls first, then makes the whole form a drop target so that a
        /// folder dragged onto it becomes the image folder.
        /// </summary>
        public form1()
        {
            InitializeComponent();

            //ドラッグ＆ドロップを受け付ける
            //実際に受け付けてDragEnter、DragDropの各イベントを処理する
            this.AllowDrop = true;
            // DragEnter decides whether a drop is allowed by setting Effect, and WinForms raises
            // DragDrop only when that effect is not None.
            this.DragDrop += new DragEventHandler(Form1_DragDrop);
            this.DragEnter += new DragEventHandler(Form1_DragEnter);

        }

        #region "メソッド"

        /// <summary>
        /// Startup order matters: SetInit must pass before the file list is read, and isLoadEnd is
        /// set only after the presets are bound. That way the SelectedValueChanged raised while
        /// cmbPreset is bound does not write into the rectangle boxes. Any failed step returns
        /// early and leaves isLoadEnd false.
        /// </summary>
        private void form1_Load(object sender, EventArgs e)
        {

            // False means a folder or dictionary file is missing; SetInit has already shown and
            // logged the message.
            if (!SetInit())
            {
                return;
            }

            // 画像ファイル名の取得
            // フォルダ選択のメソッドから引っ張り出す処理を流用。
            getImgFileNames();

            // 取得に成功したら画像を表示。
            if (imgFiles.Count > 0)
            {
                idxFile = 0;
            }
            // Sets the arrow buttons from idxFile and the list size before the first preview.
            chgPrevNextBtn();

            // Walks imgFiles to the entry at idxFile, shows its name and previews it through
            // showImg; with an empty list no entry matches and nothing is previewed.
            showImgFileName(); // ファイル名の表示

            // フォーカスを設定しておかないと意図しない動作をすることがある。
            ActiveControl = btnOcr;

            // setting.xml内の内容を読込
            if (!getXmlFile())
            {
                // If setting.xml is missing or unreadable, load ends here and isLoadEnd stays
                // false, so picking a preset later never fills the rectangle boxes.
                return;
            }
            isLoadEnd = true;  // ロード終了
        }

        // 初期設定
        private bool SetInit()
        {

            // Each required location is checked in turn, and the first missing one ends the method
            // with false. Text boxes are filled only for the locations that passed, so a later
            // failure leaves the earlier paths on screen.
            try
            {

                showMsg("初期設定を開始しました。");

                // exeファイルのパスを取得
                // ※exeファイルの直下にimageフォルダがある場合
                string strPath = System.IO.Path.GetDirectoryName(
                                 System.Reflection.Assembly.GetExecutingAssembly().Location);

                // All three folders are expected directly under the directory of the running
                // assembly, not under the current working directory.
                string stImgPath = strPath + Path.DirectorySeparatorChar + @"image";
                string stTesDicPath = strPath + Path.DirectorySeparatorChar + "tessdata";
                string stLogPath = strPath + Path.DirectorySeparatorChar + "log";

                // 画像フォルダの存在チェック
                if (!Directory.Exists(stImgPath))
                {
                    showErrorMsgLog("画像フォルダがみつかりませんでした：" + stImgPath);
                    return false;
                }

                // 画像フォルダのTextBoxに表示
                txtImgFolder.Text = stImgPath;

                // 辞書フォルダの存在チェック
                if (!Directory.Exists(stTesDicPath))
                {
                    showErrorMsgLog("辞書フォルダがみつかりませんでした：" + stTesDicPath);
                    return false;
                }

                // 辞書フォルダのTextBoxに表示
                txtDicFolder.Text = stTesDicPath;

                // 辞書フォルダの必要ファイルの存在チェック
                string stDicJpnFile = txtDicFolder.Text + Path.DirectorySeparatorChar + "jpn.traineddata";
                // Both the jpn and eng data files must exist because the language radio buttons
                // can select either one at OCR time, with txtDicFolder as the engine's data path.
                if (!System.IO.File.Exists(stDicJpnFile))
                {
                    showErrorMsgLog("日本語用ファイルがみつかりませんでした：" + stDicJpnFile);
                    return false;
                }

                string stDicEngFile = txtDicFolder.Text + Path.DirectorySeparatorChar + "eng.traineddata";
                if (!System.IO.File.Exists(stDicEngFile))
                {
                    showErrorMsgLog("英語用ファイルがみつかりませんでした：" + stDicEngFile);
                    return false;
                }

                // ログフォルダの存在チェック
                if (!Directory.Exists(stLogPath))
                {
                    showErrorMsgLog("ログ用フォルダがみつかりませんでした：" + stLogPath);
                    return false;
                }
                // ログフォルダのTextBoxに表示
                txtLogFolder.Text = stLogPath;

                showMsg("初期設定が完了しました。");

            }
            catch (Exception e)
            {
                // Any unexpected exception is logged and shown, and it also stops startup because
                // the caller receives false.
                showErrorMsgLog("SetInitメソッドで想定外のエラーになりました。" + e.ToString());
                return false;
            }

            return true;
        }

        // setting.xmlの内容を画面に反映
        private bool getXmlFile()
        {

            // Reads setting.xml from the current working directory through XmlSerializer into
            // PresetDatas, then rebuilds the combo's data source. Any exception, including a
            // missing file, is reported and returns false.
            try
            {
                // XmlSerialzierの準備：シリアライズするクラスを引数に渡す
                System.IO.FileStream fs = new System.IO.FileStream("setting.xml", System.IO.FileMode.Open);
                // The serializer maps the root presets element to PresetDatas and each preset
                // child to a PresetData with a name and a position.
                XmlSerializer serializer = new XmlSerializer(typeof(PresetDatas));

                // PresetDatasにxmlの中身を読み込む
                PresetDatas datas = (PresetDatas)serializer.Deserialize(fs);
                fs.Close();

                // 先頭に空行を持つDataTableを作成。
                DataTable dt = new DataTable();
                dt.Columns.Add("NAME", typeof(string));
                dt.Columns.Add("POSITION", typeof(string));

                // Row 0 is a blank entry that means no preset. resetCombo selects it when the
                // rectangle is edited by hand, and btnDelXml refuses to delete while index 0 or
                // lower is selected.
                DataRow dr = dt.NewRow();
                dr["NAME"] = "";
                dr["POSITION"] = "";
                dt.Rows.Add(dr);

                // Rows follow the order of the preset elements in the file, so a preset appended
                // by insXml ends up last.
                foreach (PresetData d in datas.Presets)
                {
                    dr = dt.NewRow();
                    dr["NAME"] = d.Name;
                    dr["POSITION"] = d.Position;
                    dt.Rows.Add(dr);
                }
                dt.AcceptChanges();

                // xmlの内容をpresetの各要素に反映
                cmbPreset.DataSource = dt;
                // DisplayMember shows NAME in the list, while ValueMember makes SelectedValue the
                // position string that cmbPreset_SelectedValueChanged splits.
                cmbPreset.DisplayMember = "NAME";
                cmbPreset.ValueMember = "POSITION";


            }
            catch (Exception e)
            {
                showErrorMsgLog("XML読込でエラー！" + nl + e.ToString());
                return false;
            }
            return true;
        }

        // ドロップされたのがファイルかどうか判定
        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            // Only file-drop data is considered. Effect is set to Copy, which enables
            // Form1_DragDrop, only when the first dropped path is not an existing file, so a
            // folder can be dropped but image files cannot.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                //ドロップされたすべてのファイル名を取得する
                string[] fileName =
                    (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string s in fileName)
                {
                    //ファイルかどうか取得
                    if (File.Exists(fileName[0]))
                    {
                        return;
                    }
                }
                //フォルダのとき、ドロップ効果をCopyに
                e.Effect = DragDropEffects.Copy;
            }
            return;
        }

        // フォームにドロップされたら
        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            //ドロップされたすべてのファイル名を取得する
            string[] fname =
                (string[])e.Data.GetData(DataFormats.FileDrop, false);

            //テキストボックスに表示する
            txtImgFolder.Text = fname[0];

            // Only the first dropped path is used. Reloading the list also resets the counter
            // labels and previews the first image.
            getImgFileNames();

        }

        // 範囲クリアボタン押下
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Empty boxes mean the whole image: isRectOk accepts four empty boxes and btnOcr then
            // processes without a rectangle. Each change also fires TextChanged, which moves the
            // preset combo to its blank row.
            txtRecX.Text = "";
            txtRecY.Text = "";
            txtRecW.Text = "";
            txtRecH.Text = "";
        }

        // 下部のみボタン押下
        private void btnUnder_Click(object sender, EventArgs e)
        {

            // 下部の割合をcmbから取得
            object objVal = cmbUnder.SelectedItem;

            // 未入力は処理を終了
            if (objVal == null || objVal.ToString() == "")
            {
                showErrorMsgBox("%を指定してください。");
                return;
            }

            // int.Parse expects whole-number percentages in the combo items; the height label
            // holds the original pixel height set by showImg.
            int per = int.Parse(objVal.ToString()); // cmbに入っているのは割合
            int height = int.Parse(lblHeight.Text); // 画像の高さ

            txtRecX.Text = "0"; // 元画像サイズ・・・

            // The percentage marks where the lower band starts. For example, height 1080 and 80
            // percent give y = 864 and h = 1080 - 864 = 216, a full-width strip at the bottom.
            // Dividing by 100d keeps the fraction, because integer 80 / 100 would be 0.
            int y = (int)(height * (per / 100d));

            txtRecY.Text = y.ToString();
            txtRecW.Text = lblWidth.Text; // 横幅は原寸のまま

            int h = height - y; // 下部だけあれば良いので、画像の高さからyを引く。
            txtRecH.Text = h.ToString();
        }

        // 全範囲ボタン押下
        private void btnAll_Click(object sender, EventArgs e)
        {
            // Fills the rectangle with the original image size from lblWidth and lblHeight, giving
            // concrete values that can be adjusted or saved as a preset.
            txtRecX.Text = "0";
            txtRecY.Text = "0";
            txtRecW.Text = lblWidth.Text;
            txtRecH.Text = lblHeight.Text;
        }

        // 残り部分ボタン押下
        private void btnRemain_Click(object sender, EventArgs e)
        {
            // 指定していない場合はエラー終了
            if (txtRecX.Text == "" || txtRecY.Text == "")
            {
                showErrorMsgBox("開始位置（x,y）を指定してください。");
                return;
            }

            // 開始位置、利用可能な全範囲を取得
            int x = Int32.Parse(txtRecX.Text);
            int y = Int32.Parse(txtRecY.Text);
            // lblWidth and lblHeight hold the original pixel size set by showImg, so the result
            // uses the same units as the start position.
            int avlbW = Int32.Parse(lblWidth.Text);
            int avlbH = Int32.Parse(lblHeight.Text);

            // 残り部分を文字範囲に
            int w = avlbW - x;
            // Extends the rectangle to the right and bottom edges. For example, x = 100 and y =
            // 200 on a 1920 by 1080 image give w = 1820 and h = 880.
            txtRecW.Text = w.ToString();

            int h = avlbH - y;
            txtRecH.Text = h.ToString();
        }

        // 横UPボタン押下
        private void btnUpW_Click(object sender, EventArgs e)
        {
            plusWidth(true);

        }

        // 横DOWNボタン押下
        private void btnDownW_Click(object sender, EventArgs e)
        {
            plusWidth(false);
        }

        // 横の移動ボタン共通処理
        private void plusWidth(bool isPlus)
        {

            // 空の場合は処理を行わない
            if (txtRecX.Text == "" || txtRecW.Text == "")
            {
                // Needs both the start and the width; if either box is empty the arrow does
                // nothing.
                return;
            }

            // 開始位置、移動幅、利用可能範囲の取得
            int x = Int32.Parse(txtRecX.Text);
            int w = Int32.Parse(txtRecW.Text);
            int maxWidth = Int32.Parse(lblWidth.Text);

            // 横UPの場合
            if (isPlus)
            {
                // 最大値を超える場合はサイズ変更を行わない
                if (maxWidth < x + w + unitPixel)
                {
                    // Growing stops once the right edge would pass the image width. For example,
                    // with width 1920 and x = 1800, w = 110 grows to 120, but w = 115 stays
                    // because 1800 + 115 + 10 = 1925.
                    return;
                }
                // 移動幅を増やす
                w = w + unitPixel;
            }
            else // 横DOWNの場合
            {
                // 横移動幅が0以下の場合はサイズ変更を行わない
                if (w - unitPixel < 0)
                {
                    // Shrinking never goes below zero: w = 5 stays 5 because 5 - 10 is negative,
                    // while w = 10 becomes 0.
                    return;
                }
                // 横移動幅を減らす
                w = w - unitPixel;
            }

            // 移動幅をテキストボックスに入力
            txtRecW.Text = w.ToString();

        }

        // 縦UPボタン押下
        private void btnUpH_Click(object sender, EventArgs e)
        {
            plusHeight(true);
        }

        // 縦DOWNボタン押下
        private void btnDownH_Click(object sender, EventArgs e)
        {
            plusHeight(false);
        }

        // 縦の移動ボタン共通処理
        private void plusHeight(bool isPlus)
        {

            // 空の場合は処理を行わない
            if (txtRecY.Text == "" || txtRecH.Text == "")
            {
                // Needs both the start y and the height; if either box is empty the arrow does
                // nothing.
                return;
            }

            // 開始位置、移動幅、利用可能範囲の取得
            int y = Int32.Parse(txtRecY.Text);
            int h = Int32.Parse(txtRecH.Text);
            int maxHeight = Int32.Parse(lblHeight.Text);

            // 縦UPの場合
            if (isPlus)
            {
                // 最大値を超える場合はサイズ変更を行わない
                if (maxHeight < y + h + unitPixel)
                {
                    // Applies the same bound to the bottom edge, against lblHeight, that plusWidth
                    // applies to the right edge.
                    return;
                }
                // 移動幅を増やす
                h = h + unitPixel;
            }
            else // 縦DOWNの場合
            {
                // 縦移動幅が0以下の場合はサイズ変更を行わない
                if (h - unitPixel < 0)
                {
                    // Height likewise never goes below zero.
                    return;
                }
                // 縦移動幅を減らす
                h = h - unitPixel;
            }

            // 移動幅をテキストボックスに入力
            txtRecH.Text = h.ToString();

        }

        // 範囲指定開始時の処理
        private void PictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            //指定の開始位置を保存
            DragRect.stX = e.X;
            // Coordinates are in preview pixels of PictureBox1, not in the original image;
            // setPosition converts them on mouse up.
            DragRect.stY = e.Y;
        }

        // 範囲指定終了時の処理
        private void PictureBox1_MouseUp(object sender, MouseEventArgs e)
        {

            //指定の終了位置を保存
            DragRect.edX = e.X;
            // Normalising before setPosition keeps the width and height non-negative whatever
            // direction the drag went.
            DragRect.edY = e.Y;

            // ドラッグした場所が前後している場合の対応
            chgDragRect();

            //指定テキストに反映
            setPosition();

        }

        // ドラッグした場所が前後している場合の対応
        private void chgDragRect()
        {
            // 開始と終了のxの値の大小を判定
            int startX = DragRect.stX;
            // Locals keep the original values so the swaps below never read a field they have just
            // overwritten.
            int endX = DragRect.edX;

            int startY = DragRect.stY;
            int endY = DragRect.edY;

            // For example, a drag from (300, 200) up and to the left to (100, 50) becomes start
            // (100, 50) and end (300, 200).
            if (startX > endX) // 開始が終了より後にある場合
            {
                DragRect.stX = endX; // 開始は終了の値に変更
                DragRect.edX = startX; // 終了は開始の値に変更
            }

            if (startY > endY) // 開始が終了より後にある場合
            {
                DragRect.stY = endY; // 開始は終了の値に変更
                DragRect.edY = startY; // 終了は開始の値に変更
            }
        }

        // 指定範囲を反映
        private void setPosition()
        {
            // The start and the size are each divided by perImg and truncated on their own. With
            // perImg 0.375, start 100 and width 200 give 266 and 533, while converting the end 300
            // gives 800, which is 534 from 266.
            txtRecX.Text = convPosition(DragRect.stX);
            txtRecY.Text = convPosition(DragRect.stY);

            int w = DragRect.edX - DragRect.stX;
            txtRecW.Text = convPosition(w);

            int h = DragRect.edY - DragRect.stY;
            txtRecH.Text = convPosition(h);

        }

        // 指定座標を元画像の座標に変換
        private string convPosition(int value)
        {

            // Maps preview pixels back to original pixels. For example, with perImg 0.375 a
            // preview value of 300 becomes 300 / 0.375 = 800, and the int cast truncates any
            // fraction.
            int rst = 0;

            // 画像の倍率が等倍なら指定座標は画像と同じに
            if (perImg == 1)
            {
                rst = value;
            }
            else // 倍率が小さくなってた場合は元画像の座標に戻す
            {
                // intにキャストすれば小数点以下は切り捨て
                rst = (int)(value / perImg);

            }

            // マイナスになることは想定していないが、マイナスになっていたら0にする
            if (rst < 0)
            {
                // A drag released outside the picture box can report negative mouse coordinates,
                // which are clamped to 0 here.
                rst = 0;
            }

            return rst.ToString();

        }

        // 画像を前後する場合のボタン押下の状態を管理
        private void chgPrevNextBtn()
        {
            // 未読込の場合
            if (idxFile == -1 || imgFiles.Count <= 1)
            {
                // With no list position, or with at most one file, both arrows are off; otherwise
                // Prev is off at index 0 and Next is off at the last index.
                btnPrevImg.Enabled = false;
                btnNextImg.Enabled = false;
            }
            else if (idxFile == 0) // 先頭の場合
            {
                btnPrevImg.Enabled = false;
                btnNextImg.Enabled = true;
            }
            else if (idxFile < imgFiles.Count - 1) // 先頭から末尾まで
            {
                btnPrevImg.Enabled = true;
                btnNextImg.Enabled = true;
            }
            else // 末尾位置なら
            {
                btnPrevImg.Enabled = true;
                btnNextImg.Enabled = false;
            }
            return;
        }

        // 前の画像ボタン
        private void btnPrevImg_Click(object sender, EventArgs e)
        {
            // The arrow is enabled only when a neighbour exists, so the index stays inside the
            // list; moveImg then shows that entry.
            --idxFile;
            moveImg(idxFile);
        }

        // 次の画像ボタン
        private void btnNextImg_Click(object sender, EventArgs e)
        {
            // Next is disabled at the last index, so the increment stays inside the list.
            ++idxFile;
            moveImg(idxFile);
        }

        /// <summary>
        /// Shows the one-based position in the counter label (idxFile 0 shows 1), then previews the
        /// file at idxFile; the idx argument is used only for the label.
        /// </summary>
        private void moveImg(int idx)
        {
            lblFileNow.Text = (idx + 1).ToString();
            showImgFileName();
        }

        // ファイル名をリストから読み込んで表示して、プレビュー
        private void showImgFileName()
        {
            // ボタンの押下状態を調整
            chgPrevNextBtn();
            showMsg(""); // 入力が空の場合の対応

            // Clears the previous file's OCR text, so btnRename, which reads txtOcr, rejects an
            // empty name instead of reusing the old result.
            txtOcr.Text = ""; // OCR結果を初期化

            int cnt = 0;
            // 現在のインデックスのファイル名を取得
            foreach (string fileName in imgFiles)
            {
                // Finds entry idxFile by counting; an index outside the list matches nothing and
                // the preview is left as it was.
                if (cnt == idxFile)
                {
                    txtImgFile.Text = fileName;
                    showImg(); // ファイル名の取得に成功したら画像を表示
                    return;
                }
                cnt++;
            }
        }

        // 指定フォルダが存在しているか、指定ファイルが存在しているか判定
        private bool isParaOk()
        {

            // フォルダチェック
            if (!Directory.Exists(txtImgFolder.Text))
            {
                showErrorMsgLog("画像フォルダが見つかりませんでした：" + txtImgFolder.Text);
                return false;
            }

            // ファイルチェック
            string stImgFile = txtImgFolder.Text + Path.DirectorySeparatorChar + txtImgFile.Text;
            // The file is looked up as the folder plus a separator plus the name in txtImgFile, so
            // both showImg and btnOcr depend on txtImgFile holding a bare file name.
            if (!File.Exists(stImgFile))
            {
                showErrorMsgLog("画像ファイルが見つかりませんでした：" + stImgFile);
                return false;
            }

            return true; // 正常時はtrue
        }

        // 読込範囲チェック
        private bool isRectOk()
        {

            // 読取範囲が全て未入力なら全範囲を読み取るのでOK
            if (txtRecX.Text == "" && txtRecY.Text == ""
                && txtRecW.Text == "" && txtRecH.Text == "")
            {
                // All four empty means whole-image OCR. A mix of empty and filled boxes fails the
                // numeric test below, because an empty string does not parse.
                return true;
            }

            // 数値判定
            if (!isNum(txtRecX.Text) || !isNum(txtRecY.Text) 
                || !isNum(txtRecW.Text) || !isNum(txtRecH.Text))
            {
                showErrorMsgBox("読取範囲には数値を指定してください。");
                return false;
            }

            // 各値を数値にキャスト
            int x = int.Parse(txtRecX.Text);
            int y = int.Parse(txtRecY.Text);
            int w = int.Parse(txtRecW.Text);
            int h = int.Parse(txtRecH.Text);

            // 正の数
            if (x < 0 || y < 0 || w < 0 || h < 0 )
            {
                // Zero passes this check, so a zero width or height is accepted.
                showErrorMsgBox("読取範囲には正の値を指定してください。");
                return false;
            }

            int maxWidth = int.Parse(lblWidth.Text);
            int maxHeight = int.Parse(lblHeight.Text);

            // 画像の横幅より読取幅が超えていないかチェック
            if (maxWidth < x + w)
            {
                // For example, x = 1800 and w = 200 on a 1920-wide image fail because 2000 exceeds
                // 1920; x + w exactly equal to the width is accepted.
                string msg = "読取範囲が画像の横幅を超えています。" + nl +
                              "横幅：" + maxWidth + " " + nl +
                              "読取：" + x + "+" + w + "=" + (x + w);
                showErrorMsgBox(msg);
                return false;
            }

            // 画像の高さより読取高さが超えていないかチェック
            if (maxHeight < y + h)
            {
                string msg = "読取範囲が画像の高さを超えています。" + nl +
                              "高さ：" + maxHeight + " " + nl +
                              "読取：" + y + "+" + h + "=" + (y + h);
                showErrorMsgBox(msg);
                return false;
            }

            return true; // 正常時はtrue

        }

        // ファイル名妥当性
        private bool isNameOk(string fileName)
        {
            // 入力が空の場合は終了
            if (fileName == null || fileName.Length == 0)
            {
                // Empty is checked before the characters; btnRename has already trimmed the name.
                showErrorMsgBox("ファイル名が空です。");
                return false;
            }

            // ファイル名に入力できない文字が含まれているか
            foreach (string c in ngChar)
            {
                // Each ngChar entry is tested with Contains, and the first one found is named in
                // the error.
                if (fileName.Contains(c))
                {
                    showErrorMsgBox("「" + c + "」はファイル名に使えません。");
                    return false;
                }
            }

            // 同じファイル名が存在しているかチェック
            string stExt = Path.GetExtension(txtImgFile.Text);
            // The existing-file test uses the new name plus the current file's extension, which is
            // the same path btnRename will move to.
            if (File.Exists(txtImgFolder.Text + Path.DirectorySeparatorChar + fileName + stExt))
            {
                showErrorMsgBox("すでに同じ名前のファイルが存在します。");
                return false;
            }

            return true;
        }

        // 指定した画像をプレビューの表示領域に収めて表示
        private void showImg()
        {

            // フォルダ・ファイルチェック
            if (!isParaOk())
            {
                return;
            }

            // The preview is drawn into a bitmap the size of PictureBox1 (960 by 540 as laid out),
            // with the image at the top-left corner; perImg records the scale used.
            showMsg("画像プレビュー中");

            try
            {
                // 初期化（以前の画像を初期化）
                PictureBox1.Image = null;

                // 表示領域と同じサイズのBitmapを作成
                Bitmap bmp = new Bitmap(PictureBox1.Width, PictureBox1.Height);

                // キャンバス設定
                Graphics g = Graphics.FromImage(bmp);

                // 表示対象とする画像
                string imagePath = txtImgFolder.Text + Path.DirectorySeparatorChar + txtImgFile.Text;
                // Image.FromFile keeps the file open until Dispose, which is called right after
                // drawing so that the file can later be moved by a rename.
                Image image = Image.FromFile(imagePath);

                // 原寸の横幅・高さを取得して画面に反映
                lblWidth.Text = image.Width.ToString();
                int imgWidth = image.Width;
                lblHeight.Text = image.Height.ToString();
                int imgHeight = image.Height;

                // 倍率を求める
                perImg = 1;

                // Only larger images are scaled; smaller ones are drawn at full size with perImg
                // 1.
                if (imgWidth > 960 || imgHeight > 540)
                {

                    // The smaller ratio fits both sides. For example, 1920 by 1440 gives 960/1920
                    // = 0.5 and 540/1440 = 0.375, so perImg is 0.375 and the image is drawn at 720
                    // by 540.
                    double xPer = getPercent(960, imgWidth);
                    double yPer = getPercent(540, imgHeight);

                    // 小さい方の倍率を採用
                    if (xPer <= yPer)
                    {
                        perImg = xPer;
                    }
                    else
                    {
                        perImg = yPer;
                    }

                    // 倍率に合わせて表示サイズを縮小
                    imgWidth = (int)(imgWidth * perImg);
                    imgHeight = (int)(imgHeight * perImg);

                }

                g.DrawImage(image, 0, 0, imgWidth, imgHeight);

                // lblWidth and lblHeight keep the original size, which isRectOk and the range
                // buttons use as limits.
                image.Dispose();
                g.Dispose();
                PictureBox1.Image = bmp;

                showMsg("画像プレビュー完了");

            }
            catch (Exception e)
            {

                // On failure after the first step the preview stays blank, because
                // PictureBox1.Image was cleared at the start.
                showErrorMsgLog("showImgメソッドで、想定外のエラーが発生。" + e.ToString());
                return;
            }

        }

        // 指定した値同士の%を返却
        private double getPercent(int i, int j)
        {
            // Returns a ratio, not a percentage: getPercent(960, 1920) is 0.5, and the double cast
            // avoids integer division.
            return (double)i / j;
        }

        // OCRボタン押下⇒メインの動き
        private void btnOcr_Click(object sender, EventArgs e)
        {
            showMsg("OCRの入力チェック中……");

            string rtnOcr = "";

            // フォルダ・ファイルチェック
            if (!isParaOk())
            {
                return;
            }

            // 範囲指定チェック⇒エラーなら処理を抜ける
            if (!isRectOk())
            {
                // isRectOk both validates and reports, so an error box has already been shown when
                // it returns false.
                return;
            }

            try
            {
                showMsg("OCRで処理中……");

                // 言語種類
                String strLang = "";

                // The radio choice picks the traineddata name, jpn or eng, whose file SetInit
                // checked in the dictionary folder at startup.
                if (rdoJpn.Checked)
                {
                    strLang = "jpn";
                }
                else if (rdoEng.Checked)
                {
                    strLang = "eng";
                }

                // OCR処理
                using (var img = new Bitmap(txtImgFolder.Text + Path.DirectorySeparatorChar + txtImgFile.Text))
                {
                    // A new engine is created and disposed on every click, with txtDicFolder as
                    // its data path.
                    using (var ocr = new TesseractEngine(txtDicFolder.Text, strLang))
                    {
                        // 読取範囲の指定がないなら全範囲から読取
                        if (txtRecX.Text == "" && txtRecY.Text == ""
                            && txtRecW.Text == "" && txtRecH.Text == "")
                        {
                            using (var page = ocr.Process(img))
                            {
                                rtnOcr = page.GetText();
                            }
                        }
                        else // 読取範囲の指定があるなら、その範囲からのみ読取
                        {
                            // 指定した座標を反映
                            Rect rectTarget = new Rect(int.Parse(txtRecX.Text), int.Parse(txtRecY.Text),
                                                       int.Parse(txtRecW.Text), int.Parse(txtRecH.Text));

                            // Rect takes the original-image pixel values from the boxes, which is
                            // why drags on the scaled preview were converted by convPosition
                            // first.
                            using (var page = ocr.Process(img, rectTarget))
                            {
                                rtnOcr = page.GetText();
                            }
                        }

                    }
                }

                // 無駄な文字を整形する
                rtnOcr = shapingText(rtnOcr);

                // Cleaning can leave nothing, for example when only symbols were recognised; the
                // placeholder text makes that visible in the result box.
                if (rtnOcr.Length == 0)
                {
                    rtnOcr = "★有効文字列がありません★";
                }

                txtOcr.Text = rtnOcr; // 結果表示
                showMsg("OCR完了！");

            }
            catch (Exception ex)
            {

                showErrorMsgLog("OCRボタン押下時に、想定外のエラー発生。" + ex.ToString());
                return;
            }

        }

        // 文字列を整形
        private string shapingText(string ocrText)
        {
            // For both languages, line feeds and every ngChar character are dropped. Japanese mode
            // then also strips spaces and keeps only the characters isJpn accepts.
            string strInput = ocrText;

            // OCR結果改行を除去
            strInput = strInput.Replace("\n", "");

            // ファイル名に使えない文字を除去
            foreach (string str in ngChar)
            {
                strInput = strInput.Replace(str, "");
            }

            // English text keeps its spaces, so the words stay separated in the new file name.
            if (rdoEng.Checked)
            {
                // 英語なら行削除のみ
                return strInput;
            }
            else // 日本語なら改行削除と余計な文字削除
            {
                // Both the ASCII space and the ideographic space U+3000 are removed.
                foreach (string str in new string[] { " ", "　", })
                {
                    strInput = strInput.Replace(str, "");
                }

                // 日本語・英数字として扱う文字だけを残す
                string targetValue = "";
                // For example, "請求書 No.5" loses its space, then the dot fails isJpn, giving
                // "請求書No5".
                foreach (char c in strInput)
                {
                    if (isJpn(c))
                    {
                        targetValue += c.ToString();
                    }
                }

                return targetValue;
            }

        }

        // 指定文字列は日本語か
        private bool isJpn(char c)
        {

            // Accepts hiragana, katakana and its extension block, CJK unified and compatibility
            // ideographs, digits including full-width ones, and Latin letters in half and full
            // width; anything else, such as punctuation, returns false.
            if ((0x3041 <= c && c <= 0x309F) || c == 0x30FC || c == 0x30A0)
            {
                return true; // ひらがな・長音
            }

            if ((0x30A0 <= c && c <= 0x30FF) || (0x31F0 <= c && c <= 0x31FF) || (0x3099 <= c && c <= 0x309C))
            {
                return true; // カタカナ・カタカナ拡張・濁点
            }

            if ((0x4E00 <= c && c <= 0x9FCF) || (0xF900 <= c && c <= 0xFAFF) || (0x3400 <= c && c <= 0x4DBF))
            {
                return true; // CJK統合漢字・CJK互換漢字・CJK統合漢字拡張A
            }

            // 数字判定⇒算用数字・全角でも引っ掛かる
            if (char.IsDigit(c) || char.IsNumber(c))
            {
                // char.IsNumber also accepts characters such as circled or Roman numerals, so
                // those are kept as well.
                return true;
            }

            // 小文字（半角・全角）
            if (('a' <= c && c <= 'z') || (0xFF41 <= c && c <= 0xFF5A))
            {
                return true;
            }

            // 半角ローマ字
            if (Regex.IsMatch(c.ToString(), @"^[a-zA-Z]+$"))
            {
                return true;
            }

            // 全角ローマ字
            if (Regex.IsMatch(c.ToString(), @"^[ａ-ｚＡ-Ｚ]+$"))
            {
                return true;
            }

            // Rejected characters are written to standard output before returning false.
            Console.WriteLine(c);
            return false;

        }

        // リネームボタン押下
        private void btnRename_Click(object sender, EventArgs e)
        {

            // The source path is the folder plus the shown file name, and its extension carries
            // over, so OCR text 請求書No5 on scan.png renames the file to 請求書No5.png.
            string strPath = txtImgFolder.Text + Path.DirectorySeparatorChar + txtImgFile.Text;

            // 拡張子は引き継ぐ
            string stExt = Path.GetExtension(strPath);
            // Declared outside the try so the catch can name the attempted target.
            string stNewName = "";
            try
            {

                // OCR結果の文字列からリネームする。
                stNewName = txtOcr.Text;

                // リネーム処理開始前に余計な文字列を取り除く
                // 前後の空白
                stNewName = stNewName.Trim();

                // 改行などを消去
                stNewName = stNewName.Replace("\n\n", "");

                // ファイル名NGチェック
                if (!isNameOk(stNewName))
                {
                    return;
                }

                stNewName = stNewName + stExt;

                // 新ファイル名
                string strNewPath = txtImgFolder.Text + Path.DirectorySeparatorChar + stNewName;

                // 警告音
                if(chkBeep.Checked)
                {
                    // The beep sounds before the optional confirmation, whether or not the rename
                    // then goes ahead.
                    MessageBeep(MessageBeepType.MB_OK);
                }

                // 処理前確認ダイアログ
                if (chkDialog.Checked)
                {

                    // Any answer other than Yes cancels before the file is touched.
                    if (System.Windows.Forms.MessageBox.Show(
                    stNewName + nl + nl + "にリネームして良いですか？"
                    , "質問"
                    , System.Windows.Forms.MessageBoxButtons.YesNo
                    , System.Windows.Forms.MessageBoxIcon.Exclamation
                    , System.Windows.Forms.MessageBoxDefaultButton.Button1) != System.Windows.Forms.DialogResult.Yes)
                    {
                        return;
                    }
                }

                // リネームはFile.Moveで行う
                File.Move(strPath, strNewPath);

                // File.Move has already succeeded, so the list changes only after a real move.
                // Only the current entry is replaced, so the position and order stay until the
                // next reload sorts the list again.
                imgFiles[idxFile] = stNewName; // 保持値を新しいファイル名に変更
                txtImgFile.Text = stNewName; // ファイル名表示を新しいファイル名に変更
                showMsg("ファイルを「" + stNewName + "」にリネームしました。");

            }
            catch (Exception ex)
            {

                // The message names the attempted target, which already includes the extension if
                // the failure came from File.Move.
                showErrorMsgLog(stNewName + "へのリネーム時に、想定外のエラー発生。" + ex.ToString());
                return;
            }
        }

        // フォルダ選択　処理をまとめる
        private string selectFolder()
        {
            // Returns the chosen path, or "" on cancel; every caller treats "" as no change.
            WinF.FolderBrowserDialog dialog = new WinF.FolderBrowserDialog();

            dialog.Description = "フォルダを指定してください。";
            dialog.RootFolder = Environment.SpecialFolder.Desktop;
            dialog.SelectedPath = @"C:\Windows";
            dialog.ShowNewFolderButton = true;

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                return dialog.SelectedPath;
            }

            return ""; // Cancel時のため
        }

        // 辞書フォルダ選択
        private void btnDicFolder_Click(object sender, EventArgs e)
        {

            string seledFolder = selectFolder(); //フォルダ指定
            // 指定が空でないなら
            if (seledFolder != "")
            {
                // Only the text box changes; the next OCR uses the new folder as its data path.
                txtDicFolder.Text = seledFolder; // フォルダ名表示
            }
        }

        // 画像フォルダ選択ボタン
        private void btnImgFolder_Click(object sender, EventArgs e)
        {

            string seledFolder = selectFolder(); //フォルダ指定
            // 指定が空でないなら
            if (seledFolder != "")
            {
                // Loads the list from the chosen folder, which resets idxFile to 0, then shows
                // that entry.
                txtImgFolder.Text = seledFolder; // フォルダ名表示
                getImgFileNames(); // ファイル名リストを再取得
                showImgFileName(); // ファイル名を画面表示
            }

        }

        // ログフォルダ選択
        private void btnLogFolder_Click(object sender, EventArgs e)
        {

            string seledFolder = selectFolder(); //フォルダ指定
            // 指定が空でないなら
            if (seledFolder != "")
            {
                // Later error logs go to this folder through writeLog.
                txtLogFolder.Text = seledFolder; // フォルダ名表示
            }
        }

        // リロードボタン
        private void btnReflesh_Click(object sender, EventArgs e)
        {
            // Rescans the current folder, picks up files added or renamed outside the program, and
            // returns to the first image.
            getImgFileNames();
        }

        // フォルダから画像ファイルを取得する
        private void getImgFileNames()
        {
            // 画像選択開始
            showMsg("画像ファイル名の取得を開始");

            // 初期化を実施し、エラーが発生してもPrevとNextボタンによる誤判定を抑止
            txtImgFile.Text = "";
            // Clearing the name and the preview first means a failure below leaves no old file
            // selected.
            PictureBox1.Image = null;

            try
            {

                // ソート条件をSortedSetで付与（アルファベットの昇順）
                SortedSet<string> setImgFile = new SortedSet<string>();

                //imgKind配列に設定した種類のファイル名をsetImgFileに格納
                foreach (var imgType in imgKind)
                {
                    //指定されたフォルダ内にある*.jpg、*.jpeg、*.png、*.bmpを取得
                    string[] tarFiles = Directory.GetFiles(txtImgFolder.Text, imgType);

                    foreach (string s in tarFiles)
                    {
                        //ファイル名だけ取得
                        string fileName = Path.GetFileName(s);

                        // The SortedSet drops names found by more than one pattern and keeps the
                        // names sorted, so the list order does not depend on the order of the
                        // patterns.
                        setImgFile.Add(fileName);
                    }
                }

                // ファイル名をArrayListに入れ直し。
                imgFiles = new ArrayList();
                foreach (string fileName in setImgFile)
                {
                    // Copied into imgFiles so entries can be read and replaced by index, as
                    // btnRename does.
                    imgFiles.Add(fileName);
                }

                // 先頭位置
                idxFile = 0;

                // Called with the new list and idxFile 0, so Prev is off, and Next is on only when
                // there are two or more files.
                chgPrevNextBtn(); // ステータス変更

                // 取得済み確認　必要に応じて画像自動表示
                int iIdxFile = idxFile + 1;
                if (imgFiles.Count == 0)
                {
                    // An empty folder shows 0 / 0 in the counter and an error box but raises no
                    // exception.
                    iIdxFile = 0;
                    showErrorMsgBox("対象フォルダ内に画像ファイルがありません。");

                }

                // ファイルインデックスの現状を表示
                lblFileNow.Text = iIdxFile.ToString();
                lblFileAll.Text = imgFiles.Count.ToString();

                if (imgFiles.Count > 0)
                {

                    // 画像ファイル名の取得に成功したら先頭のファイル名をテキストボックスに表示
                    txtImgFile.Text = (string)imgFiles[0];

                    // ファイル名の取得に成功したら画像を表示
                    showImg();
                }

                showMsg("画像ファイル名の再取得が終了しました。");

            }
            catch (Exception e)
            {

                // imgFiles is replaced only after every pattern has been read, so an exception
                // here keeps the previous list.
                showErrorMsgLog("getImgFileNamesメソッドで、想定外のエラー発生。" + e.ToString());

            }

        }

        // Windows標準の警告音を鳴らせる
        [DllImport("user32.dll")]
        public static extern bool MessageBeep(MessageBeepType uType);

        /// <summary>
        /// Values follow the Win32 MessageBeep sound types: SimpleBeep (-1) asks for the plain
        /// speaker beep, and btnRename uses MB_OK.
        /// </summary>
        public enum MessageBeepType
        {
            SimpleBeep = -1,

            MB_OK = 0x00000000,
            MB_ICONHAND = 0x00000010,
            MB_ICONQUESTION = 0x00000020,
            MB_ICONEXCLAMATION = 0x00000030,
            MB_ICONASTERISK = 0x00000040
        }

        // テストボタン押下
        private void btnRun_Click(object sender, EventArgs e)
        {

        }

        // エラー発生時にmsgBoxを表示して処理を終了
        private void showErrorMsgBox(string msg)
        {

            // メッセージ欄にもメッセージを出力
            showMsg(msg);

            // エラーメッセージ表示
            MessageBox.Show(msg, "エラー",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);

        }

        // エラー発生時にLogに記録＋ErrorMsgBoxを表示
        private void showErrorMsgLog(string msg)
        {
            // Log出力
            writeLog(msg);

            // エラー表示
            showErrorMsgBox(msg);
        }

        // メッセージを画面に追記表示
        private void showMsg(string msg)
        {
            // Appends rather than replaces, so txtMsg holds a running log of the session.
            txtMsg.Text += msg + nl; // メッセージと改行を反映

            // Refresh repaints at once, so progress lines appear even while OCR or loading is
            // blocking the UI thread.
            this.Refresh();

            // 最後の行に強制スクロール
            txtMsg.SelectionStart = txtMsg.Text.Length;
            // Focus and ScrollToCaret bring the newest line into view; this also takes focus away
            // from whichever control had it.
            txtMsg.Focus();
            txtMsg.ScrollToCaret();

        }

        // メッセージをログに記録
        private void writeLog(string msg)
        {

            // 日付と時刻の取得
            string dt = DateTime.Now.ToString("yyyyMMdd_HHmmss");

            // ファイル名はエラー発生時の日付と時刻
            string stLogFile = "log_" + dt + ".txt";

            // 保存先はログフォルダ
            System.IO.StreamWriter writer = new System.IO.StreamWriter(
                 txtLogFolder.Text + Path.DirectorySeparatorChar + stLogFile
                , false
                , System.Text.Encoding.GetEncoding("shift_jis"));

            // The file is named log_ plus the yyyyMMdd_HHmmss time and is written in Shift_JIS.
            // Two errors in the same second write the same file, and since append is false the
            // later one replaces the earlier.
            writer.Write(msg);
            writer.Close();
        }

        // 指定した値が数値かどうかを判定
        public static bool isNum(string stTarget)
        {
            // Accepts anything Double.TryParse accepts with NumberStyles.Any under the current
            // culture, such as " 12 " or "-3"; the discard drops the parsed value.
            return Double.TryParse(stTarget, System.Globalization.NumberStyles.Any, null, out _);
        }

        // 指定した値が数値かどうかを判定
        public static bool isNum(Object oTarget)
        {
            // Checks the object's string form with the string overload.
            return isNum(oTarget.ToString());
        }


        // プリセットの妥当性チェック
        private bool isPresetOk(string presetName)
        {

            // 入力値が1つでも空なら終了
            if (presetName == "" || txtRecX.Text == "" || txtRecY.Text == "" || txtRecW.Text == "" || txtRecH.Text == "")
            {
                // The name and all four rectangle boxes are required, so a preset cannot store the
                // empty whole-image rectangle that OCR allows.
                showErrorMsgBox("プリセット名、指定範囲を全て指定してください。");
                return false;
            }

            // 数値のみ可
            if (!isNum(txtRecX.Text) || !isNum(txtRecY.Text)
                || !isNum(txtRecW.Text) || !isNum(txtRecH.Text))
            {
                // Uses the same numeric test as isRectOk, but no bounds check against the current
                // image.
                showErrorMsgBox("指定範囲には数値を入力してください。");
                return false;
            }

            return true;
        }

        // プリセットを追加
        private void btnAddXml_Click(object sender, EventArgs e)
        {

            // プリセットを設定してXMLに記録
            if (!isPresetOk(txtNewPresetName.Text))
            {
                return;
            }

            // 確認ダイアログを表示して入力値を確認
            if (System.Windows.Forms.MessageBox.Show(
                    "プリセットを追加して良いですか？"
                    , "質問"
                    , System.Windows.Forms.MessageBoxButtons.YesNo
                    , System.Windows.Forms.MessageBoxIcon.Exclamation
                    , System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
            {

                // setting.xml is read again from disk with LINQ to XML, not taken from the
                // deserialized data, and insXml or updXml saves it back.
                try
                {
                    // setting.xmlの読み込み
                    XDocument xmlOrg = XDocument.Load("setting.xml");

                    // プリセット名が同じものを探す
                    int cnt = xmlOrg.Descendants("preset")
                               .Where(x => x.Element("name").Value == txtNewPresetName.Text)
                               .Count();

                    // 過去のプリセット名と判定されたら上書きし、
                    // 過去プリセット無しなら新規で登録
                    if (cnt > 0)
                    {
                        // An existing name is updated in place instead of being added twice; the
                        // match is an exact, case-sensitive string comparison.
                        updXml(xmlOrg, txtNewPresetName.Text);
                    }
                    else
                    {
                        insXml(xmlOrg);
                    }

                    // 情報最新
                    getXmlFile();

                    // テキスト初期化
                    txtNewPresetName.Text = "";
                    // After the reload the last row is selected, which is the appended preset when
                    // insXml ran; selecting it fills the boxes with its position.
                    cmbPreset.SelectedIndex = cmbPreset.Items.Count - 1;

                }
                catch (Exception ex)
                {
                    // Failures when reading, matching or saving the file all end here, and the
                    // combo keeps its previous data.
                    showErrorMsgLog("プリセット追加メソッドで、想定外のエラーが発生。" + ex.ToString());
                }


            }
            else
            {
                return;
            }
        }

        // プリセット項目を結合して読取範囲を取得
        private string getPosition()
        {
            // Builds the "x,y,w,h" string stored in position; for example 0, 864, 1920 and 216
            // give "0,864,1920,216", which cmbPreset_SelectedValueChanged splits on commas in the
            // same order.
            return txtRecX.Text.Trim() + ","
                   + txtRecY.Text.Trim() + ","
                   + txtRecW.Text.Trim() + ","
                   + txtRecH.Text.Trim();
        }

        // プリセットを新規追加
        private void insXml(XDocument xDoc)
        {
            // 指定した値からプリセット項目を作成
            XElement addXml =
                    new XElement("preset",
                        new XElement("name", txtNewPresetName.Text),
                        new XElement("position", getPosition())
                       );

            // 新要素の結合
            xDoc.Elements().First().Add(addXml);

            // setting.xmlに書き込み
            xDoc.Save("setting.xml");

            // By this point the new preset has been appended as the last child of the root element
            // and the file has been written.
            showMsg("XMLへのプリセット追加完了");
        }

        // XMLを上書き
        private void updXml(XDocument xDoc, string name)
        {

            // 指定名称の要素を取得
            var xmlEle = xDoc.Descendants("preset")
                         .Where(p => p.Element("name").Value == name)
                         .Single();

            // 取得した要素を上書き
            xmlEle.Element("position").Value = getPosition();

            // setting.xmlに書き込み
            xDoc.Save("setting.xml");

            // Single has required exactly one preset with that name; only its position was
            // changed, and the whole document was saved back to setting.xml.
            showMsg("XMLへのプリセット更新完了");
        }


        // プリセットを更新ボタン押下
        private void btnUpdXml_Click(object sender, EventArgs e)
        {

            // プリセットを設定してXMLに記録
            if (!isPresetOk(cmbPreset.Text))
            {
                // The name checked here is the combo text, so the blank row fails the empty-name
                // test. After saving, getXmlFile rebinds the combo, and the saved index is
                // restored so the same preset stays selected.
                return;
            }

            // 確認ダイアログを表示して入力値を確認
            if (System.Windows.Forms.MessageBox.Show(
                    "プリセットを更新して良いですか？"
                    , "質問"
                    , System.Windows.Forms.MessageBoxButtons.YesNo
                    , System.Windows.Forms.MessageBoxIcon.Exclamation
                    , System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
            {


                // プリセット名位置情報を退避
                int idx = cmbPreset.SelectedIndex;

                // setting.xmlの読み込み
                XDocument xmlOrg = XDocument.Load("setting.xml");

                // 選択中のプリセットを上書き
                updXml(xmlOrg, cmbPreset.Text);

                // 情報最新
                getXmlFile();

                // プリセット名位置情報を復旧
                cmbPreset.SelectedIndex = idx;


            }
            else
            {
                return;
            }

        }

        // プリセットを削除ボタン押下
        private void btnDelXml_Click(object sender, EventArgs e)
        {

            // プリセット名位置情報が存在しないなら処理を行わない。
            if (cmbPreset.SelectedIndex <= 0)
            {
                // Index 0 is the blank row and -1 means nothing is selected, so only real presets
                // can be deleted.
                showErrorMsgBox("プリセットを選択してください。");
                return;
            }

            // 確認ダイアログを表示して入力値を確認
            if (System.Windows.Forms.MessageBox.Show(
                    "プリセットを削除して良いですか？"
                    , "質問"
                    , System.Windows.Forms.MessageBoxButtons.YesNo
                    , System.Windows.Forms.MessageBoxIcon.Exclamation
                    , System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
            {

                // The preset is found by its displayed name; Single throws if the file holds none
                // or several with that name, and the catch reports it.
                try
                {
                    // setting.xmlの読み込み
                    XDocument xmlOrg = XDocument.Load("setting.xml");

                    // プリセット名が同じものを探して削除
                    xmlOrg.Descendants("preset")
                               .Where(p => p.Element("name").Value == cmbPreset.Text)
                               .Single()
                               .Remove();

                    // setting.xmlに書き込み
                    xmlOrg.Save("setting.xml");

                    // getXmlFile then rebuilds the combo from the saved file, without the removed
                    // preset.
                    showMsg("XMLからプリセット削除完了");

                    // 情報最新
                    getXmlFile();

                }
                catch (Exception ex)
                {
                    showErrorMsgLog("プリセット削除メソッドで、想定外のエラーが発生。" + ex.ToString());
                }


            }
            else
            {
                return;
            }

        }

        // プリセットの選択値を取得
        private void cmbPreset_SelectedValueChanged(object sender, EventArgs e)
        {
             // Convert.ToString turns a null SelectedValue into "", and the blank row's POSITION
             // is "", so both cases leave the boxes unchanged.
             string pst = Convert.ToString(cmbPreset.SelectedValue);

            // ロードが終わっていて、値が入っているなら画面にセット
            if (isLoadEnd && pst != "")
            {
                // Expects the four comma-separated parts written by getPosition; the flag around
                // the assignments stops each TextChanged from calling resetCombo mid-update.
                string[] poss = pst.Split(',');
                isPresetSet = true;
                txtRecX.Text = poss[0].Trim();
                txtRecY.Text = poss[1].Trim();
                txtRecW.Text = poss[2].Trim();
                txtRecH.Text = poss[3].Trim();
                isPresetSet = false;
            }
        }

        // プリセットを選択しなおす
        private void resetCombo()
        {
            // プリセットが定義されていて、プリセットをセット中でない場合、空白を選択
            if (!isPresetSet && cmbPreset.Items.Count > 0 && cmbPreset.SelectedIndex > -1)
            {
                // Editing any rectangle box by hand moves the combo to the blank row, so the shown
                // preset name never disagrees with the boxes; that row's empty value leaves the
                // boxes untouched.
                cmbPreset.SelectedIndex = 0;
            }
        }

        // 読取範囲を変更した場合
        private void txtRecX_TextChanged(object sender, EventArgs e)
        {
            // All four rectangle boxes share this reset through their TextChanged handlers.
            resetCombo();
        }

        // 読取範囲を変更した場合
        private void txtRecY_TextChanged(object sender, EventArgs e)
        {
            resetCombo();
        }

        // 読取範囲を変更した場合
        private void txtRecW_TextChanged(object sender, EventArgs e)
        {
            resetCombo();
        }

        // 読取範囲を変更した場合
        private void txtRecH_TextChanged(object sender, EventArgs e)
        {
            resetCombo();
        }
        #endregion

        #region "inner class"

        // xmlの構造を決める項目用クラス
        [XmlRoot("preset")]
        public class PresetData
        {
            /// <summary>
            /// name is the label shown in cmbPreset, and position is the x,y,w,h string.
            /// </summary>
            [XmlElement("name")]
            public string Name { get; set; }

            [XmlElement("position")]
            public string Position { get; set; }

        }

        // 複数のPresetをすべて取得
        // XMLserializerはリストを入れる方式になっている。
        [XmlRoot("presets")]
        public class PresetDatas
        {
            /// <summary>
            /// Each preset child of the root element becomes one list entry, in document order.
            /// </summary>
            [XmlElement("preset")]
            public List<PresetData> Presets { get; set; }
        }

        // 画像取得のドラッグ座標を静的に保持
        public static class DragRect
        {
            /// <summary>
            /// Static, so the start stored on mouse down is still there for the mouse-up handler;
            /// values stay in preview pixels until convPosition scales them.
            /// </summary>
            public static int stX;
            public static int stY;
            public static int edX;
            public static int edY;
        }
        #endregion
    }
}
