/*
 * Edits one nine-field record passed in by the owner form in FORM.Tag. fsTblClr2 loads HeadTbl
 * from the owner's fSndCd string and shows it, fsItemMove copies each entry from Wrkx into
 * HeadTbl, and fsUpdate hands HeadTbl back as one string in the owner's fRetCd. Fields 1 to 8 are
 * textboxes and field 9 is a radio choice stored as "1" or "0". Field 4 is a postal code that can
 * be typed or picked on a sapYbm form opened from button 1, and fsLogicCheck validates it and
 * fills the address in field 5. The owner stays disabled from fsInitControl until fsFinal.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CalvaNix
{
    public class sacD120 : sacDialog
    {
        /// <summary>
        /// Postal-code lookup list, searched in fsLogicCheck check 4 and handed to the sapYbm form
        /// opened by button 1.
        /// </summary>
        public sacStrLst YBM;

        public override void fsNoEntry(int no)
        {
        }

        /// <summary>
        /// Only button 1 acts. It makes field 4 current, empties fRetCd and fRetNm on this dialog's
        /// form so that an earlier pick is not reused, and opens sapYbm owned by that form. Any
        /// button returns 22.
        /// </summary>
        public override int fsButtonDown(object sender)
        {
            if ((Button)sender == fButton[1])
            {
                C = 4;  
                sapBase FORM2 = new sapYbm(this.YBM);
                FORM.fRetCd = "";
                FORM.fRetNm = "";
                FORM2.Tag = FORM;
                FORM2.Show();
            }
            return 22;
        }


        /// <summary>
        /// Only field 4 takes a pick result: the code in FORM.fRetCd becomes Wrkx and 12 is
        /// returned; other fields return 0.
        /// </summary>
        public override int fsEntrySelect(object sender)
        {
            switch (C)
            {

              case 4:
                // A 7-character result is turned into "NNN-NNNN" using characters 1 to 3 and 4 to
                // 7 of the returned value.
                if (Common.Len(FORM.fRetCd) == 7)
                {
                    Wrkx = Common.Mid(FORM.fRetCd, 1, 3) + "-" + Common.Mid(FORM.fRetCd, 4, 4);
                }
                else
                {
                    // Other lengths, empty included, pass through unchanged for fsLogicCheck check
                    // 4 to judge.
                    Wrkx = FORM.fRetCd;  
                }
                return 12;
            }
            return 0;
        }

        public override void fsOptionClick(object sender)
        {
        }

        public override void fsComboClick(object sender)
        {
        }

        public void fsFieldInit()
        {
        }


        /// <summary>
        /// Nine fields. Field 4, the postal code, has 8 as its last argument, the length of
        /// "123-4567". Field 9, AtenaGroup, is the only one with 5 as its second argument.
        /// </summary>
        public void fsSInit()
        {
            fsFdSet(9, 0, 0, 0, 0, 0, 0, 0, 0);
            fsFeSet(1, 2, 1, 1, 0, 0, 40);
            fsFeSet(2, 2, 2, 2, 0, 0, 40);
            fsFeSet(3, 2, 3, 3, 0, 0, 10);
            fsFeSet(4, 1, 4, 4, 0, 0, 8);
            fsFeSet(5, 2, 5, 5, 0, 0, 50);
            fsFeSet(6, 2, 6, 6, 0, 0, 50);
            fsFeSet(7, 1, 7, 7, 0, 0, 15);
            fsFeSet(8, 1, 8, 8, 0, 0, 15);
            fsFeSet(9, 5, 9, 9, 0, 0, 2);

        }

     
        public override void fsInitControl()
        {
            ((Form)FORM.Tag).Enabled = false;//entry disable 
            FORM.Text = "詳細登録";

            //assign the textbox.

            FDNo[1, 0] = ((sapD120)FORM).Text1;
            FDNo[2, 0] = ((sapD120)FORM).Text2;
            FDNo[3, 0] = ((sapD120)FORM).Text3;
            FDNo[4, 0] = ((sapD120)FORM).Text4;
            FDNo[5, 0] = ((sapD120)FORM).Text5;
            FDNo[6, 0] = ((sapD120)FORM).Text6;
            FDNo[7, 0] = ((sapD120)FORM).Text7;
            FDNo[8, 0] = ((sapD120)FORM).Text8;
            FDNo[9, 0] = ((sapD120)FORM).AtenaGroup;

            // Covers fields 1 to 8 only; field 9 is AtenaGroup, which is left out of the TextBox
            // cast.
            for (int i = 1; i <= 8; i++)
            {
                TextBox textBox1 = (TextBox)FDNo[i, 0];
                textBox1.BackColor = System.Drawing.Color.White;
                textBox1.Parent.BackColor = System.Drawing.Color.White;
            }

            // This is the control fsButtonDown compares the sender against before opening sapYbm.
            fButton[1] = ((sapD120)FORM).button1;

            fbButton[9]  = ((sapD120)FORM).buttonCANCEL;
            fbButton[12] = ((sapD120)FORM).buttonOK;

            mDelSw = true;
           
            fsSInit();
            // Within this class only fsUpdate sets bUpdate to true.
            bUpdate = false;

            HeadTbl.FileName(4, false);
            BodyTbl.FileName(4, false);
        }

        /// <summary>
        /// Returns false once G is past BodyTbl.fDataMax and true for any G up to it.
        /// </summary>
        public override bool fsMenuPopup()
        {
            if (G > BodyTbl.fDataMax)
            {
                return false;
            }
            return true;
        }


        public override bool fsEntryNext()
        {
            
            return true;
        }


        /// <summary>
        /// Fields 1 to 8 store Wrkx in the matching HeadTbl column and reload the box from it.
        /// Field 9 records "1" when radioButton1 is checked and "0" otherwise, the coding fsTblClr2
        /// reads back.
        /// </summary>
        public override void fsItemMove()
        {
            switch (C)
            {              
              case 1:
                HeadTbl.ISet(1, Wrkx);
                ((TextBox)FDNo[C, 0]).Text = HeadTbl.IGet(1);
                break;

              case 2:
                HeadTbl.ISet(2, Wrkx);
                ((TextBox)FDNo[C, 0]).Text = HeadTbl.IGet(2);
                break;

              case 3:
                HeadTbl.ISet(3, Wrkx);
                ((TextBox)FDNo[C, 0]).Text = HeadTbl.IGet(3);
                break;

              case 4:
                HeadTbl.ISet(4, Wrkx);
                ((TextBox)FDNo[C, 0]).Text = HeadTbl.IGet(4);
                break;

              case 5:
                HeadTbl.ISet(5, Wrkx);
                ((TextBox)FDNo[C, 0]).Text = HeadTbl.IGet(5);
                break;

              case 6:
                HeadTbl.ISet(6, Wrkx);
                ((TextBox)FDNo[C, 0]).Text = HeadTbl.IGet(6);
                break;

              case 7:
                HeadTbl.ISet(7, Wrkx);
                ((TextBox)FDNo[C, 0]).Text = HeadTbl.IGet(7);
                break;

              case 8:
                HeadTbl.ISet(8, Wrkx);
                ((TextBox)FDNo[C, 0]).Text = HeadTbl.IGet(8);
                break;

              case 9:
                if (((sapD120)FORM).radioButton1.Checked)
                {
                    HeadTbl.ISet(9, "1"); 
                }
                else
                {
                    HeadTbl.ISet(9, "0");
                }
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
        {
        }

        public override void fsLastPrev()
        {
        }

       
        /// <summary>
        /// With C at 0 no field is current, so fsItemMove changes nothing and fsEntrySelect returns
        /// 0.
        /// </summary>
        public override void fsReturnDsp()
        {
            C = 0;
        }


        /// <summary>
        /// The whole HeadTbl row goes back as one string in the owner's fRetCd, the same layout
        /// fsTblClr2 read from fSndCd. The edits reach the owner only through this string.
        /// </summary>
        public override bool fsUpdate()
        {
            ((sapBase)FORM.Tag).fRetCd = HeadTbl.LGet();

            FORM.Close();
            this.bEndSw = true;
            return true;
        }


        public override void fsTblClr1()
        {
            GMax = Gmx;
            Ckmd = false;
        }

      
        public override void fsTblClr2()
        {
            BodyTbl.Clear();
            HeadTbl.Clear();
            HeadTbl.New();

            // The owner's fSndCd is taken as the whole comma-separated row, so all nine fields
            // come from it.
            HeadTbl.LSet(((sapBase)FORM.Tag).fSndCd);
            fsFieldInit();

            ((TextBox)FDNo[1, 0]).Text = HeadTbl.IGet(1);
            ((TextBox)FDNo[2, 0]).Text = HeadTbl.IGet(2);
            ((TextBox)FDNo[3, 0]).Text = HeadTbl.IGet(3);
            ((TextBox)FDNo[4, 0]).Text = HeadTbl.IGet(4);
            ((TextBox)FDNo[5, 0]).Text = HeadTbl.IGet(5);
            ((TextBox)FDNo[6, 0]).Text = HeadTbl.IGet(6);
            ((TextBox)FDNo[7, 0]).Text = HeadTbl.IGet(7);
            ((TextBox)FDNo[8, 0]).Text = HeadTbl.IGet(8);

            // Only a stored 1 checks radioButton1; any other value checks radioButton2. A record
            // saved through fsItemMove therefore reopens with the same choice.
            if (HeadTbl.IGetInt(9) == 1)
            {
                ((sapD120)FORM).radioButton1.Checked = true;
                ((sapD120)FORM).radioButton2.Checked = false;
            }
            else
            {
                ((sapD120)FORM).radioButton1.Checked = false;
                ((sapD120)FORM).radioButton2.Checked = true;
            }

        }


        public override void fsTblClr3()
        {
        }


        public override void fsTypeChange(int gindex)
        {
        }


        public override void fsInsert(object obj)
        {
        }

        public override void fsDelete(object obj)
        {
        }

        /// <summary>
        /// Runs the check numbered CKNo[C] for the current field. R ends as 1 on rejection and 0 on
        /// success; the default branch returns after fsCheck0 without setting R.
        /// </summary>
        public override void fsLogicCheck()
        {
            switch (CKNo[C])
            {
              default:
                fsCheck0();
                return;


              case 1:
                fsCheck0();
                // Check 1 rejects an empty box.
                if (((TextBox)FDNo[C, 0]).TextLength < 1)
                {
                    R = 1;
                    return;
                }
                break;

              case 2:
                fsCheck0();
                break;

              case 3:
                fsCheck0();
                break;

              case 4:
                fsCheck0();
                // Postal code unchanged and more than one character in the address box (field 5):
                // the address is kept unless a name picked on sapYbm replaces it once.
                if (HeadTbl.IGet(4) == Wrkx & Common.Len(((TextBox)FDNo[C + 1, 0]).Text) > 1)
                {
                    if (FORM.fRetNm != "")
                    {
                        HeadTbl.ISet(5, FORM.fRetNm);
                        ((TextBox)FDNo[C + 1, 0]).Text = HeadTbl.IGet(5);
                        FORM.fRetNm = "";
                    }
                }
                else if (Wrkx != "")
                {
                    // & binds tighter than |: a code fails when it has no hyphen and is not 7
                    // characters long, or has a hyphen and is not 8 characters long. "1234567" and
                    // "123-4567" pass; "12345" fails.
                    if (Common.Pos(Wrkx, "-", 1) == 0 & Common.Len(Wrkx) != 7 | Common.Pos(Wrkx, "-", 1) != 0 & Common.Len(Wrkx) != 8 & Common.Len(Wrkx) != 0)
                    {
                        R = 1;
                        return;
                    }

                    if (FORM.fRetNm == "")
                    {
                        // For "123-4567" k is 4, so w is "123" plus "4567", giving "1234567"; with
                        // no hyphen k is 0 and w is Wrkx as typed.
                        int k = Common.Pos(Wrkx, "-", 1);
                        string w = "";
                        if (k > 0)
                        {
                            w = Common.Mid(Wrkx, 1, k - 1) + Common.Mid(Wrkx, k + 1, Common.Len(Wrkx) - k);
                        }
                        else
                        {
                            w = Wrkx;
                        }

                        if (YBM.Search(w))
                        {
                            // Fields 7, 8 and 9 of the YBM entry are joined into the address; a
                            // code with no entry empties it.
                            HeadTbl.ISet(5, YBM.IGet(7) + YBM.IGet(8) + YBM.IGet(9));
                        }
                        else
                        {
                            HeadTbl.ISet(5, "");
                        }

                        if (Common.Len(Wrkx) > 4 & k == 0)
                        {
                            // A code reaching here without a hyphen has 7 characters, so "1234567"
                            // becomes "123-4567".
                            Wrkx = Common.Mid(Wrkx, 1, 3) + "-" + Common.Mid(Wrkx, 4, Common.Len(Wrkx) - 3);
                        }
                    }
                    else
                    {
                        // A name picked on sapYbm takes precedence over a YBM lookup.
                        HeadTbl.ISet(5, FORM.fRetNm);
                    }
                    ((TextBox)FDNo[C + 1, 0]).Text = HeadTbl.IGet(5);
                    // Emptied so that the same picked name is not applied again on a later check.
                    FORM.fRetNm = "";
                }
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
                break;

              case 16:
                fsCheck0();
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

            }
            // Every listed check that passes reaches this, including check 4 with an empty code.
            R = 0;
        }


        public override void fsFieldDsp()
        {
        }

        public void fsDetailDsp(int i, int j)
        {
        }


        /// <summary>
        /// Only 1 and 4 carry text, for an empty name and an invalid postal code; all other numbers
        /// show an empty message under the same title.
        /// </summary>
        public override void fsMsgDsp()
        {
            switch (MsgNo)
            {
              case 1:
                Msgx = "名称は省略できません。";
                break;


              case 2:
                Msgx = "";
                break;


              case 3:
                Msgx = "";
                break;


              case 4:
                Msgx = "郵便番号として不適格です。";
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

      
        /// <summary>
        /// No list needs clearing here; the owner disabled in fsInitControl is shown, enabled and
        /// focused again.
        /// </summary>
        public override void fsFinal()
        {
            ((Form)FORM.Tag).Visible = true;
            ((Form)FORM.Tag).Enabled = true;
            ((Form)FORM.Tag).Activate();
        }
    }
}
