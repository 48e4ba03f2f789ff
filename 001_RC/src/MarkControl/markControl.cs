using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MarkControl
{
    /// <summary>
    /// 曲线标注控件: a text box in the corner nearest the drag end, with a red arrow from the box
    /// back to the marked point (the drag start).
    /// </summary>
    public class markControl : UserControl
    {
        public delegate void deDelete();
        public event deDelete eventDelete;

        private RichTextBox txt = new RichTextBox();
        private Label lbl_Delete = new Label();
        private Point arrStart, arrStop;
        private int direction;

        public markControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            txt.Font = new Font("Arial", 8);
            txt.ForeColor = Color.Red;
            txt.ScrollBars = RichTextBoxScrollBars.None;
            // A Label takes no focus; its click focuses this mark's RichTextBox, the one deleteMarkControl removes.
            lbl_Delete.Text = "x";
            lbl_Delete.AutoSize = true;
            lbl_Delete.BackColor = Color.White;
            lbl_Delete.ForeColor = Color.Red;
            lbl_Delete.Click += delegate
            {
                txt.Focus();
                if (eventDelete != null)
                    eventDelete();
            };
            Controls.Add(lbl_Delete);
            Controls.Add(txt);
            ActiveControl = txt;
        }

        /// <summary>
        /// direction: 0 right-down, 1 left-down, 2 right-up, 3 left-up from the drag start; start is the
        /// top-left corner of the dragged area.
        /// </summary>
        public markControl(int height, int width, Point start, Point end, int direction, Size parentSize)
            : this()
        {
            this.direction = direction;
            Location = start;
            Size = new Size(width, height);
            //文本框占区域的2/3，放在拖动终点一侧
            bool left = direction == 1 || direction == 3, up = direction >= 2;
            int w = width * 2 / 3, h = height * 2 / 3;
            txt.SetBounds(left ? 0 : width - w, up ? 0 : height - h, w, h);
            //箭头从文本框朝向起点的角指向起点
            arrStart = new Point(left ? w : width - w, up ? h : height - h);
            arrStop = new Point(left ? width : 0, up ? height : 0);
            lbl_Delete.Location = new Point(txt.Right - lbl_Delete.PreferredWidth - 1, txt.Top + 1);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.Red, 2))
            {
                pen.CustomEndCap = new AdjustableArrowCap(4F, 4F, false);
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.DrawLine(pen, arrStart, arrStop);
            }
        }

        /// <summary>
        /// The values drawMark needs to draw this mark onto the saved curve picture.
        /// </summary>
        public mrakControlCFG CFG
        {
            get
            {
                return new mrakControlCFG { direction = direction, parentPoint = Location, arrStart = arrStart, arrStop = arrStop,
                    txtWidth = txt.Width, txtHeight = txt.Height, txtList = new List<string>(txt.Lines), fontHeight = txt.Font.Height };
            }
        }

        public class mrakControlCFG
        {
            public int direction;
            public Point parentPoint, arrStart, arrStop;
            public int txtWidth, txtHeight;
            public List<string> txtList;
            public int fontHeight;
        }
    }
}
