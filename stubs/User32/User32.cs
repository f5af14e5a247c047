// Stand-in for user32.dll (Windows): the three calls BlockForm makes to keep its scroll position
// while the block's text is replaced. Mono on Linux has no user32.dll, so these work on the
// RichTextBox the window handle belongs to: the scroll position is its first visible line, and a
// WM_VSCROLL/SB_THUMBPOSITION message scrolls that line back to the top.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace atlas
{
    public static class User32
    {
        private const uint WM_VSCROLL = 0x115;
        private const int SB_VERT = 1;
        private const int SB_THUMBPOSITION = 4;

        public static int GetScrollPos(IntPtr hWnd, int nBar)
        {
            RichTextBox box = Control.FromHandle(hWnd) as RichTextBox;
            if (box == null || nBar != SB_VERT || box.TextLength == 0)
                return 0;
            return box.GetLineFromCharIndex(box.GetCharIndexFromPosition(new Point(1, 1)));
        }

        /// <summary>
        /// The bar follows the text here, so only the old position is returned; the text itself
        /// is moved by the WM_VSCROLL message.
        /// </summary>
        public static int SetScrollPos(IntPtr hWnd, int nBar, int nPos, bool bRedraw)
        {
            return GetScrollPos(hWnd, nBar);
        }

        public static bool PostMessage(IntPtr hWnd, uint msg, int wParam, int lParam)
        {
            RichTextBox box = Control.FromHandle(hWnd) as RichTextBox;
            if (box == null || msg != WM_VSCROLL || (wParam & 0xFFFF) != SB_THUMBPOSITION)
                return false;
            if (!box.Visible)
                return true;                // nothing to scroll before the window is shown
            int line = wParam >> 16;
            int index = box.GetFirstCharIndexFromLine(line);
            if (index < 0)
                return false;
            // Scrolling to the end first leaves the wanted line at the top when it is scrolled to.
            box.SelectionStart = box.TextLength;
            box.ScrollToCaret();
            box.SelectionStart = index;
            box.ScrollToCaret();
            return true;
        }
    }
}
