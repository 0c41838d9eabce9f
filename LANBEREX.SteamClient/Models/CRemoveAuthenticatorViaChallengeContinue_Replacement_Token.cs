/*
 * Holds one protobuf message of twelve optional fields (three byte strings, four text strings and
 * five numbers) and converts it to and from the protobuf wire format. Presence is tracked two
 * ways: the five numeric fields share bit flags in _hasBits0, while string and byte fields count
 * as present when their backing field is non-null. Getters fall back to a default when a field is
 * absent, and serialization, sizing, hashing and message merging consult the Has properties, so
 * only explicitly set fields are written, counted or merged. Parsing runs through Parser or
 * MergeFrom(CodedInputStream) into InternalMergeFrom, and unrecognized fields are kept in
 * _unknownFields and written back out after the known ones.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace LANBEREX.SteamClient.Models {
#region Messages
/// <summary>
/// Implements both IMessage and IBufferMessage, so it can be written and read through streams
/// (WriteTo, MergeFrom) or through the buffer contexts (InternalWriteTo, InternalMergeFrom); the
/// stream methods only forward to the buffer ones.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
public sealed class CRemoveAuthenticatorViaChallengeContinue_Replacement_Token : pb::IMessage<CRemoveAuthenticatorViaChallengeContinue_Replacement_Token>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared by every caller through Parser; its factory builds an empty instance that the parser
  /// then fills, so each parse yields a new object.
  /// </summary>
  private static readonly pb::MessageParser<CRemoveAuthenticatorViaChallengeContinue_Replacement_Token> _parser = new pb::MessageParser<CRemoveAuthenticatorViaChallengeContinue_Replacement_Token>(() => new CRemoveAuthenticatorViaChallengeContinue_Replacement_Token());
  /// <summary>
  /// Holds tag/value pairs whose tags this message does not define; stays null until one is read or
  /// merged, and is re-emitted by InternalWriteTo so such data survives a read-modify-write round
  /// trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the numeric fields, which have no null to mark absence: 1 SerialNumber, 2
  /// ServerTime, 4 Status, 8 SteamguardScheme, 16 Steamid. String and byte fields are not tracked
  /// here.
  /// </summary>
  private int _hasBits0;

  /// <summary>
  /// Entry point for decoding; for example Parser.ParseFrom(bytes) creates a fresh instance and
  /// fills it through InternalMergeFrom.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<CRemoveAuthenticatorViaChallengeContinue_Replacement_Token> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Takes the descriptor at index 44 of the message list in
    // SteammessagesAuthSteamclientReflection; the index must match this type's position there, or
    // reflection and JSON formatting would describe a different message.
    get { return global::LANBEREX.SteamClient.Models.SteammessagesAuthSteamclientReflection.Descriptor.MessageTypes[44]; }
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CRemoveAuthenticatorViaChallengeContinue_Replacement_Token() {
  }

  /// <summary>
  /// Used by Clone; chains to the parameterless constructor, then copies every backing field
  /// together with the presence mask.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CRemoveAuthenticatorViaChallengeContinue_Replacement_Token(CRemoveAuthenticatorViaChallengeContinue_Replacement_Token other) : this() {
    // Copying the bit mask with the raw fields keeps presence identical, so a numeric field
    // explicitly set to 0 on other is still reported as set on the copy.
    _hasBits0 = other._hasBits0;
    // Strings and ByteStrings are assigned by reference, and null references carry over, so absent
    // fields stay absent in the copy.
    sharedSecret_ = other.sharedSecret_;
    serialNumber_ = other.serialNumber_;
    revocationCode_ = other.revocationCode_;
    uri_ = other.uri_;
    serverTime_ = other.serverTime_;
    accountName_ = other.accountName_;
    tokenGid_ = other.tokenGid_;
    identitySecret_ = other.identitySecret_;
    secret1_ = other.secret1_;
    status_ = other.status_;
    steamguardScheme_ = other.steamguardScheme_;
    steamid_ = other.steamid_;
    // Unknown fields go through UnknownFieldSet.Clone instead of sharing the same set reference
    // between the two messages.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CRemoveAuthenticatorViaChallengeContinue_Replacement_Token Clone() {
    // The clone ends up with the same presence state as this message, including fields explicitly
    // set to their default value.
    return new CRemoveAuthenticatorViaChallengeContinue_Replacement_Token(this);
  }

  /// <summary>Field number for the "shared_secret" field.</summary>
  public const int SharedSecretFieldNumber = 1;
  /// <summary>
  /// Returned by the getter while the field is unset, so reading SharedSecret never yields null.
  /// </summary>
  private readonly static pb::ByteString SharedSecretDefaultValue = pb::ByteString.Empty;

  private pb::ByteString sharedSecret_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pb::ByteString SharedSecret {
    get { return sharedSecret_ ?? SharedSecretDefaultValue; }
    set {
      // CheckNotNull throws ArgumentNullException on null; to make the field absent again, call
      // ClearSharedSecret instead of assigning null.
      sharedSecret_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "shared_secret" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasSharedSecret {
    // Presence is just a non-null backing value, so setting ByteString.Empty still counts as
    // present and is written on the wire as a zero-length field.
    get { return sharedSecret_ != null; }
  }
  /// <summary>Clears the value of the "shared_secret" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearSharedSecret() {
    sharedSecret_ = null;
  }

  /// <summary>Field number for the "serial_number" field.</summary>
  public const int SerialNumberFieldNumber = 2;
  private readonly static ulong SerialNumberDefaultValue = 0UL;

  private ulong serialNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ulong SerialNumber {
    // Bit 1 of _hasBits0 decides presence; when it is clear the getter returns 0 even if
    // serialNumber_ still holds an older value.
    get { if ((_hasBits0 & 1) != 0) { return serialNumber_; } else { return SerialNumberDefaultValue; } }
    set {
      _hasBits0 |= 1;
      serialNumber_ = value;
    }
  }
  /// <summary>Gets whether the "serial_number" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasSerialNumber {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "serial_number" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearSerialNumber() {
    // Only the presence bit is dropped; serialNumber_ keeps its stale value, which the getter then
    // hides.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "revocation_code" field.</summary>
  public const int RevocationCodeFieldNumber = 3;
  private readonly static string RevocationCodeDefaultValue = "";

  private string revocationCode_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string RevocationCode {
    get { return revocationCode_ ?? RevocationCodeDefaultValue; }
    set {
      revocationCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "revocation_code" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasRevocationCode {
    get { return revocationCode_ != null; }
  }
  /// <summary>Clears the value of the "revocation_code" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearRevocationCode() {
    revocationCode_ = null;
  }

  /// <summary>Field number for the "uri" field.</summary>
  public const int UriFieldNumber = 4;
  private readonly static string UriDefaultValue = "";

  private string uri_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Uri {
    get { return uri_ ?? UriDefaultValue; }
    set {
      uri_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "uri" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasUri {
    get { return uri_ != null; }
  }
  /// <summary>Clears the value of the "uri" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearUri() {
    uri_ = null;
  }

  /// <summary>Field number for the "server_time" field.</summary>
  public const int ServerTimeFieldNumber = 5;
  private readonly static ulong ServerTimeDefaultValue = 0UL;

  private ulong serverTime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ulong ServerTime {
    // Bit 2 tracks ServerTime; an explicit 0 sets the bit, so it is serialized, unlike an unset
    // field.
    get { if ((_hasBits0 & 2) != 0) { return serverTime_; } else { return ServerTimeDefaultValue; } }
    set {
      _hasBits0 |= 2;
      serverTime_ = value;
    }
  }
  /// <summary>Gets whether the "server_time" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasServerTime {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "server_time" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearServerTime() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "account_name" field.</summary>
  public const int AccountNameFieldNumber = 6;
  private readonly static string AccountNameDefaultValue = "";

  private string accountName_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string AccountName {
    get { return accountName_ ?? AccountNameDefaultValue; }
    set {
      accountName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "account_name" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasAccountName {
    get { return accountName_ != null; }
  }
  /// <summary>Clears the value of the "account_name" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearAccountName() {
    accountName_ = null;
  }

  /// <summary>Field number for the "token_gid" field.</summary>
  public const int TokenGidFieldNumber = 7;
  private readonly static string TokenGidDefaultValue = "";

  private string tokenGid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string TokenGid {
    get { return tokenGid_ ?? TokenGidDefaultValue; }
    set {
      tokenGid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "token_gid" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasTokenGid {
    get { return tokenGid_ != null; }
  }
  /// <summary>Clears the value of the "token_gid" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearTokenGid() {
    tokenGid_ = null;
  }

  /// <summary>Field number for the "identity_secret" field.</summary>
  public const int IdentitySecretFieldNumber = 8;
  private readonly static pb::ByteString IdentitySecretDefaultValue = pb::ByteString.Empty;

  private pb::ByteString identitySecret_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pb::ByteString IdentitySecret {
    get { return identitySecret_ ?? IdentitySecretDefaultValue; }
    set {
      identitySecret_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "identity_secret" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasIdentitySecret {
    get { return identitySecret_ != null; }
  }
  /// <summary>Clears the value of the "identity_secret" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearIdentitySecret() {
    identitySecret_ = null;
  }

  /// <summary>Field number for the "secret_1" field.</summary>
  public const int Secret1FieldNumber = 9;
  private readonly static pb::ByteString Secret1DefaultValue = pb::ByteString.Empty;

  private pb::ByteString secret1_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pb::ByteString Secret1 {
    get { return secret1_ ?? Secret1DefaultValue; }
    set {
      secret1_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "secret_1" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasSecret1 {
    get { return secret1_ != null; }
  }
  /// <summary>Clears the value of the "secret_1" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearSecret1() {
    secret1_ = null;
  }

  /// <summary>Field number for the "status" field.</summary>
  public const int StatusFieldNumber = 10;
  private readonly static int StatusDefaultValue = 0;

  private int status_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int Status {
    // Bit 4 tracks Status, a signed field, so negative values are accepted and stored as given.
    get { if ((_hasBits0 & 4) != 0) { return status_; } else { return StatusDefaultValue; } }
    set {
      _hasBits0 |= 4;
      status_ = value;
    }
  }
  /// <summary>Gets whether the "status" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasStatus {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "status" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearStatus() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "steamguard_scheme" field.</summary>
  public const int SteamguardSchemeFieldNumber = 11;
  private readonly static uint SteamguardSchemeDefaultValue = 0;

  private uint steamguardScheme_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint SteamguardScheme {
    // Bit 8 tracks SteamguardScheme.
    get { if ((_hasBits0 & 8) != 0) { return steamguardScheme_; } else { return SteamguardSchemeDefaultValue; } }
    set {
      _hasBits0 |= 8;
      steamguardScheme_ = value;
    }
  }
  /// <summary>Gets whether the "steamguard_scheme" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasSteamguardScheme {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "steamguard_scheme" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearSteamguardScheme() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "steamid" field.</summary>
  public const int SteamidFieldNumber = 12;
  private readonly static ulong SteamidDefaultValue = 0UL;

  private ulong steamid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ulong Steamid {
    // Bit 16 tracks Steamid, the fifth and highest bit used in _hasBits0.
    get { if ((_hasBits0 & 16) != 0) { return steamid_; } else { return SteamidDefaultValue; } }
    set {
      _hasBits0 |= 16;
      steamid_ = value;
    }
  }
  /// <summary>Gets whether the "steamid" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasSteamid {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "steamid" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearSteamid() {
    _hasBits0 &= ~16;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // The as cast turns an object of any other type into null, which the typed overload treats as
    // unequal.
    return Equals(other as CRemoveAuthenticatorViaChallengeContinue_Replacement_Token);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(CRemoveAuthenticatorViaChallengeContinue_Replacement_Token other) {
    // A null argument is never equal; the same reference returns true before any field is
    // compared.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparisons go through the getters, so an absent field and one explicitly set to its default
    // compare equal; presence itself is not compared. ByteString and string compare by content
    // through their == operators.
    if (SharedSecret != other.SharedSecret) return false;
    if (SerialNumber != other.SerialNumber) return false;
    if (RevocationCode != other.RevocationCode) return false;
    if (Uri != other.Uri) return false;
    if (ServerTime != other.ServerTime) return false;
    if (AccountName != other.AccountName) return false;
    if (TokenGid != other.TokenGid) return false;
    if (IdentitySecret != other.IdentitySecret) return false;
    if (Secret1 != other.Secret1) return false;
    if (Status != other.Status) return false;
    if (SteamguardScheme != other.SteamguardScheme) return false;
    if (Steamid != other.Steamid) return false;
    // Unknown fields also take part, via object.Equals, which treats two null sets as equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Only present fields are mixed in, each XORed into a seed of 1, so the order of fields does
    // not matter; with only Status = 3 set, the hash is 1 ^ 3 = 2.
    int hash = 1;
    if (HasSharedSecret) hash ^= SharedSecret.GetHashCode();
    if (HasSerialNumber) hash ^= SerialNumber.GetHashCode();
    if (HasRevocationCode) hash ^= RevocationCode.GetHashCode();
    if (HasUri) hash ^= Uri.GetHashCode();
    if (HasServerTime) hash ^= ServerTime.GetHashCode();
    if (HasAccountName) hash ^= AccountName.GetHashCode();
    if (HasTokenGid) hash ^= TokenGid.GetHashCode();
    if (HasIdentitySecret) hash ^= IdentitySecret.GetHashCode();
    if (HasSecret1) hash ^= Secret1.GetHashCode();
    if (HasStatus) hash ^= Status.GetHashCode();
    if (HasSteamguardScheme) hash ^= SteamguardScheme.GetHashCode();
    if (HasSteamid) hash ^= Steamid.GetHashCode();
    // _unknownFields is null until an unknown field is read or merged, so it only contributes once
    // it exists.
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Renders the message as JSON text for display and logging, not as a wire format.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Forwards to InternalWriteTo through the buffer-based write path.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Present fields are written as a tag followed by the value, in field-number order. A tag is
    // (field number << 3) | wire type, so 10 is field 1 as length-delimited data and 17 is field 2
    // as fixed64.
    if (HasSharedSecret) {
      output.WriteRawTag(10);
      output.WriteBytes(SharedSecret);
    }
    if (HasSerialNumber) {
      output.WriteRawTag(17);
      output.WriteFixed64(SerialNumber);
    }
    if (HasRevocationCode) {
      output.WriteRawTag(26);
      output.WriteString(RevocationCode);
    }
    if (HasUri) {
      output.WriteRawTag(34);
      output.WriteString(Uri);
    }
    if (HasServerTime) {
      // Tag 40 is field 5 with wire type 0, so ServerTime goes out as a varint whose length
      // depends on its value, unlike SerialNumber and Steamid, which are always 8 bytes.
      output.WriteRawTag(40);
      output.WriteUInt64(ServerTime);
    }
    if (HasAccountName) {
      output.WriteRawTag(50);
      output.WriteString(AccountName);
    }
    if (HasTokenGid) {
      output.WriteRawTag(58);
      output.WriteString(TokenGid);
    }
    if (HasIdentitySecret) {
      output.WriteRawTag(66);
      output.WriteBytes(IdentitySecret);
    }
    if (HasSecret1) {
      output.WriteRawTag(74);
      output.WriteBytes(Secret1);
    }
    if (HasStatus) {
      // WriteInt32 sign-extends negative values, so a negative Status takes 10 bytes on the wire.
      output.WriteRawTag(80);
      output.WriteInt32(Status);
    }
    if (HasSteamguardScheme) {
      output.WriteRawTag(88);
      output.WriteUInt32(SteamguardScheme);
    }
    if (HasSteamid) {
      // Tag 97 is (12 << 3) | 1, field 12 as fixed64.
      output.WriteRawTag(97);
      output.WriteFixed64(Steamid);
    }
    if (_unknownFields != null) {
      // Unknown fields come after all known ones, so their order among themselves is kept but not
      // their original position between known fields.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // The total must match what InternalWriteTo emits byte for byte, since the library relies on
    // it for buffer sizes and length prefixes.
    int size = 0;
    if (HasSharedSecret) {
      // Each tag here fits in one byte because field numbers 1 to 12 are below 16;
      // ComputeBytesSize adds a varint length prefix to the data length, so a 20-byte secret costs
      // 1 + 1 + 20 = 22 bytes.
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(SharedSecret);
    }
    if (HasSerialNumber) {
      // Fixed64 is always 8 bytes, so SerialNumber costs 9 bytes whatever its value; Steamid below
      // is counted the same way.
      size += 1 + 8;
    }
    if (HasRevocationCode) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(RevocationCode);
    }
    if (HasUri) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Uri);
    }
    if (HasServerTime) {
      // Varint size grows with the value: a ServerTime of 300 needs 2 bytes, so 3 with the tag.
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ServerTime);
    }
    if (HasAccountName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(AccountName);
    }
    if (HasTokenGid) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(TokenGid);
    }
    if (HasIdentitySecret) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(IdentitySecret);
    }
    if (HasSecret1) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(Secret1);
    }
    if (HasStatus) {
      // ComputeInt32Size returns 10 for negative values, matching the sign extension in
      // InternalWriteTo.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Status);
    }
    if (HasSteamguardScheme) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SteamguardScheme);
    }
    if (HasSteamid) {
      size += 1 + 8;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(CRemoveAuthenticatorViaChallengeContinue_Replacement_Token other) {
    // A null source is ignored rather than rejected.
    if (other == null) {
      return;
    }
    // Only fields present in other overwrite this message, and assigning through the setters marks
    // them present here; merging a message with only Status set changes only Status.
    if (other.HasSharedSecret) {
      SharedSecret = other.SharedSecret;
    }
    if (other.HasSerialNumber) {
      SerialNumber = other.SerialNumber;
    }
    if (other.HasRevocationCode) {
      RevocationCode = other.RevocationCode;
    }
    if (other.HasUri) {
      Uri = other.Uri;
    }
    if (other.HasServerTime) {
      ServerTime = other.ServerTime;
    }
    if (other.HasAccountName) {
      AccountName = other.AccountName;
    }
    if (other.HasTokenGid) {
      TokenGid = other.TokenGid;
    }
    if (other.HasIdentitySecret) {
      IdentitySecret = other.IdentitySecret;
    }
    if (other.HasSecret1) {
      Secret1 = other.Secret1;
    }
    if (other.HasStatus) {
      Status = other.Status;
    }
    if (other.HasSteamguardScheme) {
      SteamguardScheme = other.SteamguardScheme;
    }
    if (other.HasSteamid) {
      Steamid = other.Steamid;
    }
    // Unknown fields from both messages are combined into this message's unknown set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reads until the input ends, through InternalMergeFrom; existing values are replaced only by
    // fields that appear in the input.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop; each other tag selects one
    // field.
    while ((tag = input.ReadTag()) != 0U) {
    switch(tag) {
        default:
          // Any tag not listed below, including a known field number with an unexpected wire type
          // (field 2 sent as a varint arrives as tag 16, not 17), is kept in _unknownFields
          // instead of being dropped.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Assigning through the property also records presence; if a field appears more than
          // once, the last occurrence wins.
          SharedSecret = input.ReadBytes();
          break;
        }
        case 17: {
          // Tag 17 pairs with WriteFixed64, so exactly 8 bytes are read.
          SerialNumber = input.ReadFixed64();
          break;
        }
        case 26: {
          RevocationCode = input.ReadString();
          break;
        }
        case 34: {
          Uri = input.ReadString();
          break;
        }
        case 40: {
          ServerTime = input.ReadUInt64();
          break;
        }
        case 50: {
          AccountName = input.ReadString();
          break;
        }
        case 58: {
          TokenGid = input.ReadString();
          break;
        }
        case 66: {
          IdentitySecret = input.ReadBytes();
          break;
        }
        case 74: {
          Secret1 = input.ReadBytes();
          break;
        }
        case 80: {
          // ReadInt32 accepts the 10-byte sign-extended form that WriteInt32 produces for negative
          // values.
          Status = input.ReadInt32();
          break;
        }
        case 88: {
          SteamguardScheme = input.ReadUInt32();
          break;
        }
        case 97: {
          // Tag 97 reads Steamid as fixed64, setting bit 16 through the setter.
          Steamid = input.ReadFixed64();
          break;
        }
      }
    }
  }
}
#endregion
}
#endregion Designer generated code
