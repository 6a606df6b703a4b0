// Stand-in for the maker's framework (LORVAVEX.MINETRA.WinForms): the base of the program's screens. It
// makes, before the screen's own InitializeComponent runs, the parts every screen uses: the ribbon at
// the top (RibbonControl, whose small images are GeneralSmallImageCollection), the panel that holds
// the screen's body (ClientPanel) and a status bar with the screen's name (FormNameBarStaticItem) and
// the program's messages (SetProgramMessage). bEnableEvents is the screens' guard against re-entry.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace LORVAVEX.MINETRA.WinForms
{
    public class eBookGeneralRibbonForm : RibbonForm
    {
        #region Propiedades
        public bool bEnableEvents { get; set; } = true;
        public RibbonControl RibbonControl { get; }
        public PanelControl ClientPanel { get; }
        public ImageCollection GeneralSmallImageCollection { get; }
        public RepositoryItemProgressBar RepositoryItemProgressBar1 { get; }
        public BarStaticItem FormNameBarStaticItem { get; }
        public BarStaticItem ProgramMessageBarStaticItem { get; }
        public DateTime FechaCreacionFormulario { get; set; }
        public DateTime FechaModificacionFormulario { get; set; }
        public string ProgramadorAutor { get; set; }
        public string ProgramadorUltimaModificación { get; set; }
        #endregion

        public eBookGeneralRibbonForm()
        {
            GeneralSmallImageCollection = new ImageCollection();
            RepositoryItemProgressBar1 = new RepositoryItemProgressBar { Name = "RepositoryItemProgressBar1" };
            FormNameBarStaticItem = new BarStaticItem { Name = "FormNameBarStaticItem" };
            ProgramMessageBarStaticItem = new BarStaticItem { Name = "ProgramMessageBarStaticItem" };

            ClientPanel = new PanelControl { Name = "ClientPanel", Dock = DockStyle.Fill, BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder };
            RibbonControl = new RibbonControl { Name = "RibbonControl", Images = GeneralSmallImageCollection };
            RibbonControl.RepositoryItems.Add(RepositoryItemProgressBar1);
            StatusBar = new RibbonStatusBar { Name = "StatusBar", Ribbon = RibbonControl };
            StatusBar.ItemLinks.Add(FormNameBarStaticItem);
            StatusBar.ItemLinks.Add(ProgramMessageBarStaticItem, true);
            RibbonControl.StatusBar = StatusBar;
            Ribbon = RibbonControl;

            // The fill panel first: docking takes the last control added first.
            Controls.Add(ClientPanel);
            Controls.Add(RibbonControl);
            Controls.Add(StatusBar);
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Muestra un mensaje del programa en la barra de estado.
        /// </summary>
        public void SetProgramMessage(string Message)
        {
            ProgramMessageBarStaticItem.Caption = Message ?? "";
        }
    }
}
