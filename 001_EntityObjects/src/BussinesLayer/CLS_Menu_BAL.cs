/*
 * Business-layer pass-through for menus and favorites. Each method creates a new
 * DataLayer.CLS_Menu_DAL, forwards the user (and data, for updates) to it, and returns its result
 * unchanged. On failure it throws a new Exception whose message is the method name plus the
 * original message; the original exception is not attached as the inner exception.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace BussinesLayer
{
    public class CLS_Menu_BAL
    {
        public CLS_Menu_BAL()
        {
        }

        public List<EntityObjects.CLS_MenuItem> getMenus(string user)
        {
            try
            {
                DataLayer.CLS_Menu_DAL obj = new DataLayer.CLS_Menu_DAL();
                return obj.getMenus(user);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("getMenus: {0}", ex.Message));
            }
        }

        public string getFavorites(string user)
        {
            try
            {
                DataLayer.CLS_Menu_DAL obj = new DataLayer.CLS_Menu_DAL();
                return obj.getFavoritos(user);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("getFavorites: {0}", ex.Message));
            }
        }

        /// <summary>
        /// The string result is whatever updateFavoritos returns. The data argument is not checked
        /// or parsed at this layer.
        /// </summary>
        public string updateFavorites(string user, string data)
        {
            try
            {
                DataLayer.CLS_Menu_DAL obj = new DataLayer.CLS_Menu_DAL();
                return obj.updateFavoritos(user, data);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("updateFavorites: {0}", ex.Message));
            }
        }
    }
}
