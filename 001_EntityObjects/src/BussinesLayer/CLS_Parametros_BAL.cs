/*
 * Builds the parameter list shown for a notification and also forwards the plain parameter list
 * query. GetParametersNotification loads the notification, then its alert and its log (bitacora)
 * record. It copies every log parameter into a CLS_NotifParametroInfo with Mostrar false. It then
 * sets Mostrar on those whose name equals one of the alert template's five ExtraData fields.
 * Parameters come out in the log's order whether or not a template exists.
 */
using DataLayer;
using EntityObjects;
using System;
using System.Collections.Generic;
using TellMeCore.BusinessLayer;

namespace BussinesLayer
{
    public class CLS_Parametros_BAL
    {
        /// <summary>
        /// Obtiene la lista de parametros
        /// </summary>
        /// <returns>List de CLS_ParametrosInfo del sistema</returns>
        public List<CLS_ParametrosInfo> getParameters()
        {
            try
            {
                CLS_Parametros_DAL parametrosDAL = new CLS_Parametros_DAL();
                return parametrosDAL.getParametros();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("getParameters: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Regresa la lista de alertas que se tienen que mostrar
        /// </summary>
        /// <param name="IdNotificacion"></param>
        /// <returns></returns>
        public List<CLS_NotifParametroInfo> GetParametersNotification (int IdNotificacion)
        {
            try
            {
                // The notification supplies both keys used below: IdAlerta for the alert and
                // template, and IdBitacora for the parameter values.
                TellMeCore.BusinessLayer.CLS_Notificacion_BAL notificacionBAL = new TellMeCore.BusinessLayer.CLS_Notificacion_BAL();
                TellMeCore.EntityObjects.CLS_NotificacionInfo notifInfo = notificacionBAL.GetEntityObject(IdNotificacion);
                int idAlerta = notifInfo.IdAlerta;
                int idBitacora = notifInfo.IdBitacora;
               
                TellMeCore.BusinessLayer.CLS_Alerta_BAL alertaBAL = new TellMeCore.BusinessLayer.CLS_Alerta_BAL();
                TellMeCore.EntityObjects.CLS_AlertaInfo Alerta = alertaBAL.GetEntityObject(idAlerta);

                TellMeCore.BusinessLayer.CLS_Bitacora_BAL Bitacora_BAL = new TellMeCore.BusinessLayer.CLS_Bitacora_BAL();
                TellMeCore.EntityObjects.CLS_BitacoraInfo Bitacora = Bitacora_BAL.GetEntityObject(idBitacora);


                List<CLS_NotifParametroInfo> ParametrosList = new List<CLS_NotifParametroInfo>();

                // Every parameter starts hidden, so with no template or no matching names the
                // whole list comes back with Mostrar false.
                Bitacora.Parametros.ForEach(x =>
                {
                    ParametrosList.Add(new CLS_NotifParametroInfo() { Nombre = x.Nombre, Valor = x.Valor, Mostrar = false });
                });
             
               
                // Only an existing alert with IdTemplate above zero can mark parameters as shown;
                // the same rule applies in GetAttachmentsNotification.
                if (Alerta != null && Alerta.IdTemplate > 0)
                {
                    TellMeCore.EntityObjects.CLS_NotificacionTemplateInfo Template = new TellMeCore.BusinessLayer.CLS_NotificacionTemplate_BAL().GetEntityObject(Alerta.IdTemplate);

                    if (Template != null)
                    {
                        if (!string.IsNullOrEmpty(Template.ExtraData1))
                        {
                            // Find uses exact, case-sensitive string equality and returns the
                            // first match. With ExtraData1 "Presion" and parameters [Temperatura,
                            // Presion], only Presion gets Mostrar true, and a second parameter
                            // also named Presion stays false.
                            var ExtraData_1 = ParametrosList.Find(x => x.Nombre == Template.ExtraData1);
                         
                            if (ExtraData_1 != null)
                            {
                                ExtraData_1.Mostrar = true;
                            }
                        }

                        // The next four blocks repeat the ExtraData1 check for fields 2 to 5. An
                        // empty field is skipped, and two fields naming the same parameter just
                        // set it true twice.
                        if (!string.IsNullOrEmpty(Template.ExtraData2))
                        {
                            var ExtraData_2 = ParametrosList.Find(x => x.Nombre == Template.ExtraData2);

                            if (ExtraData_2 != null)
                            {
                                ExtraData_2.Mostrar = true;
                            }
                        }

                        if (!string.IsNullOrEmpty(Template.ExtraData3))
                        {
                            var ExtraData_3 = ParametrosList.Find(x => x.Nombre == Template.ExtraData3);

                            if (ExtraData_3 != null)
                            {
                                ExtraData_3.Mostrar = true;
                            }
                        }

                        if (!string.IsNullOrEmpty(Template.ExtraData4))
                        {
                            var ExtraData_4 = ParametrosList.Find(x => x.Nombre == Template.ExtraData4);

                            if (ExtraData_4 != null)
                            {
                                ExtraData_4.Mostrar = true;
                            }
                        }

                        if (!string.IsNullOrEmpty(Template.ExtraData5))
                        {
                            var ExtraData_5 = ParametrosList.Find(x => x.Nombre == Template.ExtraData5);

                            if (ExtraData_5 != null)
                            {
                                ExtraData_5.Mostrar = true;
                            }
                        }


                    }

                }

                // The list is returned in the same order as Bitacora.Parametros; only Mostrar
                // differs between parameters.
                return ParametrosList;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetParametersNotification: {0}", ex.Message));
            }
        }
    }
}
