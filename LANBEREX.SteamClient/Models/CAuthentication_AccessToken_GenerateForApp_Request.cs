/*
 * A protocol-buffers message with two optional fields: a string `RefreshToken` (field 1) and a
 * `ulong` `Steamid` (field 2, fixed 64-bit). Parsing enters through `Parser` or
 * `MergeFrom(CodedInputStream)`, which hands off to `InternalMergeFrom`; serialization enters
 * through `WriteTo`, which hands off to `InternalWriteTo`. `CalculateSize` must count exactly the
 * bytes that `InternalWriteTo` emits. The string's presence is tracked by a null backing field and
 * the number's presence by bit 0 of `_hasBits0`. Tags this type does not know are kept and written
 * back out, so re-encoding does not drop them.
 */
#pragma warning disable CS1591

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace LANBEREX.SteamClient.Models;

public sealed partial class CAuthentication_AccessToken_GenerateForApp_Request : pb::IMessage<CAuthentication_AccessToken_GenerateForApp_Request>
    , pb::IBufferMessage
{
    /// <summary>
    /// Holds every field read with a tag other than 10 or 17. It stays null until the first such
    /// field arrives, which is why every use checks for null first.
    /// </summary>
    private global::Google.Protobuf.UnknownFieldSet _unknownFields;
    /// <summary>
    /// Shared across all callers; its factory gives each parse a fresh empty instance through the
    /// parameterless constructor.
    /// </summary>
    private static readonly pb::MessageParser<CAuthentication_AccessToken_GenerateForApp_Request> _parser = new pb::MessageParser<CAuthentication_AccessToken_GenerateForApp_Request>(() => new CAuthentication_AccessToken_GenerateForApp_Request());
    /// <summary>
    /// Bit 0 means Steamid was set. A separate flag is needed because 0 is also a valid value, so
    /// `steamid_` alone cannot show presence.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<CAuthentication_AccessToken_GenerateForApp_Request> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the message up by position 16 in the shared reflection descriptor's list of message
      // types, so that index has to match this message's place in that list.
      get { return global::LANBEREX.SteamClient.Models.SteammessagesAuthSteamclientReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CAuthentication_AccessToken_GenerateForApp_Request() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CAuthentication_AccessToken_GenerateForApp_Request(CAuthentication_AccessToken_GenerateForApp_Request other) : this() {
      // Copying the bits carries over presence as well as values; a cleared Steamid stays cleared
      // in the copy.
      _hasBits0 = other._hasBits0;
      refreshToken_ = other.refreshToken_;
      steamid_ = other.steamid_;
      // The unknown fields are cloned rather than shared, so merging into the copy later does not
      // change the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CAuthentication_AccessToken_GenerateForApp_Request Clone() {
      return new CAuthentication_AccessToken_GenerateForApp_Request(this);
    }

    /// <summary>Field number for the "refresh_token" field.</summary>
    public const int RefreshTokenFieldNumber = 1;
    private static readonly string RefreshTokenDefaultValue = "";

    private string refreshToken_;
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string RefreshToken {
      // An unset field reads as an empty string, so this getter cannot tell "unset" from "set to
      // empty"; use `HasRefreshToken` for that.
      get { return refreshToken_ ?? RefreshTokenDefaultValue; }
      set {
        // Null is rejected here. Unsetting the field goes through `ClearRefreshToken` instead.
        refreshToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "refresh_token" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasRefreshToken {
      get { return refreshToken_ != null; }
    }
    /// <summary>Clears the value of the "refresh_token" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearRefreshToken() {
      refreshToken_ = null;
    }

    /// <summary>Field number for the "steamid" field.</summary>
    public const int SteamidFieldNumber = 2;
    private static readonly ulong SteamidDefaultValue = 0UL;

    private ulong steamid_;
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ulong Steamid {
      // While bit 0 is clear this returns 0, even if `steamid_` still holds an earlier value.
      get { if ((_hasBits0 & 1) != 0) { return steamid_; } else { return SteamidDefaultValue; } }
      set {
        _hasBits0 |= 1;
        steamid_ = value;
      }
    }
    /// <summary>Gets whether the "steamid" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSteamid {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "steamid" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSteamid() {
      // Only the presence bit is cleared. The old number stays in `steamid_` but is hidden by the
      // getter and skipped by serialization.
      _hasBits0 &= ~1;
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as CAuthentication_AccessToken_GenerateForApp_Request);
    }
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(CAuthentication_AccessToken_GenerateForApp_Request other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // This comparison uses the getter values, not presence. An unset token and a token set to ""
      // compare equal here, and so do an unset Steamid and a Steamid set to 0.
      if (RefreshToken != other.RefreshToken) return false;
      if (Steamid != other.Steamid) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in a hash only for fields that are present, plus the unknown
      // fields if any exist.
      int hash = 1;
      if (HasRefreshToken) hash ^= RefreshToken.GetHashCode();
      if (HasSteamid) hash ^= Steamid.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasRefreshToken) {
        // Tag 10 is field 1 shifted left three bits (8) OR wire type 2, meaning length-delimited.
        // The string then follows as a length prefix plus its UTF-8 bytes.
        output.WriteRawTag(10);
        output.WriteString(RefreshToken);
      }
      if (HasSteamid) {
        // Tag 17 is field 2 shifted (16) OR wire type 1, meaning a fixed 64-bit value. It is
        // written as 8 little-endian bytes whatever the number is.
        output.WriteRawTag(17);
        output.WriteFixed64(Steamid);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (HasRefreshToken) {
        // Counts one tag byte plus the string's length prefix and UTF-8 bytes. For example, a
        // 5-character ASCII token costs 1 + 1 + 5 = 7 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RefreshToken);
      }
      if (HasSteamid) {
        // One tag byte plus a fixed 8-byte payload, so this is always 9 bytes, even for a value of
        // 0.
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(CAuthentication_AccessToken_GenerateForApp_Request other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only fields present in `other` overwrite fields here; fields absent there leave this
      // message's values and presence as they were.
      if (other.HasRefreshToken) {
        RefreshToken = other.RefreshToken;
      }
      if (other.HasSteamid) {
        Steamid = other.Steamid;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // `ReadTag` returns 0 when the input or the current length limit is used up, and that ends
      // the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not matched below lands here. That includes fields 1 or 2 arriving with an
            // unexpected wire type, because the match is on the whole tag value.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If field 1 appears more than once, each read replaces the last, so the final
            // occurrence wins.
            RefreshToken = input.ReadString();
            break;
          }
          case 17: {
            // Going through the setter sets bit 0, so a parsed 0 still counts as present and is
            // written back out.
            Steamid = input.ReadFixed64();
            break;
          }
        }
      }
    }
}

#pragma warning restore CS1591
