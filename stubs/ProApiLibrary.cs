// Stands in for the Pro API client library and its lookup service, which can't be had here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ProApiLibrary.Api.Queries;
using ProApiLibrary.Api.Responses;
using ProApiLibrary.Data.Entities;

namespace ProApiLibrary.Data.Entities
{
    public interface ILocation
    {
        // Address line 1, address line 2, city, province, postal code, phone.
        string[] Fields { get; }
    }
}

namespace ProApiLibrary.Api.Queries
{
    public class LocationQuery(params string[] fields) : ILocation
    {
        public string[] Fields => fields;
    }
}

namespace ProApiLibrary.Api.Responses
{
    public record Response(bool IsSuccess, List<ILocation> Results);
}

namespace ProApiLibrary.Api.Clients
{
    public class Client(string apiKey)
    {
        public Response FindLocations(LocationQuery query)
        {
            return string.IsNullOrEmpty(apiKey) ? new Response(false, null) : new Response(true, File.ReadLines(Path.Combine(AppContext.BaseDirectory, "directory.csv"))
                .Select(line => new LocationQuery(line.Split(',')))
                .Where(row => query.Fields.Zip(row.Fields).All(pair => string.IsNullOrEmpty(pair.First) || pair.First.Equals(pair.Second, StringComparison.OrdinalIgnoreCase)))
                .ToList<ILocation>());
        }
    }
}
