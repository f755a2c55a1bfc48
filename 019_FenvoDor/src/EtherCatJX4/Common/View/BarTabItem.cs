/*
 * Bar check item that adds no behavior of its own to BarCheckItem.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using System.Windows;

namespace FenvoDor.EtherCatJX4.Common.View
{
    class BarTabItem : BarCheckItem
    {
        public BarTabItem()
            : base()
        {
        }
    }
}
