using DataLayer;
using System;
using System.Collections.Generic;
using EntityObjects;

namespace BussinesLayer
{
	public class CLS_Ebook_BAL
	{
        /// <summary>
        /// Obtener los campos de un Book
        /// </summary>
        /// <param name="BookId">ID del Book</param>
        /// <returns>Lista de CLS_BookFieldInfo con los campos del Book solicitado</returns>
        public List<CLS_BookFieldInfo> GetBookFields(int BookId)
        {
            try
            {
                CLS_Ebook_DAL ebookDAL = new CLS_Ebook_DAL();
                return ebookDAL.GetBookFields(BookId);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetBookFields: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Grabar Document en Book
        /// </summary>
        /// <param name="BookId">Id del Book</param>
        /// <param name="User">Login de usuario generador</param>
        /// <param name="Data">DataObject con la informacion del Document</param>
        /// <returns>ID del CLS_Valor tipo Book que se acaba de grabar en la liga de usuario <paramref name="User"/></returns>
        public int InsertDocumentInBook(int BookId, string User, string Data)
        {
            try
            {
                CLS_Ebook_DAL ebookDAL = new CLS_Ebook_DAL();
                return ebookDAL.Insert(BookId, User, Data);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("InsertDocumentInBook: {0}", ex.Message));
            }
        }
    }
}
