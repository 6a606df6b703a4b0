using DataLayer;
using System;
using System.Collections.Generic;
using System.Data;
using EntityObjects;

namespace BussinesLayer
{
    /// <summary>
    /// Thin wrapper over CLS_Alertas_DAL and the rule services. Every failure is rethrown as a new
    /// Exception that keeps only the original message, prefixed with a method name.
    /// </summary>
    public class CLS_Alertas_BAL
    {
        public List<CLS_AlertasInfo> GetAlerts(string User)
        {
            try
            {
                CLS_Alertas_DAL alertas = new CLS_Alertas_DAL();
                return alertas.GetAlertas(User);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetAlertas: {0}", ex.Message));
            }
        }

        public DataTable GetAlertWithNotification(string IdAlerta)
        {
            try
            {
                CLS_Alertas_DAL alertas = new CLS_Alertas_DAL();
                return alertas.GetAlertasWithNotification(IdAlerta);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetAlertas: {0}", ex.Message));
            }
        }

        public int ModifyAlert(string data)
        {
            try
            {
                //Validacion de los datos
                if (string.IsNullOrEmpty(data))
                {
                    throw new Exception("Datos recibidos de regla vacios.");
                }

                // The as cast yields null when the JSON does not produce a CLS_AlertasInfo, and
                // reading alerta.Id then throws inside this try.
                EntityObjects.CLS_AlertasInfo alerta = LORVAVEX.EVRERA.BusinessLayer.CLS_Json.DeserializeObject(data, typeof(EntityObjects.CLS_AlertasInfo)) as EntityObjects.CLS_AlertasInfo;
                
                //Si el id de la regla es mayoy a cero
                //Se tiene que verificar primero si la regla es propia
                //Si la regla es propia se edita la regla
                //Si la regla no es suya se modifica la escalacion
                int IsOwnRule = alerta.Id > 0 ? (new CLS_Alertas_DAL()).OwnRule(alerta.Id, alerta.User) : 0;

                //Si es una regla ajena a el hara una modificacion de la escalacion
                if (IsOwnRule > 0)
                {
                    // A positive OwnRule result is taken as an escalation Id of someone else's
                    // rule, so only that escalation's active flag is saved and the rule stays
                    // untouched. Active counts as true only when it equals 1.
                    TellMeCore.EntityObjects.CLS_RuleEscalation escalacion = new TellMeCore.EntityObjects.CLS_RuleEscalation()
                    {
                        Id = IsOwnRule,
                        Activo = alerta.Active == 1 ? true : false,
                        IdRegla = alerta.Id
                    };

                    TellMeCore.BusinessLayer.CLS_RuleEscalation_BAL escalacionBAL = new TellMeCore.BusinessLayer.CLS_RuleEscalation_BAL();
                    return escalacionBAL.Save(escalacion);
                }
                //Si es una regla propia se edita la regla
                else
                {
                    //Creacion de Alerta
                    TellMeCore.EntityObjects.CLS_AlertaInfo alertaInfo = new TellMeCore.EntityObjects.CLS_AlertaInfo()
                    {
                        Id = alerta.Id,
                        Name = alerta.Name,
                        Description = alerta.Description,
                        Nivel = (TellMeCore.EntityObjects.CLS_AlertaInfo.Niveles)alerta.Nivel,
                        Status = (TellMeCore.EntityObjects.CLS_AlertaInfo.Estatus)alerta.Status,
                        User = alerta.User,
                        IdVariable = alerta.IdVariable,
                        Active = alerta.Active == 1 ? true : false,
                        Condiciones = alerta.Condiciones
                    };
                    // Id 0 saves a new rule and a positive Id edits it. Nivel and Status are cast
                    // straight to the enums, so an out-of-range number is not rejected here.
                    TellMeCore.BusinessLayer.CLS_Alerta_BAL alertaBAL = new TellMeCore.BusinessLayer.CLS_Alerta_BAL();

                    //Si el Id de la regla es menor a cero, la regla se esta eliminado
                    if (alertaInfo.Id < 0)
                    {
                        // A negative Id carries the rule to delete: -15 checks and logically
                        // deletes rule 15. A positive OwnRule result means the rule is not the
                        // user's, so deletion is refused.
                        if ((new CLS_Alertas_DAL()).OwnRule(alertaInfo.Id * -1, alertaInfo.User) > 0)
                        {
                            throw new Exception("La regla no pertenece al usuario.");
                        }
                        return alertaBAL.DeleteLogic((alertaInfo.Id * -1));
                    }
                    else
                    {
                       
                        return alertaBAL.Save(alertaInfo);

                    }
                }
                

            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("ModifyAlert: {0}", ex.Message));
            }
        }
    }
}
