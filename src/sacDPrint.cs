/*
 * Lays out a recipient block and a sender block, each a postal code, two address lines and two
 * name lines, on a preview panel scaled to the chosen paper, and prints the detail records with
 * the same layout through one PrintDocument. fsTblClr2 loads the header and body tables once, then
 * Default_Setting fills the printer, paper and font controls and calls fsPrinterChange, which
 * leads through fsLandScape and fsHaitigae to PrintDataSet. PrintDataSet formats the current
 * record with Hensyuu into the f* string fields, and the paint routines read those fields whenever
 * the panels repaint. For printing, PrintAll converts the preview panel geometry to page pixels
 * with PanelExpand and draws with the same routines, one record per page. Paper size, orientation,
 * writing direction, rotation and offset fields are shared by all of these steps, and fsHeaderSet
 * writes them back into header items 10–50 before any print or save.
 */
using System;
using System.Collections.Generic;

using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

////////////////////////////////////////////////////////////////////////////////
//       クラスファイル                                                       //
//               sacDPrint:印刷設定・印刷プレビュークラス                     //
////////////////////////////////////////////////////////////////////////////////
namespace CalvaNix
{
    /// <summary>
    /// Screen logic for a sapDPrint form, which it reaches through casts of FORM. It overrides the
    /// sacDialog hooks for button presses, radio and combo clicks, arrow-key nudging, field
    /// validation and the final update.
    /// </summary>
    public class sacDPrint : sacDialog
    {
        //係り先情報格納域 
        int fBodyPoint;

        /// <summary>
        /// One PrintDocument serves the one-page print, the range print and the preview. Each path
        /// adds its own PrintPage handler right before printing and removes it afterwards, so only
        /// one handler runs per job. fsFinal disposes it.
        /// </summary>
        PrintDocument pd = new PrintDocument();

        /// <summary>
        /// 1 prints recipient and sender, 2 the recipient only, 3 the sender only, as set by the
        /// radioSasidasi buttons in fsOptionClick.
        /// </summary>
        int _sasidasi = 1;                  //差出人
        /// <summary>
        /// Paper size taken from PaperSize, in hundredths of an inch, with width and height swapped
        /// for landscape. PanelExpand turns these into page pixels, and header items 49 and 50
        /// store them.
        /// </summary>
        int _width;                         //用紙幅
        int _height;                        //用紙高さ
        /// <summary>
        /// True when the paper is landscape (radioYoko). fsOptionClick compares against it so that
        /// only a real change rebuilds the layout.
        /// </summary>
        bool _okikata;                      //用紙起こし方
        /// <summary>
        /// True for horizontal writing (radioYokogaki), false for vertical. It selects YokoPaint or
        /// TatePaint and the layout routine, and in PrintDataSet it decides whether text is passed
        /// through Common.TateHenkan.
        /// </summary>
        bool _kakikata;                     //文字書き方
        /// <summary>
        /// Rotation of the postal code text: 0, 90 or -90. WriteString turns these into a
        /// transform.
        /// </summary>
        float _akaku;                       //宛名文字列角度
        /// <summary>
        /// Extra preview pixels inserted after the third postal character by DrawStringFloatFormat.
        /// fsHaihun resets it to 0 when distribution mode is switched on.
        /// </summary>
        int _aoffset;                       //宛名文字列間隔調整
        float _skaku;                       //差出人文字列角度
        int _soffset;                       //差出人文字列間隔調整
        /// <summary>
        /// The f* strings are outputs of Hensyuu, assigned in PrintDataSet and fsHaihun and read by
        /// fsPaintA, fsPaintS and PrintAll.
        /// </summary>
        string fANo;                        //宛名郵便番号
        string fAAdd1;                      //宛名住所１
        string fAAdd2;                      //宛名住所２
        string fANm1;                       //宛名名称１
        string fANm2;                       //宛名名称２
        string fSNo;                        //差出人郵便番号
        string fSAdd1;                      //差出人住所１
        string fSAdd2;                      //差出人住所２
        string fSNm1;                       //差出人名称１
        string fSNm2;                       //差出人名称２

        /// <summary>
        /// Record store used by fsTblClr2 to select the header row and body rows, and by fsUpdate
        /// to write the header row back under a lock.
        /// </summary>
        CalvaNix.sacStrLst ZALRAVEX = new CalvaNix.sacStrLst();
        /// <summary>
        /// Stays true until fsTblClr2 has run once. While it is true, fsHaitigae restores the saved
        /// panel geometry directly and fsTblClr2 may load the tables.
        /// </summary>
        bool fInitSw = true;

        /// <summary>
        /// Print range as body positions, filled by fsItemMove and clamped in fsUpdate.
        /// pd_PrintPage stops once the position passes _made.
        /// </summary>
        int _kara;
        int _made;
        /// <summary>
        /// Last page for pd_PrintPreview. This class only reads it; it is public so code outside
        /// the class can set it.
        /// </summary>
        public int viewMade;

        /// <summary>
        /// YFFace is the fixed font for the postal code digits. FFace is the font for addresses and
        /// names, replaced by the font combo and by a saved font name that passes the filter in
        /// Default_Setting.
        /// </summary>
        string YFFace = "ＭＳ ゴシック";
        string FFace = "ＭＳ ゴシック";
        /// <summary>
        /// Never assigned here, so it stays at its default, FontStyle.Regular.
        /// </summary>
        System.Drawing.FontStyle AFStyle;

        //明細データのページ表示
        void PrintDataSet()
        {
            // Builds five strings per block in this order: postal code, address 1, address 2, name
            // 1, name 2. The sender block comes from header items 7, 8, 9, 5, 6 and the recipient
            // block from body items 7, 8, 9, 4, 5.
            string[] tmpStr = new string[5];
            string[] tmpA = new string[5];

            // 差出人情報の取得
            tmpStr[0] = HeadTbl.IGet(7);
            // The postal code at index 0 is not passed through Common.FullStr; the later trimming
            // and padding in Hensyuu work with full-width spaces.
            tmpStr[1] = Common.FullStr(HeadTbl.IGet(8));
            tmpStr[2] = Common.FullStr(HeadTbl.IGet(9));
            tmpStr[3] = Common.FullStr(HeadTbl.IGet(5));
            tmpStr[4] = Common.FullStr(HeadTbl.IGet(6));

            // Only the four text fields are converted for vertical writing; the postal code stays
            // as read.
            if (!_kakikata)
            {
                // 縦書きの場合は縦書き用に変換
                tmpStr[1] = Common.TateHenkan(tmpStr[1]);
                tmpStr[2] = Common.TateHenkan(tmpStr[2]);
                tmpStr[3] = Common.TateHenkan(tmpStr[3]);
                tmpStr[4] = Common.TateHenkan(tmpStr[4]);
            }

            // 変数に格納
            bool haihun = ((sapDPrint)FORM).radioSHaihun1.Checked;
            // Hensyuu rewrites element 0 of the array it receives (it removes 〒), so a copy is
            // passed rather than tmpStr.
            string[] s = { tmpStr[0], tmpStr[1], tmpStr[2], tmpStr[3], tmpStr[4] };
            tmpA = Hensyuu(haihun, s);
            fSNo = tmpA[0];
            fSAdd1 = tmpA[1];
            fSAdd2 = tmpA[2];
            fSNm1 = tmpA[3];
            fSNm2 = tmpA[4];

            //末尾のスペースをカット
            int tLen = fSAdd1.Length;
            // Trailing full-width spaces that both sender address lines share are cut, so both
            // keep the same length and no character of the second line is lost.
            for (int tI = tLen; tI > 0; tI--)
            {
                if (fSAdd1.Substring(tI - 1, 1) == "　" && fSAdd2.Substring(tI - 1, 1) == "　")
                {
                    // Each pass drops the last character from both lines. Because tI counts down
                    // in step, the next check looks one position further left, so a shared run of
                    // trailing spaces is removed entirely.
                    fSAdd1 = fSAdd1.Substring(0, (fSAdd1.Length - 1));
                    fSAdd2 = fSAdd2.Substring(0, (fSAdd2.Length - 1));
                }
                else
                {
                    break;
                }
            }

            // 宛名情報の取得
            if (BodyTbl.fDataMax > 0)
            {
                // With at least one body record, the current record supplies the recipient. With
                // none, placeholder text fills the preview so the layout can still be arranged.
                tmpStr[0] = BodyTbl.IGet(7);
                tmpStr[1] = Common.FullStr(BodyTbl.IGet(8));
                tmpStr[2] = Common.FullStr(BodyTbl.IGet(9));
                tmpStr[3] = Common.FullStr(BodyTbl.IGet(4));
                tmpStr[4] = Common.FullStr(BodyTbl.IGet(5));
            }
            else
            {
                // Placeholder values used only when the body table is empty.
                tmpStr[0] = "888-8888";
                tmpStr[1] = Common.FullStr("○○○○○○○○○○○○○○○");
                tmpStr[2] = Common.FullStr("○○○○○○○○○○○○○○○");
                tmpStr[3] = Common.FullStr("○○　○○");
                tmpStr[4] = Common.FullStr("○○　○○");
            }
            // Same vertical-writing conversion as for the sender, applied to the recipient's text
            // fields.
            if (!_kakikata)
            {
                // 縦書きの場合は縦書き用に変換
                tmpStr[1] = Common.TateHenkan(tmpStr[1]);
                tmpStr[2] = Common.TateHenkan(tmpStr[2]);
                tmpStr[3] = Common.TateHenkan(tmpStr[3]);
                tmpStr[4] = Common.TateHenkan(tmpStr[4]);
            }

            // The recipient's postal format follows its own radio group, separate from the
            // sender's.
            haihun = ((sapDPrint)FORM).radioAHaihun1.Checked;
            
            s[0] = tmpStr[0];
            s[1] = tmpStr[1];
            s[2] = tmpStr[2];
            s[3] = tmpStr[3];
            s[4] = tmpStr[4];
            // The s array is reused for the recipient; Hensyuu removes its 〒 again.
            tmpA = Hensyuu(haihun, s);

            // 宛名文字を格納
            if (BodyTbl.fDataMax < 1)
            {
                // With no records, the honorific 様 is appended after a full-width space to name 1,
                // and to name 2 only when name 2 is not empty.
                tmpA[3] = tmpA[3] + "　様";
                if (tmpA[4].Length>0) {
                    tmpA[4] = tmpA[4] + "　様";
                    }
            }
            else if (BodyTbl.IGet(6).Length > 0)
            {
                // Otherwise body item 6, when non-empty, is appended the same way: name 1 always,
                // name 2 only if present. An empty item 6 leaves the names as Hensyuu returned
                // them.
                tmpA[3] = tmpA[3] + "　" + BodyTbl.IGet(6);
                if (tmpA[4].Length>0) {
                    tmpA[4] = tmpA[4] + "　" + BodyTbl.IGet(6);
                    }
            }

            // The paint routines read these fields on the next repaint.
            fANo = tmpA[0];
            fAAdd1 = tmpA[1];
            fAAdd2 = tmpA[2];
            fANm1 = tmpA[3];
            fANm2 = tmpA[4];

            // ページ数の表示
            // テキストボックスの値を変更
            ((sapDPrint)FORM).LPage.Text = BodyTbl.fAttPoint.ToString() + "/" + BodyTbl.fDataMax.ToString();

            // Invalidating the six panels makes their paint handlers redraw with the new strings.
            fsReView();
        }
        /// <summary>
        /// スペースのカット
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        string SpaceCut(string s)
        {
            string rtn = "";

            for (int i = 0; i < s.Length;i++ )
            {
                if(s.Substring(i,1)!=" "&&s.Substring(i,1)!="　")
                {
                    // Keeps everything from the first non-space character to the end.
                    rtn=s.Substring(i,s.Length-i);
                    break;
                }
            }

            string rtn2 = "";
            for (int i = rtn.Length - 1; i >= 0; i--)
            {
                if (rtn.Substring(i, 1) != " " && rtn.Substring(i, 1) != "　")
                {
                    // Cuts after the last non-space character of the already left-trimmed text.
                    rtn2=rtn.Substring(0,i+1);
                    break;
                }
            }

            return rtn2;
        }
        // 変換
        string[] Hensyuu(bool bHaihun, string[] str)
        {
            // 先頭の〒を除く
            str[0] = str[0].Replace("〒", "");

            // Turns [postal, addr1, addr2, name1, name2] into the five print strings. The postal
            // code is formatted for the chosen mode, the addresses are trimmed and padded to a
            // common length of at least 15, and the names are split at full-width spaces and
            // padded so the two name lines align.
            string No = "";
            int i;
            // 配布モードの場合
            if (bHaihun)
            {
                // Distribution mode: a hyphen is inserted after the third character when none is
                // present and the code is longer than 3. For example, "1234567" becomes
                // "123-4567", then is padded to 8 with spaces and given the 〒 prefix.
                if (Common.Pos(str[0], "-", 1) == 0 && str[0].Length > 3)
                {
                    No = Common.Mid(str[0], 1, 3) + "-" + Common.Mid(str[0], 4, Common.Len(str[0]) - 3);
                }
                else
                {
                    No = str[0];
                }

                // Padding to 8 makes an empty code come out as exactly eight spaces, which the
                // next test recognises.
                if (Common.Len(No) < 8)
                {
                    No += Common.Rep(" ", 8 - Common.Len(No));
                }
                // A blank code (eight spaces) gets no 〒, so nothing prints in front of an empty
                // postal code.
                if (No != "        ")
                {
                    No = "〒" + No;
                }
            }
            else
            {
                // 通常モード
                i = Common.Pos(str[0], "-", 1);
                // Normal mode removes the first hyphen, using Common.Pos as a 1-based position:
                // "123-4567" becomes "1234567". Only the first hyphen is removed.
                if (i != 0 && str[0].Length > 3)
                {
                    No = Common.Mid(str[0], 1, i - 1) + Common.Mid(str[0], i + 1, Common.Len(str[0]) - i);
                }
                else
                {
                    No = str[0];
                }
                // Padded to 7 so DrawStringFloatFormat always divides the panel among at least
                // seven cells and places its offset after the third.
                if (Common.Len(No) < 7)
                {
                    No += Common.Rep(" ", 7 - Common.Len(No));
                }
            }

            string strNo = No;
            // Each text field is trimmed before any alignment.
            string strAdd1 = SpaceCut(str[1]);
            string strAdd2 = SpaceCut(str[2]);
            string strNm1 = SpaceCut(str[3]);
            string strNm2 = SpaceCut(str[4]);

            // 住所と住所２の調整
            if (strAdd1.Length >= strAdd2.Length)
            {
                // The shorter address line is padded to the longer one. A short second line gets
                // leading spaces, so it ends flush with the first. Example: addr1 of 10 characters
                // and addr2 of 6 gives addr2 four leading full-width spaces.
                strAdd2 = Common.Rep("　", strAdd1.Length - strAdd2.Length) + strAdd2;
            }
            else
            {
                strAdd1 += Common.Rep("　", strAdd2.Length - strAdd1.Length);
            }

            // Both lines are already equal in length here, so both are padded to 15 together.
            // PrintDataSet's trailing trim depends on this equal length.
            if (strAdd1.Length < 15)
            {
                strAdd1 += Common.Rep("　", 15 - strAdd1.Length);
                strAdd2 += Common.Rep("　", 15 - strAdd2.Length);
            }

            string strNm1_1;
            string strNm1_2;
            // Name 1 is split at its first full-width space into a leading part and a trailing
            // part. Without such a space, the whole name is the leading part and the trailing part
            // is empty.
            if (Common.Pos(strNm1, "　", 1) > 0)
            {
                strNm1_1 = Common.Mid(strNm1, 1, Common.Pos(strNm1, "　", 1) - 1);
                // The trailing part is taken starting two positions after the space's 1-based
                // position, with its length derived from the same position.
                strNm1_2 = Common.Mid(strNm1, Common.Pos(strNm1, "　", 1) + 2, Common.Len(strNm1) - Common.Pos(strNm1, "　", 1) + 1);
            }
            else
            {
                strNm1_1 = strNm1;
                strNm1_2 = "";
            }
            string strNm2_1;
            string strNm2_2;
            // Name 2 is split the same way when it contains a full-width space.
            if (Common.Pos(strNm2, "　", 1) > 0)
            {
                strNm2_1 = Common.Mid(strNm2, 1, Common.Pos(strNm2, "　", 1) - 1);
                strNm2_2 = Common.Mid(strNm2, Common.Pos(strNm2, "　", 1) + 2, Common.Len(strNm2) - Common.Pos(strNm2, "　", 1) + 1);
            }
            else
            {
                // If name 2 has no space but name 1 was split, name 2 becomes a trailing part
                // paired with name 1's leading part. Otherwise name 2 stays whole as a leading
                // part.
                if (strNm1_2 == "")
                {
                    strNm2_1 = strNm2;
                    strNm2_2 = "";
                }
                else
                {
                    strNm2_1 = strNm1_1;
                    strNm2_2 = strNm2;
                }
            }
            // 会社名の調整
            if (strNm1_1 == strNm2_1)
            {
                // When both leading parts match, the second is blanked to spaces of the same
                // length. The shared part then prints once, and the second trailing part lines up
                // under the first.
                strNm2_1 = Common.Rep("　", strNm1_1.Length);
            }
            // With equal leading lengths, the shorter trailing part is padded alternately right
            // then left, so it sits roughly centred. Example: a difference of 3 adds right, left,
            // right, which gives two spaces after and one before. An empty trailing part is not
            // padded.
            if (strNm1_1.Length == strNm2_1.Length)
            {
                //会社名が１行の場合
                if (strNm1_2.Length < strNm2_2.Length && strNm1_2.Length != 0)
                {
                    int i1 = strNm2_2.Length - strNm1_2.Length;
                    for (int j = 1; j <= i1; j++)
                    {
                        if ((j % 2) == 1)
                        {
                            strNm1_2 += "　";
                        }
                        else
                        {
                            strNm1_2 = "　" + strNm1_2;
                        }
                    }
                }
                if (strNm1_2.Length > strNm2_2.Length && strNm2_2.Length != 0)
                {
                    int i2 = strNm1_2.Length - strNm2_2.Length;
                    for (int j = 1; j <= i2; j++)
                    {
                        if ((j % 2) == 1)
                        {
                            strNm2_2 += "　";
                        }
                        else
                        {
                            strNm2_2 = "　" + strNm2_2;
                        }
                    }
                }
            }
            else
            {
                // With different leading lengths, the totals are equalised instead. Name 1's
                // trailing part is padded on the right, or name 2's leading part is padded when
                // name 1 is as long or longer.
                int intLen1 = strNm1_1.Length + strNm1_2.Length;
                int intLen2 = strNm2_1.Length + strNm2_2.Length;
                if (intLen1 < intLen2)
                {
                    strNm1_2 += Common.Rep("　", intLen2 - intLen1);
                }
                else
                {
                    strNm2_1 += Common.Rep("　", intLen1 - intLen2);
                }
            }
            string[] rtn;
            // 単数チェック 会社名１
            if (strNm2.Length == 0)
            {
                //会社名２が無い（つまり、１行であるなら）ときには会社名の分割はしない
                string spc = "";
                // Single name: the parts are rejoined with one full-width space only when a
                // trailing part exists, and the fifth element is "". YokoPaint and TatePaint test
                // that empty string for single-line layout.
                if (strNm1_2.Length > 0)
                {
                    spc = "　";
                }
                rtn = new string[] { strNo, strAdd1, strAdd2, strNm1_1 + spc + strNm1_2, "" };
            }
            else
            {
                //２行であるとき
                string spc1 = "";
                string spc2 = "";
                // Two names: a separator is added only when a trailing part has non-space
                // characters, so padding alone does not produce a stray gap.
                if (SpaceCut(strNm1_2).Length > 0)
                {
                    spc1 = "　";
                }
                if (SpaceCut(strNm2_2).Length > 0)
                {
                    spc2 = "　";
                }
                // Both name lines keep the padding from the alignment steps above.
                rtn = new string[] { strNo, strAdd1, strAdd2, strNm1_1 + spc1 + strNm1_2, strNm2_1 + spc2 + strNm2_2 };
            }
            //会社名文字数同調
            if ((rtn[3].Length > 0) && (rtn[4].Length > 0))
            {
                // When both name lines exist, the shorter one is right-padded to the longer one.
                // The paint routines size the font from the first line only, so equal lengths keep
                // both lines inside the panel.
                if (rtn[3].Length < rtn[4].Length)
                {
                    rtn[3] = rtn[3] + Common.Rep("　", rtn[4].Length - rtn[3].Length);
                }
                if (rtn[3].Length > rtn[4].Length)
                {
                    rtn[4] = rtn[4] + Common.Rep("　", rtn[3].Length - rtn[4].Length);
                }
            }

            // Elements are postal, address 1, address 2, name 1, name 2, with name 2 possibly "".
            return rtn;
        }

        // 編集を画面反映
        void fsReView()
        {
            ((sapDPrint)FORM).ANo.Invalidate();
            ((sapDPrint)FORM).APanel1.Invalidate();
            ((sapDPrint)FORM).APanel2.Invalidate();
            ((sapDPrint)FORM).SNo.Invalidate();
            ((sapDPrint)FORM).SPanel1.Invalidate();
            ((sapDPrint)FORM).SPanel2.Invalidate();
        }

        

        // 文字列回転による印刷プレビューの体裁変更
        void fsKaiten(ref float kaku, int kakuNo)
        {
            // Maps radio index 1, 2 or 3 to 0, 90 or -90 degrees; any other index also gives -90.
            // The result is written through the ref into _akaku or _skaku.
            if (kakuNo == 1)
            {
                kaku = 0;
            }
            else if (kakuNo == 2)
            {
                kaku = 90;
            }
            else
            {
                kaku = -90;
            }
            // Repaint so the postal code is drawn at the new angle.
            fsReView();
        }
        // 配布モードによる文字列の体裁変更
        void fsHaihun(ref string YNo, ref int Offset, TextBox YText, int tIdx, bool b)
        {
            // 郵便番号の"-"なしに変更
            YNo = YNo.Replace("〒", "");
            // Reformats an already formatted postal string in place, without calling Hensyuu
            // again, and switches the matching offset box between disabled and editable.
            string No = "";

            // Distribution mode: inserts the hyphen after three characters if there is none, adds
            // 〒 unless the string is eight spaces, and greys out and clears the offset box.
            if (b)
            {
                if (Common.Pos(YNo, "-", 1) == 0 && YNo.Length > 3)
                {
                    No = Common.Mid(YNo, 1, 3) + "-" + Common.Mid(YNo, 4, Common.Len(YNo) - 3);
                }
                else
                {
                    No = YNo;
                }
                // Eight spaces is the blank code Hensyuu produces in distribution mode; it gets no
                // 〒.
                if (No != "        ")
                {
                    No = "〒" + No;
                }
                // 調整不可
                YText.Enabled = false;
                YText.BackColor = Color.LightGray;
                YText.Parent.BackColor = Color.LightGray;
                YText.Tag = Color.LightGray;
                YText.Parent.Tag = Color.LightGray;
                // The offset is forced to 0, so codes in distribution mode print with even
                // spacing.
                Offset = 0;
                YText.Text = "";
                Typ[tIdx] = 9;
            }
            else
            {
                // 通常モードの場合
                int i = Common.Pos(YNo, "-", 1);
                // Normal mode removes the first hyphen and re-enables the offset box, keeping the
                // current offset value.
                if (i > 0)
                {
                    No = Common.Mid(YNo, 1, i - 1) + Common.Mid(YNo, i + 1, Common.Len(YNo) - i);
                }
                else
                {
                    No = YNo;
                }
                // 調整可能
                YText.Enabled = true;
                YText.BackColor = Color.White;
                YText.Parent.BackColor = Color.White;
                YText.Tag = Color.White;
                YText.Parent.Tag = Color.White;
                // Typ 0 goes with an enabled box and Typ 9 with a disabled one, the same pairing
                // Default_Setting and fsOptionClick use.
                Typ[tIdx] = 0;
            }
            // 変更を反映
            YNo = No;
            // 画面の編集
            fsReView();
        }
        // フォントの変更
        void fsFontChange(string fontName)
        {
            // フォント名を宛名フォント名にも格納
            FFace = fontName;
            // Only FFace changes. The postal code keeps YFFace, so the digits' font never follows
            // this combo.
            fsReView();
        }
        
        /// <summary>
        /// Restores the six preview panels from header items 25–48, which fsHeaderSet writes. There
        /// are four items per panel in Left, Top, Width, Height order, in the sequence ANo,
        /// APanel1, APanel2, SNo, SPanel1, SPanel2.
        /// </summary>
        void PanelInitSet()
        {
            ((sapDPrint)FORM).ANo.Left = HeadTbl.IGetInt(25);
            ((sapDPrint)FORM).ANo.Top = HeadTbl.IGetInt(26);
            ((sapDPrint)FORM).ANo.Width = HeadTbl.IGetInt(27);
            ((sapDPrint)FORM).ANo.Height = HeadTbl.IGetInt(28);
            ((sapDPrint)FORM).APanel1.Left = HeadTbl.IGetInt(29);
            ((sapDPrint)FORM).APanel1.Top = HeadTbl.IGetInt(30);
            ((sapDPrint)FORM).APanel1.Width = HeadTbl.IGetInt(31);
            ((sapDPrint)FORM).APanel1.Height = HeadTbl.IGetInt(32);
            ((sapDPrint)FORM).APanel2.Left = HeadTbl.IGetInt(33);
            ((sapDPrint)FORM).APanel2.Top = HeadTbl.IGetInt(34);
            ((sapDPrint)FORM).APanel2.Width = HeadTbl.IGetInt(35);
            ((sapDPrint)FORM).APanel2.Height = HeadTbl.IGetInt(36);
            ((sapDPrint)FORM).SNo.Left = HeadTbl.IGetInt(37);
            ((sapDPrint)FORM).SNo.Top = HeadTbl.IGetInt(38);
            ((sapDPrint)FORM).SNo.Width = HeadTbl.IGetInt(39);
            ((sapDPrint)FORM).SNo.Height = HeadTbl.IGetInt(40);
            ((sapDPrint)FORM).SPanel1.Left = HeadTbl.IGetInt(41);
            ((sapDPrint)FORM).SPanel1.Top = HeadTbl.IGetInt(42);
            ((sapDPrint)FORM).SPanel1.Width = HeadTbl.IGetInt(43);
            ((sapDPrint)FORM).SPanel1.Height = HeadTbl.IGetInt(44);
            ((sapDPrint)FORM).SPanel2.Left = HeadTbl.IGetInt(45);
            ((sapDPrint)FORM).SPanel2.Top = HeadTbl.IGetInt(46);
            ((sapDPrint)FORM).SPanel2.Width = HeadTbl.IGetInt(47);
            ((sapDPrint)FORM).SPanel2.Height = HeadTbl.IGetInt(48);
        }

        // 印刷プレビューの箱を用紙サイズに対応させる
        void fsHaitigae()
        {
            //用紙サイズを作る。
            Panel_Resize(((sapDPrint)FORM).BasePanel, ((sapDPrint)FORM).ParentPanel, _width, _height);
            // Panel_Resize has just fitted ParentPanel to the paper shape. During initialisation,
            // if a preview size was saved (items 23 and 24 both positive), the saved panel
            // geometry is applied as stored.
            if (fInitSw && HeadTbl.IGetInt(23) > 0 && HeadTbl.IGetInt(24) > 0)
            {
                PanelInitSet();
                PrintDataSet();
            }
            else
            {
                bool b = false;
                // Outside that case, fsPaperReset restores every saved setting when paper and
                // modes still match the saved ones. Only when it returns false is a fresh default
                // layout computed.
                b = fsPaperReset();
                if (!b)
                {
                    if (_kakikata)
                    {
                        //横書の宛名配置
                        YokoHaichi(0, 0, ((sapDPrint)FORM).ParentPanel, ((sapDPrint)FORM).ANo, ((sapDPrint)FORM).APanel1, ((sapDPrint)FORM).APanel2);
                        //横書の差出人配置
                        System.Windows.Forms.Panel tempPanel = new System.Windows.Forms.Panel();
                        // The sender area is a temporary panel that only supplies dimensions: half
                        // the width, a quarter of the height, placed in the lower right quarter.
                        // Example: a 400×600 preview gives a 200×150 area starting at (200, 450).
                        tempPanel.Width = ((sapDPrint)FORM).ParentPanel.Width / 2;
                        tempPanel.Height = ((sapDPrint)FORM).ParentPanel.Height / 4;
                        int x = ((sapDPrint)FORM).ParentPanel.Width / 2;
                        int y = ((sapDPrint)FORM).ParentPanel.Height * 3 / 4;
                        YokoHaichi(x, y, tempPanel, ((sapDPrint)FORM).SNo, ((sapDPrint)FORM).SPanel1, ((sapDPrint)FORM).SPanel2);
                    }
                    else
                    {
                        //縦書の宛名配置
                        TateHaichi(0, 0, ((sapDPrint)FORM).ParentPanel, ((sapDPrint)FORM).ANo, ((sapDPrint)FORM).APanel1, ((sapDPrint)FORM).APanel2);
                        //縦書の差出人配置
                        System.Windows.Forms.Panel tempPanel = new System.Windows.Forms.Panel();
                        // Vertical writing puts the sender in the lower left: a quarter of the
                        // width and half the height. Example: 400×600 gives 100×300 starting at
                        // (0, 300).
                        tempPanel.Width = ((sapDPrint)FORM).ParentPanel.Width / 4;
                        tempPanel.Height = ((sapDPrint)FORM).ParentPanel.Height / 2;
                        int x = 0;
                        int y = ((sapDPrint)FORM).ParentPanel.Height / 2;
                        TateHaichi(x, y, tempPanel, ((sapDPrint)FORM).SNo, ((sapDPrint)FORM).SPanel1, ((sapDPrint)FORM).SPanel2);
                    }
                }
                // The strings are refreshed after the new layout, and fsReView repaints them.
                PrintDataSet();
            }
        }
        // サイズと方向の設定チェックと入替
        bool fsPaperReset()
        {
            // Restores the saved layout only when the current paper size equals items 49 and 50,
            // orientation matches item 13 (1 portrait, 2 landscape) and writing direction matches
            // item 15 (1 vertical, 2 horizontal). On any mismatch it returns false and changes
            // nothing.
            if 
                (    _width == HeadTbl.IGetInt(49) && _height == HeadTbl.IGetInt(50) 
                 && ((!_okikata && HeadTbl.IGetInt(13) == 1) || (_okikata && HeadTbl.IGetInt(13) == 2))
                 && ((!_kakikata && HeadTbl.IGetInt(15) == 1) || (_kakikata && HeadTbl.IGetInt(15) == 2))
                )
            {
                // The condition already guarantees these flags; the assignments keep the radios in
                // step with them.
                if (HeadTbl.IGetInt(13) == 1)
                {
                    ((sapDPrint)FORM).radioTate.Checked = true;
                    _okikata = false;
                }
                else
                {
                    ((sapDPrint)FORM).radioYoko.Checked = true;
                    _okikata = true;
                }
                if (HeadTbl.IGetInt(15) == 1)
                {
                    ((sapDPrint)FORM).radioTategaki.Checked = true;
                    _kakikata = false;
                }
                else
                {
                    ((sapDPrint)FORM).radioYokogaki.Checked = true;
                    _kakikata = true;
                }
                // Item 16 selects what prints: 1 and 2 as coded, and any other value selects
                // radioSasidasi3.
                if (HeadTbl.IGetInt(16) == 1)
                {
                    ((sapDPrint)FORM).radioSasidasi1.Checked = true;
                }
                else if (HeadTbl.IGetInt(16) == 2)
                {
                    ((sapDPrint)FORM).radioSasidasi2.Checked = true;
                }
                else
                {
                    ((sapDPrint)FORM).radioSasidasi3.Checked = true;
                }

                // Item 17 value 1 selects distribution mode for the recipient's postal code;
                // anything else selects normal mode.
                if (HeadTbl.IGetInt(17) == 1)
                {
                    ((sapDPrint)FORM).radioAHaihun1.Checked = true;
                }
                else
                {
                    ((sapDPrint)FORM).radioAHaihun2.Checked = true;
                }

                // Item 19 value 1 gives 0°, 2 gives 90°, and any other value gives -90°.
                if (HeadTbl.IGetInt(19) == 1)
                {
                    ((sapDPrint)FORM).radioAKaiten1.Checked = true;
                    _akaku = 0;
                }
                else if (HeadTbl.IGetInt(19) == 2)
                {
                    ((sapDPrint)FORM).radioAKaiten2.Checked = true;
                    _akaku = 90;
                }
                else
                {
                    ((sapDPrint)FORM).radioAKaiten3.Checked = true;
                    _akaku = -90;
                }
                // The offset box shows the value through Common.NFmt with 3 as the second
                // argument, the same call fsHeaderSet uses to save it.
                _aoffset = HeadTbl.IGetInt(18);
                ((TextBox)FDNo[9, 0]).Text = Common.NFmt(_aoffset, 3, 0, 0, 0);

                if (HeadTbl.IGetInt(20) == 1)
                {
                    ((sapDPrint)FORM).radioSHaihun1.Checked = true;
                }
                else
                {
                    ((sapDPrint)FORM).radioSHaihun2.Checked = true;
                }

                if (HeadTbl.IGetInt(22) == 1)
                {
                    ((sapDPrint)FORM).radioSKaiten1.Checked = true;
                    _skaku = 0;
                }
                else if (HeadTbl.IGetInt(22) == 2)
                {
                    ((sapDPrint)FORM).radioSKaiten2.Checked = true;
                    _skaku = 90;
                }
                else
                {
                    ((sapDPrint)FORM).radioSKaiten3.Checked = true;
                    _skaku = -90;
                }
                // Sender offset, shown the same way in box 12.
                _soffset = HeadTbl.IGetInt(21);
                ((TextBox)FDNo[12, 0]).Text = Common.NFmt(_soffset, 3, 0, 0, 0);

                ((sapDPrint)FORM).ParentPanel.Width = HeadTbl.IGetInt(23);
                ((sapDPrint)FORM).ParentPanel.Height = HeadTbl.IGetInt(24);
                ((sapDPrint)FORM).ANo.Left = HeadTbl.IGetInt(25);
                ((sapDPrint)FORM).ANo.Top = HeadTbl.IGetInt(26);
                ((sapDPrint)FORM).ANo.Width = HeadTbl.IGetInt(27);
                ((sapDPrint)FORM).ANo.Height = HeadTbl.IGetInt(28);
                ((sapDPrint)FORM).APanel1.Left = HeadTbl.IGetInt(29);
                ((sapDPrint)FORM).APanel1.Top = HeadTbl.IGetInt(30);
                ((sapDPrint)FORM).APanel1.Width = HeadTbl.IGetInt(31);
                ((sapDPrint)FORM).APanel1.Height = HeadTbl.IGetInt(32);
                ((sapDPrint)FORM).APanel2.Left = HeadTbl.IGetInt(33);
                ((sapDPrint)FORM).APanel2.Top = HeadTbl.IGetInt(34);
                ((sapDPrint)FORM).APanel2.Width = HeadTbl.IGetInt(35);
                ((sapDPrint)FORM).APanel2.Height = HeadTbl.IGetInt(36);
                ((sapDPrint)FORM).SNo.Left = HeadTbl.IGetInt(37);
                ((sapDPrint)FORM).SNo.Top = HeadTbl.IGetInt(38);
                ((sapDPrint)FORM).SNo.Width = HeadTbl.IGetInt(39);
                ((sapDPrint)FORM).SNo.Height = HeadTbl.IGetInt(40);
                ((sapDPrint)FORM).SPanel1.Left = HeadTbl.IGetInt(41);
                ((sapDPrint)FORM).SPanel1.Top = HeadTbl.IGetInt(42);
                ((sapDPrint)FORM).SPanel1.Width = HeadTbl.IGetInt(43);
                ((sapDPrint)FORM).SPanel1.Height = HeadTbl.IGetInt(44);
                ((sapDPrint)FORM).SPanel2.Left = HeadTbl.IGetInt(45);
                ((sapDPrint)FORM).SPanel2.Top = HeadTbl.IGetInt(46);
                ((sapDPrint)FORM).SPanel2.Width = HeadTbl.IGetInt(47);
                ((sapDPrint)FORM).SPanel2.Height = HeadTbl.IGetInt(48);
                // True tells fsHaitigae that the saved geometry, including ParentPanel's size, is
                // already applied.
                return true;
            }
            else
            {
                return false;
            }
        }

        // 用紙の向きの変更
        void fsLandScape(bool b)
        {
            // 格納
            _okikata = b;
            // 用紙の起こし方の修正
            pd.DefaultPageSettings.Landscape = b;
            // 起こし方の表示及びサイズの変換
            if (b)
            {
                ((sapDPrint)FORM).radioYoko.Checked = true;
                // Landscape swaps the paper's portrait dimensions. Example: an A4 PaperSize of
                // 827×1169 gives _width 1169 and _height 827. fsOptionClick calls this only when
                // the chosen orientation differs from _okikata.
                _height = pd.DefaultPageSettings.PaperSize.Width;
                _width = pd.DefaultPageSettings.PaperSize.Height;
            }
            else
            {
                ((sapDPrint)FORM).radioTate.Checked = true;
                // Portrait keeps the dimensions as PaperSize reports them.
                _height = pd.DefaultPageSettings.PaperSize.Height;
                _width = pd.DefaultPageSettings.PaperSize.Width;
            }
            // 用紙が変わったので印刷プレビューを作り直す
            fsHaitigae();
            // Repaints after the layout has been rebuilt for the new paper shape.
            fsReView();
        }

        // 宛名と差出人の体裁変更
        void fsTateYoko(bool b)
        {
            // 格納
            _kakikata = b;

            // 用紙が変わったので印刷プレビューを作り直す
            fsHaitigae();
            // fsHaitigae rebuilds the layout for the new direction, unless fsPaperReset finds that
            // the saved settings match and restores those instead.
            fsReView();
        }
        // 用紙変更
        void fsPaperChange(string paperName)
        {
            // 印刷可能な用紙を取得
            int intPrintablePaperNum = pd.PrinterSettings.PaperSizes.Count;
            // Paper names are copied first, and the first exact match becomes the paper. With no
            // match the paper stays unchanged, but the combo still shows the requested name.
            // Afterwards fsLandScape recomputes _width and _height for the current orientation and
            // rebuilds the preview. DoEvents lets the message loop run at each step.
            string[] strArrPrintablePaperName = new string[intPrintablePaperNum];

            for (int i = 0; i < intPrintablePaperNum; i++)
            {
                strArrPrintablePaperName[i] = pd.PrinterSettings.PaperSizes[i].PaperName;
                Application.DoEvents();
            }
            for (int i = 0; i < intPrintablePaperNum; i++)
            {
                // 指定された用紙名と同じ場合は格納
                if (paperName == strArrPrintablePaperName[i])
                {
                    // Only the first paper with this name is used.
                    pd.DefaultPageSettings.PaperSize = pd.PrinterSettings.PaperSizes[i];
                    break;
                }
            }
            // コンボボックスにセットする
            ((ComboBox)FDNo[2, 0]).Text = paperName;
            // 用紙が変わったので印刷プレビューを作り直す
            fsLandScape(pd.DefaultPageSettings.Landscape);
            // 文字列の体裁を修正
            fsTateYoko(_kakikata);
            return;
        }
        // 給紙位置変更
        void fsPaperSource(string paperSource)
        {
            // Selects the first source whose name matches exactly. With no match the source stays
            // unchanged, but the combo still shows the text.
            for (int i = 0; i < pd.PrinterSettings.PaperSources.Count; i++)
            {
                if (pd.PrinterSettings.PaperSources[i].SourceName == paperSource)
                {
                    pd.DefaultPageSettings.PaperSource = pd.PrinterSettings.PaperSources[i];
                    break;
                }
            }
            //コンボボックスにセットする
            ((ComboBox)FDNo[3, 0]).Text = paperSource;
            return;
        }
        // プリンター変更
        void fsPrinterChange(string printerName)
        {
            // Switching PrinterName changes which papers and sources exist. The method then
            // refills both combos, selects a paper and source, applies the saved orientation and
            // rebuilds the preview.
            pd.PrinterSettings.PrinterName = printerName;
            // Mono（libgdiplus）の印刷では文字の位置と大きさが 1/72 インチ単位になるので、
            // PrintAll のピクセル単位の描画と合うよう解像度を 72 とする
            if (Type.GetType("Mono.Runtime") != null)
            {
                pd.DefaultPageSettings.PrinterResolution = new PrinterResolution { Kind = PrinterResolutionKind.Custom, X = 72, Y = 72 };
            }
            ((ComboBox)FDNo[1, 0]).Text = pd.PrinterSettings.PrinterName;
            // ps refers to the same settings that pd uses.
            PrinterSettings ps = pd.PrinterSettings;

            // 用紙の一覧を取得
            ((ComboBox)FDNo[2, 0]).Items.Clear();
            // The size data is cached in parallel arrays so the later passes read plain values.
            int paperCount = ps.PaperSizes.Count;
            PaperSize[] paperSizes = new PaperSize[paperCount];
            string[] paperNames = new string[paperCount];
            PaperKind[] paperKinds = new PaperKind[paperCount];
            int[] paperHeights = new int[paperCount];
            int[] paperWidths = new int[paperCount];
            for (int i = 0; i < paperCount; i++)
            {
                paperSizes[i] = ps.PaperSizes[i];
                paperHeights[i] = ps.PaperSizes[i].Height;
                paperWidths[i] = ps.PaperSizes[i].Width;
                paperNames[i] = ps.PaperSizes[i].PaperName;
                paperKinds[i] = ps.PaperSizes[i].Kind;
                Application.DoEvents();
            }
            // Papers reporting zero width or height are kept out of the combo and out of every
            // selection pass.
            for (int i = 0; i < paperCount; i++)
            {
                if (paperHeights[i] != 0 && paperWidths[i] != 0)
                {
                    ((ComboBox)FDNo[2, 0]).Items.Add(paperNames[i]);
                }
            }

            // 保存された用紙名とサイズが一致する用紙を探す
            PaperSize selectedSize = null;
            // When called from Default_Setting, _width and _height still hold the saved size from
            // items 49 and 50. The first pass needs that size in either orientation and the saved
            // paper name (item 11) together.
            for (int i = 0; i < paperCount; i++)
            {
                if (paperHeights[i] != 0 && paperWidths[i] != 0)
                {
                    if ((paperHeights[i] == _height && paperWidths[i] == _width || paperHeights[i] == _width && paperWidths[i] == _height)
                        && paperNames[i] == HeadTbl.IGet(11))
                    {
                        selectedSize = paperSizes[i];
                        break;
                    }
                    Application.DoEvents();
                }
            }
            // 見つからない場合はサイズか用紙名が一致する用紙、なければＡ４
            if (selectedSize == null)
            {
                // Fallback: the first A4 becomes a candidate. The first paper matching the size
                // exactly or the name alone then replaces it and ends the search, unless the
                // candidate already has that size. Example: a saved 827×1169 with an unknown name
                // keeps the A4.
                for (int i = 0; i < paperCount; i++)
                {
                    if (paperHeights[i] != 0 && paperWidths[i] != 0)
                    {
                        if (paperKinds[i] == PaperKind.A4 && selectedSize == null)
                        {
                            selectedSize = paperSizes[i];
                        }
                        if (paperHeights[i] == _height && paperWidths[i] == _width || paperNames[i] == HeadTbl.IGet(11))
                        {
                            if (selectedSize == null || selectedSize.Height != paperHeights[i] || selectedSize.Width != paperWidths[i])
                            {
                                selectedSize = paperSizes[i];
                                break;
                            }
                        }
                        Application.DoEvents();
                    }
                }
            }
            // If nothing was found, pd's paper is left as it was and the combo shows the printer's
            // default paper name.
            if (selectedSize != null)
            {
                pd.DefaultPageSettings.PaperSize = selectedSize;
                ((ComboBox)FDNo[2, 0]).Text = selectedSize.PaperName;
            }
            else
            {
                ((ComboBox)FDNo[2, 0]).Text = pd.PrinterSettings.DefaultPageSettings.PaperSize.PaperName;
            }

            // 給紙位置の一覧を取得
            PaperSource selectedSource = null;
            ((ComboBox)FDNo[3, 0]).Items.Clear();
            // Every source is listed. The loop does not stop at a match, so the last source named
            // like item 12 is chosen. Without a match, the printer's default source name is shown.
            for (int i = 0; i < ps.PaperSources.Count; i++)
            {
                string sourceName = ps.PaperSources[i].SourceName;
                ((ComboBox)FDNo[3, 0]).Items.Add(sourceName);
                if (sourceName == HeadTbl.IGet(12))
                {
                    selectedSource = ps.PaperSources[i];
                }
            }
            if (selectedSource != null)
            {
                pd.DefaultPageSettings.PaperSource = selectedSource;
                ((ComboBox)FDNo[3, 0]).Text = selectedSource.SourceName;
            }
            else
            {
                ((ComboBox)FDNo[3, 0]).Text = pd.PrinterSettings.DefaultPageSettings.PaperSource.SourceName;
            }

            // 用紙の向き
            if (HeadTbl.IGetInt(13) == 2)
            {
                ((sapDPrint)FORM).radioYoko.Checked = true;
                // Saved orientation 2 means landscape; any other value means portrait.
                pd.DefaultPageSettings.Landscape = true;
            }
            else
            {
                ((sapDPrint)FORM).radioTate.Checked = true;
                pd.DefaultPageSettings.Landscape = false;
            }
            // fsLandScape sets _width and _height from the chosen paper and orientation and
            // rebuilds the preview.
            _okikata = pd.DefaultPageSettings.Landscape;
            fsLandScape(_okikata);
        }
        // デフォルト設定
        void Default_Setting()
        {
            //プリンターコンボボックスのクリアをして、プリンターを設定する
            ((ComboBox)FDNo[1, 0]).Items.Clear();
            // Lists installed printers and shows the saved printer (item 10) only if it is
            // installed. Otherwise the combo stays empty, and fsPrinterChange falls back to pd's
            // current printer.
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                string strPrinterName = PrinterSettings.InstalledPrinters[i];
                ((ComboBox)FDNo[1, 0]).Items.Add(strPrinterName);
                if (HeadTbl.IGet(10) == strPrinterName)
                {
                    ((ComboBox)FDNo[1, 0]).Text = strPrinterName;
                }
            }
            //フォントコンボボックスのクリアをして、フォントを設定する
            ((ComboBox)FDNo[5, 0]).Items.Clear();
            // Installed font families are filtered before listing. The existing descent test runs
            // first, then the Regular-style check and a name check.
            System.Drawing.Text.InstalledFontCollection fonts = new System.Drawing.Text.InstalledFontCollection();
            FontFamily[] fontFamilies = fonts.Families;
            for (int i = 0; i < fontFamilies.Length; i++)
            {
                // Fonts with a cell descent above 80 units of a 256-unit em are left out of the list.
                if (fontFamilies[i].GetCellDescent(FontStyle.Regular) * 256 / fontFamilies[i].GetEmHeight(FontStyle.Regular) > 80)
                {
                    continue;
                }
                // Families without a Regular style are skipped, since the paint routines create
                // fonts in that style.
                if (!fontFamilies[i].IsStyleAvailable(FontStyle.Regular))
                {
                    continue;
                }
                // Families whose name gives the same count from Common.Len as from String.Length
                // are skipped.
                if (Common.Len(fontFamilies[i].Name) == fontFamilies[i].Name.Length)
                {
                    continue;
                }
                ((ComboBox)FDNo[5, 0]).Items.Add(fontFamilies[i].Name);
                // The saved font (item 14) is used only if it passed the filters. Otherwise FFace
                // keeps its initial value.
                if (HeadTbl.IGet(14) == fontFamilies[i].Name)
                {
                    // 格納
                    FFace = fontFamilies[i].Name;
                }
            }
            ((ComboBox)FDNo[5, 0]).Text = FFace;

            // 印刷プレビューの体裁初期化
            if (HeadTbl.IGetInt(15) == 2)
            {
                ((sapDPrint)FORM).radioYokogaki.Checked = true;
                // Item 15 value 2 means horizontal writing; any other value means vertical.
                _kakikata = true;
            }
            else
            {
                ((sapDPrint)FORM).radioTategaki.Checked = true;
                _kakikata = false;
            }
            if (HeadTbl.IGetInt(17) == 1)
            {
                ((sapDPrint)FORM).radioAHaihun1.Checked = true;
                ((TextBox)FDNo[9, 0]).Enabled = false;
                ((TextBox)FDNo[9, 0]).BackColor = Color.LightGray;
                ((TextBox)FDNo[9, 0]).Parent.BackColor = Color.LightGray;
                ((TextBox)FDNo[9, 0]).Tag = Color.LightGray;
                ((TextBox)FDNo[9, 0]).Parent.Tag = Color.LightGray;
                // Distribution mode for the recipient disables offset box 9. Typ 9 marks the box
                // as disabled, as fsHaihun does.
                Typ[9] = 9;
            }
            else
            {
                ((sapDPrint)FORM).radioAHaihun2.Checked = true;
                ((TextBox)FDNo[9, 0]).Enabled = true;
                ((TextBox)FDNo[9, 0]).BackColor = Color.White;
                ((TextBox)FDNo[9, 0]).Parent.BackColor = Color.White;
                ((TextBox)FDNo[9, 0]).Tag = Color.White;
                ((TextBox)FDNo[9, 0]).Parent.Tag = Color.White;
                Typ[9] = 0;
            }
            
            ((TextBox)FDNo[9, 0]).Text = HeadTbl.IGet(18);
            // The recipient offset comes from item 18. For rotation, item 19 values 1, 2 and 3
            // give 0, 90 and -90, and unknown values fall back to 0.
            _aoffset = HeadTbl.IGetInt(18);
            // Unlike fsPaperReset, an unknown rotation code falls back to radio 1 and 0°.
            if (HeadTbl.IGetInt(19) == 1)
            {
                ((sapDPrint)FORM).radioAKaiten1.Checked = true;
                _akaku = 0;
            }
            else if (HeadTbl.IGetInt(19) == 2)
            {
                ((sapDPrint)FORM).radioAKaiten2.Checked = true;
                _akaku = 90;
            }
            else if (HeadTbl.IGetInt(19) == 3)
            {
                ((sapDPrint)FORM).radioAKaiten3.Checked = true;
                _akaku = -90;
            }
            else
            {
                ((sapDPrint)FORM).radioAKaiten1.Checked = true;
                _akaku = 0;
            }

            if (HeadTbl.IGetInt(20) == 1)
            {
                ((sapDPrint)FORM).radioSHaihun1.Checked = true;
                ((TextBox)FDNo[12, 0]).Enabled = false;
                ((TextBox)FDNo[12, 0]).BackColor = Color.LightGray;
                ((TextBox)FDNo[12, 0]).Parent.BackColor = Color.LightGray;
                ((TextBox)FDNo[12, 0]).Tag = Color.LightGray;
                ((TextBox)FDNo[12, 0]).Parent.Tag = Color.LightGray;
                // Same disabled marker for sender offset box 12.
                Typ[12] = 9;
            }
            else
            {
                ((sapDPrint)FORM).radioSHaihun2.Checked = true;
                ((TextBox)FDNo[12, 0]).Enabled = true;
                ((TextBox)FDNo[12, 0]).BackColor = Color.White;
                ((TextBox)FDNo[12, 0]).Parent.BackColor = Color.White;
                ((TextBox)FDNo[12, 0]).Tag = Color.White;
                ((TextBox)FDNo[12, 0]).Parent.Tag = Color.White;
                Typ[12] = 0;
            }
            
            ((TextBox)FDNo[12, 0]).Text = HeadTbl.IGet(21);
            // The sender offset and rotation follow the same rules from items 21 and 22.
            _soffset = HeadTbl.IGetInt(21);
            if (HeadTbl.IGetInt(22) == 1)
            {
                ((sapDPrint)FORM).radioSKaiten1.Checked = true;
                _skaku = 0;
            }
            else if (HeadTbl.IGetInt(22) == 2)
            {
                ((sapDPrint)FORM).radioSKaiten2.Checked = true;
                _skaku = 90;
            }
            else if (HeadTbl.IGetInt(22) == 3)
            {
                ((sapDPrint)FORM).radioSKaiten3.Checked = true;
                _skaku = -90;
            }
            else
            {
                ((sapDPrint)FORM).radioSKaiten1.Checked = true;
                _skaku = 0;
            }
            // Item 16 values 1, 2 and 3 map to both blocks, recipient only and sender only; any
            // other value prints both.
            if (HeadTbl.IGetInt(16) == 1)
            {
                //宛名と差出人を印刷
                ((sapDPrint)FORM).radioSasidasi1.Checked = true;
                _sasidasi = 1;
            }
            else if (HeadTbl.IGetInt(16) == 2)
            {
                //宛名を印刷
                ((sapDPrint)FORM).radioSasidasi2.Checked = true;
                _sasidasi = 2;
            }
            else
            {
                if (HeadTbl.IGetInt(16) == 3)
                {
                    //差出人を印刷
                    ((sapDPrint)FORM).radioSasidasi3.Checked = true;
                    _sasidasi = 3;
                }
                else
                {
                    //宛名と差出人を印刷
                    ((sapDPrint)FORM).radioSasidasi1.Checked = true;
                    _sasidasi = 1;
                }
            }

            //差し出し人印刷処理のイベントを発生させて内容を反映
            fsOptionClick(((sapDPrint)FORM).radioSasidasi1);
            

            //すべて印刷
            ((sapDPrint)FORM).radioAll.Checked = true;
            // The sender passed above only selects the print-target branch of fsOptionClick. That
            // branch reads whichever radio is checked, so panel visibility follows the stored
            // choice. radioAll then disables and clears range boxes 15 and 16.
            fsOptionClick(((sapDPrint)FORM).radioAll);
            //用紙サイズを決定（プリンタが変更されたことにする）
            _width = HeadTbl.IGetInt(49);
            // The saved paper size is loaded before fsPrinterChange, because it searches for a
            // paper of this size.
            _height = HeadTbl.IGetInt(50);
            // An empty printer combo means the saved printer was not found among the installed
            // printers.
            if (((ComboBox)FDNo[1, 0]).Text == "")
            {
                fsPrinterChange(pd.PrinterSettings.PrinterName);
            }
            else
            {
                fsPrinterChange(((ComboBox)FDNo[1, 0]).Text);
            }

            return;
        }
        // パネルサイズ調整
        void Panel_Resize(System.Windows.Forms.Panel BasePanel, System.Windows.Forms.Panel ChildPanel, int w, int h)
        {
            // Sets the child to the paper size, then scales it uniformly by the smaller of the two
            // fit ratios and centres it along the other axis.
            ChildPanel.Width = w;
            ChildPanel.Height = h;

            //用紙の幅と高さをブロック親パネルに合わせて調整。
            float Rate1 = (float)BasePanel.Width / ChildPanel.Width;
            float Rate2 = (float)BasePanel.Height / ChildPanel.Height;
            float Rate = 1;
            // Example: a 400×300 base and 827×1169 paper give Rate1 0.484 and Rate2 0.257. The
            // height ratio is used, the child becomes 212×300 and its Left is (400-212)/2 = 94.
            if (Rate1 > Rate2)
            {
                Rate = (float)BasePanel.Height / ChildPanel.Height;
                ChildPanel.Width = (int)(ChildPanel.Width * Rate);
                ChildPanel.Height = (int)(ChildPanel.Height * Rate);
                ChildPanel.Top = 0;
                ChildPanel.Left = (BasePanel.Width - ChildPanel.Width) / 2;
            }
            else
            {
                // Otherwise the width ratio is used: the child fills the width and is centred
                // vertically.
                Rate = (float)BasePanel.Width / ChildPanel.Width;
                ChildPanel.Width = (int)(ChildPanel.Width * Rate);
                ChildPanel.Height = (int)(ChildPanel.Height * Rate);
                ChildPanel.Left = 0;
                ChildPanel.Top = (BasePanel.Height - ChildPanel.Height) / 2;
                return;
            }
        }
        /// <summary>
        /// Default horizontal layout inside an area the size of ParentPanel, offset by (x, y). The
        /// postal band is half the width and 1/16 of the height. Address and name blocks are 3/4
        /// wide and 4/16 tall, stacked at 2/16 and 6/16. Example for 400×600: postal 200×37 at
        /// (100, 37), APanel1 300×150 at (50, 75), APanel2 300×150 at (50, 225).
        /// </summary>
        void YokoHaichi(int x, /// PanelのX座標
                                int y, /// PanelのY座標
                                System.Windows.Forms.Panel ParentPanel,
                                System.Windows.Forms.Panel ANo,
                                System.Windows.Forms.Panel APanel1,
                                System.Windows.Forms.Panel APanel2
                                )
        {
            ANo.Width = ParentPanel.Width / 2;
            ANo.Height = ParentPanel.Height / 16;
            ANo.Left = x + ParentPanel.Width / 4;
            ANo.Top = y + ParentPanel.Height / 16;
            // Keeps the postal panel at least 4×4 when the area is very small.
            if (ANo.Width < 4)
            {
                ANo.Width = 4;
            }
            if (ANo.Height < 4)
            {
                ANo.Height = 4;
            }

            // Address and name blocks share the same left edge and width, so their lines align.
            APanel1.Left = x + ParentPanel.Width / 8;
            APanel1.Top = y + ParentPanel.Height * 2 / 16;
            APanel1.Height = ParentPanel.Height * 4 / 16;
            APanel1.Width = ParentPanel.Width * 6 / 8;
            APanel2.Left = x + ParentPanel.Width / 8;
            APanel2.Top = y + ParentPanel.Height * 6 / 16;
            APanel2.Height = ParentPanel.Height * 4 / 16;
            APanel2.Width = ParentPanel.Width * 6 / 8;
        }
        /// <summary>
        /// Default vertical layout. The postal band is placed as in YokoHaichi, and the address and
        /// name become tall columns 4/16 wide, from 1/8 down for 6/8 of the height. The address
        /// column is at 11/16 of the width, to the right of the name column at 6/16. Example for
        /// 400×600: APanel1 100×450 at (275, 75), APanel2 at (150, 75).
        /// </summary>
        void TateHaichi(int x, /// PanelのX座標
                                int y, /// PanelのY座標
                                System.Windows.Forms.Panel ParentPanel,
                                System.Windows.Forms.Panel ANo,
                                System.Windows.Forms.Panel APanel1,
                                System.Windows.Forms.Panel APanel2
                                )
        {
            ANo.Width = ParentPanel.Width / 2;
            ANo.Height = ParentPanel.Height / 16;
            ANo.Left = x + ParentPanel.Width / 4;
            ANo.Top = y + ParentPanel.Height / 16;
            if (ANo.Width < 4)
            {
                ANo.Width = 4;
            }
            if (ANo.Height < 4)
            {
                ANo.Height = 4;
            }

            // Address column on the right.
            APanel1.Left = x + ParentPanel.Width * 11 / 16;
            APanel1.Top = y + ParentPanel.Height / 8;
            APanel1.Height = ParentPanel.Height * 6 / 8;
            APanel1.Width = ParentPanel.Width * 4 / 16;
            // Name column further left.
            APanel2.Left = x + ParentPanel.Width * 6 / 16;
            APanel2.Top = y + ParentPanel.Height / 8;
            APanel2.Height = ParentPanel.Height * 6 / 8;
            
            APanel2.Width = ParentPanel.Width * 4 / 16;


        }
        /// <summary>
        /// 会員の入力した文字列を描画する
        /// </summary>
        /// <param name="x">Ｘ座標</param>
        /// <param name="y">Ｙ座標</param>
        /// <param name="str">文字列</param>
        public void DrawStringFloatFormat(int x, int y, String str, System.Windows.Forms.Panel p, float kaku, int offSet, System.Drawing.Graphics g)
        {

            // Draws the string one character per cell along the panel. The font size is the panel
            // length along the drawing axis, minus the offset, divided by length+1. For 0° that
            // axis is the width; otherwise it is the height. Example: width 200, offset 0, 7
            // characters gives 25 px.
            int intPanelW = p.Width;
            int intPanelH = p.Height;
            float fontSize = 1.0F;
            float fStartX = 0;
            float fStartY = 0;
            float intPanelH2 = (float)intPanelH;
            float intPanelW2 = (float)intPanelW;

            // For 90 and -90 the characters run along the panel's height.
            if (kaku == 0)
            {
                fontSize = ((float)intPanelW - (float)offSet) / (str.Length + 1);
            }
            else
            {
                fontSize = ((float)intPanelH - (float)offSet) / (str.Length + 1);
            }
            // An offset equal to or larger than the panel length would give a non-positive size,
            // which Font rejects, so it is raised to 0.01.
            if (fontSize <= 0)
            {
                fontSize = 0.01f;
            }

            //YFFaceフォントを使用する
            System.Drawing.Font font = new System.Drawing.Font(YFFace, fontSize, System.Drawing.GraphicsUnit.Pixel);
            //枠サイズに収まるように文字描画位置をずらす
            if (kaku == 0)
            {
                // If the font's line height is taller than the panel, the font size becomes the
                // panel height.
                if (font.Height > intPanelH)
                {
                    font.Dispose();
                    font = new System.Drawing.Font(YFFace, intPanelH2, System.Drawing.GraphicsUnit.Pixel);
                }
                // intMoji spreads the leftover length evenly over the gaps between characters,
                // using integer division. Example: width 200, offset 0, 7 characters and
                // font.Height 25 gives (200-175)/6 = 4.
                int intMoji = (intPanelW - offSet - font.Height * str.Length) / (str.Length - 1);
                fStartX = 0;
                fStartY = 0;
                for (int i = 0; i < str.Length; i++)
                {
                    WriteString(font, g, str.Substring(i, 1), fStartX + x, fStartY + y, kaku);
                    // The offset is added after the third character, where Hensyuu places its
                    // hyphen, so the offset widens only that one gap.
                    if (i == 2)
                    {
                        fStartX = fStartX + font.Height + intMoji + offSet;
                    }
                    else
                    {
                        fStartX = fStartX + font.Height + intMoji;
                    }
                }

            }
            else
            {
                // When rotated, the font's height is limited by the panel width instead.
                if (font.Height > intPanelW)
                {
                    font.Dispose();
                    font = new System.Drawing.Font(YFFace, intPanelW2, System.Drawing.GraphicsUnit.Pixel);
                }
                // The gap is computed from the height, which is now the drawing axis.
                int intMoji = (intPanelH - offSet - font.Height * str.Length) / (str.Length - 1);

                // At 90°, WriteString rotates by 270, so these coordinates are in the rotated
                // frame. Starting X at minus the panel height makes the characters begin at the
                // panel bottom and move upward as X grows.
                if (kaku > 0)
                {
                    // x and y enter swapped and with a sign change, because the rotated frame maps
                    // them back to the panel's position on the page.
                    fStartX = intPanelH * -1;
                    fStartY = 0;
                    for (int i = 0; i < str.Length; i++)
                    {
                        //回転後の座標なのでxとyを入れ替える
                        WriteString(font, g, str.Substring(i, 1), fStartX - y, fStartY + x, kaku);



                        if (i == 2)
                        {
                            fStartX = fStartX + font.Height + intMoji + offSet;
                        }
                        else
                        {
                            fStartX = fStartX + font.Height + intMoji;
                        }
                    }
                }
                else
                {
                    // At -90°, WriteString rotates by 90, and Y starts at minus the panel width.
                    // The characters start at the panel's right edge and move downward.
                    fStartX = 0;
                    fStartY = intPanelW * -1;
                    for (int i = 0; i < str.Length; i++)
                    {
                        //回転後の座標なのでxとyを入れ替える
                        WriteString(font, g, str.Substring(i, 1), fStartX + y, fStartY - x, kaku);


                        if (i == 2)
                        {
                            fStartX = fStartX + font.Height + intMoji + offSet;
                        }
                        else
                        {
                            fStartX = fStartX + font.Height + intMoji;
                        }
                    }
                }

            }
            // Each call creates its own font and disposes it here.
            font.Dispose();
        }

        /// <summary>
        /// Applies the rotation to the whole Graphics, draws one string and resets the transform.
        /// Each character starts from the identity transform, and any transform the caller set on g
        /// is cleared. PageUnit is not part of the transform and stays as set. -90 maps to a 90°
        /// turn and 90 to 270°.
        /// </summary>
        private void WriteString(System.Drawing.Font fnt, System.Drawing.Graphics g, string s, float x, float y, float kaku)
        {
            if (kaku == -90)
            {
                g.RotateTransform(90);
            }
            else if (kaku == 90)
            {
                g.RotateTransform(270);
            }
            else
            {
                g.RotateTransform(0);
            }
            g.DrawString(s, fnt, System.Drawing.Brushes.Black, x, y);
            // Without the reset the next RotateTransform would add to the previous one.
            g.ResetTransform();
        }

        /// <summary>
        /// Paint entry for the recipient's preview panels. It draws at the origin of g using the
        /// current rotation, offset and recipient strings, and Target selects which of the three
        /// panels is drawn.
        /// </summary>
        public void fsPaintA(System.Windows.Forms.Panel Target,
                                System.Windows.Forms.Panel ANo,
                                System.Windows.Forms.Panel APanel1,
                                System.Windows.Forms.Panel APanel2,
                                System.Drawing.Graphics g
                                )
        {
            fsPaint(0, 0, Target, ANo, APanel1, APanel2, g, _akaku, _aoffset, fANo, fAAdd1, fAAdd2, fANm1, fANm2);
        }
        /// <summary>
        /// Same for the sender's panels, with the sender rotation, offset and strings.
        /// </summary>
        public void fsPaintS(System.Windows.Forms.Panel Target,
                                System.Windows.Forms.Panel SNo,
                                System.Windows.Forms.Panel SPanel1,
                                System.Windows.Forms.Panel SPanel2,
                                System.Drawing.Graphics g
                                )
        {
            fsPaint(0, 0, Target, SNo, SPanel1, SPanel2, g, _skaku, _soffset, fSNo, fSAdd1, fSAdd2, fSNm1, fSNm2);
        }
        /// <summary>
        /// Dispatches on which panel Target is. The postal panel goes through DrawStringFloatFormat
        /// with rotation and offset, while address and name panels use YokoPaint or TatePaint by
        /// _kakikata and ignore kaku and offSet. PrintAll calls it with page positions.
        /// </summary>
        void fsPaint(int x, int y,
                                System.Windows.Forms.Panel Target,
                                System.Windows.Forms.Panel ANo,
                                System.Windows.Forms.Panel APanel1,
                                System.Windows.Forms.Panel APanel2,
                                System.Drawing.Graphics g,
                                float kaku,
                                int offSet,
                                string no,
                                string add1,
                                string add2,
                                string nm1,
                                string nm2
                                )
        {
            // Common.FullStr is applied to the postal code only at drawing time.
            if (Target == ANo)
            {
                //文字を縦に描画
                DrawStringFloatFormat(x, y, Common.FullStr(no), ANo, kaku, offSet, g);

                // A non-default cursor on a panel adds corner marks. The temporary panels in
                // PrintAll keep the default cursor, so the marks appear only on screen.
                if (ANo.Cursor != Cursors.Default)
                {
                    DragPaint(ANo, g);
                }
            }
            else
            {
                // 値を格納
                string[] tmpStr;
                // Address panel: the two address lines go in as one or two rows or columns.
                if (Target == APanel1)
                {
                    tmpStr = new string[] { add1, add2 };

                    // Horizontal writing uses rows, vertical writing uses columns.
                    if (_kakikata)
                    {
                        YokoPaint(x, y, tmpStr, APanel1, g);
                    }
                    else
                    {
                        TatePaint(x, y, tmpStr, APanel1, g);
                    }
                    // ドラッグ中の場合は枠線を表示
                    if (APanel1.Cursor != Cursors.Default)
                    {
                        DragPaint(APanel1, g);
                    }
                }
                else if (Target == APanel2)
                {
                    tmpStr = new string[] { nm1, nm2 };
                    if (_kakikata)
                    {
                        YokoPaint(x, y, tmpStr, APanel2, g);
                    }
                    else
                    {
                        TatePaint(x, y, tmpStr, APanel2, g);
                    }
                    // ドラッグ中の場合は枠線を表示
                    if (APanel2.Cursor != Cursors.Default)
                    {
                        DragPaint(APanel2, g);
                    }
                }
            }

        }
        // 横書描画
        void YokoPaint(int x, int y, string[] str, System.Windows.Forms.Panel p, System.Drawing.Graphics g)
        {
            // The font size is the panel width divided by the first line's length+1. Hensyuu gives
            // both lines equal length, so one size fits both. Example: width 300 and 14 characters
            // gives about 20 px.
            float intPanelW = p.Width;
            float intPanelH = p.Height;
            float fontSize = 1.0F;
            float fStartY = intPanelH;

            // Only str[0] sets the size, so an empty first line gives the full panel width as
            // size, and the height checks then cap it.
            fontSize = intPanelW / (str[0].Length + 1);
            System.Drawing.Font font = new System.Drawing.Font(FFace, fontSize, AFStyle, System.Drawing.GraphicsUnit.Pixel);


            float startY;
            // An empty second line means a single line, centred vertically after the font is
            // capped to the panel height.
            if (str[1].Length == 0)
            {
                // 1行の場合
                if (font.Height > intPanelH)
                {
                    font.Dispose();
                    font = new System.Drawing.Font(FFace, fStartY, AFStyle, System.Drawing.GraphicsUnit.Pixel);
                }
                // Example: a 150 px panel and a 20 px font height put the top at 65.
                startY = (intPanelH / 2) - font.Height / 2;
                g.DrawString(str[0], font, System.Drawing.Brushes.Black, x, startY + y);

            }
            else
            {

                // 2行の場合
                if (font.Height * 2 > intPanelH)
                {
                    font.Dispose();
                    font = new System.Drawing.Font(FFace, fStartY / 2, AFStyle, System.Drawing.GraphicsUnit.Pixel);
                }

                // Two lines: the font is capped to half the panel height, and the lines are
                // centred at 1/4 and 0.7 of the height. Example: a 150 px panel and a 20 px font
                // put them at 27.5 and 95.
                float startY1 = (intPanelH / 4 * 1) - font.Height / 2;
                float startY2 = (intPanelH / 4 * 2.8f) - font.Height / 2;
                g.DrawString(str[0], font, System.Drawing.Brushes.Black, x, startY1 + y);
                g.DrawString(str[1], font, System.Drawing.Brushes.Black, x, startY2 + y);
            }
            font.Dispose();
        }
        // 縦書描画
        void TatePaint(int x, int y, string[] str, System.Windows.Forms.Panel p, System.Drawing.Graphics g)
        {
            // The font size is the panel height divided by the first line's length+1, and
            // characters are stacked downward one font height apart. Example: height 450 and 14
            // characters gives 30 px.
            float intPanelW = p.Width;
            float intPanelH = p.Height;
            float fontSize = 1.0F;
            float fStartX = intPanelW;

            // As in YokoPaint, only the first string sets the size.
            fontSize = intPanelH / (str[0].Length + 1);
            System.Drawing.Font font = new System.Drawing.Font(FFace, fontSize, AFStyle, System.Drawing.GraphicsUnit.Pixel);

            if (str[1].Length == 0)
            {
                // 1行の場合
                if (font.Height > intPanelW)
                {
                    // A font wider than the panel is reset to the panel width, and to half of it
                    // for two columns.
                    fontSize = fStartX;
                    font.Dispose();
                    font = new System.Drawing.Font(FFace, fontSize, AFStyle, System.Drawing.GraphicsUnit.Pixel);
                }
                // A single column is placed around the middle, shifted left by two thirds of the
                // font height.
                float fStartX1 = (intPanelW / 2) - font.Height * 2 / 3;
                for (int i = 0; i < str[0].Length; i++)
                {
                    g.DrawString(str[0].Substring(i, 1), font, System.Drawing.Brushes.Black, fStartX1 + x, font.Height * i + y);
                }
            }
            else
            {
                // 2行の場合
                if (font.Height * 2 > intPanelW)
                {
                    // Two columns must both fit across the width, so the font is capped at half
                    // the width.
                    fontSize = fStartX;
                    font.Dispose();
                    font = new System.Drawing.Font(FFace, fontSize / 2, AFStyle, System.Drawing.GraphicsUnit.Pixel);
                }

                // The first string is drawn in the right column at 0.7 of the width, the second in
                // the left column at 0.25.
                float fStartX1 = (intPanelW / 4 * 2.8f) - font.Height * 2 / 3;
                float fStartX2 = (intPanelW / 4 * 1) - font.Height * 2 / 3;
                int intLen;
                // The loop runs to the longer string, and the shorter column simply stops.
                intLen = str[0].Length > str[1].Length ? str[0].Length : str[1].Length;
                for (int i = 0; i < intLen; i++)
                {
                    if (i < (str[0].Length))
                    {
                        g.DrawString(str[0].Substring(i, 1), font, System.Drawing.Brushes.Black, fStartX1 + x, font.Height * i + y);
                    }
                    if (i < (str[1].Length))
                    {
                        g.DrawString(str[1].Substring(i, 1), font, System.Drawing.Brushes.Black, fStartX2 + x, font.Height * i + y);
                    }
                }
            }
            font.Dispose();
        }
        // ドラッグ中の印刷プレビュー描画
        void DragPaint(System.Windows.Forms.Panel p, System.Drawing.Graphics g)
        {
            // Corner marks on a panel being dragged: small black rectangles in all four corners, 5
            // px at the top and left edges and 7 px at the right and bottom.
            int intPanelW = p.Width;
            int intPanelH = p.Height;

            // The rectangles use the panel's own size, so they follow resizes.
            g.FillRectangle(System.Drawing.Brushes.Black, 0, 0, 5, 5);
            g.FillRectangle(System.Drawing.Brushes.Black, intPanelW - 7, 0, 7, 5);
            g.FillRectangle(System.Drawing.Brushes.Black, intPanelW - 7, intPanelH - 7, 7, 7);
            g.FillRectangle(System.Drawing.Brushes.Black, 0, intPanelH - 7, 5, 7);
        }
        ////////////////////////////////////////////////////////////////////////////////
        //ｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋ
        //kk処理名　：矢印キー処理　　　　　　　　　　　　　　　　　　　　　ｋｋ
        //ｋｋ　引数：object sender カーソルのあるアイテム　　　　　　　　　ｋｋ
        //kk　戻り値：　　　　　                                             kk
        ////////////////////////////////////////////////////////////////////////////////
        public override void fsHoukouKey(Object sender)
        {
            // With no panel selected, arrow input is ignored.
            if (((sapDPrint)FORM).TargetPanel == null)
            {
                return;
            }

            // Msg values 53–60 move the selected panel one pixel left, right, up or down, or
            // shrink or grow its width or height by one. Other values are ignored, and the new
            // geometry is saved later by fsHeaderSet.
            switch (Msg)
            {
                case 53:
                    #region 【左移動】
                    ((sapDPrint)FORM).TargetPanel.Left -= 1;    // 左へ1移動
                    break;
                #endregion

                case 54:
                    #region 【右移動】
                    ((sapDPrint)FORM).TargetPanel.Left += 1;    // 右へ1移動
                    break;
                #endregion

                case 55:
                    #region 【上移動】
                    ((sapDPrint)FORM).TargetPanel.Top -= 1;     // 上へ1移動
                    break;
                #endregion

                case 56:
                    #region 【下移動】
                    ((sapDPrint)FORM).TargetPanel.Top += 1;     // 下へ1移動
                    break;
                #endregion

                case 57:
                    #region 【幅縮小】
                    // Width and height never shrink below 1.
                    if (((sapDPrint)FORM).TargetPanel.Width > 1)
                    {
                        ((sapDPrint)FORM).TargetPanel.Width -= 1; // 幅を1縮小
                    }
                    break;
                #endregion

                case 58:
                    #region 【幅拡大】
                    ((sapDPrint)FORM).TargetPanel.Width += 1;   // 幅を1拡大
                    break;
                #endregion

                case 59:
                    #region 【高さ縮小】
                    if (((sapDPrint)FORM).TargetPanel.Height > 1)
                    {
                        ((sapDPrint)FORM).TargetPanel.Height -= 1;  // 高さを1縮小
                    }
                    break;
                #endregion

                case 60:
                    #region 【高さ拡大】
                    ((sapDPrint)FORM).TargetPanel.Height += 1;  // 高さを1拡大
                    break;
#endregion
            }
        }
        ////////////////////////////////////////////////////////////////////////////////
        //ｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋ
        //kk処理名　：IDKEY処理　　　　　　　　　　　　　　　　　　　　　　　ｋｋ
        //ｋｋ　引数：int no カーソルのあるアイテム　　　　　　　　　　　　　ｋｋ
        //kk　戻り値：　　　　　                                             kk
        ////////////////////////////////////////////////////////////////////////////////
        public override void fsNoEntry(int no)
        { }

        // ボタン押下制御
        void fsButtonProtect()
        {
            // fButton 1–5 are first, previous, next, last and print. Position 0 disables all five.
            // A single record allows only print, the first of several disables first and previous,
            // the last disables next and last, and any middle position enables all.
            if (BodyTbl.fAttPoint == 0)
            {
                fButton[1].Enabled = false;
                fButton[2].Enabled = false;
                fButton[3].Enabled = false;
                fButton[4].Enabled = false;
                fButton[5].Enabled = false;
            }
            else if (BodyTbl.fAttPoint == 1 && BodyTbl.fDataMax == 1)
            {
                fButton[1].Enabled = false;
                fButton[2].Enabled = false;
                fButton[3].Enabled = false;
                fButton[4].Enabled = false;
                fButton[5].Enabled = true;
            }
            else if (BodyTbl.fAttPoint == 1)
            {
                fButton[1].Enabled = false;
                fButton[2].Enabled = false;
                fButton[3].Enabled = true;
                fButton[4].Enabled = true;
                fButton[5].Enabled = true;
            }
            else if (BodyTbl.fAttPoint == BodyTbl.fDataMax)
            {
                fButton[1].Enabled = true;
                fButton[2].Enabled = true;
                fButton[3].Enabled = false;
                fButton[4].Enabled = false;
                fButton[5].Enabled = true;
            }
            else
            {
                fButton[1].Enabled = true;
                fButton[2].Enabled = true;
                fButton[3].Enabled = true;
                fButton[4].Enabled = true;
                fButton[5].Enabled = true;
            }
        }

        ////////////////////////////////////////////////////////////////////////////////
        //ｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋ
        //kk処理名　：ボタンアイテム移動処理　　　　　　　　　　　　　　　　　ｋｋ
        //ｋｋ　引数：object sender カーソル移動（次）のアイテム　　　　　　　　　　  ｋｋ
        //kk　戻り値 int ： -1:カーソル戻し  0:カーソル進め                        kk
        ////////////////////////////////////////////////////////////////////////////////
        public override int fsButtonDown(Object sender)
        {
            // Each navigation button moves the body position and rebuilds the strings with
            // PrintDataSet, which repaints the preview.
            if ((Button)sender == fButton[1])
            { // 先頭ページ表示
                BodyTbl.Restore(1);
                PrintDataSet();
            }
            else if ((Button)sender == fButton[2])
            { // 前ページ
                // Previous and next stay within 1..fDataMax, so pressing them at an end only
                // refreshes the page.
                if (BodyTbl.fAttPoint > 1)
                {
                    BodyTbl.Restore(BodyTbl.fAttPoint - 1);
                }
                PrintDataSet();
            }
            else if ((Button)sender == fButton[3])
            { // 次ページ
                if (BodyTbl.fAttPoint < BodyTbl.fDataMax)
                {
                    BodyTbl.Restore(BodyTbl.fAttPoint + 1);
                }
                PrintDataSet();
            }
            else if ((Button)sender == fButton[4])
            { // 最終ページ表示
                // Last jumps straight to fDataMax.
                if (BodyTbl.fAttPoint < BodyTbl.fDataMax)
                {
                    BodyTbl.Restore(BodyTbl.fDataMax);
                }
                PrintDataSet();
            }

            else if ((Button)sender == fButton[5])
            {
                // Print outputs only the current record, through pd_PrintOnePage. fsHeaderSet runs
                // first, so header item 4 (the document name) and the geometry that PanelExpand
                // reads are up to date.
                if (BodyTbl.fAttPoint <= BodyTbl.fDataMax)
                {
                    fsHeaderSet();
                    pd.DocumentName = HeadTbl.IGet(4);
                    pd.PrintPage += new PrintPageEventHandler(pd_PrintOnePage);
                    try
                    {
                        pd.Print();
                    }
                    finally
                    {
                        // The handler is removed in finally, so a failed print does not leave it
                        // attached for the next Print call.
                        pd.PrintPage -= new PrintPageEventHandler(pd_PrintOnePage);
                    }
                    
                }
            }

            // The position shown now is remembered, and fsUpdate returns to it after printing.
            fBodyPoint = BodyTbl.fAttPoint;

            fsButtonProtect();

            // Every path returns 22.
            return 22;
        }
        public override int fsEntrySelect(Object sender)
        { return 0; }
        ////////////////////////////////////////////////////////////////////////////////
        //ｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋ
        //kk処理名　：OPTIONクリック処理　　　　　　　　　　　　　　　　　　　ｋｋ
        //ｋｋ　引数：Object sender   Object sender クリックした要素の名前    ｋｋ
        //kk　戻り値 なし                                              　　 kk
        ////////////////////////////////////////////////////////////////////////////////
        public override void fsOptionClick(Object sender)
        {
            //用紙の向きボタンを選択
            if (sender == ((sapDPrint)FORM).radioTate
                || sender == ((sapDPrint)FORM).radioYoko)
            {
                // 変更があった場合
                if ((sender == ((sapDPrint)FORM).radioTate && _okikata == true)
                    || (sender == ((sapDPrint)FORM).radioYoko && _okikata == false))
                {
                    // 体裁変更
                    fsLandScape(((sapDPrint)FORM).radioYoko.Checked);
                }
            }
            //縦書き・横書きボタンを選択
            if (sender == ((sapDPrint)FORM).radioTategaki
                || sender == ((sapDPrint)FORM).radioYokogaki)
            {
                // 変更があった場合
                if ((sender == ((sapDPrint)FORM).radioTategaki && _kakikata == true)
                    || (sender == ((sapDPrint)FORM).radioYokogaki && _kakikata == false))
                {
                    // 体裁変更
                    fsTateYoko(((sapDPrint)FORM).radioYokogaki.Checked);
                }
            }

            //宛名回転
            if (sender == ((sapDPrint)FORM).radioAKaiten1
                || sender == ((sapDPrint)FORM).radioAKaiten2
                || sender == ((sapDPrint)FORM).radioAKaiten3)
            {
                // The rotation is read from whichever radio is checked rather than from the
                // sender. If none is checked, the angle stays as it was.
                if (((sapDPrint)FORM).radioAKaiten1.Checked)
                {
                    fsKaiten(ref _akaku, 1);
                }
                else if (((sapDPrint)FORM).radioAKaiten2.Checked)
                {
                    fsKaiten(ref _akaku, 2);
                }
                else if (((sapDPrint)FORM).radioAKaiten3.Checked)
                {
                    fsKaiten(ref _akaku, 3);
                }
            }
            //宛名配布モード
            if (sender == ((sapDPrint)FORM).radioAHaihun1
                || sender == ((sapDPrint)FORM).radioAHaihun2)
            {
                // Distribution mode is reapplied to the recipient's postal string and offset box 9
                // through fsHaihun's ref parameters.
                fsHaihun(ref fANo, ref _aoffset, (TextBox)FDNo[9, 0], 9, ((sapDPrint)FORM).radioAHaihun1.Checked);
            }

            //差出人回転
            if (sender == ((sapDPrint)FORM).radioSKaiten1
                || sender == ((sapDPrint)FORM).radioSKaiten2
                || sender == ((sapDPrint)FORM).radioSKaiten3)
            {
                if (((sapDPrint)FORM).radioSKaiten1.Checked)
                {
                    fsKaiten(ref _skaku, 1);
                }
                else if (((sapDPrint)FORM).radioSKaiten2.Checked)
                {
                    fsKaiten(ref _skaku, 2);
                }
                else if (((sapDPrint)FORM).radioSKaiten3.Checked)
                {
                    fsKaiten(ref _skaku, 3);
                }
            }
            //差出人配布モード
            if (sender == ((sapDPrint)FORM).radioSHaihun1
                || sender == ((sapDPrint)FORM).radioSHaihun2)
            {
                // Same for the sender, using offset box 12.
                fsHaihun(ref fSNo, ref _soffset, (TextBox)FDNo[12, 0], 12, ((sapDPrint)FORM).radioSHaihun1.Checked);
            }
            //差出人印刷
            if (sender == ((sapDPrint)FORM).radioSasidasi1 || sender == ((sapDPrint)FORM).radioSasidasi2 || sender == ((sapDPrint)FORM).radioSasidasi3)
            {
                // Panel visibility controls both the preview and printing, because PrintAll draws
                // a block only if its postal panel is visible. The matching rotation and offset
                // group box is disabled for a hidden block.
                if (((sapDPrint)FORM).radioSasidasi1.Checked)
                {
                    _sasidasi = 1;
                    ((sapDPrint)FORM).ANo.Visible = true;
                    ((sapDPrint)FORM).APanel1.Visible = true;
                    ((sapDPrint)FORM).APanel2.Visible = true;
                    ((sapDPrint)FORM).SNo.Visible = true;
                    ((sapDPrint)FORM).SPanel1.Visible = true;
                    ((sapDPrint)FORM).SPanel2.Visible = true;
                    ((sapDPrint)FORM).groupBox9.Enabled = true;
                    ((sapDPrint)FORM).groupBox10.Enabled = true;
                }
                else if (((sapDPrint)FORM).radioSasidasi2.Checked)
                {
                    _sasidasi = 2;
                    ((sapDPrint)FORM).ANo.Visible = true;
                    ((sapDPrint)FORM).APanel1.Visible = true;
                    ((sapDPrint)FORM).APanel2.Visible = true;
                    ((sapDPrint)FORM).SNo.Visible = false;
                    ((sapDPrint)FORM).SPanel1.Visible = false;
                    ((sapDPrint)FORM).SPanel2.Visible = false;
                    ((sapDPrint)FORM).groupBox9.Enabled = true;
                    ((sapDPrint)FORM).groupBox10.Enabled = false;
                }
                else if (((sapDPrint)FORM).radioSasidasi3.Checked)
                {
                    _sasidasi = 3;
                    ((sapDPrint)FORM).ANo.Visible = false;
                    ((sapDPrint)FORM).APanel1.Visible = false;
                    ((sapDPrint)FORM).APanel2.Visible = false;
                    ((sapDPrint)FORM).SNo.Visible = true;
                    ((sapDPrint)FORM).SPanel1.Visible = true;
                    ((sapDPrint)FORM).SPanel2.Visible = true;
                    ((sapDPrint)FORM).groupBox9.Enabled = false;
                    ((sapDPrint)FORM).groupBox10.Enabled = true;
                }
            }
            //印刷範囲更新
            if (sender == ((sapDPrint)FORM).radioAll
                || sender == ((sapDPrint)FORM).radioKaraMade)
            {
                // radioAll disables and clears range boxes 15 and 16 and marks them with Typ 9.
                // fsUpdate then prints 1..fDataMax.
                if (sender == ((sapDPrint)FORM).radioAll)
                {
                    //15から
                    TextBox KaraM = (TextBox)FDNo[15, 0];
                    KaraM.Enabled = false;
                    KaraM.BackColor = Color.LightGray;
                    KaraM.Parent.BackColor = Color.LightGray;
                    KaraM.Tag = Color.LightGray;
                    KaraM.Parent.Tag = Color.LightGray;
                    KaraM.Text = "";
                    Typ[15] = 9;


                    //16まで
                    TextBox MadeM = (TextBox)FDNo[16, 0];
                    MadeM.Enabled = false;
                    MadeM.BackColor = Color.LightGray;
                    MadeM.Parent.BackColor = Color.LightGray;
                    MadeM.Tag = Color.LightGray;
                    MadeM.Parent.Tag = Color.LightGray;
                    MadeM.Text = "";
                    Typ[16] = 9;
                }
                else
                {
                    // radioKaraMade re-enables both boxes with Typ 0 and keeps any text already in
                    // them.
                    TextBox KaraM = (TextBox)FDNo[15, 0];
                    KaraM.Enabled = true;
                    KaraM.BackColor = Color.White;
                    KaraM.Parent.BackColor = Color.White;
                    KaraM.Tag = Color.White;
                    KaraM.Parent.Tag = Color.White;
                    Typ[15] = 0;

                    TextBox MadeM = (TextBox)FDNo[16, 0];
                    MadeM.Enabled = true;
                    MadeM.BackColor = Color.White;
                    MadeM.Parent.BackColor = Color.White;
                    MadeM.Tag = Color.White;
                    MadeM.Parent.Tag = Color.White;
                    Typ[16] = 0;
                }
            }
        }
        ////////////////////////////////////////////////////////////////////////////////
        //ｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋ
        //kk処理名　：コンボボックスクリック処理　　　　　　　　　　　　　　　　ｋｋ
        //ｋｋ　引数：Object sender クリックした要素の名前　　　　　　　　　　　ｋｋ
        //kk　戻り値 なし                                                      kk
        ////////////////////////////////////////////////////////////////////////////////
        public override void fsComboClick(Object sender)
        {
            //プリンターを変更したらそのプリンターで印刷できる用紙を設定
            if (sender == FDNo[1, 0])
            {
                // Each combo is matched by identity. A printer change rebuilds the paper and
                // source lists and the preview.
                fsPrinterChange(((ComboBox)FDNo[1, 0]).Text);
            }

            //用紙を変更
            if (sender == FDNo[2, 0])
            {
                fsPaperChange(((ComboBox)FDNo[2, 0]).Text);
            }

            //給紙位置を変更
            if (sender == FDNo[3, 0])
            {
                fsPaperSource(((ComboBox)FDNo[3, 0]).Text);
            }

            //フォント
            if (sender == FDNo[5, 0])
            {
                fsFontChange(((ComboBox)FDNo[5, 0]).Text);
            }
        }
        public override void fsLVClick(Object sender)
        {
        }


        ////////////////////////////////////////////////////////////////////////////////
        //ｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋ
        //kk処理名　：フィールド初期設定処理　　　　　　　　　　　　　　　　　　kk
        //kk　機能　：フィールド初期設定テーブルからＳＡ画面構造体へ初期設定　　kk
        ////////////////////////////////////////////////////////////////////////////////
        public void fsFieldInit()
        {
        }
        public void fsSInit()
        {
            //ＦＡ初期設定
            fsFdSet(16, //ｂＦＡ大きさ
                   0, 0, 0, 0, 0, 0, 0, 0
                   );

            //ＦＥ基本属性初期設定
            fsFeSet(1, 4, 1, 1, 0, 0, 10);
            fsFeSet(2, 4, 2, 2, 0, 0, 10);
            fsFeSet(3, 4, 3, 3, 0, 0, 10);
            fsFeSet(4, 5, 4, 4, 0, 0, 10);
            fsFeSet(5, 4, 5, 5, 0, 0, 10);
            fsFeSet(6, 5, 6, 6, 0, 0, 10);
            fsFeSet(7, 5, 7, 7, 0, 0, 10);
            fsFeSet(8, 5, 8, 8, 0, 0, 10);
            fsFeSet(9, 9, 9, 9, 0, 0, 3);
            fsFeSet(10, 5, 10, 10, 0, 0, 10);
            fsFeSet(11, 5, 11, 11, 0, 0, 10);
            fsFeSet(12, 9, 12, 12, 0, 0, 3);
            fsFeSet(13, 5, 13, 13, 0, 0, 10);
            fsFeSet(14, 5, 14, 14, 0, 0, 10);
            //印刷範囲
            fsFeSet(15, 9, 15, 15, 0, 18, 5);
            fsFeSet(16, 9, 16, 16, 17, 18, 5);
        }
        ////////////////////////////////////////////////////////////////////////////////
        //ｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋ
        //kk処理名　：コントロール初期設定処理　　 　　　　　　　　　　　　　　ｋｋ
        //kk　機能　：コントロール初期設定テーブルからＳＡ画面構造体へ初期設定　kk
        ////////////////////////////////////////////////////////////////////////////////
        public override void fsInitControl()
        {
            ((System.Windows.Forms.Form)FORM.Tag).Enabled = false;

            // The title depends on fRetCd. "PrintPreview" and "Print" get their own titles, and
            // any other value keeps the base title. The owner form held in FORM.Tag was disabled
            // just above, and fsFinal enables it again.
            FORM.Text = "印刷設定";
            if (FORM.fRetCd == "PrintPreview")
            {
                FORM.Text = "印刷プレビュー（印刷設定）";
            }
            else if (FORM.fRetCd == "Print")
            {
                FORM.Text = "印刷（印刷設定）";
            }

            // FDNo slots 1–16 bind the controls. The indices are used throughout: 1–3 and 5 are
            // combos, 9 and 12 the offset boxes, 15 and 16 the range boxes.
            FDNo[1, 0] = ((sapDPrint)FORM).comboBox1;           //プリンター
            FDNo[2, 0] = ((sapDPrint)FORM).comboBox2;           //用紙
            FDNo[3, 0] = ((sapDPrint)FORM).comboBox3;           //給紙位置
            FDNo[4, 0] = ((sapDPrint)FORM).groupBox3;           //用紙の向き
            FDNo[5, 0] = ((sapDPrint)FORM).comboBox4;           //フォント
            FDNo[6, 0] = ((sapDPrint)FORM).groupBox8;           //縦書き・横書き
            FDNo[7, 0] = ((sapDPrint)FORM).groupBox7;           //差し出し人
            FDNo[8, 0] = ((sapDPrint)FORM).groupBox4;           //郵便番号方向　宛名
            FDNo[9, 0] = ((sapDPrint)FORM).AText;               //郵便番号方向　宛名　
            FDNo[10, 0] = ((sapDPrint)FORM).groupBox5;          //宛名回転
            FDNo[11, 0] = ((sapDPrint)FORM).groupBox12;         //郵便番号方向　差出人
            FDNo[12, 0] = ((sapDPrint)FORM).SText;              //郵便番号方向　差出人　
            FDNo[13, 0] = ((sapDPrint)FORM).groupBox11;         //差出人回転
            FDNo[14, 0] = ((sapDPrint)FORM).groupKaraMade;      //印刷範囲
            FDNo[15, 0] = ((sapDPrint)FORM).Kara;               //印刷範囲　から
            FDNo[16, 0] = ((sapDPrint)FORM).Made;               //印刷範囲　まで

            ((sapDPrint)FORM).DummyText.Tag = ((sapDPrint)FORM).DummyText.BackColor;

            // The order of fButton 1–5 is the order fsButtonProtect and fsButtonDown assume.
            fButton[1] = ((sapDPrint)FORM).Button1;             //最初のページ
            fButton[2] = ((sapDPrint)FORM).Button2;             //前のページ
            fButton[3] = ((sapDPrint)FORM).Button3;             //次のページ
            fButton[4] = ((sapDPrint)FORM).Button4;             //最後のページ
            fButton[5] = ((sapDPrint)FORM).ButtonPrint;         //印刷

            // Slot 12 is OK, whose caption fsTblClr2 sets.
            fbButton[9] = ((sapDPrint)FORM).buttonCANCEL;       //キャンセルボタン
            fbButton[12] = ((sapDPrint)FORM).buttonOK;          //ＯＫボタン

            // base入力済項目ﾁｪｯｸｽｲｯﾁ(ON:入力済項目室内ｶｰｿﾙ跳躍無)

            mDelSw = true;

            // fsSInit registers field attributes for slots 1–16.
            fsSInit();                                          //SA画面構造体に初期設定

            bUpdate = false;                                    //sacdialog 内で使用
            HeadTbl.FileName(4, false);                                 // [DIAC_AH]
            BodyTbl.FileName(4, false);                                 // [DIAC_AH]

        }
        public override bool fsMenuPopup()
        {
            // ４）＊Ｇ＞明細ファイル最大項目数
            if (G > BodyTbl.fDataMax)
            {
                // Returns false when G is larger than the body record count.
                return false;
            }
            else
            {
                return true;
            }
        }
        public override bool fsEntryNext()
        {
            return true;
        }
        public override void fsItemMove()
        {
            // Stores a confirmed entry. Slots 9 and 12 set the offsets, reformat them to 3 digits
            // and repaint. Slots 15 and 16 set the range start and end with 5-digit display.
            switch (C)
            {
                case 9:
                    _aoffset = (int)Wrkn;
                    ((TextBox)FDNo[C, 0]).Text = Common.NFmt(Wrkn, 3, 0, 0, 0);
                    fsReView();
                    break;

                case 12:
                    _soffset = (int)Wrkn;
                    ((TextBox)FDNo[C, 0]).Text = Common.NFmt(Wrkn, 3, 0, 0, 0);
                    fsReView();
                    break;

                case 15:
                    ((TextBox)FDNo[C, 0]).Text = Common.NFmt(Wrkn, 5, 0, 0, 0);
                    // _kara is stored here because fsLogicCheck for slot 16 compares the end
                    // against it.
                    _kara = (int)Wrkn;
                    break;
                case 16:
                    ((TextBox)FDNo[C, 0]).Text = Common.NFmt(Wrkn, 5, 0, 0, 0);
                    _made = (int)Wrkn;
                    break;
            }
        }
        public override void fsMouseClick()
        {
        }

        public override void fsFinalCheck()
        {
            
        }
        public override void fsPromptSet()
        { }
        public override void fsLastPrev()
        { }
        ////////////////////////////////////////////////////////////////////////////////
        //ｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋ
        //kk処理名　：更新確認処理　　 　　　　　　　　　　　　　　　　　　　　ｋｋ
        //kk　機能　：更新を行うか最終キーチェックを行う 　　　　　　　　　　　kk
        ////////////////////////////////////////////////////////////////////////////////
        public override void fsReturnDsp()
        {
            C = 0;
        }
        public override bool fsUpdateCheck()
        {

            return true;
        }

        // 各設定値を取得（ヘッダテーブルへセット）
        public void fsHeaderSet()
        {
            // プリンター情報
            HeadTbl.ISet(10, ((ComboBox)FDNo[1, 0]).Text);
            // 用紙情報
            HeadTbl.ISet(11, ((ComboBox)FDNo[2, 0]).Text);
            // 給紙位置情報
            HeadTbl.ISet(12, ((ComboBox)FDNo[3, 0]).Text);

            // Writes all settings back to header items 10–50, the same slots Default_Setting,
            // fsPaperReset and PanelInitSet read. Item 13 is 1 portrait and 2 landscape; item 15
            // is 1 vertical and 2 horizontal.
            if (((sapDPrint)FORM).radioTate.Checked)
            {
                // 縦置き
                HeadTbl.ISet(13, "1");
            }
            else
            {
                // 横置き
                HeadTbl.ISet(13, "2");
            }
            // フォント
            HeadTbl.ISet(14, ((ComboBox)FDNo[5, 0]).Text);
            if (((sapDPrint)FORM).radioTategaki.Checked)
            {
                // 縦書き
                HeadTbl.ISet(15, "1");
            }
            else
            {
                // 横書き
                HeadTbl.ISet(15, "2");
            }
            // 宛名と差出人を印刷
            HeadTbl.ISet(16, Common.NFmt(_sasidasi, 1, 0, 0, 0));
            // Item 16 is first written from _sasidasi and then overwritten from the radios, so the
            // checked radio decides the stored value.
            if (((sapDPrint)FORM).radioSasidasi1.Checked)
            {
                HeadTbl.ISet(16, "1");
            }
            else if (((sapDPrint)FORM).radioSasidasi2.Checked)
            {
                HeadTbl.ISet(16, "2");
            }
            else
            {
                HeadTbl.ISet(16, "3");
            }
            //宛名配布モード
            if (((sapDPrint)FORM).radioAHaihun1.Checked)
            {
                HeadTbl.ISet(17, "1");
            }
            else
            {
                HeadTbl.ISet(17, "2");
            }
            // 宛名シフト値
            HeadTbl.ISet(18, Common.NFmt(_aoffset, 3, 0, 0, 0));
            // 宛名回転

            if (((sapDPrint)FORM).radioAKaiten1.Checked)
            {
                HeadTbl.ISet(19, "1");
            }
            else if (((sapDPrint)FORM).radioAKaiten2.Checked)
            {
                HeadTbl.ISet(19, "2");
            }
            else
            {
                HeadTbl.ISet(19, "3");
            }

            //差出人配布モード
            if (((sapDPrint)FORM).radioSHaihun1.Checked)
            {
                HeadTbl.ISet(20, "1");
            }
            else
            {
                HeadTbl.ISet(20, "2");
            }
            // 差出人シフト値
            HeadTbl.ISet(21, Common.NFmt(_soffset, 3, 0, 0, 0));
            // 差出人回転
            if (((sapDPrint)FORM).radioSKaiten1.Checked)
            {
                HeadTbl.ISet(22, "1");
            }
            else if (((sapDPrint)FORM).radioSKaiten2.Checked)
            {
                HeadTbl.ISet(22, "2");
            }
            else
            {
                HeadTbl.ISet(22, "3");
            }
            // The preview paper size and every panel's geometry are stored in preview pixels.
            // PanelExpand divides by items 23 and 24 to scale panel positions to the page.
            HeadTbl.ISet(23, Common.NFmt(((sapDPrint)FORM).ParentPanel.Width, 5, 0, 0, 0));
            HeadTbl.ISet(24, Common.NFmt(((sapDPrint)FORM).ParentPanel.Height, 5, 0, 0, 0));
            HeadTbl.ISet(25, Common.NFmt(((sapDPrint)FORM).ANo.Left, 5, 0, 0, 0));
            HeadTbl.ISet(26, Common.NFmt(((sapDPrint)FORM).ANo.Top, 5, 0, 0, 0));
            HeadTbl.ISet(27, Common.NFmt(((sapDPrint)FORM).ANo.Width, 5, 0, 0, 0));
            HeadTbl.ISet(28, Common.NFmt(((sapDPrint)FORM).ANo.Height, 5, 0, 0, 0));
            HeadTbl.ISet(29, Common.NFmt(((sapDPrint)FORM).APanel1.Left, 5, 0, 0, 0));
            HeadTbl.ISet(30, Common.NFmt(((sapDPrint)FORM).APanel1.Top, 5, 0, 0, 0));
            HeadTbl.ISet(31, Common.NFmt(((sapDPrint)FORM).APanel1.Width, 5, 0, 0, 0));
            HeadTbl.ISet(32, Common.NFmt(((sapDPrint)FORM).APanel1.Height, 5, 0, 0, 0));
            HeadTbl.ISet(33, Common.NFmt(((sapDPrint)FORM).APanel2.Left, 5, 0, 0, 0));
            HeadTbl.ISet(34, Common.NFmt(((sapDPrint)FORM).APanel2.Top, 5, 0, 0, 0));
            HeadTbl.ISet(35, Common.NFmt(((sapDPrint)FORM).APanel2.Width, 5, 0, 0, 0));
            HeadTbl.ISet(36, Common.NFmt(((sapDPrint)FORM).APanel2.Height, 5, 0, 0, 0));
            HeadTbl.ISet(37, Common.NFmt(((sapDPrint)FORM).SNo.Left, 5, 0, 0, 0));
            HeadTbl.ISet(38, Common.NFmt(((sapDPrint)FORM).SNo.Top, 5, 0, 0, 0));
            HeadTbl.ISet(39, Common.NFmt(((sapDPrint)FORM).SNo.Width, 5, 0, 0, 0));
            HeadTbl.ISet(40, Common.NFmt(((sapDPrint)FORM).SNo.Height, 5, 0, 0, 0));
            HeadTbl.ISet(41, Common.NFmt(((sapDPrint)FORM).SPanel1.Left, 5, 0, 0, 0));
            HeadTbl.ISet(42, Common.NFmt(((sapDPrint)FORM).SPanel1.Top, 5, 0, 0, 0));
            HeadTbl.ISet(43, Common.NFmt(((sapDPrint)FORM).SPanel1.Width, 5, 0, 0, 0));
            HeadTbl.ISet(44, Common.NFmt(((sapDPrint)FORM).SPanel1.Height, 5, 0, 0, 0));
            HeadTbl.ISet(45, Common.NFmt(((sapDPrint)FORM).SPanel2.Left, 5, 0, 0, 0));
            HeadTbl.ISet(46, Common.NFmt(((sapDPrint)FORM).SPanel2.Top, 5, 0, 0, 0));
            HeadTbl.ISet(47, Common.NFmt(((sapDPrint)FORM).SPanel2.Width, 5, 0, 0, 0));
            HeadTbl.ISet(48, Common.NFmt(((sapDPrint)FORM).SPanel2.Height, 5, 0, 0, 0));
            // 用紙サイズの高さと横幅
            HeadTbl.ISet(49, Common.NFmt(_width, 5, 0, 0, 0));
            // Items 49 and 50 hold the paper size that fsPaperReset and fsPrinterChange compare
            // against.
            HeadTbl.ISet(50, Common.NFmt(_height, 5, 0, 0, 0));
        }
        public override bool fsUpdate()
        {
            // Settings are collected first, so the saved record and the printout use the same
            // values.
            fsHeaderSet();

            //---------------------------------
            //データ更新（テーブル累積＋他処理）
            //---------------------------------
            ZALRAVEX.Lock(true);                                                                 //ファイルロック

            //初度かどうか
            ZALRAVEX.KeySet(new int[] { 1, 2, 3 });

            // The header row is written back only when a row with the same keys 1–3 already
            // exists. Otherwise nothing is saved. The lock covers the search and the write.
            if (ZALRAVEX.Search(new string[] { HeadTbl.IGet(1), HeadTbl.IGet(2), HeadTbl.IGet(3) }))
            {
                //存在あり（前に保存したものがある）
                ZALRAVEX.LSet(HeadTbl.LGet());
            }

            // Unlocked before printing, so the lock is not held during a print job.
            ZALRAVEX.UnLock(true);                                                               //ロック解除
            //---------------------------------
            //印刷
            //---------------------------------
            if (BodyTbl.fDataMax > 0)
            {
                // Print all covers 1..fDataMax. Otherwise the box values are clamped to
                // 1..fDataMax. Example: 0 to 20 with 12 records becomes 1 to 12.
                if (((sapDPrint)FORM).radioAll.Checked)
                {
                    _kara = 1;
                    _made = BodyTbl.fDataMax;
                }
                else
                {
                    // Common.CVal converts the box text, and the result is truncated to int.
                    _kara = (int)Common.CVal(((TextBox)FDNo[15, 0]).Text);
                    _made = (int)Common.CVal(((TextBox)FDNo[16, 0]).Text);
                    if (_kara < 1)
                    {
                        _kara = 1;
                    }
                    if (_made > BodyTbl.fDataMax)
                    {
                        _made = BodyTbl.fDataMax;
                    }
                }

                // A start past the end prints just the start page. Example: 8 to 5 becomes 8 to 8.
                if (_kara > _made)
                {
                    _made = _kara;
                }
                pd.DocumentName = HeadTbl.IGet(4);
                // Preview mode positions the body table on the range start, attaches the preview
                // handler and shows sapDPreview modally with the range. If that dialog sets
                // bInsatu, the range is then printed for real.
                if (FORM.fRetCd == "PrintPreview")
                {
                    //印刷プレビュー
                    BodyTbl.Restore(_kara);
                    BodyTbl.Next();
                    // The preview handler stays attached only while the dialog is open.
                    pd.PrintPage += new PrintPageEventHandler(pd_PrintPreview);
                    sapDPreview PrePrintDlg = new sapDPreview(this, BodyTbl, pd, _kara, _made);
                    PrePrintDlg.ShowDialog(FORM);
                    pd.PrintPage -= new PrintPageEventHandler(pd_PrintPreview);

                    if (PrePrintDlg.bInsatu)
                    {
                        PrintExecute();
                    }
                    PrePrintDlg.Dispose();
                    // Returns to the page shown before printing and rebuilds its strings.
                    BodyTbl.Restore(fBodyPoint);
                    PrintDataSet();

                    return true;
                }
                else if (FORM.fRetCd == "Print")
                {
                    //印刷
                    PrintExecute();
                    // Print mode prints the range directly, then returns to the saved page.
                    BodyTbl.Restore(fBodyPoint);
                    PrintDataSet();

                    return true;
                }
            }

            //テーブル累積完了
            FORM.fRetCd = "UPDATE OK";                                                      //戻り値
            // Reached with no body records, or when fRetCd is neither "PrintPreview" nor "Print".
            // It reports "UPDATE OK" and closes the dialog.
            FORM.Close();                                                                   //DIAMの実行処理
            bEndSw = true;                                                                  //更新終了
            return true;
        }

        // 印刷の実行
        void PrintExecute()
        {
            // 印刷
            BodyTbl.Restore(_kara);
            // Same positioning sequence as the preview path before the first page.
            BodyTbl.Next();
            // pd_PrintPage prints one record per page and decides when to stop.
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            try
            {
                pd.Print();
            }
            catch (Exception ex)
            {
                // A failing print is reported in a message box. The handler is still removed below
                // because the exception is caught.
                fsMessageShow("印刷処理不可", ex.Message);
            }
            pd.PrintPage -= new PrintPageEventHandler(pd_PrintPage);
        }
        // 印刷クラス
        public void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Each page renders the current record, then advances. More pages follow while Next
            // succeeds and the new position is still at or before _made.
            PrintAll(sender, e);

            bool bl;
            // Next both advances the body table and reports whether it succeeded.
            bl = BodyTbl.Next();

            //次ページがあるか判定
            if (bl == true && _made >= BodyTbl.fAttPoint)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }
        // プレビュー用印刷編集
        public void pd_PrintPreview(object sender, PrintPageEventArgs e)
        {
            PrintAll(sender, e);

            bool bl;

            bl = BodyTbl.Next();

            // Same rule as pd_PrintPage, but bounded by viewMade instead of _made.
            if (bl == true && viewMade >= BodyTbl.fAttPoint)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }
        ////印刷クラス
        private void pd_PrintOnePage(object sender, PrintPageEventArgs e)
        {
            PrintAll(sender, e);
            // A one-page job: always stops after the current record.
            e.HasMorePages = false;
        }
        private void PrintAll(object sender, PrintPageEventArgs e)
        {
            // Rebuilds the strings for the current record, which also invalidates the preview
            // panels.
            PrintDataSet();
            //ピクセル単位に変更
            e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Pixel;
            // The temporary panels only carry page-scaled geometry for fsPaint and are disposed at
            // the end.
            Panel ANo = PanelExpand(((sapDPrint)FORM).ANo, e.Graphics);
            Panel APanel1 = PanelExpand(((sapDPrint)FORM).APanel1, e.Graphics);
            Panel APanel2 = PanelExpand(((sapDPrint)FORM).APanel2, e.Graphics);

            Panel SNo = PanelExpand(((sapDPrint)FORM).SNo, e.Graphics);
            Panel SPanel1 = PanelExpand(((sapDPrint)FORM).SPanel1, e.Graphics);
            Panel SPanel2 = PanelExpand(((sapDPrint)FORM).SPanel2, e.Graphics);

            // Visibility set by the print-target radios decides which blocks are printed.
            if (((sapDPrint)FORM).ANo.Visible)
            {
                // The offset is scaled from preview pixels to page pixels by the height ratio.
                int p = _aoffset * ANo.Height / ((sapDPrint)FORM).ANo.Height;

                // The postal panel gets the scaled offset. The address and name panels receive the
                // raw offset, which their paint routines do not use.
                fsPaint(ANo.Left, ANo.Top, ANo, ANo, APanel1, APanel2, e.Graphics, _akaku, p, fANo, fAAdd1, fAAdd2, fANm1, fANm2);
                fsPaint(APanel1.Left, APanel1.Top, APanel1, ANo, APanel1, APanel2, e.Graphics, _akaku, _aoffset, fANo, fAAdd1, fAAdd2, fANm1, fANm2);
                fsPaint(APanel2.Left, APanel2.Top, APanel2, ANo, APanel1, APanel2, e.Graphics, _akaku, _aoffset, fANo, fAAdd1, fAAdd2, fANm1, fANm2);
            }
            if (((sapDPrint)FORM).SNo.Visible)
            {
                // Sender block drawn the same way, with its own scaled offset.
                int p = _soffset * SNo.Height / ((sapDPrint)FORM).SNo.Height;
                fsPaint(SNo.Left, SNo.Top, SNo, SNo, SPanel1, SPanel2, e.Graphics, _skaku, p, fSNo, fSAdd1, fSAdd2, fSNm1, fSNm2);
                fsPaint(SPanel1.Left, SPanel1.Top, SPanel1, SNo, SPanel1, SPanel2, e.Graphics, _skaku, _soffset, fSNo, fSAdd1, fSAdd2, fSNm1, fSNm2);
                fsPaint(SPanel2.Left, SPanel2.Top, SPanel2, SNo, SPanel1, SPanel2, e.Graphics, _skaku, _soffset, fSNo, fSAdd1, fSAdd2, fSNm1, fSNm2);
            }
            // All six temporary panels are disposed, including those of a hidden block.
            ANo.Dispose();
            APanel1.Dispose();
            APanel2.Dispose();
            SNo.Dispose();
            SPanel1.Dispose();
            SPanel2.Dispose();
        }
        /// <summary>
        /// パネルの編集
        /// </summary>
        /// <param name="p">編集するパネル</param>
        /// <param name="g">Graphics</param>
        /// <returns>編集した後のパネル</returns>
        Panel PanelExpand(System.Windows.Forms.Panel p, Graphics g)
        {
            //画面の設定値
            int gsWidth = HeadTbl.IGetInt(23);
            // Converts preview coordinates to page pixels. The paper size in hundredths of an inch
            // times dpi/100 gives the page length in pixels, multiplied by the panel's share of
            // the saved preview size. Every print path runs fsHeaderSet first, so items 23 and 24
            // match the current preview.
            int gsHeight = HeadTbl.IGetInt(24);
            //ディスプレイの解像度
            float dpiX = g.DpiX;
            float dpiY = g.DpiY;
            Panel tp = new Panel();

            // Example: _width 827 at 600 dpi gives a 4962 px page. A Left of 50 in a 212 px
            // preview gives 4962×50/212 = 1170.
            tp.Left = (int)((float)_width / (float)100.0 * dpiX * (float)p.Left / gsWidth);
            tp.Top = (int)((float)_height / (float)100.0 * dpiY * (float)p.Top / gsHeight);
            tp.Width = (int)((float)_width / (float)100.0 * dpiX * (float)p.Width / gsWidth);
            tp.Height = (int)((float)_height / (float)100.0 * dpiY * (float)p.Height / gsHeight);

            return tp;
        }

        ////////////////////////////////////////////////////////////////////////////////
        //ｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋ
        //kk処理名　：対象ファイルの初期化１　　　　　　　　　　　　　         kk
        //kk　機能　： テーブル累積開始時の累積テーブル初期処理                　kk
        ////////////////////////////////////////////////////////////////////////////////
        public override void fsTblClr1()
        {
            GMax = Gmx;

            Ckmd = false;
        }
        ////////////////////////////////////////////////////////////////////////////////
        //ｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋ
        //kk処理名　：対象ファイルの初期化２　　　　　　　　　　　　　         kk
        //kk　機能　： テーブル累積開始時の明細テーブル初期設定                　kk
        ////////////////////////////////////////////////////////////////////////////////
        public override void fsTblClr2()
        {
            // Runs the load only once. After the first run fInitSw is false and later calls return
            // at once.
            if (!fInitSw)
            {
                return;
            }
            // Both tables are emptied before being refilled from the record store.
            HeadTbl.Clear();                                                                //ヘッダーテーブルクリア
            BodyTbl.Clear();                                                                //ボディーテーブルクリア


            //SACCヨウシトハイチヘンシュウ 03/02/10
            ZALRAVEX.KeySet(new int[] { 1, 2, 3 });
            // The header row is selected with key set {1, 2, 3} and FORM.fSndCd as the second key.
            ZALRAVEX.Choice("===", new string[] { "SAF", FORM.fSndCd, "000000000" });
            ZALRAVEX.Select(HeadTbl);

            //印刷仕様テーブル
            ZALRAVEX.KeySet(new int[] { 1, 2, 3, 3, 12 });
            // The body rows are selected with key set {1, 2, 3, 3, 12} and a lower and upper value
            // for the third key.
            ZALRAVEX.Choice("==UD=", new string[] { "SAF", FORM.fSndCd, "000000000", "999999999", "1" });
            ZALRAVEX.Select(BodyTbl);

            // デフォルト設定
            Default_Setting();

            fsFieldInit();                                                                  // SA構造体へ設定

            // Default_Setting already built the layout and strings, but before the body table was
            // positioned. Restoring record 1 and rebuilding makes the first record the one shown.
            BodyTbl.Restore(1);
            PrintDataSet();

            // When fRetCd is "PrinterSet", button 12 is labelled as saving; otherwise as running.
            if (FORM.fRetCd == "PrinterSet")
            {
                fbButton[12].Text = "記録(F12)";
            }
            else
            {
                fbButton[12].Text = "実行(F12)";
            }
            // The starting page becomes the position fsUpdate returns to.
            fBodyPoint = BodyTbl.fAttPoint;
            fsButtonProtect();
            // From now on fsHaitigae uses fsPaperReset or the default layout instead of
            // PanelInitSet, and fsTblClr2 will not reload.
            fInitSw = false;
        }
        ////////////////////////////////////////////////////////////////////////////////
        //ｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋ
        //kk処理名　：対象ファイルの初期化３　　　　　　　　　　　　　         kk
        //kk　機能　：テーブル累積の最終時の処理                                kk
        ////////////////////////////////////////////////////////////////////////////////
        public override void fsTblClr3()
        {
            // Clears the record store and opens it again with table 1.
            ZALRAVEX.Clear();
            ZALRAVEX.FileName(1, true);                                              //テーブル1（入力テーブル）

        }

        ////////////////////////////////////////////////////////////////////////////////
        //ｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋ
        //kk処理名　：入力タイプの変更　　　　　　　　　　　　　　　　　　　　　kk
        //kk　引数　：int gindex　　　　　　　　　             　　　　　　　　kk
        //kk　機能　：箱のタイプの更新を行う                                    kk
        ////////////////////////////////////////////////////////////////////////////////
        public override void fsTypeChange(int gindex)
        {
        }
        public override void fsInsert(Object obj)
        { }
        public override void fsDelete(Object obj)
        { }
        ////////////////////////////////////////////////////////////////////////////////
        //ｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋ
        //kk処理名　：ＬｏｇｉｃＣｈｅｃｋ処理　　　　　　　　　　　　　　　　　　ｋｋ
        ////////////////////////////////////////////////////////////////////////////////
        public override void fsLogicCheck()
        {
            // Every case runs fsCheck0. Only slots 15 and 16 add checks, and a valid field ends
            // with R = 0. The default case returns without resetting R.
            switch (CKNo[C])
            {
                case 1:
                    fsCheck0();
                    break;

                case 2:
                    fsCheck0();
                    break;

                case 3:
                    fsCheck0();
                    break;

                case 4:
                    fsCheck0();
                    break;

                case 5:
                    fsCheck0();
                    break;

                case 6:
                    fsCheck0();
                    break;

                case 7:
                    fsCheck0();
                    break;

                case 8:
                    fsCheck0();
                    break;

                case 9:
                    fsCheck0();
                    break;

                case 10:
                    fsCheck0();
                    break;

                case 11:
                    fsCheck0();
                    break;

                case 12:
                    fsCheck0();
                    break;

                case 13:
                    fsCheck0();
                    break;

                case 14:
                    fsCheck0();
                    break;

                case 15:
                    fsCheck0();
                    // Range start: an empty box gives R = 3. Otherwise the value must lie within
                    // 1..fDataMax, or R = 1.
                    if (((TextBox)FDNo[C, 0]).Text != "")
                    {
                        if (Wrkn < 1)
                        {
                            R = 1;
                            return;
                        }
                        else if (Wrkn > BodyTbl.fDataMax)
                        {
                            R = 1;
                            return;
                        }
                    }
                    else
                    {
                        R = 3;
                        return;
                    }
                    break;
                case 16:
                    fsCheck0();
                    if (((TextBox)FDNo[C, 0]).Text != "")
                    {
                        // Range end must be at least the stored start (R = 1) and at most fDataMax
                        // (R = 2). An empty box gives R = 3.
                        if (Wrkn < _kara)
                        {
                            R = 1;
                            return;
                        }
                        else if (Wrkn > BodyTbl.fDataMax)
                        {
                            R = 2;
                            return;
                        }
                    }
                    else
                    {
                        R = 3;
                        return;
                    }
                    break;

                case 17:
                    fsCheck0();
                    break;

                case 18:
                    fsCheck0();
                    break;

                case 19:
                    fsCheck0();
                    break;

                case 20:
                    fsCheck0();
                    break;

                default:
                    // Unlisted slots return right after fsCheck0 and leave R as fsCheck0 set it.
                    fsCheck0();
                    return;
            }

            // Listed slots that passed their checks end with R = 0.
            R = 0;
        }
        ////////////////////////////////////////////////////////////////////////////////
        //ｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋ
        //kk処理名　：項目表示処理　　　　　　　　　　　　　　　　　　　　　　ｋ
        //kk　機能　：ＳＡのｆｄｏｔｙｐｅ情報を元に更新する                     kk
        ////////////////////////////////////////////////////////////////////////////////
        public override void fsFieldDsp()
        {
        }

        ////////////////////////////////////////////////////////////////////////////////
        //ｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋ
        //kk処理名　：項目表示処理　　　　　　　　　　　　　　　　　　　　　　ｋ
        //ｋｋ　引数：ｉ：¥添字、　Ｊ：添字　　　　　　　　　　　　　　        kk
        //kk　機能　：ＳＡのｆｄｏｔｙｐｅ情報を元に更新する                     kk
        ////////////////////////////////////////////////////////////////////////////////
        public void fsDetailDsp(int i, int j)
        { }
        ////////////////////////////////////////////////////////////////////////////////
        //ｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋ
        //kk処理名　：メッセージ表示処理　　　　　　　　　　　　　　　　　　　　ｋｋ
        //kk　機能　：メッセージNoによる表示処理　　　　　                    kk
        ////////////////////////////////////////////////////////////////////////////////
        public override void fsMsgDsp()
        {
            // Only message numbers 15–18 carry text, and 15 and 17 share the same text. Every
            // number still reaches fsMessageShow, so the others show an empty message.
            switch (MsgNo)
            {
                case 1:
                    Msgx = "";
                    break;

                case 2:
                    Msgx = "";
                    break;

                case 3:
                    Msgx = "";
                    break;

                case 4:
                    Msgx = "";
                    break;

                case 5:
                    Msgx = "";
                    break;

                case 6:
                    Msgx = "";
                    break;

                case 7:
                    Msgx = "";
                    break;

                case 8:
                    Msgx = "";
                    break;

                case 9:
                    Msgx = "";
                    break;

                case 10:
                    Msgx = "";
                    break;

                case 11:
                    Msgx = "";
                    break;

                case 12:
                    Msgx = "";
                    break;

                case 13:
                    Msgx = "";
                    break;

                case 14:
                    Msgx = "";
                    break;

                case 15:
                    Msgx = "印刷範囲を超えています。";
                    break;

                case 16:
                    Msgx = "から以上のページ数を指定して下さい。";
                    break;

                case 17:
                    Msgx = "印刷範囲を超えています。";
                    break;

                case 18:
                    Msgx = "印刷範囲が入力されていません。";
                    break;

                case 19:
                    Msgx = "";
                    break;

                case 20:
                    Msgx = "";
                    break;

                case 21:
                    Msgx = "";
                    break;

                case 22:
                    Msgx = "";
                    break;

                case 23:
                    Msgx = "";
                    break;

                case 24:
                    Msgx = "";
                    break;

                case 25:
                    Msgx = "";
                    break;

                case 26:
                    Msgx = "";
                    break;

                case 27:
                    Msgx = "";
                    break;

                case 28:
                    Msgx = "";
                    break;

                case 29:
                    Msgx = "";
                    break;

                default:
                    Msgx = "";
                    break;

            }
            // Shown under the same title for every message number.
            fsMessageShow("警告確認", Msgx);
        }
        ////////////////////////////////////////////////////////////////////////////////
        //ｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋｋ
        //kk処理名　：終了時処理　　　　　　　　　　　　　　　　　　　　　kk
        ////////////////////////////////////////////////////////////////////////////////
        public override void fsFinal()
        {
            // The print document is released, and the owner form disabled in fsInitControl is
            // shown, enabled and activated again.
            pd.Dispose();

            //メインメニューへ遷移
            ((System.Windows.Forms.Form)FORM.Tag).Visible = true;
            ((System.Windows.Forms.Form)FORM.Tag).Enabled = true;
            ((System.Windows.Forms.Form)FORM.Tag).Activate();
        }
    }
}
