/*
 * Shows four image panels that act as OK, Cancel, Delete and Help buttons, and raises an event
 * when one is clicked. Each panel's mouse enter, leave, down and up handlers record which button
 * is hovered or pressed in two shared fields. They then call updateImages, which picks a normal,
 * hover or pressed image for each button and repaints only the panels touched by the latest
 * change. Releasing the mouse inside a panel raises that panel's event. A spacer panel placed
 * first in the flow layout is resized on every layout pass so the visible buttons sit near the
 * centre.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Renrorio
{
    public class OKCancelHelp : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelCancel;
        private System.Windows.Forms.Panel panelDelete;
        private System.Windows.Forms.Panel panelHelp;
        /// <summary>
        /// The OK panel is public, so a host can reach it directly as well as through okEnable and
        /// okDisable.
        /// </summary>
        public System.Windows.Forms.Panel panelOK;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Empty spacer added first to flowLayoutPanel1; only its width changes, and that pushes
        /// the buttons that follow it to the right.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelHelp = new System.Windows.Forms.Panel();
            this.panelDelete = new System.Windows.Forms.Panel();
            this.panelCancel = new System.Windows.Forms.Panel();
            this.panelOK = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHelp
            // 
            this.panelHelp.BackgroundImage = global::vFactory.Properties.Resources.ResponseHelp1;
            this.panelHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelHelp.Location = new System.Drawing.Point(340, 0);
            this.panelHelp.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panelHelp.Name = "panelHelp";
            this.panelHelp.Size = new System.Drawing.Size(70, 28);
            this.panelHelp.TabIndex = 3;
            this.panelHelp.MouseLeave += new System.EventHandler(this.panelHelp_MouseLeave);
            this.panelHelp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelHelp_MouseDown);
            this.panelHelp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelHelp_MouseUp);
            this.panelHelp.MouseEnter += new System.EventHandler(this.panelHelp_MouseEnter);
            // 
            // panelDelete
            // 
            this.panelDelete.BackgroundImage = global::vFactory.Properties.Resources.ResponseDelete1;
            this.panelDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelDelete.Location = new System.Drawing.Point(264, 0);
            this.panelDelete.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panelDelete.Name = "panelDelete";
            this.panelDelete.Size = new System.Drawing.Size(70, 28);
            this.panelDelete.TabIndex = 2;
            this.panelDelete.MouseLeave += new System.EventHandler(this.panelDelete_MouseLeave);
            this.panelDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelDelete_MouseDown);
            this.panelDelete.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelDelete_MouseUp);
            this.panelDelete.MouseEnter += new System.EventHandler(this.panelDelete_MouseEnter);
            // 
            // panelCancel
            // 
            this.panelCancel.BackgroundImage = global::vFactory.Properties.Resources.ResponseCancel1;
            this.panelCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelCancel.Location = new System.Drawing.Point(188, 0);
            this.panelCancel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panelCancel.Name = "panelCancel";
            this.panelCancel.Size = new System.Drawing.Size(70, 28);
            this.panelCancel.TabIndex = 1;
            this.panelCancel.MouseLeave += new System.EventHandler(this.panelCancel_MouseLeave);
            this.panelCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelCancel_MouseDown);
            this.panelCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelCancel_MouseUp);
            this.panelCancel.MouseEnter += new System.EventHandler(this.panelCancel_MouseEnter);
            // 
            // panelOK
            // 
            this.panelOK.BackgroundImage = global::vFactory.Properties.Resources.ResponseOK1;
            this.panelOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelOK.Location = new System.Drawing.Point(112, 0);
            this.panelOK.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panelOK.Name = "panelOK";
            this.panelOK.Size = new System.Drawing.Size(70, 28);
            this.panelOK.TabIndex = 0;
            this.panelOK.MouseLeave += new System.EventHandler(this.panelOK_MouseLeave);
            this.panelOK.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelOK_MouseDown);
            this.panelOK.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelOK_MouseUp);
            this.panelOK.MouseEnter += new System.EventHandler(this.panelOK_MouseEnter);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.panelOK);
            this.flowLayoutPanel1.Controls.Add(this.panelCancel);
            this.flowLayoutPanel1.Controls.Add(this.panelDelete);
            this.flowLayoutPanel1.Controls.Add(this.panelHelp);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(531, 28);
            this.flowLayoutPanel1.TabIndex = 4;
            this.flowLayoutPanel1.Layout += new System.Windows.Forms.LayoutEventHandler(this.flowLayoutPanel1_Layout);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(109, 28);
            this.flowLayoutPanel2.TabIndex = 5;
            // 
            // OKCancelHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "OKCancelHelp";
            this.Size = new System.Drawing.Size(531, 28);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each event takes no arguments and is raised only from the matching panel's MouseUp
        /// handler, when the release falls inside that panel.
        /// </summary>
        public event clickDelegateOK clickOK;
        public event clickDelegateOK clickCancel;
        public event clickDelegateOK clickDelete;
        public event clickDelegateOK clickHelp;

        /// <summary>
        /// Values start at 1, so the int copies in iOld and iNew, which start at 0, never match a
        /// button before the first updateImages call.
        /// </summary>
        private enum buttonType
        {
            none = 1,
            ok = 2,
            cancel = 3,
            delete = 4,
            help = 5
        }

        private bool bIncludeDeleteButton = true;

        /// <summary>
        /// The button currently pressed and the one under the pointer, or none; the mouse handlers
        /// set them and updateImages reads them.
        /// </summary>
        private buttonType typeDown = buttonType.none;
        private buttonType typeHover = buttonType.none;

        /// <summary>
        /// Indicates whether user will be able to delete the current selection (e.g. Diagnostic)
        /// </summary>
        public bool IncludeDeleteButton
        {
            get { return bIncludeDeleteButton; }
            set
            {
                bIncludeDeleteButton = value;
                // Visibility also sets whether the layout handler counts Delete when it sizes the
                // spacer.
                panelDelete.Visible = bIncludeDeleteButton;
            }
        }

        /// <summary>
        /// The typeDown and typeHover values from the previous and the current updateImages call,
        /// compared so only panels whose state changed are repainted.
        /// </summary>
        private int iOldDown;
        private int iOldHover;
        private int iNewDown;
        private int iNewHover;

        public OKCancelHelp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disables the OK button's image and ability to be clicked/dragged.
        /// </summary>
        public void okDisable()
        {
            panelOK.Enabled = false;
        }

        /// <summary>
        /// Enables the OK button's image and ability to be clicked/dragged.
        /// </summary>
        public void okEnable()
        {
            panelOK.Enabled = true;
            // The normal image is set again here because a panel disabled while hovered or pressed
            // can keep that image.
            panelOK.BackgroundImage = vFactory.Properties.Resources.ResponseOK1;
        }

        /// <summary>
        /// Updates button images appropriately based on user's hovering and clicking
        /// </summary>
        public void updateImages()
        {
            // Store last button
            iOldDown = iNewDown; iOldHover = iNewHover;
            iNewDown = (int)typeDown; iNewHover = (int)typeHover;

            // Every button starts at its normal image. The hover image is applied next, then the
            // pressed image, so a pressed button shows the pressed image even while hovered.
            Image imageOK = vFactory.Properties.Resources.ResponseOK1;
            Image imageCancel = vFactory.Properties.Resources.ResponseCancel1;
            Image imageDelete = vFactory.Properties.Resources.ResponseDelete1;
            Image imageHelp = vFactory.Properties.Resources.ResponseHelp1;
            switch (typeHover)
            {
                case buttonType.ok:
                    imageOK = vFactory.Properties.Resources.ResponseOK2;
                    break;
                case buttonType.cancel:
                    imageCancel = vFactory.Properties.Resources.ResponseCancel2;
                    break;
                case buttonType.delete:
                    imageDelete = vFactory.Properties.Resources.ResponseDelete2;
                    break;
                case buttonType.help:
                    imageHelp = vFactory.Properties.Resources.ResponseHelp2;
                    break;
                default:
                    break;
            }
            // Sets the down image of the pressed button
            switch (typeDown)
            {
                case buttonType.ok:
                    imageOK = vFactory.Properties.Resources.ResponseOK3;
                    break;
                case buttonType.cancel:
                    imageCancel = vFactory.Properties.Resources.ResponseCancel3;
                    break;
                case buttonType.delete:
                    imageDelete = vFactory.Properties.Resources.ResponseDelete3;
                    break;
                case buttonType.help:
                    imageHelp = vFactory.Properties.Resources.ResponseHelp3;
                    break;
                default:
                    break;
            }

            // A hover change takes priority. When both hover and pressed state change in one call,
            // only the panels involved in the hover change are repainted. For example, hover
            // moving from ok to cancel sets old 2 and new 3, so OK returns to normal, Cancel gets
            // its hover image, and Delete and Help are left alone.
            if (iNewHover != iOldHover)
            {
                // Gotta update something.
                if ((iNewHover == (Int32)buttonType.ok) || (iOldHover == (Int32)buttonType.ok))
                {
                    panelOK.BackgroundImage = imageOK;
                }
                if ((iNewHover == (Int32)buttonType.help) || (iOldHover == (Int32)buttonType.help))
                {
                    panelHelp.BackgroundImage = imageHelp;
                }
                if ((iNewHover == (Int32)buttonType.delete) || (iOldHover == (Int32)buttonType.delete))
                {
                    panelDelete.BackgroundImage = imageDelete;
                }
                if ((iNewHover == (Int32)buttonType.cancel) || (iOldHover == (Int32)buttonType.cancel))
                {
                    panelCancel.BackgroundImage = imageCancel;
                }
            }
            else if (iNewDown != iOldDown)
            {
                // Gotta update something.  
                if ((iNewDown == (Int32)buttonType.ok) || (iOldDown == (Int32)buttonType.ok))
                {
                    panelOK.BackgroundImage = imageOK;
                }
                if ((iNewDown == (Int32)buttonType.help) || (iOldDown == (Int32)buttonType.help))
                {
                    panelHelp.BackgroundImage = imageHelp;
                }
                if ((iNewDown == (Int32)buttonType.delete) || (iOldDown == (Int32)buttonType.delete))
                {
                    panelDelete.BackgroundImage = imageDelete;
                }
                if ((iNewDown == (Int32)buttonType.cancel) || (iOldDown == (Int32)buttonType.cancel))
                {
                    panelCancel.BackgroundImage = imageCancel;
                }
            }
        }

        /// <summary>
        /// Marks the button as pressed so updateImages can show its pressed image. The other
        /// MouseDown handlers do the same for their own buttons.
        /// </summary>
        private void panelOK_MouseDown(object sender, MouseEventArgs e)
        {
            typeDown = buttonType.ok;
            updateImages();
        }

        private void panelCancel_MouseDown(object sender, MouseEventArgs e)
        {
            typeDown = buttonType.cancel;
            updateImages();
        }

        private void panelDelete_MouseDown(object sender, MouseEventArgs e)
        {
            typeDown = buttonType.delete;
            updateImages();
        }

        private void panelHelp_MouseDown(object sender, MouseEventArgs e)
        {
            typeDown = buttonType.help;
            updateImages();
        }

        /// <summary>
        /// WinForms captures the mouse on MouseDown, so MouseUp arrives here with panel-relative
        /// coordinates even if the pointer has moved off. The bounds check, 0 to 27 vertically for
        /// the 28-pixel-high panel, keeps a drag-away release from counting as a click.
        /// </summary>
        private void panelOK_MouseUp(object sender, MouseEventArgs e)
        {
            // Cleared before the bounds check. When the release is outside, images are not
            // refreshed here; the MouseLeave handler's updateImages call repaints the panel.
            typeDown = buttonType.none;
            // Checks if mouse up within OK button
            if ((e.X >= 0) && (e.X < panelOK.Width) && (e.Y >= 0) && (e.Y <= 27))
            {
                // Focus moves to this control before the handler runs, and images are refreshed
                // after it returns.
                this.Focus();
                if (clickOK != null)
                    clickOK();
                updateImages();
            }
        }

        private void panelCancel_MouseUp(object sender, MouseEventArgs e)
        {
            typeDown = buttonType.none;
            if ((e.X >= 0) && (e.X < panelCancel.Width) && (e.Y >= 0) && (e.Y <= 27))
            {
                this.Focus();
                if (clickCancel != null)
                    clickCancel();
                updateImages();
            }
        }

        private void panelDelete_MouseUp(object sender, MouseEventArgs e)
        {
            typeDown = buttonType.none;
            if ((e.X >= 0) && (e.X < panelDelete.Width) && (e.Y >= 0) && (e.Y <= 27))
            {
                this.Focus();
                if (clickDelete != null)
                    clickDelete();
                updateImages();
            }
        }

        private void panelHelp_MouseUp(object sender, MouseEventArgs e)
        {
            typeDown = buttonType.none;
            if ((e.X >= 0) && (e.X < panelHelp.Width) && (e.Y >= 0) && (e.Y <= 27))
            {
                this.Focus();
                if (clickHelp != null)
                    clickHelp();
                updateImages();
            }
        }

        /// <summary>
        /// The pointer enters one panel at a time. The margin gap between panels means a Leave,
        /// which resets hover to none, normally comes before the next Enter.
        /// </summary>
        private void panelOK_MouseEnter(object sender, EventArgs e)
        {
            typeHover = buttonType.ok;
            updateImages();
        }

        private void panelCancel_MouseEnter(object sender, EventArgs e)
        {
            typeHover = buttonType.cancel;
            updateImages();
        }

        private void panelDelete_MouseEnter(object sender, EventArgs e)
        {
            typeHover = buttonType.delete;
            updateImages();
        }

        private void panelHelp_MouseEnter(object sender, EventArgs e)
        {
            typeHover = buttonType.help;
            updateImages();
        }

        private void panelOK_MouseLeave(object sender, EventArgs e)
        {
            typeHover = buttonType.none;
            updateImages();
        }

        private void panelCancel_MouseLeave(object sender, EventArgs e)
        {
            typeHover = buttonType.none;
            updateImages();
        }

        private void panelDelete_MouseLeave(object sender, EventArgs e)
        {
            typeHover = buttonType.none;
            updateImages();
        }

        private void panelHelp_MouseLeave(object sender, EventArgs e)
        {
            typeHover = buttonType.none;
            updateImages();
        }

        /// <summary>
        /// Counts three buttons, or four when Delete is visible, and uses the OK panel's width and
        /// margins for each one. Half of the remaining width goes to the spacer. At 531 wide with
        /// 70-pixel panels and 3-pixel margins, each button takes 76: with Delete that gives (531 -
        /// 304) / 2 = 113, and without it (531 - 228) / 2 = 151, with integer division.
        /// </summary>
        private void flowLayoutPanel1_Layout(object sender, LayoutEventArgs e)
        {
            int iNum = 3;
            if (panelDelete.Visible == true)
            {
                iNum = 4;
            }
            flowLayoutPanel2.Width = (this.ClientSize.Width - iNum * (panelOK.Width + panelOK.Margin.Left + panelOK.Margin.Right)) / 2;
        }
    }
}
