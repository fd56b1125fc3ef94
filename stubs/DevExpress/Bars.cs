// Stand-in for the DevExpress XtraBars pieces the screen uses (bar manager, bar items, popup
// menu), written for this project: a PopupMenu shows as a ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    /// <summary>
    /// Holds the bar items; popup menus tied to it show only its items.
    /// </summary>
    public class BarManager : Component
    {
        public BarManager()
        {
            Items = new BarManagerItems(this);
        }

        public BarManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public Control Form { get; set; }
        public BarManagerItems Items { get; private set; }
    }

    public class BarManagerItems : ItemList<BarItem>
    {
        private readonly BarManager manager;

        internal BarManagerItems(BarManager manager)
        {
            this.manager = manager;
        }

        public void Add(BarItem item)
        {
            item.Manager = manager;
            list.Add(item);
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
            {
                Add(item);
            }
        }

        public bool Contains(BarItem item)
        {
            return list.Contains(item);
        }

    }

    public class BarItem : Component
    {
        public BarItem()
        {
            Caption = string.Empty;
            Name = string.Empty;
        }

        public string Caption { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public BarManager Manager { get; internal set; }

        public event ItemClickEventHandler ItemClick;

        /// <summary>
        /// Raises ItemClick as a click on the item's menu entry does.
        /// </summary>
        public void PerformClick()
        {
            if (ItemClick != null)
            {
                ItemClick(this, new ItemClickEventArgs(this));
            }
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    /// <summary>
    /// A plain control standing where the manager's bars would dock.
    /// </summary>
    public class BarDockControl : Control
    {
    }

    /// <summary>
    /// Shows its items as a context menu. Nothing shows without a Manager, and items not
    /// registered with that manager are left out.
    /// </summary>
    public class PopupMenu : Component
    {
        private readonly List<BarItem> links = new List<BarItem>();
        private ContextMenuStrip menu;

        public PopupMenu()
        {
        }

        public PopupMenu(IContainer container)
        {
            container.Add(this);
        }

        public BarManager Manager { get; set; }

        public void AddItems(BarItem[] items)
        {
            links.AddRange(items);
        }

        public void ShowPopup(Point screenPoint)
        {
            if (Manager == null)
            {
                return;
            }
            if (menu != null)
            {
                menu.Dispose();
            }
            menu = new ContextMenuStrip();
            foreach (BarItem item in links)
            {
                if (Manager.Items.Contains(item))
                {
                    BarItem clicked = item;
                    menu.Items.Add(item.Caption, null, delegate { clicked.PerformClick(); });
                }
            }
            menu.Show(screenPoint);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && menu != null)
            {
                menu.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    internal static class NamespacePlaceholder
    {
    }
}
