/*
 * Hosts a WPF overview frame in a borderless WinForms form whose native window and bounds are
 * managed by an outside caller. OpenForm creates the frame's view model and view and places the
 * view in the element host. FormIsClosing lets the view model run its closing logic, then drops
 * both references and empties the host. CreateHwnd and SetSizeAndPos let the caller get the window
 * handle and move or resize the form.
 */
using System;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using Solnolia.Controls.WPF;
using Keyboard = System.Windows.Input.Keyboard;

namespace FenvoDor.ViewClasses
{
    public partial class OverviewHostView : System.Windows.Forms.Form
    {
        private WPF.ModularApplicationKit.Overwiew.ViewModel.OverviewFrameViewModel overviewFrameViewModel;

        private WPF.ModularApplicationKit.Overwiew.View.OverviewFrameView overviewFrameView;

        public OverviewHostView()
        {
            InitializeComponent();
            this.BackColor = System.Drawing.Color.White;
        }

        public void OpenForm()
        {
            OpenFormDispatched();
        }

        private void OpenFormDispatched()
        {
            overviewFrameViewModel = new FenvoDor.ViewClasses.WPF.ModularApplicationKit.Overwiew.ViewModel.OverviewFrameViewModel();

            overviewFrameView = new FenvoDor.ViewClasses.WPF.ModularApplicationKit.Overwiew.View.OverviewFrameView()
            {
                DataContext = overviewFrameViewModel
            };

            elementHostOverview.Child = overviewFrameView;
        }

        public void FormIsClosing()
        {
            FormIsClosingDispatched();
        }
        public void FormIsClosingDispatched()
        {
            // OnClosing only runs if OpenForm was called first; a repeated call finds the field
            // null and just clears the remaining references.
            if (overviewFrameViewModel != null)
            {
                overviewFrameViewModel.OnClosing();
                overviewFrameViewModel = null;
            }

            overviewFrameView = null;

            if (elementHostOverview.Child != null)
            {
                elementHostOverview.Child = null;
            }
        }

        public IntPtr CreateHwnd(bool bShow)
        {
            // A visible form gets its control and children created, while a hidden one only gets
            // its own handle; in both cases Handle is then returned.
            if (bShow == true)
            {
                this.Visible = true;
                this.CreateControl();
            }
            else
            {
                this.Visible = false;
                this.CreateHandle();
            }

            return this.Handle;
        }

        public void SetSizeAndPos(int nWidth, int nHeight, int nxPos, int nyPos)
        {
            System.Drawing.Point pt = new System.Drawing.Point(nxPos, nyPos);
            System.Drawing.Size sz = new System.Drawing.Size(nWidth, nHeight);
            // Returns early when both position and size already match, for example the same 600 by
            // 400 at 10,20, so no layout pass runs.
            if (this.Location == pt && this.Size == sz)
            {
                return;
            }

            System.Drawing.Point ptLocation = pt;
            System.Drawing.Size size = sz;
            this.SuspendLayout();
            this.Location = ptLocation;
            this.Size = size;
            this.ResumeLayout(true);
        }
    }
}
