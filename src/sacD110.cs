/*
 * Lets the user edit a sender's five fields through HeadTbl. fsTblClr2 fills HeadTbl from ZALRAVEX
 * and shows it. fsItemMove copies each entry from Wrkx into the HeadTbl column of the current
 * field C, and fsUpdate copies HeadTbl back under the same key. Field 3 is a postal code that can
 * be typed or picked on a sapYbm form opened from button 1; fsEntrySelect takes the code left in
 * FORM.fRetCd, and fsLogicCheck validates it and fills the address in field 4 from YBM or from the
 * picked name. The owner form in FORM.Tag stays disabled from fsInitControl until fsFinal.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace CalvaNix
{
    /// <summary>
    /// Dialog that edits the stored sender's name, postal code and address; it loads one ZALRAVEX row in
    /// fsTblClr2 and writes the edited fields back to it in fsUpdate.
    /// </summary>
    public class sacD110 : sacDialog
    {
        /// <summary>
        /// Rows here are keyed by their first three columns; this class reads them in fsTblClr2,
        /// writes them in fsUpdate and clears them in fsFinal.
        /// </summary>
        sacStrLst ZALRAVEX = new sacStrLst();
        /// <summary>
        /// Postal-code lookup list, searched in fsLogicCheck with the hyphen-free code and handed
        /// to the sapYbm form opened by button 1; fields 7, 8 and 9 of a matching entry form the
        /// address.
        /// </summary>
        public sacStrLst YBM;

        public override void fsNoEntry(int no)
        {
        }


        /// <summary>
        /// Only button 1 acts. It makes field 3 current so that fsEntrySelect handles the pick, and
        /// it empties FORM.fRetCd and fRetNm so that a result from an earlier pick is not reused.
        /// It then opens sapYbm with this dialog's form as its owner. Every button, button 1
        /// included, returns 22.
        /// </summary>
        public override int fsButtonDown(object sender)
        {
            if ((Button)sender == fButton[1])
            {
                C = 3;
                sapBase FORM2 = new sapYbm(this.YBM);
                FORM.fRetCd = "";
                FORM.fRetNm = ""; 
                FORM2.Tag = FORM;
                FORM2.Show();
            }
            return 22;
        }


        /// <summary>
        /// Only field 3 takes a pick result: the code in FORM.fRetCd becomes Wrkx and 12 is
        /// returned; any other current field returns 0 and leaves Wrkx untouched.
        /// </summary>
        public override int fsEntrySelect(object sender)
        {
            switch (C)
            {
              case 3:
                // A 7-character code is rebuilt in hyphenated form from characters 1 to 3 and 4 to
                // 7, so "1234567" becomes "123-4567".
                if (Common.Len(FORM.fRetCd) == 7)
                {
                    Wrkx = Common.Mid(FORM.fRetCd, 1, 3) + "-" + Common.Mid(FORM.fRetCd, 4, 4);
                }
                else
                {
                    // Codes of any other length, an empty one included, pass through unchanged,
                    // and fsLogicCheck case 3 then accepts or rejects them.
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
        /// Declares five fields. Field 3, the postal code, is the only one with 1 as its second
        /// argument, and its last argument 8 equals the length of the hyphenated form "123-4567".
        /// </summary>
        public void fsSInit()
        {
            fsFdSet(5, 0, 0, 0, 0, 0, 0, 0, 0);
            fsFeSet(1, 2, 1, 1, 0, 0, 40);
            fsFeSet(2, 2, 2, 2, 0, 0, 40);
            fsFeSet(3, 1, 3, 3, 0, 0, 8);
            fsFeSet(4, 2, 4, 4, 0, 0, 50);
            fsFeSet(5, 2, 5, 5, 0, 0, 50);
  

        }

       
        public override void fsInitControl()
        {
            ((Form)FORM.Tag).Enabled = false;//entry disable 
            FORM.Text = "差出人登録";

            //assign the textbox. 
            FDNo[1, 0] = ((sapD110)FORM).Text1;
            FDNo[2, 0] = ((sapD110)FORM).Text2;
            FDNo[3, 0] = ((sapD110)FORM).Text3;
            FDNo[4, 0] = ((sapD110)FORM).Text4;
            FDNo[5, 0] = ((sapD110)FORM).Text5;

            // Runs for fields 1 to 4 only, whitening each box and its container; field 5 keeps the
            // colours set on the form.
            for (int i = 1; i < 5; i++)
            {
                TextBox textBox1 = (TextBox)FDNo[i, 0];
                textBox1.BackColor = System.Drawing.Color.White;
                textBox1.Parent.BackColor = System.Drawing.Color.White;
            }

            // This is the control fsButtonDown compares the sender against before opening sapYbm.
            fButton[1] = ((sapD110)FORM).button1;

            fbButton[9]  = ((sapD110)FORM).buttonCANCEL;
            fbButton[12] = ((sapD110)FORM).buttonOK;
            mDelSw = true;
      
            fsSInit();
            // Within this class only fsUpdate sets bUpdate to true, so it stays false when the
            // dialog ends without saving.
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
        /// Stores Wrkx in the HeadTbl column numbered like the current field, then reloads the box
        /// from HeadTbl so that it shows the stored value. A C outside 1 to 5, such as 0 after
        /// fsReturnDsp, changes nothing.
        /// </summary>
        public override void fsItemMove()
        {
            switch (C)
            {
              case 1:
                HeadTbl.ISet(1, Wrkx);
                ((TextBox)FDNo[C,0]).Text = HeadTbl.IGet(1);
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
               ((TextBox)FDNo[C, 0]).Text  = HeadTbl.IGet(4);
                break;

              case 5:
                HeadTbl.ISet(5, Wrkx);
                ((TextBox)FDNo[C, 0]).Text = HeadTbl.IGet(5);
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

       
        public override void fsReturnDsp()
        {
            // With C at 0 no field is current, so fsItemMove changes nothing and fsEntrySelect
            // returns 0 until a field is chosen again.
            C = 0;
        }


        /// <summary>
        /// HeadTbl fields 1 to 5 go to row fields 5 to 9, the reverse of the mapping in fsTblClr2.
        /// Row field 4 and fields 10 onward are not written, so a found row keeps its other values.
        /// </summary>
        public override bool fsUpdate()
        {
            bUpdate = true;
            // The lock covers the ZALRAVEX search and write-back. The row key is "SAF", the sender code
            // and "000000000".
            ZALRAVEX.Lock(true);
            ZALRAVEX.KeySet(1, 2, 3);
            // When no matching row is found, a header row of 50 fields is added for the list and
            // filled like a found one.
            if (!ZALRAVEX.Search("SAF", FORM.fSndCd, "000000000"))
            {
                // After the three key values the extra commas leave fields 4 to 50 empty; the ISet
                // calls below write fields 5 to 9.
                ZALRAVEX.LAdd("SAF," + FORM.fSndCd + ",000000000" + new string(',', 47));
            }
            ZALRAVEX.ISet(5, HeadTbl.IGet(1));
            ZALRAVEX.ISet(6, HeadTbl.IGet(2));
            ZALRAVEX.ISet(7, HeadTbl.IGet(3));
            ZALRAVEX.ISet(8, HeadTbl.IGet(4));
            ZALRAVEX.ISet(9, HeadTbl.IGet(5));

            ZALRAVEX.UnLock(true);
            FORM.Close();
            this.bEndSw = true;
            return true;
        }


        public override void fsTblClr1()
        {
            GMax = Gmx;
            Ckmd = false;
        }


        /// <summary>
        /// Starts from a fresh HeadTbl row, so a sender with no stored row is shown as five empty
        /// boxes.
        /// </summary>
        public override void fsTblClr2()
        {
            BodyTbl.Clear();
            HeadTbl.Clear();
            HeadTbl.New();
            // Five commas give six empty fields, so IGet(1) to IGet(5) return empty text when the
            // search below finds nothing.
            HeadTbl.LSet(",,,,,");
            fsFieldInit();
            
            // Uses the same three-column key and values as fsUpdate, so the row read here is the
            // one written back there.
            ZALRAVEX.KeySet(1, 2, 3);
            if (ZALRAVEX.Search("SAF", FORM.fSndCd, "000000000"))
            {
                HeadTbl.ISet(1, ZALRAVEX.IGet(5));
                HeadTbl.ISet(2, ZALRAVEX.IGet(6));
                HeadTbl.ISet(3, ZALRAVEX.IGet(7));
                HeadTbl.ISet(4, ZALRAVEX.IGet(8));
                HeadTbl.ISet(5, ZALRAVEX.IGet(9)); 

            }

            ((TextBox)FDNo[1, 0]).Text = HeadTbl.IGet(1);
            ((TextBox)FDNo[2, 0]).Text = HeadTbl.IGet(2);
            ((TextBox)FDNo[3, 0]).Text = HeadTbl.IGet(3);
            ((TextBox)FDNo[4, 0]).Text = HeadTbl.IGet(4);
            ((TextBox)FDNo[5, 0]).Text = HeadTbl.IGet(5);

        }


        public override void fsTblClr3()
        {
            // The only place in this class where ZALRAVEX is given a file; fsTblClr2 and fsUpdate
            // search it by key.
            this.ZALRAVEX.FileName(1, true);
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
        /// Runs the check numbered CKNo[C] for the current field. R ends as 1 when the entry is
        /// rejected and 0 when it passes; an unlisted number takes the default branch, which
        /// returns right after fsCheck0 without setting R.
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
                // Postal code unchanged from HeadTbl and more than one character in the address
                // box: the address is kept unless a name was picked on sapYbm, which replaces it
                // once. Both sides of & are always evaluated.
                if (HeadTbl.IGet(3) == Wrkx & Common.Len(((TextBox)FDNo[C + 1, 0]).Text) > 1)
                {
                    if (FORM.fRetNm != "")
                    {
                        HeadTbl.ISet(4, FORM.fRetNm);
                        ((TextBox)FDNo[C + 1, 0]).Text = HeadTbl.IGet(4);
                        FORM.fRetNm = "";
                    }
                }
                else if (Wrkx != "")
                {
                    // & binds tighter than |, so a code fails when it has no hyphen and is not 7
                    // characters long, or has a hyphen and is not 8 characters long. "1234567" and
                    // "123-4567" pass; "12345" and "12-345" fail.
                    if (Common.Pos(Wrkx, "-", 1) == 0 & Common.Len(Wrkx) != 7 | Common.Pos(Wrkx, "-", 1) != 0 & Common.Len(Wrkx) != 8 & Common.Len(Wrkx) != 0)
                    {
                        R = 1;
                        return;
                    }

                    if (FORM.fRetNm == "")
                    {
                        // Pos returns 0 when there is no hyphen. For "123-4567" k is 4, Mid(1, 3)
                        // gives "123" and Mid(5, 4) gives "4567", so w is "1234567".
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
                            // Fields 7, 8 and 9 of the YBM entry are joined with no separator; a
                            // code with no entry empties the address.
                            HeadTbl.ISet(4, YBM.IGet(7) + YBM.IGet(8) + YBM.IGet(9));
                        }
                        else
                        {
                            HeadTbl.ISet(4, "");
                        }

                        // After the length check a hyphen-free code has 7 characters, so "1234567"
                        // becomes "123-4567", the same form fsEntrySelect produces.
                        if (Common.Len(Wrkx) > 4 & k == 0)
                        {
                            Wrkx = Common.Mid(Wrkx, 1, 3) + "-" + Common.Mid(Wrkx, 4, Common.Len(Wrkx) - 3);
                        }
                    }
                    else
                    {
                        // A name picked on sapYbm takes precedence over a YBM lookup.
                        HeadTbl.ISet(4, FORM.fRetNm);
                    }

                    ((TextBox)FDNo[C + 1, 0]).Text = HeadTbl.IGet(4);
                    // Emptied so that the same picked name is not applied again on a later check.
                    FORM.fRetNm = "";
                }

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
            // Every listed check that passes reaches this, including case 3 with an empty code,
            // which neither branch above touches.
            R = 0;
        }


        public override void fsFieldDsp()
        {
        }

        public void fsDetailDsp(int i, int j)
        {
        }


        /// <summary>
        /// Only 1 and 3 carry text, one for an empty name and one for an invalid postal code; every
        /// other MsgNo, listed or not, shows an empty message under the same title.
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
                Msgx = "郵便番号として不適格です。";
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

   
        /// <summary>
        /// ZALRAVEX is cleared before the previous form is shown and re-enabled.
        /// </summary>
        public override void fsFinal()
        {
            ZALRAVEX.Clear();
            ((Form)FORM.Tag).Visible = true;
            ((Form)FORM.Tag).Enabled = true;
            ((Form)FORM.Tag).Activate();
           
        }
    }
}
