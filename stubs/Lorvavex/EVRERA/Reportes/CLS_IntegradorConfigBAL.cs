// Part of the stand-in for the maker's framework (LORVAVEX.EVRERA): the business object of the
// report integrator's configurations (menu targets beside books, subsets and reports). The
// installer (ChkTellMe) only creates one while it builds its menu, so the stand-in holds nothing
// more. It is the type that gives ChkTellMe's "using LORVAVEX.EVRERA.Reportes" its namespace.
namespace LORVAVEX.EVRERA.Reportes
{
    public class CLS_IntegradorConfigBAL
    {
    }
}
