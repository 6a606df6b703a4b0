// Stand-in for the maker's framework (LORVAVEX.EVRERA): reads a JSON text into an object of the type
// given (Newtonsoft.Json).
using System;
using Newtonsoft.Json;

namespace LORVAVEX.EVRERA.BusinessLayer
{
    public static class CLS_Json
    {
        /// <summary>
        /// El objeto del tipo indicado que describe el texto JSON.
        /// </summary>
        public static object DeserializeObject(string Json, Type ObjectType)
        {
            try
            {
                return JsonConvert.DeserializeObject(Json, ObjectType);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("DeserializeObject: {0}", ex.Message));
            }
        }
    }
}
