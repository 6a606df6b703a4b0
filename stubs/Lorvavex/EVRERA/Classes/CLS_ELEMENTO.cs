// Stand-in for the maker's framework (LORVAVEX.EVRERA): the base of the platform's access elements.
namespace LORVAVEX.EVRERA.Classes
{
    public class CLS_ELEMENTO
    {
        public int Nivel { get; set; }
    }
}
