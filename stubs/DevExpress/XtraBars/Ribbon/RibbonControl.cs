// Stand-in for DevExpress (XtraBars.Ribbon): the ribbon of a form. It is drawn with plain WinForms
// controls: a row with the application button, one tab per visible page and the page-header items,
// and under it the groups of the selected page, each a row of buttons with its caption below. A
// button raises its item's ItemClick; the application button opens ApplicationButtonDropDownControl.
// The pages are drawn when the control is created and again after EndInit, Refresh or a change of
// page.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly FlowLayoutPanel header = new FlowLayoutPanel();
        private readonly FlowLayoutPanel headerRight = new FlowLayoutPanel();
        private readonly FlowLayoutPanel body = new FlowLayoutPanel();
        private RibbonPage selectedPage;
        private int initCount;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 130;
            BackColor = SystemColors.ControlLight;

            body.Dock = DockStyle.Fill;
            // Groups that do not fit are cut off at the right here, since the body neither wraps
            // nor scrolls; DevExpress instead shrinks items and collapses groups into drop-down
            // buttons.
            body.WrapContents = false;
            body.AutoScroll = false;
            body.Padding = new Padding(2);
            body.BackColor = SystemColors.Control;

            header.Dock = DockStyle.Top;
            header.Height = 28;
            header.WrapContents = false;
            header.Padding = new Padding(2, 2, 2, 0);

            headerRight.Dock = DockStyle.Right;
            headerRight.AutoSize = true;
            headerRight.WrapContents = false;
            headerRight.FlowDirection = FlowDirection.RightToLeft;

            Controls.Add(body);
            Controls.Add(headerRight);
            Controls.Add(header);

            ExpandCollapseItem.Name = "ExpandCollapseItem";
        }

        #region Propiedades
        /// <summary>
        /// Of the members below, Images, LargeImages, ApplicationButtonImageOptions,
        /// ExpandCollapseItem, SearchEditItem, RepositoryItems, MaxItemId and StatusBar are only
        /// stored in this stub: Rebuild draws or uses none of them.
        /// </summary>
        public BarItems Items { get; } = new BarItems();
        public RibbonPageCollection Pages { get; } = new RibbonPageCollection();
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public RibbonSearchEditItem SearchEditItem { get; } = new RibbonSearchEditItem();
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public BarItemImageOptions ApplicationButtonImageOptions { get; } = new BarItemImageOptions();
        public string ApplicationButtonText { get; set; } = "Archivo";
        public object ApplicationButtonDropDownControl { get; set; }
        public BarItemLinkCollection PageHeaderItemLinks { get; } = new BarItemLinkCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public RibbonStatusBar StatusBar { get; set; }

        public RibbonPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                selectedPage = value;
                if (IsHandleCreated)
                    Rebuild();
            }
        }
        #endregion

        #region Metodos
        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0)
                initCount--;
            if (initCount == 0 && IsHandleCreated)
                Rebuild();
        }

        public override void Refresh()
        {
            Rebuild();
            base.Refresh();
        }

        /// <summary>
        /// Vuelve a dibujar las pestañas y los grupos de la pagina elegida.
        /// </summary>
        public void Rebuild()
        {
            if (initCount > 0)
                return;
            SuspendLayout();
            DisposeChildren(header);
            DisposeChildren(headerRight);
            DisposeChildren(body);

            // Only a PopupMenu, such as an ApplicationMenu, gets an application button here; any
            // other drop-down control, such as the backstage view DevExpress also accepts, leaves
            // the header without one.
            if (ApplicationButtonDropDownControl is PopupMenu menu)
            {
                var appButton = new Button { Text = ApplicationButtonText, AutoSize = true, FlatStyle = FlatStyle.Flat, BackColor = SystemColors.Highlight, ForeColor = SystemColors.HighlightText, Name = "ApplicationButton", Margin = new Padding(0, 0, 6, 0) };
                appButton.Click += (sender, e) => menu.ShowPopup(appButton, new Point(0, appButton.Height));
                header.Controls.Add(appButton);
            }

            var visiblePages = Pages.Where(page => page.Visible).ToList();
            if (selectedPage == null || !visiblePages.Contains(selectedPage))
                selectedPage = visiblePages.FirstOrDefault();
            foreach (RibbonPage page in visiblePages)
            {
                RibbonPage tabPage = page;
                var tab = new Button { Text = page.Text, AutoSize = true, FlatStyle = FlatStyle.Flat, Name = "Page_" + page.Name, Margin = new Padding(0, 0, 2, 0) };
                tab.FlatAppearance.BorderSize = page == selectedPage ? 1 : 0;
                tab.BackColor = page == selectedPage ? SystemColors.Control : SystemColors.ControlLight;
                if (page == selectedPage)
                    tab.Font = new Font(tab.Font, FontStyle.Bold);
                tab.Click += (sender, e) => SelectedPage = tabPage;
                header.Controls.Add(tab);
            }

            foreach (BarItemLink link in PageHeaderItemLinks)
                headerRight.Controls.Add(RibbonItemView.Create(link, true));

            if (selectedPage != null)
            {
                foreach (RibbonPageGroup group in selectedPage.Groups.Where(group => group.Visible))
                    body.Controls.Add(CreateGroup(group));
            }
            ResumeLayout(true);
        }

        private Control CreateGroup(RibbonPageGroup Group)
        {
            var panel = new Panel { Name = "Group_" + Group.Name, Margin = new Padding(0, 0, 4, 0) };
            var buttons = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = new Padding(0), Location = new Point(2, 2) };
            foreach (BarItemLink link in Group.ItemLinks)
                if (link.Item != null)
                    buttons.Controls.Add(RibbonItemView.Create(link, false));
            var caption = new Label { Text = Group.Text, AutoSize = false, Dock = DockStyle.Bottom, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText, Height = 18 };
            panel.Controls.Add(buttons);
            panel.Controls.Add(caption);
            Size preferred = buttons.GetPreferredSize(Size.Empty);
            int captionWidth = TextRenderer.MeasureText(Group.Text ?? "", caption.Font).Width + 8;
            panel.Size = new Size(Math.Max(preferred.Width, captionWidth) + 6, Math.Max(preferred.Height + 22, body.ClientSize.Height - body.Padding.Vertical - 6));
            panel.Paint += (sender, e) => e.Graphics.DrawLine(SystemPens.ControlDark, panel.Width - 1, 2, panel.Width - 1, panel.Height - 2);
            return panel;
        }

        private static void DisposeChildren(Control Parent)
        {
            while (Parent.Controls.Count > 0)
                Parent.Controls[0].Dispose();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Rebuild();
        }
        #endregion
    }
}
