using DataLayer;
using System;
using System.Collections.Generic;
using EntityObjects;
using Newtonsoft.Json.Linq;

namespace BussinesLayer
{
	/// <summary>
	/// Each call opens a new CLS_Ebook_DAL, so nothing is kept between calls. Errors come back as a
	/// new Exception that keeps only the original message, prefixed with the method name.
	/// </summary>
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
                // Num_Doc is fixed at 0, so this always adds a new document and never updates one.
                return ebookDAL.Save(BookId, 0, User, Data);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("InsertDocumentInBook: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Grabar Document en Book: lo agrega o, con <paramref name="Num_Doc"/> mayor a cero, lo actualiza
        /// </summary>
        /// <param name="BookId">Id del Book</param>
        /// <param name="Num_Doc">Folio del documento a actualizar; 0 para agregar uno nuevo</param>
        /// <param name="User">Iniciales del usuario que captura</param>
        /// <param name="Data">Campos del documento: "Campo=valor|Campo=valor"</param>
        /// <returns>Folio (NUM_DOC) del documento grabado</returns>
        public int SaveDocumentInBook(int BookId, int Num_Doc, string User, string Data)
        {
            try
            {
                CLS_Ebook_DAL ebookDAL = new CLS_Ebook_DAL();
                // This is the same DAL call as InsertDocumentInBook: a positive Num_Doc updates
                // that folio, and 0 adds a new one.
                return ebookDAL.Save(BookId, Num_Doc, User, Data);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("SaveDocumentInBook: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Obtener un Document del Book
        /// </summary>
        /// <param name="BookId">Id del Book</param>
        /// <param name="Num_Doc">Folio del documento</param>
        /// <returns>Objeto JSON con los campos del documento; null si no existe</returns>
        public JObject GetBookDocument(int BookId, int Num_Doc)
        {
            try
            {
                CLS_Ebook_DAL ebookDAL = new CLS_Ebook_DAL();
                // Callers must tell a null result, meaning no such document, apart from a thrown
                // error.
                return ebookDAL.GetDocument(BookId, Num_Doc);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetBookDocument: {0}", ex.Message));
            }
        }
    }
}
