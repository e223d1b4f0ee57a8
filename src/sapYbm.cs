
/*
 * Builds a five-column list screen whose rows are created in code and sized to the window. The
 * constructor creates the row controls and records their text boxes in textBox, indexed by column
 * and row. On Load, the form hands control to its sacYbm, passes it the list given to the
 * constructor and runs it from step 0. Each resize, activation or splitter move then refits the
 * body to whole rows and runs the sacYbm again with Msg 47 from its current fPoint.
 */
namespace CalvaNix
{
    public partial class sapYbm : sapForm
    {
        /// <summary>
        /// Number of rows that fit the screen's working area, measured from a throwaway sauybm01.
        /// It is read by InitializeControl before the constructor body caps it at 99.
        /// </summary>
        public int _maxGyou = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height
                            / new sauybm01().Detail1Panel.Height);
        public sacYbm SACYbm = new sacYbm();
        private int _gyouHeight;

        public sapYbm()
        {
            InitializeComponent();
            InitializeControl();
            if (_maxGyou > 99)
                _maxGyou = 99;
        }

        /// <summary>
        /// The list is only kept here; sapYbm_Load passes it to SACYbm.YBM.
        /// </summary>
        public sapYbm(sacStrLst ybm):this()
        {
            fYBM = ybm;
        }

        private void sapYbm_Load(object sender, System.EventArgs e)
        {
            // 各フォームクラスのEntryをローカル変数と入れ替える
            Entry = SACYbm;
            Entry.FORM = this;
            Entry.fsInitControl();
            SACYbm.YBM = fYBM;
            // Entry must be set before this point, because WindowSizeChanged returns early while
            // it is null.
            Entry.fPoint = Entry.fsExecute(0, sender);
            WindowSizeChanged();
        }

        private void InitializeControl()
        {
            sauybm01 Line01;
            sauybm01 Line02;
            sauybm02 Line03;
            sauybm02 Line04;
            sauybm02 Line05;
            int i;

            // Counts down because the last Top-docked control added goes to the top, as the
            // designer's Panel1 shows, so row 1 ends up first.
            for (i = _maxGyou; i>0; i--)
            {
                Line01 = new sauybm01();
                Line02 = new sauybm01();
                Line03 = new sauybm02();
                Line04 = new sauybm02();
                Line05 = new sauybm02();

                RowPanel1.Controls.Add(Line01);
                RowPanel2.Controls.Add(Line02);
                RowPanel3.Controls.Add(Line03);
                RowPanel4.Controls.Add(Line04);
                RowPanel5.Controls.Add(Line05);
                Line01.Dock = System.Windows.Forms.DockStyle.Top;
                Line02.Dock = System.Windows.Forms.DockStyle.Top;
                Line03.Dock = System.Windows.Forms.DockStyle.Top;
                Line04.Dock = System.Windows.Forms.DockStyle.Top;
                Line05.Dock = System.Windows.Forms.DockStyle.Top;

                Line01.BackColor = System.Drawing.SystemColors.Control;
                Line02.BackColor = System.Drawing.SystemColors.Control;
                Line03.BackColor = System.Drawing.SystemColors.Control;
                Line04.BackColor = System.Drawing.SystemColors.Control;
                Line05.BackColor = System.Drawing.SystemColors.Control;

                // Five columns fill eight text slots: columns 3 to 5 each give two boxes, in slots
                // 3-4, 5-6 and 7-8.
                textBox[1, i] = Line01.Text1;
                textBox[2, i] = Line02.Text1;
                textBox[3, i] = Line03.Text1;
                textBox[4, i] = Line03.Text2;
                textBox[5, i] = Line04.Text1;
                textBox[6, i] = Line04.Text2;
                textBox[7, i] = Line05.Text1;
                textBox[8, i] = Line05.Text2;

                if (i == 1) _gyouHeight = Line01.Detail1Panel.Height;
            }
        }

        protected int GetLine()
        {
            int nPanelHeight;
            int nWorkLine;

            nPanelHeight = 0;
            nWorkLine = 0;
            // fWgLine ends as the number of whole rows that fit RowPanel1, and the return value is
            // the leftover pixels. With height 200 and row height 18: 11 rows, 2 left over. If no
            // row fits, both stay 0.
            fWgLine=0;

            for (int i = 1; i <= _maxGyou ; i++)
            {
                if (nPanelHeight + _gyouHeight > RowPanel1.Height)
                    break;

                nWorkLine = RowPanel1.Height - (nPanelHeight+_gyouHeight);
                nPanelHeight += _gyouHeight;
                fWgLine++;
            }
            return(nWorkLine);
        }

        protected int GetWidth()
        {
            int nPanelWidth;

            nPanelWidth = 0;
            // Adds the widths of every child except the filler. With the designer sizes:
            // 46+56+65+166+116 plus five 2-pixel splitters makes 459.
            foreach (System.Windows.Forms.Control Ctrl in BodyPanel.Controls)
            {
                if (Ctrl.Name != BodyPanelLast.Name)
                {
                    nPanelWidth += Ctrl.Width;
                }
            }
            return (nPanelWidth);
        }

        protected void WindowSizeChanged()
        {
            // Auto-scaling raises Resize inside InitializeComponent under Mono, before Load sets Entry.
            if (Entry == null)
                return;
            BodyBasePanel.AutoScroll = false;
            BodyPanel.Top = 0;
            BodyPanel.Left = 0;

            // 横の大きさを決める
            int w = GetWidth();
            if (BodyBasePanel.Width > w)
                BodyPanel.Width		= BodyBasePanel.Width;
            else
            {
                BodyPanel.Width = w;
            }

            // 縦の大きさを決める
            BodyPanel.Height = BodyBasePanel.Height - 18;
            int p = GetLine();
            // Resizes the bottom pad so the body holds only whole rows. With row height 18,
            // leftover 2 and a pad of 27: the pad shrinks by 16 to 11, so the body gains room for
            // a twelfth row. If the pad can't give that much, it grows by the leftover instead.
            if (BodyPadPanel.Height > _gyouHeight - p)
                BodyPadPanel.Height -= (_gyouHeight-p);
            else
                BodyPadPanel.Height += p;
            BodyPanel.Height = BodyBasePanel.Height - 18;

            BodyBasePanel.AutoScroll = true;
            // Lets the docking layout settle, so the second GetLine counts rows against the final
            // height.
            System.Windows.Forms.Application.DoEvents();
            GetLine();
            Entry.Msg = 47;
            Entry.fPoint = Entry.fsExecute(Entry.fPoint, this);
        }

        protected void sapYbm_Resize(object sender, System.EventArgs e)
        {
            WindowSizeChanged();
        }

        protected void splitter_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            WindowSizeChanged();
        }

        protected void splitter_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            BodyBasePanel.AutoScroll = false;
            // Widens the panel so a column can be dragged past the current edge. SplitterMoved
            // then calls WindowSizeChanged to set the real width again.
            BodyPanel.Width = 5000;
        }
    }
}
