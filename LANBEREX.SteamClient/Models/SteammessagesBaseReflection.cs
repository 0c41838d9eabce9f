#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace LANBEREX.SteamClient.Models {

  /// <summary>Holder for reflection information generated from steammessages_base.proto</summary>
  public static class SteammessagesBaseReflection {

    #region Descriptor
    /// <summary>File descriptor for steammessages_base.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the descriptor built in the static constructor. The runtime runs that constructor
      // before this getter is first used, so callers never see the field unset. If the constructor
      // threw, every later access throws TypeInitializationException instead of returning a value.
      get { return descriptor; }
    }
    /// <summary>
    /// Written only by the static constructor below and read only by Descriptor, so it holds one
    /// shared, lazily built instance that every caller receives.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs at most once, on first use of the class, and the runtime serializes it so concurrent
    /// first callers wait for it rather than race. The two steps must stay in this order because
    /// the bytes must exist before FromGeneratedCode can parse them. The field is assigned only
    /// after parsing succeeds, so a failure leaves no half-built descriptor visible through
    /// Descriptor.
    /// </summary>
    static SteammessagesBaseReflection() {
      // string.Concat rejoins the chunked literal into one Base64 text before decoding. The chunk
      // boundaries therefore carry no meaning, and chunks can be split or merged freely as long as
      // the characters stay in order. Convert.FromBase64String throws FormatException on any
      // character outside the Base64 alphabet or on bad padding. That exception escapes the static
      // constructor and surfaces as TypeInitializationException. The decoded bytes are a
      // serialized FileDescriptorProto and are read only by the library call below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChhzdGVhbW1lc3NhZ2VzX2Jhc2UucHJvdG8SCHR1dG9yaWFsGiBnb29nbGUt",
            "cHJvdG9idWYtZGVzY3JpcHRvci5wcm90byIxCg1DTXNnSVBBZGRyZXNzEgwK",
            "AnY0GAEgASgHSAASDAoCdjYYAiABKAxIAEIECgJpcCJbChNDTXNnSVBBZGRy",
            "ZXNzQnVja2V0EjQKE29yaWdpbmFsX2lwX2FkZHJlc3MYASABKAsyFy50dXRv",
            "cmlhbC5DTXNnSVBBZGRyZXNzEg4KBmJ1Y2tldBgCIAEoBiLyBQoSQ01zZ1By",
            "b3RvQnVmSGVhZGVyEg8KB3N0ZWFtaWQYASABKAYSGAoQY2xpZW50X3Nlc3Np",
            "b25pZBgCIAEoBRIVCg1yb3V0aW5nX2FwcGlkGAMgASgNEioKDGpvYmlkX3Nv",
            "dXJjZRgKIAEoBjoUMTg0NDY3NDQwNzM3MDk1NTE2MTUSKgoMam9iaWRfdGFy",
            "Z2V0GAsgASgGOhQxODQ0Njc0NDA3MzcwOTU1MTYxNRIXCg90YXJnZXRfam9i",
            "X25hbWUYDCABKAkSDwoHc2VxX251bRgYIAEoBRISCgdlcmVzdWx0GA0gASgF",
            "OgEyEhUKDWVycm9yX21lc3NhZ2UYDiABKAkSGgoSYXV0aF9hY2NvdW50X2Zs",
            "YWdzGBAgASgNEhQKDHRva2VuX3NvdXJjZRgWIAEoDRIbChNhZG1pbl9zcG9v",
            "ZmluZ191c2VyGBcgASgIEhoKD3RyYW5zcG9ydF9lcnJvchgRIAEoBToBMRIn",
            "CgltZXNzYWdlaWQYEiABKAQ6FDE4NDQ2NzQ0MDczNzA5NTUxNjE1EhoKEnB1",
            "Ymxpc2hlcl9ncm91cF9pZBgTIAEoDRINCgVzeXNpZBgUIAEoDRIRCgl0cmFj",
            "ZV90YWcYFSABKAQSFQoNd2ViYXBpX2tleV9pZBgZIAEoDRIfChdpc19mcm9t",
            "X2V4dGVybmFsX3NvdXJjZRgaIAEoCBIYChBmb3J3YXJkX3RvX3N5c2lkGBsg",
            "AygNEhAKCGNtX3N5c2lkGBwgASgNEhgKDWxhdW5jaGVyX3R5cGUYHyABKA06",
            "ATASEAoFcmVhbG0YICABKA06ATASFgoKdGltZW91dF9tcxghIAEoBToCLTES",
            "FAoMZGVidWdfc291cmNlGCIgASgJEiEKGWRlYnVnX3NvdXJjZV9zdHJpbmdf",
            "aW5kZXgYIyABKA0SEAoIdG9rZW5faWQYJCABKAQSDAoCaXAYDyABKA1IABIP",
            "CgVpcF92NhgdIAEoDEgAQgkKB2lwX2FkZHIiOAoJQ01zZ011bHRpEhUKDXNp",
            "emVfdW56aXBwZWQYASABKA0SFAoMbWVzc2FnZV9ib2R5GAIgASgMIisKE0NN",
            "c2dQcm90b2J1ZldyYXBwZWQSFAoMbWVzc2FnZV9ib2R5GAEgASgMIo8BCg5D",
            "TXNnQXV0aFRpY2tldBIOCgZlc3RhdGUYASABKA0SEgoHZXJlc3VsdBgCIAEo",
            "DToBMhIPCgdzdGVhbWlkGAMgASgGEg4KBmdhbWVpZBgEIAEoBhIUCgxoX3N0",
            "ZWFtX3BpcGUYBSABKA0SEgoKdGlja2V0X2NyYxgGIAEoDRIOCgZ0aWNrZXQY",
            "ByABKAwiiQIKFENDRERCQXBwRGV0YWlsQ29tbW9uEg0KBWFwcGlkGAEgASgN",
            "EgwKBG5hbWUYAiABKAkSDAoEaWNvbhgDIAEoCRIMCgR0b29sGAYgASgIEgwK",
            "BGRlbW8YByABKAgSDQoFbWVkaWEYCCABKAgSHwoXY29tbXVuaXR5X3Zpc2li",
            "bGVfc3RhdHMYCSABKAgSFQoNZnJpZW5kbHlfbmFtZRgKIAEoCRITCgtwcm9w",
            "YWdhdGlvbhgLIAEoCRIZChFoYXNfYWR1bHRfY29udGVudBgMIAEoCBIhChlp",
            "c192aXNpYmxlX2luX3N0ZWFtX2NoaW5hGA0gASgIEhAKCGFwcF90eXBlGA4g",
            "ASgNIrMDCg1DTXNnQXBwUmlnaHRzEhEKCWVkaXRfaW5mbxgBIAEoCBIPCgdw",
            "dWJsaXNoGAIgASgIEhcKD3ZpZXdfZXJyb3JfZGF0YRgDIAEoCBIQCghkb3du",
            "bG9hZBgEIAEoCBIVCg11cGxvYWRfY2RrZXlzGAUgASgIEhcKD2dlbmVyYXRl",
            "X2Nka2V5cxgGIAEoCBIXCg92aWV3X2ZpbmFuY2lhbHMYByABKAgSEgoKbWFu",
            "YWdlX2NlZxgIIAEoCBIWCg5tYW5hZ2Vfc2lnbmluZxgJIAEoCBIVCg1tYW5h",
            "Z2VfY2RrZXlzGAogASgIEhYKDmVkaXRfbWFya2V0aW5nGAsgASgIEhcKD2Vj",
            "b25vbXlfc3VwcG9ydBgMIAEoCBIiChplY29ub215X3N1cHBvcnRfc3VwZXJ2",
            "aXNvchgNIAEoCBIWCg5tYW5hZ2VfcHJpY2luZxgOIAEoCBIWCg5icm9hZGNh",
            "c3RfbGl2ZRgPIAEoCBIeChZ2aWV3X21hcmtldGluZ190cmFmZmljGBAgASgI",
            "EiIKGmVkaXRfc3RvcmVfZGlzcGxheV9jb250ZW50GBEgASgIIvECChNDQ3Vy",
            "YXRvclByZWZlcmVuY2VzEhsKE3N1cHBvcnRlZF9sYW5ndWFnZXMYASABKA0S",
            "GAoQcGxhdGZvcm1fd2luZG93cxgCIAEoCBIUCgxwbGF0Zm9ybV9tYWMYAyAB",
            "KAgSFgoOcGxhdGZvcm1fbGludXgYBCABKAgSEgoKdnJfY29udGVudBgFIAEo",
            "CBIeChZhZHVsdF9jb250ZW50X3Zpb2xlbmNlGAYgASgIEhkKEWFkdWx0X2Nv",
            "bnRlbnRfc2V4GAcgASgIEhkKEXRpbWVzdGFtcF91cGRhdGVkGAggASgNEhYK",
            "DnRhZ2lkc19jdXJhdGVkGAkgAygNEhcKD3RhZ2lkc19maWx0ZXJlZBgKIAMo",
            "DRIVCg13ZWJzaXRlX3RpdGxlGAsgASgJEhMKC3dlYnNpdGVfdXJsGAwgASgJ",
            "EhYKDmRpc2N1c3Npb25fdXJsGA0gASgJEhYKDnNob3dfYnJvYWRjYXN0GA4g",
            "ASgIIkAKEkNMb2NhbGl6YXRpb25Ub2tlbhIQCghsYW5ndWFnZRgBIAEoDRIY",
            "ChBsb2NhbGl6ZWRfc3RyaW5nGAIgASgJIuwBChdDQ2xhbkV2ZW50VXNlck5l",
            "d3NUdXBsZRIOCgZjbGFuaWQYASABKA0SEQoJZXZlbnRfZ2lkGAIgASgGEhgK",
            "EGFubm91bmNlbWVudF9naWQYAyABKAYSEwoLcnRpbWVfc3RhcnQYBCABKA0S",
            "EQoJcnRpbWVfZW5kGAUgASgNEhYKDnByaW9yaXR5X3Njb3JlGAYgASgNEgwK",
            "BHR5cGUYByABKA0SGAoQY2xhbXBfcmFuZ2Vfc2xvdBgIIAEoDRINCgVhcHBp",
            "ZBgJIAEoDRIdChVydGltZTMyX2xhc3RfbW9kaWZpZWQYCiABKA0iiQEKFkND",
            "bGFuTWF0Y2hFdmVudEJ5UmFuZ2USFAoMcnRpbWVfYmVmb3JlGAEgASgNEhMK",
            "C3J0aW1lX2FmdGVyGAIgASgNEhEKCXF1YWxpZmllZBgDIAEoDRIxCgZldmVu",
            "dHMYBCADKAsyIS50dXRvcmlhbC5DQ2xhbkV2ZW50VXNlck5ld3NUdXBsZSKU",
            "AwofQ0NvbW11bml0eV9DbGFuQW5ub3VuY2VtZW50SW5mbxILCgNnaWQYASAB",
            "KAQSDgoGY2xhbmlkGAIgASgEEhAKCHBvc3RlcmlkGAMgASgEEhAKCGhlYWRs",
            "aW5lGAQgASgJEhAKCHBvc3R0aW1lGAUgASgNEhIKCnVwZGF0ZXRpbWUYBiAB",
            "KA0SDAoEYm9keRgHIAEoCRIUCgxjb21tZW50Y291bnQYCCABKAUSDAoEdGFn",
            "cxgJIAMoCRIQCghsYW5ndWFnZRgKIAEoBRIOCgZoaWRkZW4YCyABKAgSFgoO",
            "Zm9ydW1fdG9waWNfaWQYDCABKAYSEQoJZXZlbnRfZ2lkGA0gASgGEhMKC3Zv",
            "dGV1cGNvdW50GA4gASgFEhUKDXZvdGVkb3duY291bnQYDyABKAUSXwoQYmFu",
            "X2NoZWNrX3Jlc3VsdBgQIAEoDjIgLnR1dG9yaWFsLkVCYW5Db250ZW50Q2hl",
            "Y2tSZXN1bHQ6I2tfRUJhbkNvbnRlbnRDaGVja1Jlc3VsdF9Ob3RTY2FubmVk",
            "IrgGCg5DQ2xhbkV2ZW50RGF0YRILCgNnaWQYASABKAYSFAoMY2xhbl9zdGVh",
            "bWlkGAIgASgGEhIKCmV2ZW50X25hbWUYAyABKAkSRAoKZXZlbnRfdHlwZRgE",
            "IAEoDjIdLnR1dG9yaWFsLkVQcm90b0NsYW5FdmVudFR5cGU6EWtfRUNsYW5P",
            "dGhlckV2ZW50Eg0KBWFwcGlkGAUgASgNEhYKDnNlcnZlcl9hZGRyZXNzGAYg",
            "ASgJEhcKD3NlcnZlcl9wYXNzd29yZBgHIAEoCRIaChJydGltZTMyX3N0YXJ0",
            "X3RpbWUYCCABKA0SGAoQcnRpbWUzMl9lbmRfdGltZRgJIAEoDRIVCg1jb21t",
            "ZW50X2NvdW50GAogASgFEhcKD2NyZWF0b3Jfc3RlYW1pZBgLIAEoBhIbChNs",
            "YXN0X3VwZGF0ZV9zdGVhbWlkGAwgASgGEhMKC2V2ZW50X25vdGVzGA0gASgJ",
            "EhAKCGpzb25kYXRhGA4gASgJEkQKEWFubm91bmNlbWVudF9ib2R5GA8gASgL",
            "MikudHV0b3JpYWwuQ0NvbW11bml0eV9DbGFuQW5ub3VuY2VtZW50SW5mbxIR",
            "CglwdWJsaXNoZWQYECABKAgSDgoGaGlkZGVuGBEgASgIEiAKGHJ0aW1lMzJf",
            "dmlzaWJpbGl0eV9zdGFydBgSIAEoDRIeChZydGltZTMyX3Zpc2liaWxpdHlf",
            "ZW5kGBMgASgNEh0KFWJyb2FkY2FzdGVyX2FjY291bnRpZBgUIAEoDRIWCg5m",
            "b2xsb3dlcl9jb3VudBgVIAEoDRIUCgxpZ25vcmVfY291bnQYFiABKA0SFgoO",
            "Zm9ydW1fdG9waWNfaWQYFyABKAYSHQoVcnRpbWUzMl9sYXN0X21vZGlmaWVk",
            "GBggASgNEhUKDW5ld3NfcG9zdF9naWQYGSABKAYSGgoScnRpbWVfbW9kX3Jl",
            "dmlld2VkGBogASgNEhoKEmZlYXR1cmVkX2FwcF90YWdpZBgbIAEoDRIZChFy",
            "ZWZlcmVuY2VkX2FwcGlkcxgcIAMoDRIQCghidWlsZF9pZBgdIAEoDRIUCgxi",
            "dWlsZF9icmFuY2gYHiABKAkixwEKEENCaWxsaW5nX0FkZHJlc3MSEgoKZmly",
            "c3RfbmFtZRgBIAEoCRIRCglsYXN0X25hbWUYAiABKAkSEAoIYWRkcmVzczEY",
            "AyABKAkSEAoIYWRkcmVzczIYBCABKAkSDAoEY2l0eRgFIAEoCRIQCgh1c19z",
            "dGF0ZRgGIAEoCRIUCgxjb3VudHJ5X2NvZGUYByABKAkSEAoIcG9zdGNvZGUY",
            "CCABKAkSEQoJemlwX3BsdXM0GAkgASgFEg0KBXBob25lGAogASgJItsBChlD",
            "UGFja2FnZVJlc2VydmF0aW9uU3RhdHVzEhEKCXBhY2thZ2VpZBgBIAEoDRIZ",
            "ChFyZXNlcnZhdGlvbl9zdGF0ZRgCIAEoBRIWCg5xdWV1ZV9wb3NpdGlvbhgD",
            "IAEoBRIYChB0b3RhbF9xdWV1ZV9zaXplGAQgASgFEiAKGHJlc2VydmF0aW9u",
            "X2NvdW50cnlfY29kZRgFIAEoCRIPCgdleHBpcmVkGAYgASgIEhQKDHRpbWVf",
            "ZXhwaXJlcxgHIAEoDRIVCg10aW1lX3Jlc2VydmVkGAggASgNIi8KEENNc2dL",
            "ZXlWYWx1ZVBhaXISDAoEbmFtZRgBIAEoCRINCgV2YWx1ZRgCIAEoCSI8Cg9D",
            "TXNnS2V5VmFsdWVTZXQSKQoFcGFpcnMYASADKAsyGi50dXRvcmlhbC5DTXNn",
            "S2V5VmFsdWVQYWlyKtgCChZFQmFuQ29udGVudENoZWNrUmVzdWx0EicKI2tf",
            "RUJhbkNvbnRlbnRDaGVja1Jlc3VsdF9Ob3RTY2FubmVkEAASIgoea19FQmFu",
            "Q29udGVudENoZWNrUmVzdWx0X1Jlc2V0EAESKgoma19FQmFuQ29udGVudENo",
            "ZWNrUmVzdWx0X05lZWRzQ2hlY2tpbmcQAhIpCiVrX0VCYW5Db250ZW50Q2hl",
            "Y2tSZXN1bHRfVmVyeVVubGlrZWx5EAUSJQoha19FQmFuQ29udGVudENoZWNr",
            "UmVzdWx0X1VubGlrZWx5EB4SJQoha19FQmFuQ29udGVudENoZWNrUmVzdWx0",
            "X1Bvc3NpYmxlEDISIwofa19FQmFuQ29udGVudENoZWNrUmVzdWx0X0xpa2Vs",
            "eRBLEicKI2tfRUJhbkNvbnRlbnRDaGVja1Jlc3VsdF9WZXJ5TGlrZWx5EGQq",
            "6wcKE0VQcm90b0NsYW5FdmVudFR5cGUSFQoRa19FQ2xhbk90aGVyRXZlbnQQ",
            "ARIUChBrX0VDbGFuR2FtZUV2ZW50EAISFQoRa19FQ2xhblBhcnR5RXZlbnQQ",
            "AxIXChNrX0VDbGFuTWVldGluZ0V2ZW50EAQSHAoYa19FQ2xhblNwZWNpYWxD",
            "YXVzZUV2ZW50EAUSHAoYa19FQ2xhbk11c2ljQW5kQXJ0c0V2ZW50EAYSFgoS",
            "a19FQ2xhblNwb3J0c0V2ZW50EAcSFAoQa19FQ2xhblRyaXBFdmVudBAIEhQK",
            "EGtfRUNsYW5DaGF0RXZlbnQQCRIbChdrX0VDbGFuR2FtZVJlbGVhc2VFdmVu",
            "dBAKEhkKFWtfRUNsYW5Ccm9hZGNhc3RFdmVudBALEhsKF2tfRUNsYW5TbWFs",
            "bFVwZGF0ZUV2ZW50EAwSJgoia19FQ2xhblByZUFubm91bmNlTWFqb3JVcGRh",
            "dGVFdmVudBANEhsKF2tfRUNsYW5NYWpvclVwZGF0ZUV2ZW50EA4SGgoWa19F",
            "Q2xhbkRMQ1JlbGVhc2VFdmVudBAPEh0KGWtfRUNsYW5GdXR1cmVSZWxlYXNl",
            "RXZlbnQQEBImCiJrX0VDbGFuRVNwb3J0VG91cm5hbWVudFN0cmVhbUV2ZW50",
            "EBESGQoVa19FQ2xhbkRldlN0cmVhbUV2ZW50EBISHAoYa19FQ2xhbkZhbW91",
            "c1N0cmVhbUV2ZW50EBMSGQoVa19FQ2xhbkdhbWVTYWxlc0V2ZW50EBQSHQoZ",
            "a19FQ2xhbkdhbWVJdGVtU2FsZXNFdmVudBAVEh0KGWtfRUNsYW5JbkdhbWVC",
            "b251c1hQRXZlbnQQFhIaChZrX0VDbGFuSW5HYW1lTG9vdEV2ZW50EBcSGwoX",
            "a19FQ2xhbkluR2FtZVBlcmtzRXZlbnQQGBIfChtrX0VDbGFuSW5HYW1lQ2hh",
            "bGxlbmdlRXZlbnQQGRIdChlrX0VDbGFuSW5HYW1lQ29udGVzdEV2ZW50EBoS",
            "EwoPa19FQ2xhbklSTEV2ZW50EBsSFAoQa19FQ2xhbk5ld3NFdmVudBAcEhsK",
            "F2tfRUNsYW5CZXRhUmVsZWFzZUV2ZW50EB0SJAoga19FQ2xhbkluR2FtZUNv",
            "bnRlbnRSZWxlYXNlRXZlbnQQHhIUChBrX0VDbGFuRnJlZVRyaWFsEB8SGAoU",
            "a19FQ2xhblNlYXNvblJlbGVhc2UQIBIXChNrX0VDbGFuU2Vhc29uVXBkYXRl",
            "ECESGQoVa19FQ2xhbkNyb3NzcG9zdEV2ZW50ECISHQoZa19FQ2xhbkluR2Ft",
            "ZUV2ZW50R2VuZXJhbBAjKoEBChxQYXJ0bmVyRXZlbnROb3RpZmljYXRpb25U",
            "eXBlEhEKDWtfRUV2ZW50U3RhcnQQABIaChZrX0VFdmVudEJyb2FkY2FzdFN0",
            "YXJ0EAESFgoSa19FRXZlbnRNYXRjaFN0YXJ0EAISGgoWa19FRXZlbnRQYXJ0",
            "bmVyTWF4VHlwZRADOkEKEm1zZ3Bvb2xfc29mdF9saW1pdBIfLmdvb2dsZS5w",
            "cm90b2J1Zi5NZXNzYWdlT3B0aW9ucxjQhgMgASgFOgIzMjpCChJtc2dwb29s",
            "X2hhcmRfbGltaXQSHy5nb29nbGUucHJvdG9idWYuTWVzc2FnZU9wdGlvbnMY",
            "0YYDIAEoBToDMzg0OkoKGmFsbG93X2ZpZWxkX25hbWVkX3N0ZWFtX2lkEh0u",
            "Z29vZ2xlLnByb3RvYnVmLkZpZWxkT3B0aW9ucxjohgMgASgIOgVmYWxzZUId",
            "SAGAAQGqAhVCRC5TdGVhbUNsaWVudC5Nb2RlbHM="));
      // FromGeneratedCode parses the bytes, resolves type names against the dependency array, and
      // then binds the CLR table by position, so the enums, extensions and message entries must
      // follow the schema's declaration order. Each message entry gives its class, its static
      // Parser, its property names in field order and its oneof property names, then nested enums,
      // extensions and nested messages, which are null for every entry here. For example,
      // CMsgIPAddress pairs its first two fields with V4 and V6 and its single oneof with Ip.
      // CMsgProtoBufHeader lists twenty-nine properties and the oneof IpAddr. Renaming a property
      // without updating its string here breaks that binding.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.Reflection.GoogleProtobufDescriptorReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::LANBEREX.SteamClient.Models.EBanContentCheckResult), typeof(global::LANBEREX.SteamClient.Models.EProtoClanEventType), typeof(global::LANBEREX.SteamClient.Models.PartnerEventNotificationType), }, new pb::Extension[] { global::LANBEREX.SteamClient.Models.SteammessagesBaseExtensions.MsgpoolSoftLimit, global::LANBEREX.SteamClient.Models.SteammessagesBaseExtensions.MsgpoolHardLimit, global::LANBEREX.SteamClient.Models.SteammessagesBaseExtensions.AllowFieldNamedSteamId }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::LANBEREX.SteamClient.Models.CMsgIPAddress), global::LANBEREX.SteamClient.Models.CMsgIPAddress.Parser, new[]{ "V4", "V6" }, new[]{ "Ip" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::LANBEREX.SteamClient.Models.CMsgIPAddressBucket), global::LANBEREX.SteamClient.Models.CMsgIPAddressBucket.Parser, new[]{ "OriginalIpAddress", "Bucket" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::LANBEREX.SteamClient.Models.CMsgProtoBufHeader), global::LANBEREX.SteamClient.Models.CMsgProtoBufHeader.Parser, new[]{ "Steamid", "ClientSessionid", "RoutingAppid", "JobidSource", "JobidTarget", "TargetJobName", "SeqNum", "Eresult", "ErrorMessage", "AuthAccountFlags", "TokenSource", "AdminSpoofingUser", "TransportError", "Messageid", "PublisherGroupId", "Sysid", "TraceTag", "WebapiKeyId", "IsFromExternalSource", "ForwardToSysid", "CmSysid", "LauncherType", "Realm", "TimeoutMs", "DebugSource", "DebugSourceStringIndex", "TokenId", "Ip", "IpV6" }, new[]{ "IpAddr" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::LANBEREX.SteamClient.Models.CMsgMulti), global::LANBEREX.SteamClient.Models.CMsgMulti.Parser, new[]{ "SizeUnzipped", "MessageBody" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::LANBEREX.SteamClient.Models.CMsgProtobufWrapped), global::LANBEREX.SteamClient.Models.CMsgProtobufWrapped.Parser, new[]{ "MessageBody" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::LANBEREX.SteamClient.Models.CMsgAuthTicket), global::LANBEREX.SteamClient.Models.CMsgAuthTicket.Parser, new[]{ "Estate", "Eresult", "Steamid", "Gameid", "HSteamPipe", "TicketCrc", "Ticket" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::LANBEREX.SteamClient.Models.CCDDBAppDetailCommon), global::LANBEREX.SteamClient.Models.CCDDBAppDetailCommon.Parser, new[]{ "Appid", "Name", "Icon", "Tool", "Demo", "Media", "CommunityVisibleStats", "FriendlyName", "Propagation", "HasAdultContent", "IsVisibleInSteamChina", "AppType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::LANBEREX.SteamClient.Models.CMsgAppRights), global::LANBEREX.SteamClient.Models.CMsgAppRights.Parser, new[]{ "EditInfo", "Publish", "ViewErrorData", "Download", "UploadCdkeys", "GenerateCdkeys", "ViewFinancials", "ManageCeg", "ManageSigning", "ManageCdkeys", "EditMarketing", "EconomySupport", "EconomySupportSupervisor", "ManagePricing", "BroadcastLive", "ViewMarketingTraffic", "EditStoreDisplayContent" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::LANBEREX.SteamClient.Models.CCuratorPreferences), global::LANBEREX.SteamClient.Models.CCuratorPreferences.Parser, new[]{ "SupportedLanguages", "PlatformWindows", "PlatformMac", "PlatformLinux", "VrContent", "AdultContentViolence", "AdultContentSex", "TimestampUpdated", "TagidsCurated", "TagidsFiltered", "WebsiteTitle", "WebsiteUrl", "DiscussionUrl", "ShowBroadcast" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::LANBEREX.SteamClient.Models.CLocalizationToken), global::LANBEREX.SteamClient.Models.CLocalizationToken.Parser, new[]{ "Language", "LocalizedString" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::LANBEREX.SteamClient.Models.CClanEventUserNewsTuple), global::LANBEREX.SteamClient.Models.CClanEventUserNewsTuple.Parser, new[]{ "Clanid", "EventGid", "AnnouncementGid", "RtimeStart", "RtimeEnd", "PriorityScore", "Type", "ClampRangeSlot", "Appid", "Rtime32LastModified" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::LANBEREX.SteamClient.Models.CClanMatchEventByRange), global::LANBEREX.SteamClient.Models.CClanMatchEventByRange.Parser, new[]{ "RtimeBefore", "RtimeAfter", "Qualified", "Events" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::LANBEREX.SteamClient.Models.CCommunity_ClanAnnouncementInfo), global::LANBEREX.SteamClient.Models.CCommunity_ClanAnnouncementInfo.Parser, new[]{ "Gid", "Clanid", "Posterid", "Headline", "Posttime", "Updatetime", "Body", "Commentcount", "Tags", "Language", "Hidden", "ForumTopicId", "EventGid", "Voteupcount", "Votedowncount", "BanCheckResult" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::LANBEREX.SteamClient.Models.CClanEventData), global::LANBEREX.SteamClient.Models.CClanEventData.Parser, new[]{ "Gid", "ClanSteamid", "EventName", "EventType", "Appid", "ServerAddress", "ServerPassword", "Rtime32StartTime", "Rtime32EndTime", "CommentCount", "CreatorSteamid", "LastUpdateSteamid", "EventNotes", "Jsondata", "AnnouncementBody", "Published", "Hidden", "Rtime32VisibilityStart", "Rtime32VisibilityEnd", "BroadcasterAccountid", "FollowerCount", "IgnoreCount", "ForumTopicId", "Rtime32LastModified", "NewsPostGid", "RtimeModReviewed", "FeaturedAppTagid", "ReferencedAppids", "BuildId", "BuildBranch" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::LANBEREX.SteamClient.Models.CBilling_Address), global::LANBEREX.SteamClient.Models.CBilling_Address.Parser, new[]{ "FirstName", "LastName", "Address1", "Address2", "City", "UsState", "CountryCode", "Postcode", "ZipPlus4", "Phone" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::LANBEREX.SteamClient.Models.CPackageReservationStatus), global::LANBEREX.SteamClient.Models.CPackageReservationStatus.Parser, new[]{ "Packageid", "ReservationState", "QueuePosition", "TotalQueueSize", "ReservationCountryCode", "Expired", "TimeExpires", "TimeReserved" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::LANBEREX.SteamClient.Models.CMsgKeyValuePair), global::LANBEREX.SteamClient.Models.CMsgKeyValuePair.Parser, new[]{ "Name", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::LANBEREX.SteamClient.Models.CMsgKeyValueSet), global::LANBEREX.SteamClient.Models.CMsgKeyValueSet.Parser, new[]{ "Pairs" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
