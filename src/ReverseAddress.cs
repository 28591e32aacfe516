/*
 * Looks up each input row's address through the API client and gathers every location returned
 * into a new list, built by Utilitaires.DumpLocation. Rows whose lookup fails are flagged invalid
 * on the caller's list and add nothing to the output.
 */
using System;
using System.Collections.Generic;
using ProApiLibrary.Api.Clients;
using ProApiLibrary.Api.Queries;
using ProApiLibrary.Api.Responses;
using ProApiLibrary.Data.Entities;
using UtilitairesLibrary;
using UtilitairesLibrary.Entities;

namespace ReverseAddress
{
    public class ReverseAddress
    {
        public List<ExcelPhoneLocation> FetchPhoneFromLocation(List<ExcelPhoneLocation> lstPhoneLocation, string apiKey)
        {
            var lstResult = new List<ExcelPhoneLocation>();
            // One client, built from the key, serves every row in the loop.
            var client = new Client(apiKey);
            foreach(var phoneLocation in lstPhoneLocation)
            {
                try
                {
                    var queryLocation = new LocationQuery(phoneLocation.LocationDepth1.AdressLine1,phoneLocation.LocationDepth1.AdressLine2,phoneLocation.LocationDepth1.City,phoneLocation.LocationDepth1.Province,phoneLocation.LocationDepth1.PostalCode);              
                    var locationResponse = client.FindLocations(queryLocation);
                    if (locationResponse != null && locationResponse.IsSuccess)
                    {
                        // Each result becomes a separate new row, so one address can give several
                        // rows or none, with no link back to its input.
                        foreach (ILocation locationEntity in locationResponse.Results)
                        {
                            var entityObtained = new ExcelPhoneLocation();
                            Utilitaires.DumpLocation(locationEntity, entityObtained, 3, 0);
                            lstResult.Add(entityObtained);
                        }
                    }
                    else
                    {
                        phoneLocation.IsValid = false;
                    }
                    
                }
                catch (Exception)
                {
                    // Any exception, such as a null LocationDepth1, flags only this row, and the
                    // loop moves to the next one.
                    phoneLocation.IsValid = false;
                }
            }
            // The invalid flags are set on the caller's input rows, not on this list.
            return lstResult;
        }
    }
}
