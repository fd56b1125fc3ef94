// Stand-in for the DevExpress XtraTab controls, written for this project: an XtraTabControl shows
// the pages with PageVisible set as tabs of an inner Windows Forms TabControl.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : Control
    {
        private readonly TabControl tabs = new TabControl();
        private XtraTabPage selected;
        private bool updating;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            tabs.Dock = DockStyle.Fill;
            tabs.SelectedIndexChanged += OnTabsSelectedIndexChanged;
            Controls.Add(tabs);
        }

        public XtraTabPageCollection TabPages { get; private set; }

        /// <summary>
        /// The page shown. Setting a hidden page or one of another control does nothing.
        /// </summary>
        public XtraTabPage SelectedTabPage
        {
            get { return selected; }
            set
            {
                if (value == null || value.owner != this || !value.PageVisible)
                {
                    return;
                }
                selected = value;
                tabs.SelectedTab = value.host;
            }
        }

        /// <summary>
        /// Puts a tab for each visible page, in collection order, and keeps the selected page
        /// if it is still visible (else the first visible one).
        /// </summary>
        internal void UpdateTabs()
        {
            updating = true;
            tabs.TabPages.Clear();
            XtraTabPage first = null;
            foreach (XtraTabPage page in TabPages)
            {
                if (page.PageVisible)
                {
                    tabs.TabPages.Add(page.host);
                    first = first ?? page;
                }
            }
            if (selected == null || !selected.PageVisible || selected.owner != this)
            {
                selected = first;
            }
            if (selected != null)
            {
                tabs.SelectedTab = selected.host;
            }
            updating = false;
        }

        private void OnTabsSelectedIndexChanged(object sender, EventArgs e)
        {
            if (updating || tabs.SelectedTab == null)
            {
                return;
            }
            foreach (XtraTabPage page in TabPages)
            {
                if (page.host == tabs.SelectedTab)
                {
                    selected = page;
                }
            }
        }
    }

    /// <summary>
    /// A page of an XtraTabControl; with PageVisible false it has no tab.
    /// </summary>
    public class XtraTabPage : Panel
    {
        internal readonly TabPage host = new TabPage();
        internal XtraTabControl owner;
        private bool pageVisible = true;

        public XtraTabPage()
        {
            Dock = DockStyle.Fill;
            host.Controls.Add(this);
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                host.Text = value;
            }
        }

        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                if (pageVisible == value)
                {
                    return;
                }
                pageVisible = value;
                if (owner != null)
                {
                    owner.UpdateTabs();
                }
            }
        }
    }

    public class XtraTabPageCollection : ItemList<XtraTabPage>
    {
        private readonly XtraTabControl owner;

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            this.owner = owner;
        }

        public void Add(XtraTabPage page)
        {
            page.owner = owner;
            list.Add(page);
            owner.UpdateTabs();
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (XtraTabPage page in pages)
            {
                Add(page);
            }
        }

    }
}
