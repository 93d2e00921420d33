/*
 * xUnit facts call both providers' Data with fixed user names and the database name "Security".
 * They check one returned field for each provider, the ApplicationException message each gives for
 * an unknown name, and that one customer name gives InvalidCastException.
 */
using System;
using MSCredentialProvider;
using Xunit;

public class CredentialTests
{
    [Fact]
    public void CustomerLookupReturnsCustomerID()
    {
        // Data returns a StringDictionary, so the ID is compared as the string "7", not a number.
        Assert.Equal("7", new MSCustomerCredential().Data("alice", null, null, "Security")["CustomerID"]);
    }

    [Fact]
    public void ApplicantLookupReturnsUserID()
    {
        Assert.Equal("12", new MSApplicantCredential().Data("bob", null, null, "Security")["UserID"]);
    }

    [Fact]
    public void UnknownNameThrowsWithMessage()
    {
        Assert.Equal("Wrong customer", Assert.Throws<ApplicationException>(() => new MSCustomerCredential().Data("nobody", null, null, "Security")).Message);
        Assert.Equal("Wrong user", Assert.Throws<ApplicationException>(() => new MSApplicantCredential().Data("nobody", null, null, "Security")).Message);
    }

    [Fact]
    public void NullNumberThrows()
    {
        Assert.Throws<InvalidCastException>(() => new MSCustomerCredential().Data("carol", null, null, "Security"));
    }
}
