/*
 * Registers and provisions the TellMe module in a host framework. It supplies the module's name,
 * description and icon, and lists the table structures the module needs. On installation it runs a
 * fixed sequence that creates menus, ribbon entries, a default report, notification templates, a
 * background image, an access group with system permissions, the stored product version, indexes
 * and a stored procedure. ExecuteAssemblyBookStructure drives the run: it opens connections and
 * transactions and publishes them through the static SqlHelper.CHKConnections before any step
 * runs. It commits only after every step returns. Menus, ribbon, group and system record are each
 * created only when a lookup finds none, and any failure is rewrapped with the step's name.
 */
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects;
using LORVAVEX.EVRERA.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.ABCP.BusinessLayer;
using LORVAVEX.EVRERA.Classes;
using LORVAVEX.EVRERA.Classes;
using LORVAVEX.EVRERA.DataAccess;
using static LORVAVEX.EVRERA.GLOBAL;
using LORVAVEX.EVRERA.Reportes;
using LORVAVEX.EVRERA.Reportes.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using LORVAVEX.MINETRA.CoreFoundation.ABCP.EntityObjects;
using System.Reflection;


namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// The getters return embedded resources, while m_AssemblyName is the program code stamped on
    /// book structures and non-root menu items and used in the ribbon existence check.
    /// </summary>
    public class ChkTellMe : CLS_AssemblyStructure
    {
        /// <summary>
        /// Passed to every GetBookStructure call and to every menu item below the root. It can
        /// differ from Resources.ProgramName, which GetAssemblyName returns and which the root menu
        /// item and the ribbon entries use.
        /// </summary>
        public const string m_AssemblyName = "TellMe";
        private const string m_AssemblyDescription = "Modulo de administracion del sistema Tell Me en el servidor.";
        private const string m_DefaultTellMeExe = "TellMe.exe";

        /// <summary>
        /// Returns resource text rather than the constants above, so renaming the module means
        /// changing the resource.
        /// </summary>
        public override string GetAssemblyName()
        {
            return TellMeCore.Properties.Resources.ProgramName;
        }

        public override string GetAssemblyDescription()
        {
            return TellMeCore.Properties.Resources.ProgramDescription;
        }

        public override Image GetAssemblyIcon()
        {
            return TellMeCore.Properties.Resources.TellMeIcon;
        }

        public override String GetAssemblyUrl()
        {
            return "";
        }

        /// <summary>
        /// Builds a list of fourteen book structures, one per business-layer class, all tagged with
        /// m_AssemblyName; the list keeps the order of the Add calls.
        /// </summary>
        public override List<CLS_BookStructure> GetDefaultBookStruct()
        {
            List<CLS_BookStructure> vColBookStruct = new List<CLS_BookStructure>();

            CLS_Alerta_BAL vCLSAlertaBAL = new CLS_Alerta_BAL();
            vColBookStruct.Add(vCLSAlertaBAL.GetBookStructure(m_AssemblyName));

            CLS_Notificacion_BAL vCLSNotificacionBAL = new CLS_Notificacion_BAL();
            vColBookStruct.Add(vCLSNotificacionBAL.GetBookStructure(m_AssemblyName));

            CLS_Variable_BAL vCLSVariableBAL = new CLS_Variable_BAL();
            vColBookStruct.Add(vCLSVariableBAL.GetBookStructure(m_AssemblyName));

            CLS_Bitacora_BAL vCLSBitacoraBAL = new CLS_Bitacora_BAL();
            vColBookStruct.Add(vCLSBitacoraBAL.GetBookStructure(m_AssemblyName));

            CLS_ConfiguracionBAL vCLSConfiguracionBAL = new CLS_ConfiguracionBAL();
            vColBookStruct.Add(vCLSConfiguracionBAL.GetBookStructure(m_AssemblyName));

            CLS_PrioridadTecnica_BAL vCLSPrioridadTecnicaBAL = new CLS_PrioridadTecnica_BAL();
            vColBookStruct.Add(vCLSPrioridadTecnicaBAL.GetBookStructure(m_AssemblyName));

            CLS_UserPreferences_BAL vCLSUserPreferencesBAL = new CLS_UserPreferences_BAL();
            vColBookStruct.Add(vCLSUserPreferencesBAL.GetBookStructure(m_AssemblyName));

            CLS_VariablePermisos_BAL vCLSVariablePermisosBAL = new CLS_VariablePermisos_BAL();
            vColBookStruct.Add(vCLSVariablePermisosBAL.GetBookStructure(m_AssemblyName));

            CLS_RuleEscalation_BAL vCLSRuleEscalationBAL = new CLS_RuleEscalation_BAL();
            vColBookStruct.Add(vCLSRuleEscalationBAL.GetBookStructure(m_AssemblyName));

            CLS_BitacoraEscalacion_BAL vCLSBitacoraEscalacionBAL = new CLS_BitacoraEscalacion_BAL();
            vColBookStruct.Add(vCLSBitacoraEscalacionBAL.GetBookStructure(m_AssemblyName));

            CLS_Notificacion_Backup_BAL vCLSNotificacionBackupBAL = new CLS_Notificacion_Backup_BAL();
            vColBookStruct.Add(vCLSNotificacionBackupBAL.GetBookStructure(m_AssemblyName));

            CLS_Bitacora_Backup_BAL vCLSBitacoraBackup = new CLS_Bitacora_Backup_BAL();
            vColBookStruct.Add(vCLSBitacoraBackup.GetBookStructure(m_AssemblyName));

            CLS_NotificacionTemplate_BAL vCLSNotificacionTemplateBAL = new CLS_NotificacionTemplate_BAL();
            vColBookStruct.Add(vCLSNotificacionTemplateBAL.GetBookStructure(m_AssemblyName));

            CLS_EscalationControl_BAL vCLSEscalationControlBAL = new CLS_EscalationControl_BAL();
            vColBookStruct.Add(vCLSEscalationControlBAL.GetBookStructure(m_AssemblyName));

            // These two calls add nothing to the returned list. They run after the fourteen
            // structures are gathered and before the list is returned, so every call to this
            // method also touches the database.
            CLS_DefaultScripts_BAL vCLSDefaultScriptsBAL = new CLS_DefaultScripts_BAL();
            vCLSDefaultScriptsBAL.CreateLogTriggerTable();
            vCLSDefaultScriptsBAL.CreateTMAuthTable();

            

            return vColBookStruct;
        }
        
        /// <summary>
        /// Steps run in a fixed order: base structure, reports, menu, ribbon, templates, background
        /// image, group and permissions, version, indexes, stored procedures, then commit.
        /// VerifyRibbon looks up options by the captions VerifyMenu creates, so it has to run after
        /// VerifyMenu.
        /// </summary>
        public override int ExecuteAssemblyBookStructure()
        {
            // Stays 0 when no connection property is set, so the caller then gets 0 and no step
            // runs or commits.
            int vResult = 0;

            var vCHKConnections = new CLS_CHKConnections();
            try
            {
                vCHKConnections.StartConnectionsAndTransactions();


                // Reflects over every public instance property of CLS_CHKConnections. isAllNull is
                // true only when each one is null after StartConnectionsAndTransactions, and then
                // the whole provisioning is skipped. A type with zero such properties also gives
                // true, because All on an empty sequence returns true.
                bool isAllNull = vCHKConnections.GetType().GetProperties()
                .All(p => p.GetValue(vCHKConnections) == null);

                if (!isAllNull)
                {
                    // Sets the static field before the base call and the steps below run. The
                    // catch block tests this same field to decide whether to roll back.
                    SqlHelper.CHKConnections = vCHKConnections;



                    // Its result is what this method returns; the steps after it never change
                    // vResult.
                    vResult = base.ExecuteAssemblyBookStructure();


                    //Verificar los reportes por defecto
                    VerifyDefaultReports();

                    //Verificar los menus de la opcion TellMe
                    VerifyMenu();

                    ////Cargar los item en el Ribbon de la opcion TellMe
                    VerifyRibbon();

                    //Crear los templates del sistema
                    Notification.CLS_Email vCLSNotification = new Notification.CLS_Email();
                    vCLSNotification.VerifyTemplates();

                    ////Cargar la imagen de fondo de la aplicacion
                    InstallBackgroundImage();

                    ////Crear el grupo de acceso y los permisos del sistema TellMe
                    VerifyGroupAndPermissions();

                    //Guardar la version del programa
                    SaveProductVersion();

                    //Agregar los indices
                    CreateIndex();

                    VerifyDefaultStoredProcedures();


                    // Reached only once every step has returned. An exception in any step skips
                    // the commit and goes to the catch.
                    vCHKConnections.CloseWithCommit();
                }

                return vResult;
            }
            catch (Exception ex)
            {
                // The rollback decision reads the static SqlHelper.CHKConnections, which this
                // method assigns only on the path where some connection property is non-null.
                if (SqlHelper.CHKConnections != null)
                {
                    vCHKConnections.CloseWithRollBack();
                }

                // Only the message is carried into the new exception. Steps add their own prefix
                // as well, so a failing index script surfaces as "ExecuteAssemblyBookStructure:
                // CreateIndex: <SQL error text>".
                throw new Exception(string.Format("ExecuteAssemblyBookStructure: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Builds the menu tree only when FindBy, queried with ParentId 0 and ProgramCode equal to
        /// Resources.ProgramName, returns nothing. If anything is found, the method does nothing,
        /// so an option added here later is not added to an existing installation.
        /// </summary>
        private void VerifyMenu()
        {
            CLS_MenuInfo vMenuConfig = new CLS_MenuInfo();
            vMenuConfig.ParentId = 0;
            

            string vProgramDescription = Properties.Resources.ProgramName;
            // The executable path comes from the resource of this name, not from the
            // m_DefaultTellMeExe constant; every option below launches this file.
            string vAssemblyPath = TellMeCore.Properties.Resources.m_DefaultTellMeExe;


            vMenuConfig.ProgramCode = vProgramDescription;

            CLS_MENU vMenuBAL = new CLS_MENU();
            List<CLS_MenuInfo> vColMenu = vMenuBAL.FindBy(vMenuConfig);

            CLS_Book vBookBAL = new CLS_Book();
            CLS_SubSet vBookSubSetBAL = new CLS_SubSet();
            CLS_ReportBAL vReportBAL = new CLS_ReportBAL();
            CLS_IntegradorConfigBAL vIntegradorConfigBAL = new CLS_IntegradorConfigBAL();


            // Inside this branch vColMenu is null or empty, so the Find checks in the helper
            // methods never match and every item is created. For example, "Configuración general"
            // is created twice, under "Inicializa Sistema" and under "Basica". With a list already
            // holding that caption, both calls would instead return the first match's Id.
            if (vColMenu == null || vColMenu.Count == 0)
            {
                // The root is created straight through CLS_MENU with parent 0 and ProgramName as
                // program code. Its Id parents the four top-level groups: Configuración,
                // Operación, Reportes and Procesos.
                int vIdMenu = vMenuBAL.CreateMenuItem(0, TellMeCore.Properties.Resources.ProgramName,
                                                        "", TellMeCore.Properties.Resources.ProgramName);


                int vIdMenuConfiguracion = CreateMenuItem(vMenuBAL, vColMenu, vIdMenu, "Configuración", "", m_AssemblyName);


                #region Configuraciones

                int vIdConfiguracionInicial = CreateMenuItem(vMenuBAL, vColMenu, vIdMenuConfiguracion, "Inicializa Sistema", "", m_AssemblyName);

                // Every option launches the same executable, and only the last token of the
                // parameter string (TMG here, TMD next) tells them apart. Each icon resource is
                // stored as PNG bytes.
                CreateMenuOption( vMenuBAL, vColMenu, vIdConfiguracionInicial, 
                                            "Asistente de configuración general",
                                            "", "EXE", vAssemblyPath, "&USR &PASS TMG", 
                                            CLS_Image.ConvertImageToByteArray(TellMeCore.Properties.Resources.customization_32x321, System.Drawing.Imaging.ImageFormat.Png),
                                            "",
                                            m_AssemblyName);

                CreateMenuOption(vMenuBAL, vColMenu, vIdConfiguracionInicial, 
                                            "Configuración general", 
                                            "", "EXE", vAssemblyPath, "&USR &PASS TMD",
                                            CLS_Image.ConvertImageToByteArray(TellMeCore.Properties.Resources.properties_32x32, System.Drawing.Imaging.ImageFormat.Png),
                                            "",
                                            m_AssemblyName);



                #endregion


                #region Basica

                int vIdConfiguracionManutencion = CreateMenuItem(vMenuBAL, vColMenu, vIdMenuConfiguracion, "Basica", "", m_AssemblyName);

                CreateMenuOption(vMenuBAL, vColMenu, vIdConfiguracionManutencion,
                                            "Configuración general",
                                            "", "EXE", vAssemblyPath, "&USR &PASS TMD",
                                            CLS_Image.ConvertImageToByteArray(TellMeCore.Properties.Resources.properties_32x32, System.Drawing.Imaging.ImageFormat.Png),
                                            "",
                                            m_AssemblyName);



                #endregion



                int vIdMenuOperacion = CreateMenuItem(vMenuBAL, vColMenu, vIdMenu, "Operación", "", m_AssemblyName);

                int vIdDiaria = CreateMenuItem(vMenuBAL, vColMenu, vIdMenuOperacion, "Diaria", "", m_AssemblyName);

                // The captions Variables, Reglas, Escalaciones and Alarmas must match the strings
                // VerifyRibbon searches for, so renaming one here breaks that lookup.
                CreateMenuOption(vMenuBAL, vColMenu, vIdDiaria, "Variables", "",
                                    "EXE", vAssemblyPath, "&USR &PASS TMB", 
                                    CLS_Image.ConvertImageToByteArray(TellMeCore.Properties.Resources.superscript_32x32, System.Drawing.Imaging.ImageFormat.Png), "",
                                    m_AssemblyName);

                CreateMenuOption(vMenuBAL, vColMenu, vIdDiaria, "Reglas", "",
                                    "EXE", vAssemblyPath, "&USR &PASS TMC", 
                                    CLS_Image.ConvertImageToByteArray(TellMeCore.Properties.Resources.gaugestylelinearvertical_32x322, System.Drawing.Imaging.ImageFormat.Png), "",
                                    m_AssemblyName);
                
                CreateMenuOption(vMenuBAL, vColMenu, vIdDiaria, "Escalaciones", "",
                                    "EXE", vAssemblyPath, "&USR &PASS TML",
                                    CLS_Image.ConvertImageToByteArray(TellMeCore.Properties.Resources.usergroup_32x32, System.Drawing.Imaging.ImageFormat.Png), "",
                                    m_AssemblyName);

                CreateMenuOption(vMenuBAL, vColMenu, vIdDiaria, "Alarmas", "",
                                    "EXE", vAssemblyPath, "&USR &PASS TME", 
                                    CLS_Image.ConvertImageToByteArray(TellMeCore.Properties.Resources.formatnumbertime_32x32, System.Drawing.Imaging.ImageFormat.Png), "",
                                    m_AssemblyName);

                CreateMenuOption(vMenuBAL, vColMenu, vIdDiaria, "Plantillas de Notificación", "",
                                    "EXE", vAssemblyPath, "&USR &PASS TMN", 
                                    CLS_Image.ConvertImageToByteArray(TellMeCore.Properties.Resources.addgroupheader_32x32, System.Drawing.Imaging.ImageFormat.Png), "",
                                    m_AssemblyName);

                CreateMenuOption(vMenuBAL, vColMenu, vIdDiaria, "Monitor de Notificaciones", "",
                                    "EXE", vAssemblyPath, "&USR &PASS TMA", 
                                    CLS_Image.ConvertImageToByteArray(TellMeCore.Properties.Resources.timelineview_32x32, System.Drawing.Imaging.ImageFormat.Png), "",
                                    m_AssemblyName);


                // VerifyRibbon also looks up the first two report captions here; "Mensajes
                // Consumidos" appears only in the menu.
                int vIdReportes = CreateMenuItem(vMenuBAL, vColMenu, vIdMenu, "Reportes", "", m_AssemblyName);


                CreateMenuOption(vMenuBAL, vColMenu, vIdReportes, "Notificaciones enviadas", "",
                                    "EXE", vAssemblyPath, "&USR &PASS TMF", 
                                    CLS_Image.ConvertImageToByteArray(TellMeCore.Properties.Resources.reminder_32x32, System.Drawing.Imaging.ImageFormat.Png), "",
                                    m_AssemblyName);

                CreateMenuOption(vMenuBAL, vColMenu, vIdReportes, "Notificaciones con escalación", "",
                                    "EXE", vAssemblyPath, "&USR &PASS TMO", 
                                    CLS_Image.ConvertImageToByteArray(TellMeCore.Properties.Resources.report_32x32, System.Drawing.Imaging.ImageFormat.Png), "",
                                    m_AssemblyName);

                CreateMenuOption(vMenuBAL, vColMenu, vIdReportes, "Mensajes Consumidos", "",
                                    "EXE", vAssemblyPath, "&USR &PASS TMM", 
                                    CLS_Image.ConvertImageToByteArray(TellMeCore.Properties.Resources.mailmerge_32x32, System.Drawing.Imaging.ImageFormat.Png), "",
                                    m_AssemblyName);


                int vIdProceso = CreateMenuItem(vMenuBAL, vColMenu, vIdMenu, "Procesos", "", m_AssemblyName);

                CreateMenuOption(vMenuBAL, vColMenu, vIdProceso, "Verificación de tablas", "",
                                    "EXE", vAssemblyPath, "&USR &PASS CHK", 
                                    CLS_Image.ConvertImageToByteArray(TellMeCore.Properties.Resources.updatetableofcontents_32x32, System.Drawing.Imaging.ImageFormat.Png), "",
                                    m_AssemblyName);
            }
        }

        /// <summary>
        /// Builds the ribbon only when no row has Description or ProgramCode equal to
        /// m_AssemblyName. The tree has three levels: ItemType 0 for the module root, ItemType 1
        /// for each book tray under it, and ItemType 2 for each entry linked to a menu option Id.
        /// </summary>
        private void VerifyRibbon()
        {
            int vItemRibbon;

            CLS_RibbonConfiguration vCLSRibbonConfiguration = new CLS_RibbonConfiguration();

            DataTable vDtRibbonConfig = vCLSRibbonConfiguration.GetSimpleTable();

            int vIdRibbon = 0;

            int vParentId = 0;

            // The name is placed inside quotes in a DataTable filter expression, so it must not
            // contain a single quote; the same holds for the captions searched below.
            var vExistConfig = vDtRibbonConfig.Select(string.Format("Description = '{0}'  or ProgramCode = '{0}'", m_AssemblyName));

            if (vExistConfig.Length <= 0)
            {
                #region Parent Config
                CLS_RibbonConfigurationInfo vRibbonConfigInfo = new CLS_RibbonConfigurationInfo()
                {
                    Descripcion = TellMeCore.Properties.Resources.ProgramName,
                    ParentId = 0,
                    Order = 0,
                    ItemType = 0,
                    ProgramCode = TellMeCore.Properties.Resources.ProgramName
                };

                // The root's Id becomes vParentId, the parent of both book trays. vIdRibbon is
                // then reused for whichever tray is being filled.
                vItemRibbon = vCLSRibbonConfiguration.InsertParent(vRibbonConfigInfo);
                vIdRibbon = vItemRibbon;
                vParentId = vIdRibbon;
                #endregion Parent Config

                #region General

                //General
                vRibbonConfigInfo = new CLS_RibbonConfigurationInfo()
                {
                    Descripcion = "General",
                    ParentId = vParentId,
                    Order = 0,
                    ItemType = 1, //Booktray
                    ProgramCode = TellMeCore.Properties.Resources.ProgramName
                };

                vItemRibbon = vCLSRibbonConfiguration.InsertParent(vRibbonConfigInfo);
                vIdRibbon = vItemRibbon;

                // Each string must equal the Opcion value of an option VerifyMenu created.
                List<string> vColMenuMonitorOperaciones = new List<string>();
                vColMenuMonitorOperaciones.Add("Variables");
                vColMenuMonitorOperaciones.Add("Reglas");
                vColMenuMonitorOperaciones.Add("Escalaciones");
                vColMenuMonitorOperaciones.Add("Alarmas");

                // Column 0 of each row is read as the menu option Id and column 1 as the ribbon
                // text; both loops use this one table.
                DataTable vDtMenuEconomicoHoy = vCLSRibbonConfiguration.GetOptionMenu();

                foreach (string sMenu in vColMenuMonitorOperaciones)
                {
                    // Select returns an empty array, not null, when no option has this caption.
                    // GetValue(0) then throws IndexOutOfRangeException and the run ends in the
                    // rollback path.
                    var vRow = vDtMenuEconomicoHoy.Select(string.Format("Opcion = '{0}'", sMenu))?.GetValue(0) as DataRow;

                    // A DBNull in column 1 turns into empty text, so the check below skips that
                    // option and creates no ribbon entry for it.
                    string sSubMenu = vRow[1]?.ToString();

                    if (string.IsNullOrWhiteSpace(sSubMenu))
                        continue;

                    int vIdOpcion = Convert.ToInt32(vRow[0]);

                    vRibbonConfigInfo = new CLS_RibbonConfigurationInfo()
                    {
                        Descripcion = sSubMenu,
                        ItemType = 2, //Option menu
                        MenuOptionId = vIdOpcion,
                        ParentId = vIdRibbon,
                        ProgramCode = TellMeCore.Properties.Resources.ProgramName
                    };

                    vItemRibbon = vCLSRibbonConfiguration.InsertChild(vRibbonConfigInfo);
                }
                #endregion General

                #region Reportes

                //Reportes
                vRibbonConfigInfo = new CLS_RibbonConfigurationInfo()
                {
                    Descripcion = "Reportes",
                    ParentId = vParentId,
                    Order = 0,
                    ItemType = 1, //Booktray
                    ProgramCode = TellMeCore.Properties.Resources.ProgramName
                };

                // Second tray under the same root; its Id replaces the General tray's Id in
                // vIdRibbon before its children are inserted.
                vItemRibbon = vCLSRibbonConfiguration.InsertParent(vRibbonConfigInfo);
                vIdRibbon = vItemRibbon;

                List<string> vColReportes = new List<string>();
                vColReportes.Add("Notificaciones enviadas");
                vColReportes.Add("Notificaciones con escalación");

                foreach (string sMenu in vColReportes)
                {
                    // This loop has no blank check, so an empty column 1 yields a ribbon entry
                    // with empty text.
                    var vRow = (vDtMenuEconomicoHoy.Select(string.Format("Opcion = '{0}'", sMenu)).GetValue(0)) as DataRow;

                    string sSubMenu = vRow[1].ToString();

                    int vIdOpcion = Convert.ToInt32(vRow[0]);

                    vRibbonConfigInfo = new CLS_RibbonConfigurationInfo()
                    {
                        Descripcion = sSubMenu,
                        ItemType = 2, //Option menu
                        MenuOptionId = vIdOpcion,
                        ParentId = vIdRibbon,
                        ProgramCode = TellMeCore.Properties.Resources.ProgramName
                    };

                    vItemRibbon = vCLSRibbonConfiguration.InsertChild(vRibbonConfigInfo);
                }
                #endregion Reportes
            }
        }

        private void VerifyDefaultReports()
        {
            CLS_ReportsBAL vCLSReportsBAL = new CLS_ReportsBAL();

            vCLSReportsBAL.GetOrCreateHistoricoVariables();
        }


        /// <summary>
        /// Writes the embedded background as PNG into the process's current directory only when no
        /// file of that name is there, so an existing file is kept. The full path is passed to
        /// CLS_ClientConfiguration on every run, and it depends on the working directory at install
        /// time.
        /// </summary>
        private void InstallBackgroundImage()
        {
            string vBackgroundImageName = "TellMeBackground.png";
            string vPath = Path.Combine(System.Environment.CurrentDirectory, vBackgroundImageName);
            try
            {
                //Verificar si existe el archivo.
                if (!File.Exists(vPath))
                {
                    byte[] vBytes = CLS_Image.ConvertImageToByteArray(TellMeCore.Properties.Resources.TellMeBackground, System.Drawing.Imaging.ImageFormat.Png);
                    CLS_FileAccess.WriteFile(vPath, vBytes);
                }

                //Verificar si la imagen de fondo ya existe en la configuración.

                CLS_ClientConfiguration vCLSClientConfiguracion = new CLS_ClientConfiguration();
                vCLSClientConfiguracion.InstallBackgroundImage(vPath);

            }
            catch (Exception ex)
            {
                // Adds this step's name; ExecuteAssemblyBookStructure adds its own prefix on top.
                throw new Exception(string.Format("InstallBackgroundImage: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Deletes any ParametrosTellMe.xml in the current directory and creates the file again.
        /// Every exception is swallowed, so a caller cannot tell whether the file exists
        /// afterwards.
        /// </summary>
        public void CreateXMLParameters()
        {
            try
            {
                string vPathParametersFile = string.Format(@"{0}\ParametrosTellMe.xml", System.Environment.CurrentDirectory);

                if (File.Exists(vPathParametersFile))
                {
                    File.Delete(vPathParametersFile);
                }

                // Opening the writer creates the file, and closing it at once leaves it with
                // nothing written.
                StreamWriter vSWFileStream = new StreamWriter(vPathParametersFile);
                vSWFileStream.Close();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Ensures the group with code "GRUPO TELLME", the system entry "ETELLME", and three
        /// permissions numbered 0 to 2 under that system. The group and the system are created only
        /// when their lookups come back empty.
        /// </summary>
        private void VerifyGroupAndPermissions()
        {
            try
            {
                var vGrupoEjecutivosVentas = CLS_GROUP.GetGroupByCode_("GRUPO TELLME");
                if (vGrupoEjecutivosVentas == null)
                {
                    vGrupoEjecutivosVentas = new CLS_GROUP()
                    {
                        Clave = "GRUPO TELLME",
                        Descripcion = "GRUPO PARA USUARIOS DE LA APP TELLME"
                    };
                    ((CLS_ELEMENTO)vGrupoEjecutivosVentas).Nivel = 1;
                    // Only a negative result counts as failure; zero or a positive result
                    // continues.
                    if (vGrupoEjecutivosVentas.Insert() < 0)
                    {
                        throw new Exception("[ERROR]: No se pudo crear el grupo TELLME");
                    }
                }
                CLS_System vCLSSystem = new CLS_System();

                CLS_SystemInfo vETellMe = vCLSSystem.GetEntityObject("ETELLME");

                int vIdSystemTM = 0;

                // A record whose Id is 0 or less is treated as absent, and a new one is saved.
                if (vETellMe == null || vETellMe.Id <= 0)
                {
                    CLS_SystemInfo vSystemConfig = new CLS_SystemInfo()
                    {
                        Code = "ETELLME",
                        Description = "TELLME",
                    };
                    vIdSystemTM = vCLSSystem.Save(vSystemConfig);
                }
                else
                    vIdSystemTM = vETellMe.Id;


                // If Save returns 0 or less, the permissions are skipped without an error.
                if (vIdSystemTM > 0)
                {
                    CLS_Permission vCLSPermission = new CLS_Permission();

                    // The second argument numbers the permission within the system. The three
                    // calls use 0, 1 and 2, and each passes false.
                    vCLSPermission.CreateSystemPermission(vIdSystemTM, 0, "Permitir configurar permisos de variable", false);

                    vCLSPermission.CreateSystemPermission(vIdSystemTM, 1, "Uso de Notificaciones por SMS", false);

                    vCLSPermission.CreateSystemPermission(vIdSystemTM, 2, "Uso de Notificaciones por Whastapp", false);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("VerifyGroupAndPermissions: {0}", ex.Message));
            }
        }

        private void SaveProductVersion()
        {
            try
            {
                CLS_ConfiguracionBAL vCLSConfiguracionBAL = new CLS_ConfiguracionBAL();

                var vEntityConfiguracion = vCLSConfiguracionBAL.GetDefaultEntityObject();

                if (vEntityConfiguracion != null)
                {
                    string vProductVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

                    vEntityConfiguracion.ProductVersion = vProductVersion;

                    vCLSConfiguracionBAL.Save(vEntityConfiguracion);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("SaveProductVersion: {0}", ex.Message));
            }
        }

        private void CreateIndex()
        {
            try
            {
                // Runs the whole TellMe_Indices resource as a single command text against
                // CONFIG.SystemConnectionString.
                string vSql = Properties.Resources.TellMe_Indices.ToString();
                SqlHelper.ExecuteNonQuery(vSql, CONFIG.SystemConnectionString);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("CreateIndex: {0}", ex.Message));
            }
        }

        private void VerifyDefaultStoredProcedures()
        {
            try
            {
                CLS_ConfiguracionBAL vCLSConfiguracionBAL = new CLS_ConfiguracionBAL();

                vCLSConfiguracionBAL.VerifyCleanLogsProcedure();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("VerifyDefaultStoredProcedures: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns the Id of the first entry in Menus whose OptionName equals
        /// MenuConfig.OptionName, with ordinal comparison and regardless of parent. A new item is
        /// created only when nothing matches or Menus is null.
        /// </summary>
        public int CreateMenuItem(CLS_MENU MenuBAL, List<CLS_MenuInfo> Menus, CLS_MenuInfo MenuConfig, CLS_MenuOptionInfo OptionConfig)
        {
            if (Menus != null)
            {
                var vExistItem = Menus.Find(x => x.OptionName == MenuConfig.OptionName);

                if (vExistItem != null)
                {
                    return vExistItem.Id;
                }
            }
            return MenuBAL.CreateMenuItem(MenuConfig, OptionConfig);
        }


        /// <summary>
        /// Same lookup keyed by Caption. A caption already used anywhere in Menus, under any
        /// parent, returns that item's Id instead of creating one under ParentId.
        /// </summary>
        public int CreateMenuItem(   CLS_MENU MenuBAL, List<CLS_MenuInfo> Menus, int ParentId, 
                                        string Caption, string Description, string ProgramCode)
        {
            if (Menus != null)
            {
                var vExistItem = Menus.Find(x => x.OptionName == Caption);

                if (vExistItem != null)
                {
                    return vExistItem.Id;
                }
            }
             return MenuBAL.CreateMenuItem(ParentId, Caption, Description, ProgramCode);
        }



        /// <summary>
        /// Variant for an option bound to an option Id rather than an executable; the caption match
        /// works the same way.
        /// </summary>
        public int CreateMenuOption(CLS_MENU MenuBAL, List<CLS_MenuInfo> Menus, int ParentId, 
                                                string Caption, string Description, string OptionType, int OptionId, 
                                                byte[] Icon, string UrlDocumentation, string ProgramCode)
        {
            if (Menus != null)
            {
                var vExistItem = Menus.Find(x => x.OptionName == Caption);

                if (vExistItem != null)
                {
                    return vExistItem.Id;
                }
            }
            return MenuBAL.CreateMenuOption(ParentId, Caption, Description, OptionType, 
                                                    OptionId, Icon, UrlDocumentation, ProgramCode);
        }

        /// <summary>
        /// Variant used by VerifyMenu, where the option launches AssemblyPath with Parameters. With
        /// a null list every call creates an option; with a list, an existing caption returns its
        /// Id and nothing is created.
        /// </summary>
        public int CreateMenuOption(CLS_MENU MenuBAL, List<CLS_MenuInfo> Menus, int ParentId, 
                                        string Caption, string Description, string OptionType, 
                                        string AssemblyPath, string Parameters, byte[] Icon, 
                                        string UrlDocumentacion, string ProgramCode)
        {
            if (Menus != null)
            {
                var vExistItem = Menus.Find(x => x.OptionName == Caption);

                if (vExistItem != null)
                {
                    return vExistItem.Id;
                }
            }
            return MenuBAL.CreateMenuOption(ParentId, Caption, Description, OptionType, AssemblyPath, 
                                                Parameters, Icon, UrlDocumentacion, ProgramCode);
        }
    }
}
