// Does the MS.Services host's part: makes the provider that the first argument names,
// asks it for the user name in the second and prints what comes back.
using System;
using System.Collections;
using MS.Services;
using MSCredentialProvider;

MSCredentialInfoProvider provider = args[0] == "applicant" ? new MSApplicantCredential() : new MSCustomerCredential();
foreach (DictionaryEntry entry in provider.Data(args[1], null, null, "Security"))
    Console.WriteLine(entry.Key + " = " + entry.Value);
