/*
 * Orders ListView items by their current index, so sorting with it keeps items in display order.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DataConuter2018.Models
{
    public class ListViewIndexComparer : IComparer
    {
        int IComparer.Compare(object x, object y)
        {
            // Both arguments must be ListViewItem, or the cast throws. Index values are small, so
            // the difference gives the sign without overflow.
            return ((System.Windows.Forms.ListViewItem)x).Index - ((System.Windows.Forms.ListViewItem)y).Index;
        }
    }
}
