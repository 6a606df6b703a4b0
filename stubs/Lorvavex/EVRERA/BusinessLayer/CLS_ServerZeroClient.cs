// Part of the stand-in for the maker's framework (LORVAVEX.EVRERA): the client side of Server Zero,
// the maker's server, which is not rebuilt. What remains is the answer a module gives to a request
// from it (Response: whether it went well, a description and the data as DataSet XML) and the request
// a system sends to a module (Request: a description and the data as DataSet XML).
namespace LORVAVEX.EVRERA.BusinessLayer
{
    public class CLS_ServerZeroClient
    {
        public enum eStatus { Ready, Connected, Error, Monitoring }

        public class Response
        {
            public bool OK { get; set; }
            public string Description { get; set; }
            public string Data { get; set; }
        }

        public class Request
        {
            public string Description { get; set; }
            public string Data { get; set; }
        }
    }
}
