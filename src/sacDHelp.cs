/*
 * Provides the version-information dialog as a sacDialog subclass whose overrides the base dialog
 * framework calls. fsInitControl disables the owning form held in FORM.Tag, titles the window,
 * whitens the entry boxes, binds the OK button and calls fsSInit. fsTblClr2 resets the head and
 * body tables and fills the licence label and ID box from the NinsyouID setting. fsUpdate closes
 * the dialog and sets bEndSw. fsFinal shows, re-enables and activates the owner again. Most other
 * hooks are empty or return fixed values.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

//---処理概要-------------------------------------------------------
//     
//    処理名   : バージョン情報群メンテナンス
//    処理ＩＤ : "2PHelp"
//    引数     : なし
//
//------------------------------------------------------------------
namespace CalvaNix
{
    /// <summary>
    /// Assumes FORM is a sapDHelp whose Tag holds the owning Form; the casts in fsInitControl,
    /// fsTblClr2 and fsFinal throw if either assumption fails.
    /// </summary>
    public class sacDHelp : sacDialog
    {

        public override void fsNoEntry(int no)
        { 
        }
        /// <summary>
        /// Returns the constant 22 for every sender; the base class decides what that code means.
        /// </summary>
        public override int fsButtonDown(Object sender)
        {
            return 22;
        }
        /// <summary>
        /// Returns 0 whatever control raised the selection.
        /// </summary>
        public override int fsEntrySelect(object sender)
        {

            return 0;
        }
        public override void fsOptionClick(Object sender)
        {
        }
        public override void fsComboClick(Object sender)
        {
        }
        public void fsFieldInit()
        {
        }
        /// <summary>
        /// Passes fixed flag sets to the base setters fsFdSet and fsFeSet; fsFdSet sets only its
        /// first argument to 1 and the rest to 0.
        /// </summary>
        public void fsSInit()
        
        {

            fsFdSet(1, 0, 0, 0, 0, 0, 0, 0, 0);

            fsFeSet(
                      1, 
                      1,
                      1,
                      1,
                      1,
                      0,
                      1
                      );

        }
        /// <summary>
        /// Disables the owning form, which stays disabled until fsFinal runs, so the owner is inert
        /// while the dialog is open.
        /// </summary>
        public override void fsInitControl()
        {
            ((System.Windows.Forms.Form)FORM.Tag).Enabled = false;
            FORM.Text = "バージョン情報";
            // Stores DummyText as the row 1, column 0 field. The loop below casts each FDNo[i, 0]
            // to TextBox, so rows 1 to GYOMAX must each hold a TextBox with a parent, or the cast
            // or the Parent access throws.
            FDNo[1, 0] = ((sapDHelp)FORM).DummyText;

            // Runs from 1 up to and including GYOMAX; row 0 is not touched.
            for (int i = 1; i <= GYOMAX; i++)
            {
                System.Windows.Forms.TextBox WkJBox = (System.Windows.Forms.TextBox)FDNo[i, 0];
                // Sets both the box and its parent container to white.
                WkJBox.BackColor = System.Drawing.Color.White;
                WkJBox.Parent.BackColor = System.Drawing.Color.White;
            }
        

            ((sapDHelp)FORM).textBox1.Tag = ((sapDHelp)FORM).textBox1.BackColor;

            // Puts the OK button in slot 12 of fbButton, so the base class can reach it through
            // that slot.
            fbButton[12] = ((sapDHelp)FORM).ButtonOK;


            mDelSw = true;

            // Runs fsSInit before bUpdate is cleared and the tables are configured.
            fsSInit();
            bUpdate = false;
            HeadTbl.FileName(4, false);
            BodyTbl.FileName(4, false);

        }
        public override bool fsMenuPopup()
        { 
            return true;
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
        /// Resets C to 0. fsLogicCheck reads CKNo[C], so its next check starts from index 0.
        /// </summary>
        public override void fsReturnDsp()
        { 
            C=0;
        }
        /// <summary>
        /// Closes the form, sets bEndSw and returns true, so confirming always succeeds without
        /// writing anything.
        /// </summary>
        public override bool fsUpdate()
        {
            FORM.Close();
            bEndSw = true;
            return true;
        }
        public override void fsTblClr1()
        {
            // Copies Gmx into GMax and clears Ckmd.
            GMax = Gmx;
            Ckmd = false;
        }
        public override void fsTblClr2()
        {
            // Clears both tables, then creates a new head row and calls LSet("") on it, so the
            // head holds one blank row.
            BodyTbl.Clear();
            HeadTbl.Clear();
            HeadTbl.New();
            HeadTbl.LSet("");

            fsFieldInit();

            // If the value read is empty or exactly "Default", the dialog shows the trial text
            // with an empty box; any other value shows the ID-obtained text and puts the value
            // itself in textBox1.
            string NINSYOUID = Common.ReadIni("VersionInfo", "NinsyouID", "JSRSYS.INI");
            if (NINSYOUID == "" || NINSYOUID == "Default" )
            {
                ((sapDHelp)FORM).label4.Text = "試用されています。";
                ((sapDHelp)FORM).textBox1.Text = "";
            
            }
            else
            { 

                ((sapDHelp)FORM).label4.Text = "IDが取得されています。";
                ((sapDHelp)FORM).textBox1.Text = NINSYOUID;
            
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
        public override void fsLogicCheck()
        {
            // Every branch, the default included, calls fsCheck0. Codes 1 to 20 then set R to 0,
            // but the default returns first and leaves R unchanged. For example, CKNo[C] = 7 calls
            // fsCheck0 and sets R to 0, while CKNo[C] = 0 calls fsCheck0 and returns without
            // touching R.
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
                default://合格

                    fsCheck0();
                    return;
            }

            R = 0;
        }
        public override void fsFieldDsp()
        { 
        }

        public void fsDetailDsp(int i,int j)
        {
        }
        public override void fsMsgDsp()
        {
            // Every MsgNo, the default included, sets Msgx to an empty string, so the message box
            // below always shows the "警告確認" title with no text.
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
        /// Undoes fsInitControl's disabling of the owning form: it makes the owner visible, enables
        /// it and brings it to the front.
        /// </summary>
        public override void fsFinal()
        {
            ((System.Windows.Forms.Form)FORM.Tag).Visible = true;
            ((System.Windows.Forms.Form)FORM.Tag).Enabled = true;
            ((System.Windows.Forms.Form)FORM.Tag).Activate();

        }
    }
}
