using System;
using System.Windows.Forms;

namespace FenvoDor
{
    /// <summary>
    /// ListView that reports when its first visible row changes (scrolling by bar, wheel or keys), so that
    /// the process data pages can keep side-by-side lists in step.
    /// </summary>
    public class EventListView : ListView
    {
        private const int WM_VSCROLL = 0x115;
        private const int WM_MOUSEWHEEL = 0x20A;
        private int _lastTopIndex = -1;

        public event EventHandler TopItemChanged;

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_VSCROLL || m.Msg == WM_MOUSEWHEEL)
                CheckTopItem();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            CheckTopItem();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            CheckTopItem();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            CheckTopItem();
        }

        private void CheckTopItem()
        {
            var top = Items.Count > 0 ? TopItem : null;
            int index = top?.Index ?? -1;
            if (index != _lastTopIndex)
            {
                _lastTopIndex = index;
                if (top != null)
                    TopItemChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
