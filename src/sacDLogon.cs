/*
 * Asks for an ID in a text box, with a checkbox that skips the ID checks. fsLogicCheck tests the
 * entered text in stages (length 11, the "ZAL" prefix, characters 4 to 11 as a number of at least
 * 10000000, then Common.NinsyouHantei) and reports the result through R. fErCnt counts
 * NinsyouHantei failures so that repeated failures offer to tick the checkbox instead. On
 * confirmation fsUpdate writes a value derived from the ID to JSRSYS.Ini when the checkbox is
 * clear, then sets FORM.fRetCd to "NinsyouOK" on every path and closes. The calling form is
 * disabled in fsInitControl and restored in fsFinal.
 */
using System;
using System.Windows.Forms;

namespace CalvaNix
{
    public class sacDLogon : sacDialog
    {

        // 乱数取得のためのメソッド・インスタンス化
        private Random fRand = new Random();

        /// <summary>
        /// NinsyouHantei failures since the dialog opened or since the prompt was last declined. It
        /// rises by one per failure while it is at most 1, so it tops out at 2, and it is set back
        /// to 0 only when the prompt is answered No.
        /// </summary>
        private int fErCnt;		// 認証エラーの回数

        // ****************************************************************
        //		登録画面部品 入力許可／禁止の処理
        // ****************************************************************
        public override void fsNoEntry(int no)
        {
        }

        // ****************************************************************
        //		ボタンを押した時の処理
        // ****************************************************************
        public override int fsButtonDown(object sender)
        {
            // Returns the fixed value 22 whatever the sender is.
            return 22;
        }
        // ****************************************************************
        //		入力部品が選択された時の処理
        // ****************************************************************
        public override int fsEntrySelect(object sender)
        {
            // No per-control selection logic; 0 is returned for every sender.
            return 0;
        } // end of function

        // ****************************************************************
        //		オプションボタンをクリックした時の処理
        // ****************************************************************
        public override void fsOptionClick(object sender)
        {
        } // end of function

        // ****************************************************************
        //		コンボボックスがクリックされた時の処理
        // ****************************************************************
        public override void fsComboClick(object sender)
        {
        } // end of function

        //  =====================================================
        //      フィールド情報セット
        //  =====================================================
        public void fsFieldInit()
        {
        }// end of function

        //  =====================================================
        //      *Sinit()
        //  =====================================================
        public void fsSInit()
        {
            // 入力部品の並びは登録画面部品の登録によります

            // *** 項　　目 No ***
            fsFdSet(2, 0, 0, 0, 0, 0, 0, 0, 0);
            // *** 入力１ No ***
            fsFeSet(1, 1, 1, 1, 3, 0, 11);
            // *** 入力２ No ***
            fsFeSet(2, 6, 2, 2, 4, 0, 1);

        }
        // /// <summary>
        // /// フォーム初期化
        // /// </summary>
        public override void fsInitControl()
        {
            ((Form)FORM.Tag).Enabled = false;
            // The calling form in FORM.Tag has just been disabled; fsFinal enables it again.
            FORM.Text = "ID認証";

            //　色つき部品名の設定
            FDNo[1, GYOMAX] = ((sapDLogon)FORM).textBox1;
            // The checkbox sits in FDNo[2, 0], where fsLogicCheck and fsUpdate read it to decide
            // whether the ID is checked and saved.
            FDNo[2, 0] = ((sapDLogon)FORM).checkBox1;

            // Each slot cast to TextBox is painted white along with its container.
            for (int i = 1; i <= GYOMAX; i++)
            {
                TextBox obj = (TextBox)FDNo[i, 0];
                obj.BackColor = System.Drawing.Color.White;
                obj.Parent.BackColor = System.Drawing.Color.White;
            }
            ((sapDLogon)FORM).textBox1.Tag = ((sapDLogon)FORM).textBox1.BackColor;


            // Same fbButton slots as sacD130: 12 is OK and 9 is Cancel.
            fbButton[12] = ((sapDLogon)FORM).ButtonOK;
            fbButton[9] = ((sapDLogon)FORM).ButtonCancel;


            mDelSw = true;
            // *** *Sinit() ***
            fsSInit();
            bUpdate = false;

            HeadTbl.FileName(4, false);
            BodyTbl.FileName(4, false);

        }

        // ****************************************************************
        //		概要	：	項目ボタンがクリックされた		<Virtual>
        //		戻り値	：	True : ＯＫ			false : ＮＧ
        // ****************************************************************
        public override bool fsMenuPopup()
        {
            // No precondition here; this hook always allows the action.
            return true;
        }
        // 戻り値：True ： 画面を閉じる
        //        （False：画面を開いたままにする）
        // 
        public override bool fsEntryNext()
        {
            return true;
        }
        // End Function

        // ****************************************************************
        //		概要	：	項目移動画面 Virtual
        // ****************************************************************
        public override void fsItemMove()
        {
        }
        // ****************************************************************
        //		概要	：	マウスのクリック処理		<Virtual>
        // ****************************************************************
        public override void fsMouseClick()
        {
        }
        // ****************************************************************
        //		概要	：	最終チェック
        //		備考	：	呼び出し画面でオーバライド
        // ****************************************************************
        public override void fsFinalCheck()
        {
            return;
        }
        // ****************************************************************
        //		概要	：	左下のガイダンス
        // ****************************************************************
        public override void fsPromptSet()
        {
        }
        // End Function
        // ****************************************************************
        //		概要	：	前データ処理			<Virtual>
        // ****************************************************************
        public override void fsLastPrev()
        {
        }
        // End Function

        // ****************************************************************
        //		概要	：	リターン時のリセット			<Virtual>
        //		引 数	：	なし			
        // ****************************************************************
        public override void fsReturnDsp()
        {
            C = 0;
        }


        // ****************************************************************
        //		概要	：	入力確定
        //		引 数	：	なし
        //		戻り値	：	True
        //		備考	：	update  時だけ呼び出される
        // ****************************************************************
        public override bool fsUpdate()
        {
            // With the checkbox ticked nothing is saved. Otherwise the eight characters after the
            // prefix pass through NinsyouStrKetugou and the result is written as NinsyouID in the
            // VersionInfo section.
            if (!((CheckBox)FDNo[2, 0]).Checked)
            {
                string ID = ((TextBox)FDNo[1, 0]).Text;
                // Mid is 1-based, as the prefix test Mid(Wrkx, 1, 3) shows, so start 4 and length
                // 8 skip the three-letter prefix and take the rest of an 11-character ID.
                string NO = Common.NinsyouStrKetugou(Common.Mid(ID, 4, 8));

                // 認証IDの保存
                Common.WriteIni("VersionInfo", "NinsyouID", NO, "JSRSYS.Ini");

            }

            // Reached on both paths, so the caller gets "NinsyouOK" whether an ID was saved or the
            // checkbox was ticked.
            FORM.fRetCd = "NinsyouOK";
            FORM.Close();

            // canCell時は、通さない
            bEndSw = true;

            return true;
        }
        // end of fsUpdate

        // ***********************************************************
        //	行数とチェックモードの初期化
        // ***********************************************************
        public override void fsTblClr1()
        {
            GMax = Gmx;
            Ckmd = false;
        }

        // ***********************************************************
        //	テーブルのクリア
        // ***********************************************************
        public override void fsTblClr2()
        {
            // Both tables are emptied, and HeadTbl gets a fresh row set to an empty string; this
            // dialog keeps no list data.
            BodyTbl.Clear();
            HeadTbl.Clear();
            HeadTbl.New();
            HeadTbl.LSet("");

            fsFieldInit();
        }

        public override void fsTblClr3()
        {
        }


        // ****************************************************************
        //		概要	：	取引ﾀｲﾌﾟ変更時の設定			<Virtual>
        // ****************************************************************
        public override void fsTypeChange(int gindex) // gindex  index of kmtctBox
        {
        }

        // ****************************************************************
        //		概要	：	Insert ボタンｸﾘｯｸ
        // ****************************************************************
        public override void fsInsert(Object obj)
        {
        }
        // End Function
        // ****************************************************************
        //		概要	：	Ｆ削除ボタンｸﾘｯｸ			<<Virtual>>
        // ****************************************************************
        public override void fsDelete(Object obj)
        {
        }
        // End Function

        // ****************************************************************
        //		概要	：	入力ﾁｪｯｸ
        // ****************************************************************
        public override void fsLogicCheck()
        {
            // Only check 1 has its own logic; any value outside 1 to 20 takes the default branch
            // and returns before R is set.
            int ckno = CKNo[C];

            switch (ckno)
            {
                // *******************************************************************
                //Case 1 : 	ＩＤの認証チェック
                // *******************************************************************
                case 1:
                    // fsCheck0 runs first and the tests below then read Wrkx; all of them are
                    // skipped when the checkbox is ticked.
                    fsCheck0();
                    if (!((CheckBox)FDNo[2, 0]).Checked)
                    {
                        // Each format failure clears the box and leaves through NG without
                        // touching fErCnt, so only NinsyouHantei failures lead toward the prompt.
                        if (Common.Len(Wrkx) != 11)
                        {
                            ((TextBox)FDNo[1, 0]).Text = "";
                            goto NG;
                        }

                        if (Common.Mid(Wrkx, 1, 3) != "ZAL")
                        {
                            ((TextBox)FDNo[1, 0]).Text = "";
                            goto NG;
                        }

                        // Example: "ZAL12345678" passes the length, prefix and this test, while
                        // "ZAL01234567" fails here because 1234567 is below 10000000.
                        if (Common.CVal(Common.Mid(Wrkx, 4, 8)) < 10000000)
                        {
                            ((TextBox)FDNo[1, 0]).Text = "";
                            goto NG;
                        }

                        // Only IDs that passed all three format tests reach NinsyouHantei.
                        if (!Common.NinsyouHantei(Common.Mid(Wrkx, 4, 8)))
                        {
                            short Max = 1;
                            // With Max 1, the first failure raises fErCnt from 0 to 1 and the
                            // second from 1 to 2, both ending at NG. The third failure finds 2 > 1
                            // and shows the Yes/No prompt instead.
                            if (fErCnt > Max)
                            {
                                DialogResult ret = MessageBox.Show(FORM, "\r\n\r\nＩＤの認証ができませんでした。\r\n\r\n\r\n試用しますか？", "試用確認\r\n", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                                if (ret == DialogResult.Yes)
                                {
                                    ((CheckBox)FDNo[2, 0]).Checked = true;
                                    // DoEvents processes pending window messages so the newly
                                    // ticked checkbox is drawn before the method continues.
                                    Application.DoEvents();
                                    Msg = 16;
                                    // This break leaves the switch, so a Yes answer ends with R =
                                    // 0 and Msg set to 16.
                                    break;
                                }
                                else
                                {
                                    // A No answer resets the counter and clears the box, then
                                    // exits through NaiSho with R = 8; three more failures are
                                    // needed before the prompt comes back.
                                    fErCnt = 0;
                                    ((TextBox)FDNo[1, 0]).Text = "";
                                    goto NaiSho;

                                }
                            }
                            else
                            {
                                fErCnt = fErCnt + 1;
                            }
                            ((TextBox)FDNo[1, 0]).Text = "";
                            // Failures below the prompt threshold clear the box and exit through
                            // NG.
                            goto NG;

                        }


                    }

                    // Reached when the checkbox is ticked or when all four tests pass; the code
                    // then sets R = 0.
                    break;
                case 2: fsCheck0(); break;
                case 3: fsCheck0(); break;
                case 4: fsCheck0(); break;
                case 5: fsCheck0(); break;
                case 6: fsCheck0(); break;
                case 7: fsCheck0(); break;
                case 8: fsCheck0(); break;
                case 9: fsCheck0(); break;
                case 10: fsCheck0(); break;
                case 11: fsCheck0(); break;
                case 12: fsCheck0(); break;
                case 13: fsCheck0(); break;
                case 14: fsCheck0(); break;
                case 15: fsCheck0(); break;
                case 16: fsCheck0(); break;
                case 17: fsCheck0(); break;
                case 18: fsCheck0(); break;
                case 19: fsCheck0(); break;
                case 20: fsCheck0(); break;
                default: fsCheck0(); return;
            }

            // Each exit sets R and returns at once: 0 after the switch, 1 at NG and 8 at NaiSho.
            R = 0; // Ａ：ｵｰｹｰ Ｂ;ｷｬﾝｾﾙ Ｃ ﾘﾀｰﾝ Ｄ：動かしたくない
            return;
            NG:
            R = 1;
            return;
            NaiSho:
            R = 8;
            return;
        }
        // ****************************************************************
        //		概要	：	入力部品への表示		<Virtual>
        // ****************************************************************
        public override void fsFieldDsp()
        {
        }
        public void fsDetailDsp(int i, int j)
        {
        }
        // ****************************************************************
        //		概要	：	メッセージ表示	
        //		戻り値	：	なし
        // ****************************************************************
        public override void fsMsgDsp()
        {
            // Only MsgNo 1 carries text, asking for the ID to be entered again; every other
            // number, and the default, passes an empty string to fsMessageShow.
            switch (MsgNo)
            {
                case 1:

                    Msgx = "ＩＤが認証できません。もう一度入力してください。";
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

                    Msgx = "";
                    break;
                default:

                    Msgx = "";
                    break;
            }

            fsMessageShow("警告確認", Msgx);

        }
        // ****************************************************************
        //		概要	：	後処理			<Virtual>
        // ****************************************************************
        public override void fsFinal()
        {
            ((Form)FORM.Tag).Visible = true;
            ((Form)FORM.Tag).Enabled = true;
            ((Form)FORM.Tag).Activate();
        }
        //End Function

    }
}
