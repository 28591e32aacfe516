/*
 * Passes the first argument to the lookup alongside one location per remaining argument, then
 * prints each returned record's two address lines and phone.
 */
#:project src
using System;
using System.Linq;
using UtilitairesLibrary.Entities;

var addresses = args.Skip(1).Select(line => new ExcelPhoneLocation { LocationDepth1 = new Location(line, null, null, null, null) }).ToList();
foreach (var record in new ReverseAddress.ReverseAddress().FetchPhoneFromLocation(addresses, args[0]))
{
    Console.WriteLine($"{record.LocationDepth1.AdressLine1}, {record.LocationDepth1.AdressLine2}: {record.Phone}");
}
