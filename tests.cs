/*
 * Checks how the lookup turns queried locations into result records and how it flags records it
 * cannot query.
 */
#:project src
#:package xunit.v3@3.2.2
using UtilitairesLibrary.Entities;
using Xunit;

public class ReverseAddressTests
{
    [Fact]
    public void FetchPhoneFromLocationReturnsEachLocationFound()
    {
        var found = new ExcelPhoneLocation { LocationDepth1 = new Location("1 Main St", null, null, null, null) };
        var missing = new ExcelPhoneLocation { LocationDepth1 = new Location("9 Elm St", null, null, null, null) };
        var empty = new ExcelPhoneLocation();
        var reverseAddress = new ReverseAddress.ReverseAddress();
        var result = reverseAddress.FetchPhoneFromLocation([empty, found, missing], "KEY");
        // The single query for "1 Main St" expects two phones, so each directory match becomes its
        // own record, in order.
        Assert.Equal(new[] { "555-0101", "555-0102" }, result.ConvertAll(record => record.Phone));
        Assert.Equal("Apt 2", result[1].LocationDepth1.AdressLine2);
        // A record without any location is marked invalid, while one that simply matches nothing
        // stays valid.
        Assert.False(empty.IsValid);
        Assert.True(missing.IsValid);
        // An empty key yields no results and marks the queried record invalid.
        Assert.Empty(reverseAddress.FetchPhoneFromLocation([found], ""));
        Assert.False(found.IsValid);
    }
}
