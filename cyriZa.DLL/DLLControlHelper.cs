/*
 * Lets a user move and resize WinForms controls at run time. WireControl hooks a control's Click,
 * and clicking selects it: eight handle labels are added to its parent around its edges and its
 * cursor becomes a move cursor. Dragging the control moves it inside the parent's client area, and
 * dragging a handle resizes it with a 20 pixel minimum. Handles hide during a drag and are
 * repositioned on mouse up. One instance tracks a single selected control in CONTROL and shares
 * the dragging flag between both kinds of drag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace cyriZa.DLL
{
    public class DLLControlHelper
    {
        private Color BOX_COLOR = Color.White;
        /// <summary>
        /// Handles run clockwise from the top-left corner, and each label's TabIndex holds its
        /// index so lbl_MouseMove knows which edges it drags.
        /// </summary>
        private Label[] lbl = new Label[BOX_SIZE];

        /// <summary>
        /// One cursor per handle index: diagonal for the corners, vertical for top and bottom
        /// middle, horizontal for the side middles.
        /// </summary>
        private Cursor[] arrArrow = new Cursor[]{
            Cursors.SizeNWSE,
            Cursors.SizeNS, 
            Cursors.SizeNESW, 
            Cursors.SizeWE, 
            Cursors.SizeNWSE, 
            Cursors.SizeNS, 
            Cursors.SizeNESW, 
            Cursors.SizeWE
        };

        private const int BOX_SIZE = 8;

        public DLLControlHelper()
        {
            for (int i = 0; i < BOX_SIZE; i++)
            {
                lbl[i] = new Label();
                lbl[i].TabIndex = i;
                lbl[i].FlatStyle = FlatStyle.Flat;
                lbl[i].BorderStyle = BorderStyle.FixedSingle;
                lbl[i].BackColor = BOX_COLOR;
                lbl[i].Cursor = arrArrow[i];
                lbl[i].Text = "";
                lbl[i].BringToFront();

                lbl[i].MouseDown += new MouseEventHandler(lbl_MouseDown);
                lbl[i].MouseMove += new MouseEventHandler(lbl_MouseMove);
                lbl[i].MouseUp += new MouseEventHandler(lbl_MouseUp);
            }
        }

        public Control CONTROL {get; set;}

        public void WireControl(Control ctl)
        {
            ctl.Click += new EventHandler(SelectControl);
        }

        /// <summary>
        /// The previous control is deselected first, restoring its cursor and removing its move
        /// handlers, so a control never holds two handler sets. The new control's cursor is saved
        /// before it switches to SizeAll.
        /// </summary>
        private void SelectControl(object sender, EventArgs e)
        {
            if (CONTROL != null)
            {
                CONTROL.Cursor = oldCursor;
                CONTROL.MouseDown -= new MouseEventHandler(ctl_MouseDown);
                CONTROL.MouseMove -= new MouseEventHandler(ctl_MouseMove);
                CONTROL.MouseUp -= new MouseEventHandler(ctl_MouseUp);
                CONTROL = null;
            }

            CONTROL = (Control)sender;
            CONTROL.MouseDown += new MouseEventHandler(ctl_MouseDown);
            CONTROL.MouseMove += new MouseEventHandler(ctl_MouseMove);
            CONTROL.MouseUp += new MouseEventHandler(ctl_MouseUp);

            for (int i = 0; i < BOX_SIZE; i++)
            {
                // Handles go on the selected control's parent so they share its coordinate space.
                // Adding a label to a new parent takes it off the old one.
                CONTROL.Parent.Controls.Add(lbl[i]);
                lbl[i].BringToFront();
            }

            MoveHandles();
            ShowHandles();

            oldCursor = CONTROL.Cursor;
            CONTROL.Cursor = Cursors.SizeAll;
        }

        public void Remove()
        {
            HideHandles();

            // oldCursor is only set once a control has been selected, so it also guards against
            // CONTROL being unset.
            if (oldCursor != null)
            {
                CONTROL.Cursor = oldCursor;
                CONTROL.MouseDown -= new MouseEventHandler(ctl_MouseDown);
                CONTROL.MouseMove -= new MouseEventHandler(ctl_MouseMove);
                CONTROL.MouseUp -= new MouseEventHandler(ctl_MouseUp);
            }
        }

        private void ShowHandles()
        {
            if (CONTROL != null)
            {
                for (int i = 0; i < BOX_SIZE; i++)
                {
                    lbl[i].Visible = true;
                }
            }
        }

        private void HideHandles()
        {
            for (int i = 0; i < BOX_SIZE; i++)
            {
                lbl[i].Visible = false;
            }
        }

        /// <summary>
        /// Handle positions come from the control's bounds grown by BOX_SIZE and inset by 4. For
        /// example, Left 100, Top 50, Width 80, Height 40 gives l 92, t 42, w 88, h 48: handle 0
        /// lands at (96,46), handle 1 at (136,46) and handle 4 at (176,86), each 8 by 8.
        /// </summary>
        private void MoveHandles()
        {
            int l = CONTROL.Left - BOX_SIZE;
            int t = CONTROL.Top - BOX_SIZE;
            int w = CONTROL.Width + BOX_SIZE;
            int h = CONTROL.Height + BOX_SIZE;
            int v = 4;

            int[] ls = new int[]{l + v, l + w / 2, l + w - v, l + w - v, l + w - v, l + w / 2, l + v, l + v};
            int[] ts = new int[]{t + v, t + v, t + v, t + h / 2, t + h - v, t + h - v, t + h - v, t + h / 2 };

            for (int i = 0; i < BOX_SIZE; i++)
                lbl[i].SetBounds(ls[i], ts[i], BOX_SIZE, BOX_SIZE);
        }

        /// <summary>
        /// Bounds are recorded at press time, and every resize step is computed from these, not
        /// from the current bounds.
        /// </summary>
        private void lbl_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = true;
            startl = CONTROL.Left;
            startt = CONTROL.Top;
            startw = CONTROL.Width;
            starth = CONTROL.Height;
            HideHandles();
        }

        /// <summary>
        /// e.X and e.Y are measured from the handle label's corner. The label does not move during
        /// the drag, so they act as the mouse offset applied to the dragged edges.
        /// </summary>
        private void lbl_MouseMove(object sender, MouseEventArgs e)
        {
            int l = CONTROL.Left;
            int w = CONTROL.Width;
            int t = CONTROL.Top;
            int h = CONTROL.Height;

            if (dragging)
            {
                switch (((Label)sender).TabIndex)
                {
                    case 0:
                        // The left and top edges are capped so the opposite edges stay fixed and
                        // the size never drops below MIN_SIZE. With startl 100 and startw 80, e.X
                        // 70 would give 170, past 160, so l becomes 160 and w 20.
                        l = (startl + e.X < startl + startw - MIN_SIZE) ? startl + e.X : startl + startw - MIN_SIZE;
                        t = (startt + e.Y < startt + starth - MIN_SIZE) ? startt + e.Y : startt + starth - MIN_SIZE;
                        w = (startl + startw - l);
                        h = (startt + starth - t);
                        break;
                    case 1:
                        t = (startt + e.Y < startt + starth - MIN_SIZE) ? startt + e.Y : startt + starth - MIN_SIZE;
                        h = (startt + starth - t);
                        break;
                    case 2:
                        // The right and bottom edges grow from the starting size by the mouse
                        // offset, with MIN_SIZE as a floor.
                        w = (startw + e.X > MIN_SIZE) ? startw + e.X : MIN_SIZE;
                        t = (startt + e.Y < startt + starth - MIN_SIZE) ? startt + e.Y : startt + starth - MIN_SIZE;
                        h = (startt + starth - t);
                        break;
                    case 3:
                        w = (startw + e.X > MIN_SIZE) ? startw + e.X : MIN_SIZE;
                        break;
                    case 4:
                        w = (startw + e.X > MIN_SIZE) ? startw + e.X : MIN_SIZE;
                        h = (starth + e.Y > MIN_SIZE) ? starth + e.Y : MIN_SIZE;
                        break;
                    case 5:
                        h = (starth + e.Y > MIN_SIZE) ? starth + e.Y : MIN_SIZE;
                        break;
                    case 6:
                        l = (startl + e.X < startl + startw - MIN_SIZE) ? startl + e.X : startl + startw - MIN_SIZE;
                        w = (startl + startw - l);
                        h = (starth + e.Y > MIN_SIZE) ? starth + e.Y : MIN_SIZE;
                        break;
                    case 7:
                        l = (startl + e.X < startl + startw - MIN_SIZE) ? startl + e.X : startl + startw - MIN_SIZE;
                        w = (startl + startw - l);
                        break;
                }

                // Only left and top are clamped at 0; the new width and height are not limited by
                // the parent here.
                l = ((l < 0) ? 0 : l);
                t = ((t < 0) ? 0 : t);

                CONTROL.SetBounds(l, t, w, h);
            }
        }

        private void lbl_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
            MoveHandles();
            ShowHandles();
        }

        /// <summary>
        /// Stores the press point inside the control, and each move shifts the control by the
        /// mouse's difference from it.
        /// </summary>
        private void ctl_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = true;
            startx = e.X;
            starty = e.Y;
            HideHandles();
        }

        private void ctl_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                // e is relative to the control, which moves on each event, so the difference from
                // the press point is the step since the last move.
                int x = CONTROL.Left + (e.X - startx);
                int y = CONTROL.Top + (e.Y - starty);
                int w = CONTROL.Width;
                int h = CONTROL.Height;

                // Clamping keeps the whole control inside the parent's client area. For example, a
                // parent width of 300, a control width of 80 and x 250 give x 220.
                x = ((x < 0) ? 0 :
                    ((x + w > CONTROL.Parent.ClientRectangle.Width) ?
                    CONTROL.Parent.ClientRectangle.Width - w : x));
                y = ((y < 0) ? 0 :
                    ((y + h > CONTROL.Parent.ClientRectangle.Height) ?
                    CONTROL.Parent.ClientRectangle.Height - h : y));
                CONTROL.Left = x;
                CONTROL.Top = y;
            }
        }

        private void ctl_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
            MoveHandles();
            ShowHandles();
        }

        private int startl;
        private int startt;
        private int startw;
        private int starth;

        private int startx;
        private int starty;

        private bool dragging;

        private Cursor oldCursor;

        private const int MIN_SIZE = 20;
    }
}
