// The namespace of Steam's enums, which 008's authenticator page imports but does not use: declared here so that
// the import resolves while the library holds none of them (drop this once LANBEREX.SteamClient.Enums has a type).
namespace LANBEREX.SteamClient.Enums;
