/*
 * Checks the generated Steam protobuf types: a credentials login request survives a binary round
 * trip, and the auth schema descriptor links to its CLR class, its imported option extensions and
 * its JSON text form.
 */
using Google.Protobuf;
using Google.Protobuf.Reflection;
using LANBEREX.SteamClient.Models;

namespace LANBEREX.SteamClient.Tests;

public class SteamMessagesTests
{
    [Fact]
    public void CredentialsLoginRequestRoundTrips()
    {
        var request = new CAuthentication_BeginAuthSessionViaCredentials_Request
        {
            AccountName = "user",
            EncryptedPassword = "cGFzcw==",
            EncryptionTimestamp = 1700000000,
            PlatformType = EAuthTokenPlatformType.KEauthTokenPlatformTypeMobileApp,
            Persistence = ESessionPersistence.KEsessionPersistenceEphemeral,
            DeviceDetails = new CAuthentication_DeviceDetails { DeviceFriendlyName = "phone", OsType = -500 },
        };

        // The request is serialized to bytes and parsed back, and the equality check compares
        // every field, including the nested device details.
        var parsed = CAuthentication_BeginAuthSessionViaCredentials_Request.Parser.ParseFrom(request.ToByteArray());

        Assert.Equal(request, parsed);
    }

    [Fact]
    public void AuthSchemaBuildsWithItsImports()
    {
        var rsaKey = SteammessagesAuthSteamclientReflection.Descriptor
            .FindTypeByName<MessageDescriptor>("CAuthentication_GetPasswordRSAPublicKey_Response");

        Assert.Equal(typeof(CAuthentication_GetPasswordRSAPublicKey_Response), rsaKey.ClrType);
        // The description is a field-option extension from the unified base schema, so it is read
        // through that import.
        Assert.Equal("the public key modulus",
            rsaKey.FindFieldByName("publickey_mod").GetOptions().GetExtension(SteammessagesUnifiedBaseSteamclientExtensions.Description));
        // ToString writes protobuf JSON, so field names are lowerCamelCase and the 64-bit
        // timestamp appears as a quoted string.
        Assert.Equal("{ \"publickeyMod\": \"ab\", \"timestamp\": \"1\" }",
            new CAuthentication_GetPasswordRSAPublicKey_Response { PublickeyMod = "ab", Timestamp = 1 }.ToString());
    }
}
