/*
 * Searches a postal-code list for records that contain the typed text and lets the user pick one
 * to hand back to the calling form. fsInitControl binds the search box, eight grid columns and
 * five sort buttons, and disables the caller. When the first field is checked, fsLogicCheck
 * filters YBM into BodyTbl, rejects an empty or oversized result, and paints the grid through
 * fsFieldDsp. The sort buttons reorder BodyTbl and repaint. fsMouseClick copies the clicked row's
 * code and joined address to the caller and triggers its Entry. YBM must be assigned before the
 * first search, because nothing in this class sets it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace CalvaNix
{
	/// <summary>
	/// 郵便番号検索処理
	/// </summary>
    public class sacYbm : sacForm
    {
        /// <summary>
        /// Arrow images for the five sort buttons. Index 0 is the unsorted state, 1 makes
        /// fsButtonDown call Sort, and 2 makes it call DSort.
        /// </summary>
        ImageList btnImageList = new ImageList();
        /// <summary>
        /// Source list read by fsLogicCheck. It is never assigned in this class. Fields 3 to 9 of
        /// each record feed BodyTbl.
        /// </summary>
        public sacStrLst YBM;

        public override void fsNoEntry(int no)
        {
        }
        public override int fsButtonDown(object sender)
        {
            Button b = (Button)sender;
            // Captured before all five buttons are reset, so the clicked button's previous state
            // survives. Example: button4 at state 1 moves to 2, the rest go to 0, and BodyTbl gets
            // DSort on field 5 and then field 1.
            int a = b.ImageIndex;
            ((sapYbm)FORM).button1.ImageIndex = 0;
            ((sapYbm)FORM).button2.ImageIndex = 0;
            ((sapYbm)FORM).button3.ImageIndex = 0;
            ((sapYbm)FORM).button4.ImageIndex = 0;
            ((sapYbm)FORM).button5.ImageIndex = 0;
            // States cycle 0, 1, 2, 1. A button goes back to 0 only when another button is
            // clicked.
            if (a == 0)
            {
                b.ImageIndex = 1;
            }
            else if (a == 1)
            {
                b.ImageIndex = 2;
            }
            else if (a == 2)
            {
                b.ImageIndex = 1;
            }
            // At most one button is non-zero, so at most one sort runs. Button1 keys on field 1,
            // which LSet leaves empty in every row, so its order comes from field 2, the
            // hyphenated code.
            if (((sapYbm)FORM).button1.ImageIndex == 1)
            {
                BodyTbl.KeySet(new int[] { 1, 2 });
                BodyTbl.Sort();
            }
            if (((sapYbm)FORM).button2.ImageIndex == 1)
            {
                BodyTbl.KeySet(new int[] { 2, 1 });
                BodyTbl.Sort();
            }
            // Buttons 3, 4 and 5 key on fields 3, 5 and 7, shown in grid columns 4, 6 and 8. Field
            // 1 is the tie-breaker.
            if (((sapYbm)FORM).button3.ImageIndex == 1)
            {
                BodyTbl.KeySet(new int[] { 3, 1 });
                BodyTbl.Sort();
            }
            if (((sapYbm)FORM).button4.ImageIndex == 1)
            {
                BodyTbl.KeySet(new int[] { 5, 1 });
                BodyTbl.Sort();
            }
            if (((sapYbm)FORM).button5.ImageIndex == 1)
            {
                BodyTbl.KeySet(new int[] { 7, 1 });
                BodyTbl.Sort();
            }
            if (((sapYbm)FORM).button1.ImageIndex == 2)
            {
                BodyTbl.KeySet(new int[] { 1, 2 });
                BodyTbl.DSort();
            }
            if (((sapYbm)FORM).button2.ImageIndex == 2)
            {
                BodyTbl.KeySet(new int[] { 2, 1 });
                BodyTbl.DSort();
            }
            if (((sapYbm)FORM).button3.ImageIndex == 2)
            {
                BodyTbl.KeySet(new int[] { 3, 1 });
                BodyTbl.DSort();
            }
            if (((sapYbm)FORM).button4.ImageIndex == 2)
            {
                BodyTbl.KeySet(new int[] { 5, 1 });
                BodyTbl.DSort();
            }
            if (((sapYbm)FORM).button5.ImageIndex == 2)
            {
                BodyTbl.KeySet(new int[] { 7, 1 });
                BodyTbl.DSort();
            }
            // Repaints rows G1 to G2 in the new order.
            fsFieldDsp();
            return 22;
        }
        public override int fsEntrySelect(object sender)
        {
            return 0;
        }
        public override void fsOptionClick(object sender)
        {
        }
        public override void fsCheckClick(object sender)
        {
        }
        public override void fsComboClick(object sender)
        {
        }
        public void fsFieldInit()
        {
        }
        public void fsSInit()
        {
            // The grid row count comes from the form's _maxGyou, the same bound used by the
            // binding loop in fsInitControl.
            fsFdSet(9, 2, 9, 999, ((sapYbm)FORM)._maxGyou, 0, 0, 0, 0);
            // Field 1 is the search box, and fields 2 to 9 are the grid columns bound in
            // fsInitControl.
            fsFeSet(1, 2, 1, 1, 2, 0, 30);
            fsFeSet(2, 7, 2, 2, 0, 0, 5);
            fsFeSet(3, 7, 3, 3, 0, 0, 8);
            fsFeSet(4, 7, 4, 4, 0, 0, 10);
            fsFeSet(5, 7, 5, 5, 0, 0, 10);
            fsFeSet(6, 7, 6, 6, 0, 0, 30);
            fsFeSet(7, 7, 7, 7, 0, 0, 30);
            fsFeSet(8, 7, 8, 8, 0, 0, 80);
            fsFeSet(9, 7, 9, 9, 0, 0, 80);
        }
        public override void fsInitControl()
        {
            ((Form)FORM.Tag).Enabled = false;
            ((sapYbm)FORM).lTitle.Text = "郵便番号検索";
            // The search box is a single input with no grid row, so it sits at index 0.
            FDNo[1, 0] = ((sapYbm)FORM).Text1;
            // Grid column k + 1 binds the form's textBox[k, i] for k from 1 to 8. This gives
            // columns 2 to 9 on each of the _maxGyou rows.
            for (int i = 1; i <= ((sapYbm)FORM)._maxGyou; i++)
            {
                FDNo[2, i] = ((sapYbm)FORM).textBox[1, i];
                FDNo[3, i] = ((sapYbm)FORM).textBox[2, i];
                FDNo[4, i] = ((sapYbm)FORM).textBox[3, i];
                FDNo[5, i] = ((sapYbm)FORM).textBox[4, i];
                FDNo[6, i] = ((sapYbm)FORM).textBox[5, i];
                FDNo[7, i] = ((sapYbm)FORM).textBox[6, i];
                FDNo[8, i] = ((sapYbm)FORM).textBox[7, i];
                FDNo[9, i] = ((sapYbm)FORM).textBox[8, i];
                FDNo[2, i].Cursor = Cursors.Hand;
                FDNo[3, i].Cursor = Cursors.Hand;
                FDNo[4, i].Cursor = Cursors.Hand;
                FDNo[5, i].Cursor = Cursors.Hand;
                FDNo[6, i].Cursor = Cursors.Hand;
                FDNo[7, i].Cursor = Cursors.Hand;
                FDNo[8, i].Cursor = Cursors.Hand;
                FDNo[9, i].Cursor = Cursors.Hand;
            }
            fButton[1] = ((sapYbm)FORM).button1;
            fButton[2] = ((sapYbm)FORM).button2;
            fButton[3] = ((sapYbm)FORM).button3;
            fButton[4] = ((sapYbm)FORM).button4;
            fButton[5] = ((sapYbm)FORM).button5;
            fIrMax = 0;
            fScrollV = ((sapYbm)FORM).vScrollBar1;
            mDelSw = false;
            EntrySw = false;
            fsSInit();
            HeadTbl.FileName(4, false);
            BodyTbl.FileName(4, false);
            //ボタン初期化
            btnImageList.ImageSize = new System.Drawing.Size(8, 8);
            btnImageList.TransparentColor = Color.Magenta;
            // Added in this order so that the image index equals the button state that
            // fsButtonDown reads.
            btnImageList.Images.Add(Common.GetArrowBitmap(-1));
            btnImageList.Images.Add(Common.GetArrowBitmap(0));
            btnImageList.Images.Add(Common.GetArrowBitmap(1));
            // All five header buttons start unsorted, with the image to the right of their text.
            for (int i = 1; i <= 5; i++)
            {
                fButton[i].ImageList = btnImageList;
                fButton[i].ImageIndex = 0;
                fButton[i].ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
                fButton[i].TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            }
        }
        public override void fsIrDown()
        {
        }
        public override bool fsEntryNext()
        {
            return true;
        }
        public override void fsItemMove()
        {
        }
        public override void fsMouseClick()
        {
            // Clicks are ignored while C is below 2. No record-count check follows, so a blank row
            // returns whatever text it shows.
            if (C < 2) return;
            for (int i = 2; i <= 9; i++)
            {
                // Highlights the eight grid cells of the clicked row, and their panels, before
                // control passes back.
                FDNo[i, Wg].BackColor = System.Drawing.Color.Aqua;
                FDNo[i, Wg].Parent.BackColor = System.Drawing.Color.Aqua;
            }
            ((sapBase)FORM.Tag).fRetCd = FDNo[3, Wg].Text;
            ((sapBase)FORM.Tag).fRetNm = FDNo[5, Wg].Text + FDNo[7, Wg].Text + FDNo[9, Wg].Text;
            // The caller has just received column 3, the hyphenated code, as fRetCd, and columns
            // 5, 7 and 9 joined with no separator as fRetNm, e.g. "A" + "B" + "C" gives "ABC".
            // DoEvents and the 100 ms sleep let the highlight show before the handover.
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(100);
            // Marks this screen as finished. Message 37 then goes to the caller's Entry, and the
            // position that fsExecute returns replaces the caller's fPoint.
            bEndSw = true;
            ((sapBase)FORM.Tag).Entry.Msg = 37;
            ((sapBase)FORM.Tag).Entry.fPoint = ((sapBase)FORM.Tag).Entry.fsExecute(((sapBase)FORM.Tag).Entry.fPoint, this);
        }
        public override void fsFinalCheck()
        {
        }
        public override void fsPromptSet()
        {
            // Clears both delete flags and all function keys, leaving only F9 for cancel, and
            // shows the selection prompt.
            ADelFlg=false;
			DDelFlg=false;
            fsButtonAllClr();
            fsButtonSet(9, "F9:取消");
            ((sapForm)FORM).l990.Text = "選択して下さい。";
        }
        public override void fsLastPrev()
        {
        }
        public override void fsReturnDsp()
        {
            // Resets C, the index that fsLogicCheck uses into CKNo, to the start.
            C = 0;
        }
        #region 明細削除
        /// <summary>
        /// Reports success without removing anything. Results live only in BodyTbl and are rebuilt
        /// by each search.
        /// </summary>
        public override bool fsAllDelb()
        {
            return true;
        }
        public override bool fsDtlDelb()
        {
            return true;
        }
        /// <summary>
        /// Only re-runs fsFieldInit, which is empty in this class.
        /// </summary>
        public override void fsDelCancel()
        {
            fsFieldInit();
        }
        #endregion
        /// <summary>
        /// Writes nothing. The chosen row is returned through fsMouseClick instead.
        /// </summary>
        public override bool fsUpdate()
        {
            return true;
        }
        #region テーブルクリア
        //各テーブルをクリアする
        public override void fsTblClr1()
        {
            // グリッドにデータをセット
            GMax = Gmx;
            // ＤＢ読込みチェック
            Ckmd = false;
        }

        public override void fsTblClr2()
        {
            // Empties both tables and the screen but loads no rows. The list fills only when a
            // search runs in fsLogicCheck.
            BodyTbl.Clear();
            HeadTbl.Clear();
            HeadTbl.New();
            HeadTbl.LSet("");
            //項目クリア
            for (int i = 1; i <= FDMax; i++)
            {
                // A Gst of 0 clears every field index. Otherwise only the fields outside Gst to
                // Ged, such as the search box, are cleared.
                if (Gst == 0 || i < Gst || i > Ged)
                {
                    FDNo[i, 0].Text = "";
                }
            }
            //グリッドクリア
            for (int i = Gst; i <= Ged; i++)
            {
                for (int j = 1; j <= Ge; j++)
                {
                    FDNo[i, j].Text = "";
                    if (i == Gst)
                    {
                        // Column Gst of each grid row gets the row number, for example NFmt(4, 5)
                        // for row 4.
                        FDNo[i, j].Text = Common.NFmt(j, 5);
                    }
                }
            }
            // 項目と表題のクリア
            fsFieldInit();
        }
        public override void fsTblClr3()
        {
        }
        #endregion
        #region 項目削除
        // 項目を削除
        public override void fsTypeChange(int gindex)
        {
        }
        #endregion
        #region ロジックチェック
        public override void fsLogicCheck()
        {
            // Only case 1 does real work. The other listed cases run fsCheck0 and end with R = 0,
            // and an unlisted CKNo value returns early without touching R.
            switch (CKNo[C])
            {
                default:
                    fsCheck0();
                    return;
                case 1:// －－－－－ FDNo＝1 -----
                    fsCheck0();
                    // The list is rebuilt only while Ckmd is false. fsTblClr1 sets it back to
                    // false.
                    if (Ckmd == false)
                    {
                        // Each search starts from an empty BodyTbl, so results never build up
                        // across searches.
                        BodyTbl.Clear();
                        for (int i = 1; i <= YBM.fDataMax; i++)
                        {
                            YBM.Restore(i);
                            // A record matches when Common.Pos finds Wrkx in any of YBM fields 4
                            // to 9, with a positive result from position 1 counted as a hit.
                            if (Common.Pos(YBM.IGet(7), Wrkx, 1) > 0 || Common.Pos(YBM.IGet(8), Wrkx, 1) > 0 || Common.Pos(YBM.IGet(9), Wrkx, 1) > 0 ||
                                Common.Pos(YBM.IGet(4), Wrkx, 1) > 0 || Common.Pos(YBM.IGet(5), Wrkx, 1) > 0 || Common.Pos(YBM.IGet(6), Wrkx, 1) > 0)
                            {
                                BodyTbl.New();
                                // Creates eight empty fields so that ISet can fill fields 2 to 8.
                                // Field 1 stays empty in every row.
                                BodyTbl.LSet(",,,,,,,");
                                // Takes three characters, a hyphen, then the next four. For
                                // example, 1234567 becomes 123-4567.
                                string s = Common.Mid(YBM.IGet(3), 1, 3) + "-" + Common.Mid(YBM.IGet(3), 4, 4);
                                BodyTbl.ISet(2, s);
                                // BodyTbl fields 3 to 8 take YBM 4, 7, 5, 8, 6 and 9, which places
                                // each pair, (4,7), (5,8) and (6,9), in neighbouring grid columns
                                // 4 and 5, 6 and 7, and 8 and 9.
                                BodyTbl.ISet(3, YBM.IGet(4));
                                BodyTbl.ISet(4, YBM.IGet(7));
                                BodyTbl.ISet(5, YBM.IGet(5));
                                BodyTbl.ISet(6, YBM.IGet(8));
                                BodyTbl.ISet(7, YBM.IGet(6));
                                BodyTbl.ISet(8, YBM.IGet(9));
                            }
                        }
                        // 対象データが無い場合、メッセージを表示して入力項目へ戻る
                        if (BodyTbl.fDataMax < 1)
                        {
							// No match. R=1 and the early return skip the R = 0 at the end.
							// fsMsgDsp case 1 holds the no-data text.
							R=1;
                            return;
                        }

                        // 該当データが多すぎる場合、メッセージを表示して入力項目へ戻る
                        if (BodyTbl.fDataMax > 999)
                        {
                            // More than 999 matches gives R=2. The matches stay in BodyTbl, but
                            // GMax and the grid are left unchanged.
                            R=2;
                            return;
                        }

                        // グリッドにデータをセット
                        GMax = BodyTbl.fDataMax;
                        // GMax becomes the match count, and Gmx keeps it for fsTblClr1 to restore.
                        Gmx = GMax;
                        // Paints from G1, so the results appear right after a search without any
                        // other action.
                        fsFieldDsp();
                    }
                    break;
                case 2:// －－－－－ FDNo＝2 -----
                    fsCheck0();
                    break;
                case 3:// －－－－－ FDNo＝3 -----
                    fsCheck0();
                    break;
                case 4:// －－－－－ FDNo＝4 -----
                    fsCheck0();
                    break;
                case 5:// －－－－－ FDNo＝5 -----
                    fsCheck0();
                    break;
                case 6:// －－－－－ FDNo＝6 -----
                    fsCheck0();
                    break;
                case 7:// －－－－－ FDNo＝7 -----
                    fsCheck0();
                    break;
                case 8:// －－－－－ FDNo＝8 -----
                    fsCheck0();
                    break;
                case 9:// －－－－－ FDNo＝9 -----
                    fsCheck0();
                    break;
                case 10:// －－－－－ FDNo＝10 ----
                    fsCheck0();
                    break;
                case 11:// －－－－－ FDNo＝11 ----
                    fsCheck0();
                    break;
                case 12:// －－－－－ FDNo＝12 ----
                    fsCheck0();
                    break;
                case 13:// －－－－－ FDNo＝13 ----
                    fsCheck0();
                    break;
                case 14:// －－－－－ FDNo＝14 ----
                    fsCheck0();
                    break;
                case 15:// －－－－－ FDNo＝15 ----
                    fsCheck0();
                    break;
                case 16:// －－－－－ FDNo＝16 ----
                    fsCheck0();
                    break;
                case 17:// －－－－－ FDNo＝17 ----
                    fsCheck0();
                    break;
                case 18:// －－－－－ FDNo＝18 ----
                    fsCheck0();
                    break;
                case 19:// －－－－－ FDNo＝19 ----
                    fsCheck0();
                    break;
                case 20:// －－－－－ FDNo＝20 ----
                    fsCheck0();
                    break;
            }
            R = 0;
        }
        #endregion
        #region 項目セット
        // 各テーブルから項目にセットする
        public override void fsFieldDsp()
        {
            // Maps record i to grid row i - G1 + 1 and writes the position in column Gst. Example:
            // G1=11 puts record 11 on row 1. Rows past fDataMax keep only that number.
            for (int i = G1; i <= G2; i++)
            {
                for (int k = Gst; k <= Ged; k++)
                {
                    FDNo[k, i - G1 + 1].Text = "";
                }
                int j=i - G1 + 1;
                FDNo[Gst, j].Text = Common.NFmt(i, 5);
                if (BodyTbl.fDataMax >= i)
                {
                    BodyTbl.Restore(i);
                    fsDetailDsp(i, j);
                }
            }
            // Called with null so the option hook runs after each repaint. It is empty here.
            fsOptionClick(null);
        }
        public void fsDetailDsp(int i, int j)
        {
            // Grid column k shows BodyTbl field k - 1, for k from 3 to 9, taken from the record
            // that fsFieldDsp restored.
            FDNo[3, j].Text = BodyTbl.IGet(2);
            FDNo[4, j].Text = BodyTbl.IGet(3);
            FDNo[5, j].Text = BodyTbl.IGet(4);
            FDNo[6, j].Text = BodyTbl.IGet(5);
            FDNo[7, j].Text = BodyTbl.IGet(6);
            FDNo[8, j].Text = BodyTbl.IGet(7);
            FDNo[9, j].Text = BodyTbl.IGet(8);
        }
        #endregion
        #region メッセージ表示
        public override void fsMsgDsp()
        {
            // Numbers 1, 2 and 29 have text. Every other number clears the message line l999.
            switch (MsgNo)
            {
                case 1:
                    Msgx = "対象のデータがありません。";
                    break;
                case 2:
                    Msgx = "該当するデータが多過ぎます。";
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
                    Msgx = "";
                    break;
                case 16:
                    Msgx = "";
                    break;
                case 17:
                    Msgx = "";
                    break;
                case 18:
                    Msgx = "";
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
                    Msgx = "異　常：データベースへの更新時にエラーになりました。";
                    break;
                default:
                    Msgx = "";
                    break;
            }
            ((sapForm)FORM).l999.Text = Msgx;
        }
        #endregion
        #region 終了処理
        /// <summary>
        /// Undoes the Enabled = false set in fsInitControl and brings the caller back to the front.
        /// </summary>
        public override void fsFinal()
        {
            ((Form)FORM.Tag).Visible = true;
            ((Form)FORM.Tag).Enabled = true;
            ((Form)FORM.Tag).Activate();
        }
        #endregion
    }
}
