/*
 * Keeps an ordered list of colors stored as packed ARGB integers. Colors are appended, then read
 * back by position, counted or looked up, so a color's position in the list is its index in the
 * table.
 */
using System;

namespace Net.Pelsanex.NRtfTree.Util
{
    public class RtfColorTable
    {
        private System.Collections.Generic.List<int> colors;

        public RtfColorTable()
        {
            colors = new System.Collections.Generic.List<int>();
        }


        public void AddColor(System.Drawing.Color color)
        {
            colors.Add(color.ToArgb());
        }

        public System.Drawing.Color this[int index]
        {
            get
            {
                return System.Drawing.Color.FromArgb(colors[index]);
            }
        }


        public int Count
        {
            get
            {
                return colors.Count;
            }
        }


        /// <summary>
        /// Matching is on the ARGB value, so a named color and an unnamed one with equal components
        /// match. Returns -1 if the color is absent, or the first position if it was added twice.
        /// </summary>
        public int IndexOf(System.Drawing.Color color)
        {
            return colors.IndexOf(color.ToArgb());
        }
    }
}
