/*
 * Holds one refresh-token description record as a protobuf message and converts it to and from the
 * protobuf wire format. Five of the six fields track presence in the shared bit mask _hasBits0,
 * while the string field treats null as absent. The Has, Clear, Equals, GetHashCode,
 * CalculateSize, write and merge code all read presence through these. Writing runs from WriteTo
 * through the library's WriteRawMessage into InternalWriteTo, and reading runs from
 * MergeFrom(CodedInputStream) or the static Parser into InternalMergeFrom, which assigns through
 * the property setters so each parsed field marks itself present. Fields with tags not handled
 * here are kept in _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace LANBEREX.SteamClient.Models {

  /// <summary>
  /// Implements IBufferMessage so the library's span-based reader and writer call the private
  /// InternalMergeFrom and InternalWriteTo directly.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class CSupportRefreshTokenDescription : pb::IMessage<CSupportRefreshTokenDescription>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser; each parse creates a fresh empty instance through the factory lambda and
    /// merges the input into it.
    /// </summary>
    private static readonly pb::MessageParser<CSupportRefreshTokenDescription> _parser = new pb::MessageParser<CSupportRefreshTokenDescription>(() => new CSupportRefreshTokenDescription());
    /// <summary>
    /// Holds fields read from input whose tags are not handled below; stays null until such a field
    /// appears, and each use either checks for null or goes through UnknownFieldSet helpers that
    /// take a null set.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Presence bits: 1 TokenId, 2 TimeUpdated, 4 PlatformType, 8 TokenState, 16 OwnerSteamid;
    /// TokenDescription is not tracked here.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<CSupportRefreshTokenDescription> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position in the reflection class's message list,
      // so the index must match the order of messages there.
      get { return global::LANBEREX.SteamClient.Models.SteammessagesAuthSteamclientReflection.Descriptor.MessageTypes[27]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public CSupportRefreshTokenDescription() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public CSupportRefreshTokenDescription(CSupportRefreshTokenDescription other) : this() {
      // Copies presence bits together with the raw backing values, so a field cleared in the
      // source keeps its stale backing value here but still reads as its default.
      _hasBits0 = other._hasBits0;
      tokenId_ = other.tokenId_;
      // Strings are immutable, so sharing the reference is enough; a null here keeps the
      // description absent in the copy.
      tokenDescription_ = other.tokenDescription_;
      timeUpdated_ = other.timeUpdated_;
      platformType_ = other.platformType_;
      tokenState_ = other.tokenState_;
      ownerSteamid_ = other.ownerSteamid_;
      // The copy gets its own cloned unknown-field set instead of sharing the source's.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public CSupportRefreshTokenDescription Clone() {
      // All fields are value types or strings, so the copy constructor yields a message that can
      // be changed without touching this one.
      return new CSupportRefreshTokenDescription(this);
    }

    /// <summary>Field number for the "token_id" field.</summary>
    public const int TokenIdFieldNumber = 1;
    private readonly static ulong TokenIdDefaultValue = 0UL;

    private ulong tokenId_;
    /// <summary>
    /// fixed64 token_id = 1;
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong TokenId {
      // Returns the backing value only while bit 1 is set; after ClearTokenId the old value stays
      // in tokenId_ but reads as 0.
      get { if ((_hasBits0 & 1) != 0) { return tokenId_; } else { return TokenIdDefaultValue; } }
      set {
        // Setting any value, even 0, marks the field present, so it will be serialized.
        _hasBits0 |= 1;
        tokenId_ = value;
      }
    }
    /// <summary>Gets whether the "token_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasTokenId {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "token_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearTokenId() {
      // Clears only the presence bit; the backing value is left as is.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "token_description" field.</summary>
    public const int TokenDescriptionFieldNumber = 2;
    private readonly static string TokenDescriptionDefaultValue = "";

    private string tokenDescription_;
    /// <summary>
    /// string token_description = 2;
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string TokenDescription {
      // An absent description reads as an empty string, never null.
      get { return tokenDescription_ ?? TokenDescriptionDefaultValue; }
      set {
        // Null is rejected with an exception; use ClearTokenDescription to make the field absent.
        tokenDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "token_description" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasTokenDescription {
      // Presence is null-ness, so an explicitly set empty string counts as present and is written
      // with tag 18.
      get { return tokenDescription_ != null; }
    }
    /// <summary>Clears the value of the "token_description" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearTokenDescription() {
      tokenDescription_ = null;
    }

    /// <summary>Field number for the "time_updated" field.</summary>
    public const int TimeUpdatedFieldNumber = 3;
    private readonly static uint TimeUpdatedDefaultValue = 0;

    private uint timeUpdated_;
    /// <summary>
    /// uint32 time_updated = 3;
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint TimeUpdated {
      // Same scheme as TokenId, guarded by bit 2.
      get { if ((_hasBits0 & 2) != 0) { return timeUpdated_; } else { return TimeUpdatedDefaultValue; } }
      set {
        _hasBits0 |= 2;
        timeUpdated_ = value;
      }
    }
    /// <summary>Gets whether the "time_updated" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasTimeUpdated {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "time_updated" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearTimeUpdated() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "platform_type" field.</summary>
    public const int PlatformTypeFieldNumber = 4;
    /// <summary>
    /// Returned by the getter whenever bit 4 is clear.
    /// </summary>
    private readonly static global::LANBEREX.SteamClient.Models.EAuthTokenPlatformType PlatformTypeDefaultValue = global::LANBEREX.SteamClient.Models.EAuthTokenPlatformType.KEauthTokenPlatformTypeUnknown;

    private global::LANBEREX.SteamClient.Models.EAuthTokenPlatformType platformType_;
    /// <summary>
    /// enum platform_type 4
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::LANBEREX.SteamClient.Models.EAuthTokenPlatformType PlatformType {
      get { if ((_hasBits0 & 4) != 0) { return platformType_; } else { return PlatformTypeDefaultValue; } }
      set {
        _hasBits0 |= 4;
        platformType_ = value;
      }
    }
    /// <summary>Gets whether the "platform_type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasPlatformType {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "platform_type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearPlatformType() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "token_state" field.</summary>
    public const int TokenStateFieldNumber = 5;
    private readonly static global::LANBEREX.SteamClient.Models.EAuthTokenState TokenStateDefaultValue = global::LANBEREX.SteamClient.Models.EAuthTokenState.KEauthTokenStateInvalid;

    private global::LANBEREX.SteamClient.Models.EAuthTokenState tokenState_;
    /// <summary>
    /// enum token_state 5
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::LANBEREX.SteamClient.Models.EAuthTokenState TokenState {
      // Guarded by bit 8; an absent field reads as KEauthTokenStateInvalid.
      get { if ((_hasBits0 & 8) != 0) { return tokenState_; } else { return TokenStateDefaultValue; } }
      set {
        _hasBits0 |= 8;
        tokenState_ = value;
      }
    }
    /// <summary>Gets whether the "token_state" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasTokenState {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "token_state" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearTokenState() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "owner_steamid" field.</summary>
    public const int OwnerSteamidFieldNumber = 6;
    private readonly static ulong OwnerSteamidDefaultValue = 0UL;

    private ulong ownerSteamid_;
    /// <summary>
    /// fixed64 owner_steamid = 6;
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong OwnerSteamid {
      // Guarded by bit 16, the highest bit in use in _hasBits0.
      get { if ((_hasBits0 & 16) != 0) { return ownerSteamid_; } else { return OwnerSteamidDefaultValue; } }
      set {
        _hasBits0 |= 16;
        ownerSteamid_ = value;
      }
    }
    /// <summary>Gets whether the "owner_steamid" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasOwnerSteamid {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "owner_steamid" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearOwnerSteamid() {
      _hasBits0 &= ~16;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // An object of another type becomes null through the as cast, which the typed overload
      // treats as not equal.
      return Equals(other as CSupportRefreshTokenDescription);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(CSupportRefreshTokenDescription other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares through the getters, so an absent field and one set explicitly to its default
      // compare equal; presence itself is not compared.
      if (TokenId != other.TokenId) return false;
      if (TokenDescription != other.TokenDescription) return false;
      if (TimeUpdated != other.TimeUpdated) return false;
      if (PlatformType != other.PlatformType) return false;
      if (TokenState != other.TokenState) return false;
      if (OwnerSteamid != other.OwnerSteamid) return false;
      // The static object.Equals treats two null unknown sets as equal and one null set as
      // different.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field, then of the unknown set if any.
      int hash = 1;
      if (HasTokenId) hash ^= TokenId.GetHashCode();
      if (HasTokenDescription) hash ^= TokenDescription.GetHashCode();
      if (HasTimeUpdated) hash ^= TimeUpdated.GetHashCode();
      if (HasPlatformType) hash ^= PlatformType.GetHashCode();
      if (HasTokenState) hash ^= TokenState.GetHashCode();
      if (HasOwnerSteamid) hash ^= OwnerSteamid.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for debugging; the DebuggerDisplay attribute on the class
      // shows this too.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Delegates to the library, which ends up calling InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasTokenId) {
        // Tag 9 is field 1 with wire type 1, 64-bit fixed: (1 << 3) | 1 = 9.
        output.WriteRawTag(9);
        output.WriteFixed64(TokenId);
      }
      if (HasTokenDescription) {
        // Tag 18 = (2 << 3) | 2, length-delimited; the string goes out as a length prefix followed
        // by its UTF-8 bytes.
        output.WriteRawTag(18);
        output.WriteString(TokenDescription);
      }
      if (HasTimeUpdated) {
        // Tag 24 = (3 << 3) | 0, a varint.
        output.WriteRawTag(24);
        output.WriteUInt32(TimeUpdated);
      }
      if (HasPlatformType) {
        output.WriteRawTag(32);
        // Enums are written as their int value in varint form; tag 32 = (4 << 3) | 0, and tag 40
        // below is field 5 the same way.
        output.WriteEnum((int) PlatformType);
      }
      if (HasTokenState) {
        output.WriteRawTag(40);
        output.WriteEnum((int) TokenState);
      }
      if (HasOwnerSteamid) {
        // Tag 49 = (6 << 3) | 1, another fixed eight-byte field.
        output.WriteRawTag(49);
        output.WriteFixed64(OwnerSteamid);
      }
      if (_unknownFields != null) {
        // Unknown fields are written after all known fields.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must agree byte for byte with InternalWriteTo, since callers use this result to size the
      // output before writing.
      int size = 0;
      if (HasTokenId) {
        // One tag byte plus eight fixed bytes, whatever the value.
        size += 1 + 8;
      }
      if (HasTokenDescription) {
        // Tag byte plus length prefix plus UTF-8 bytes; for "abc" that is 1 + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TokenDescription);
      }
      if (HasTimeUpdated) {
        // Varint size grows with the value: 100 takes 1 byte and 300 takes 2, giving 2 or 3 bytes
        // with the tag.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TimeUpdated);
      }
      if (HasPlatformType) {
        // ComputeEnumSize uses the varint size of the int value; a negative value takes 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PlatformType);
      }
      if (HasTokenState) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TokenState);
      }
      if (HasOwnerSteamid) {
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(CSupportRefreshTokenDescription other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // Only fields present in other overwrite this message; absent ones leave current values
      // untouched, so merging an empty message changes nothing but the unknown set.
      if (other.HasTokenId) {
        TokenId = other.TokenId;
      }
      if (other.HasTokenDescription) {
        TokenDescription = other.TokenDescription;
      }
      if (other.HasTimeUpdated) {
        TimeUpdated = other.TimeUpdated;
      }
      if (other.HasPlatformType) {
        PlatformType = other.PlatformType;
      }
      if (other.HasTokenState) {
        TokenState = other.TokenState;
      }
      if (other.HasOwnerSteamid) {
        OwnerSteamid = other.OwnerSteamid;
      }
      // Combines both unknown sets; either side may be null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Delegates to the library, which ends up calling InternalMergeFrom below.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; a field that appears more than
      // once ends with its last value, because each case simply assigns.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unrecognized tags, including a known field number arriving with a different wire
            // type, are kept for writing back out instead of dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 9: {
            // Assigning through the setter sets bit 1, so the parsed field reads as present.
            TokenId = input.ReadFixed64();
            break;
          }
          case 18: {
            // The field becomes present even when the string read is empty.
            TokenDescription = input.ReadString();
            break;
          }
          case 24: {
            TimeUpdated = input.ReadUInt32();
            break;
          }
          case 32: {
            // The int is cast without checking it against the named members, so an unlisted number
            // is kept as is.
            PlatformType = (global::LANBEREX.SteamClient.Models.EAuthTokenPlatformType) input.ReadEnum();
            break;
          }
          case 40: {
            TokenState = (global::LANBEREX.SteamClient.Models.EAuthTokenState) input.ReadEnum();
            break;
          }
          case 49: {
            OwnerSteamid = input.ReadFixed64();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
