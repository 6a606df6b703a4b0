/*
 * Passes a user's menu and favorites requests straight to DataLayer.CLS_Menu_DAL, creating a new
 * instance on every call and returning its result unchanged. Any exception is rethrown as a plain
 * Exception whose message is the method name plus the original message, for example "getMenus: "
 * followed by that message; the original exception is not attached.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace BussinesLayer
{
    public class CLS_Menu_BAL
    {
        public CLS_Menu_BAL() { }

        public List<EntityObjects.CLS_MenuItem> getMenus(string user)
        {
            try
            {
                return new DataLayer.CLS_Menu_DAL().getMenus(user);
            }
            catch (Exception ex)
            {
                throw new Exception($"getMenus: {ex.Message}");
            }
        }

        public string getFavorites(string user)
        {
            try
            {
                return new DataLayer.CLS_Menu_DAL().getFavoritos(user);
            }
            catch (Exception ex)
            {
                throw new Exception($"getFavorites: {ex.Message}");
            }
        }

        /// <summary>
        /// The data string and the string returned are passed through with no checks here.
        /// </summary>
        public string updateFavorites(string user, string data)
        {
            try
            {
                return new DataLayer.CLS_Menu_DAL().updateFavoritos(user, data);
            }
            catch (Exception ex)
            {
                throw new Exception($"updateFavorites: {ex.Message}");
            }
        }
    }
}
