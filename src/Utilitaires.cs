/*
 * Copies a lookup result into a spreadsheet-style record: DumpLocation reads an ILocation's
 * positional fields, the first five becoming the address and the sixth the phone.
 */
using ProApiLibrary.Data.Entities;
using UtilitairesLibrary.Entities;

namespace UtilitairesLibrary
{
    public static class Utilitaires
    {
        public static void DumpLocation(ILocation location, ExcelPhoneLocation entity, int depth, int level)
        {
            // At least six entries are required; a shorter array throws IndexOutOfRangeException.
            var fields = location.Fields;
            entity.LocationDepth1 = new Location(fields[0], fields[1], fields[2], fields[3], fields[4]);
            entity.Phone = fields[5];
        }
    }
}

namespace UtilitairesLibrary.Entities
{
    public record Location(string AdressLine1, string AdressLine2, string City, string Province, string PostalCode);

    public class ExcelPhoneLocation
    {
        public Location LocationDepth1 { get; set; }
        public string Phone { get; set; }
        public bool IsValid { get; set; } = true;
    }
}
