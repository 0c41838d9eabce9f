/*
 * Encodes and decodes a protocol-buffers message holding a list of token description entries and
 * one optional 64-bit requesting-token value, along with two nested message types: a description
 * entry and a usage event that each entry can hold twice, as FirstSeen and LastSeen. Every class
 * records which optional fields are present, using bits in _hasBits0 for numeric, enum and bool
 * fields and null for strings and sub-messages. That presence decides what gets written, sized,
 * hashed and merged. Bytes come in through Parser or MergeFrom(CodedInputStream), which lead to
 * InternalMergeFrom, and go out through WriteTo, which leads to InternalWriteTo. CalculateSize has
 * to agree byte for byte with what InternalWriteTo emits, and any unrecognised tag is kept in
 * _unknownFields and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace LANBEREX.SteamClient.Models;

#region Messages
/// <summary>
/// Top-level message with two fields: field 1 is a repeated list of RefreshTokenDescription entries
/// and field 2 is an optional fixed64 RequestingToken. It implements IBufferMessage so the protobuf
/// runtime can parse and write it through span-based contexts as well as through streams.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
public sealed class CAuthentication_RefreshToken_Enumerate_Response : pb::IMessage<CAuthentication_RefreshToken_Enumerate_Response>
    , pb::IBufferMessage
{
  /// <summary>
  /// A single static parser shared by all callers; its factory creates a fresh empty instance for
  /// each parse, so parsed results never share state with each other or with an existing message.
  /// </summary>
  private static readonly pb::MessageParser<CAuthentication_RefreshToken_Enumerate_Response> _parser = new pb::MessageParser<CAuthentication_RefreshToken_Enumerate_Response>(() => new CAuthentication_RefreshToken_Enumerate_Response());
  /// <summary>
  /// Holds fields whose tags this class does not handle. It stays null until such a field is read
  /// or merged in, and every member that touches it checks for null or uses a static helper that
  /// accepts null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the scalar fields of this message. Only the value 1 is used, and it marks
  /// RequestingToken as explicitly set. The repeated field needs no bit because an empty list
  /// counts as absent.
  /// </summary>
  private int _hasBits0;

  /// <summary>
  /// Decoding entry point. For example, Parser.ParseFrom(bytes) builds a new instance and fills it
  /// through InternalMergeFrom.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  public static pb::MessageParser<CAuthentication_RefreshToken_Enumerate_Response> Parser { get { return _parser; } }

  /// <summary>
  /// Finds the descriptor by its position in the reflection class's list of message types. The
  /// index has to match the order of messages in that descriptor, or reflection and JSON formatting
  /// would describe a different message.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::LANBEREX.SteamClient.Models.SteammessagesAuthSteamclientReflection.Descriptor.MessageTypes[19]; }
  }

  /// <summary>
  /// Explicit interface implementation, so code holding only an IMessage reaches the same static
  /// descriptor.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  public CAuthentication_RefreshToken_Enumerate_Response() {
  }

  /// <summary>
  /// Copy constructor used by Clone. The presence bits and the scalar backing value are copied as
  /// raw values, so a field cleared in the source stays cleared in the copy even though its old
  /// value comes along. The list is copied with RepeatedField.Clone, which gives the copy its own
  /// list object, so adding or removing entries in one message does not change the other's list.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  public CAuthentication_RefreshToken_Enumerate_Response(CAuthentication_RefreshToken_Enumerate_Response other) : this() {
    _hasBits0 = other._hasBits0;
    refreshTokens_ = other.refreshTokens_.Clone();
    requestingToken_ = other.requestingToken_;
    // Uses the static helper because _unknownFields can be null when no unknown field was ever
    // read.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  /// <summary>
  /// Returns an independent instance built by the copy constructor above.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  public CAuthentication_RefreshToken_Enumerate_Response Clone() {
    return new CAuthentication_RefreshToken_Enumerate_Response(this);
  }

  #region Nested types
  /// <summary>Container for nested types declared in the CAuthentication_RefreshToken_Enumerate_Response message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  public static class Types {
    /// <summary>
    /// Nested message with field 1 as uint Time, field 2 as a CMsgIPAddress sub-message Ip, and
    /// field 3 as string Locale. RefreshTokenDescription holds up to two of these, in FirstSeen and
    /// LastSeen.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
    public sealed class TokenUsageEvent : pb::IMessage<TokenUsageEvent>
        , pb::IBufferMessage
    {
      /// <summary>
      /// Static shared parser; each parse starts from a new empty TokenUsageEvent.
      /// </summary>
      private static readonly pb::MessageParser<TokenUsageEvent> _parser = new pb::MessageParser<TokenUsageEvent>(() => new TokenUsageEvent());
      /// <summary>
      /// Unknown fields of this event. It is null until a tag outside 8, 18 and 26 is read or
      /// merged in.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;
      /// <summary>
      /// Only bit value 1 is used, and it marks Time as present. Ip and Locale signal absence with
      /// null instead of a bit.
      /// </summary>
      private int _hasBits0;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public static pb::MessageParser<TokenUsageEvent> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public static pbr::MessageDescriptor Descriptor {
        // Looks up this type by position in the parent message's nested types. Index 0 is this
        // event and index 1 is RefreshTokenDescription, so the order must match the parent
        // descriptor.
        get { return global::LANBEREX.SteamClient.Models.CAuthentication_RefreshToken_Enumerate_Response.Descriptor.NestedTypes[0]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public TokenUsageEvent() {
      }

      /// <summary>
      /// Copy constructor behind Clone. Ip goes through its own Clone rather than being assigned
      /// directly, and a null Ip stays null. Locale shares the same string reference, which is fine
      /// because .NET strings are immutable.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public TokenUsageEvent(TokenUsageEvent other) : this() {
        _hasBits0 = other._hasBits0;
        time_ = other.time_;
        ip_ = other.ip_ != null ? other.ip_.Clone() : null;
        locale_ = other.locale_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public TokenUsageEvent Clone() {
        return new TokenUsageEvent(this);
      }

      /// <summary>Field number for the "time" field.</summary>
      public const int TimeFieldNumber = 1;
      /// <summary>
      /// The value Time reports while bit 1 of _hasBits0 is clear.
      /// </summary>
      private readonly static uint TimeDefaultValue = 0;

      /// <summary>
      /// Backing store for Time. Its content only counts while bit 1 of _hasBits0 is set.
      /// </summary>
      private uint time_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public uint Time {
        // Example: after Time = 5 and then ClearTime(), time_ still holds 5, but bit 1 is 0, so
        // the getter returns 0.
        get { if ((_hasBits0 & 1) != 0) { return time_; } else { return TimeDefaultValue; } }
        set {
          // Setting any value, even 0, marks the field as present. For example, Time = 0 still
          // serializes as tag byte 8 followed by a single zero byte.
          _hasBits0 |= 1;
          time_ = value;
        }
      }
      /// <summary>Gets whether the "time" field is set</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public bool HasTime {
        // The only reliable way to tell an unset Time from one explicitly set to 0.
        get { return (_hasBits0 & 1) != 0; }
      }
      /// <summary>Clears the value of the "time" field</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public void ClearTime() {
        // Clears only the presence bit and leaves time_ as it was. This has no visible effect
        // because every read of the value goes through the Time getter and its bit check.
        _hasBits0 &= ~1;
      }

      /// <summary>Field number for the "ip" field.</summary>
      public const int IpFieldNumber = 2;
      /// <summary>
      /// Presence of Ip is tracked by null versus non-null, not by a bit.
      /// </summary>
      private global::LANBEREX.SteamClient.Models.CMsgIPAddress ip_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public global::LANBEREX.SteamClient.Models.CMsgIPAddress Ip {
        get { return ip_; }
        set {
          // Stores the reference as given, so the caller's object and this event share it.
          // Assigning null removes the sub-message, so it is then skipped by writing, sizing,
          // hashing and merging.
          ip_ = value;
        }
      }

      /// <summary>Field number for the "locale" field.</summary>
      public const int LocaleFieldNumber = 3;
      /// <summary>
      /// The value Locale reports when locale_ is null.
      /// </summary>
      private readonly static string LocaleDefaultValue = "";

      private string locale_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public string Locale {
        // An unset Locale reads as "", so callers must use HasLocale to tell it apart from an
        // explicit empty string.
        get { return locale_ ?? LocaleDefaultValue; }
        set {
          // A null value is rejected by CheckNotNull with an exception. To unset the field, call
          // ClearLocale instead.
          locale_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }
      /// <summary>Gets whether the "locale" field is set</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public bool HasLocale {
        // Presence means a non-null backing string. An explicitly assigned "" counts as set and is
        // written with length 0.
        get { return locale_ != null; }
      }
      /// <summary>Clears the value of the "locale" field</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public void ClearLocale() {
        // Unlike ClearTime, this drops the stored value itself.
        locale_ = null;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public override bool Equals(object other) {
        // The as cast yields null for null or for any other type, and the typed overload then
        // returns false.
        return Equals(other as TokenUsageEvent);
      }

      /// <summary>
      /// Compares through the public getters, so an absent field equals one explicitly set to its
      /// default. For example, an unset Time and Time = 0 compare equal. Unknown fields must also
      /// match.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public bool Equals(TokenUsageEvent other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (Time != other.Time) return false;
        // The static object.Equals returns true when both Ip values are null and false when only
        // one is null; otherwise it defers to Ip's own Equals.
        if (!object.Equals(Ip, other.Ip)) return false;
        if (Locale != other.Locale) return false;
        // The static Equals also copes with either unknown-field set being null.
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public override int GetHashCode() {
        // Starts at 1 and XORs in only the fields that are present. For example, with only Time =
        // 3 set, the result is 1 ^ 3 = 2, because a uint hashes to its own value.
        int hash = 1;
        if (HasTime) hash ^= Time.GetHashCode();
        if (ip_ != null) hash ^= Ip.GetHashCode();
        if (HasLocale) hash ^= Locale.GetHashCode();
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public override string ToString() {
        // Renders the message as JSON text for debugging output.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      /// <summary>
      /// Hands this message to the output stream, which calls back into InternalWriteTo.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public void WriteTo(pb::CodedOutputStream output) {
        output.WriteRawMessage(this);
      }
      /// <summary>
      /// Writes the present fields in field-number order. Each field is preceded by a tag equal to
      /// (field number &lt;&lt; 3) | wire type, and unknown fields are appended last, unchanged.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        if (HasTime) {
          // 8 = (1 << 3) | 0, meaning field 1 with varint encoding.
          output.WriteRawTag(8);
          output.WriteUInt32(Time);
        }
        if (ip_ != null) {
          // 18 = (2 << 3) | 2, meaning field 2 with length-delimited encoding. WriteMessage writes
          // Ip's size before its bytes.
          output.WriteRawTag(18);
          output.WriteMessage(Ip);
        }
        if (HasLocale) {
          // 26 = (3 << 3) | 2, meaning a length-prefixed UTF-8 string.
          output.WriteRawTag(26);
          output.WriteString(Locale);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }

      /// <summary>
      /// Must add up to exactly the bytes InternalWriteTo emits. Each leading 1 is the tag byte,
      /// because every tag here is below 128 and fits in one varint byte. Example: Time = 300 gives
      /// 1 + 2 = 3 bytes, since 300 needs two varint bytes, and Locale "ab" gives 1 + 1 length byte
      /// + 2 = 4, for a total of 7.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public int CalculateSize() {
        int size = 0;
        if (HasTime) {
          size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Time);
        }
        if (ip_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Ip);
        }
        if (HasLocale) {
          size += 1 + pb::CodedOutputStream.ComputeStringSize(Locale);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      /// <summary>
      /// Overwrites Time and Locale only where other has them set. Ip is merged field by field
      /// rather than replaced, and unknown fields are combined. A null other is a no-op.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public void MergeFrom(TokenUsageEvent other) {
        if (other == null) {
          return;
        }
        if (other.HasTime) {
          Time = other.Time;
        }
        if (other.ip_ != null) {
          if (ip_ == null) {
            // Creates an empty Ip first so that MergeFrom can fill it. If this event already had
            // an Ip, any of its fields that other.Ip lacks are kept.
            Ip = new global::LANBEREX.SteamClient.Models.CMsgIPAddress();
          }
          Ip.MergeFrom(other.Ip);
        }
        if (other.HasLocale) {
          Locale = other.Locale;
        }
        // The static helper accepts null on either side and returns the combined set.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      /// <summary>
      /// Reads until the input ends and merges into the current values rather than resetting them
      /// first, so calling it twice on different inputs combines both.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public void MergeFrom(pb::CodedInputStream input) {
        input.ReadRawMessage(this);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        uint tag;
        // ReadTag returns 0 at the end of the input, or at the end of the current nested message's
        // length limit, and that ends the loop.
        while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
            default:
              // Any tag not listed below is stored raw and written back later. This includes a
              // known field number arriving with another wire type, such as tag 10 for field 1.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 8: {
              // If field 1 appears more than once in the input, the last value wins.
              Time = input.ReadUInt32();
              break;
            }
            case 18: {
              // If Ip already exists, from earlier bytes or a prior merge, the new bytes are
              // merged into it instead of replacing it.
              if (ip_ == null) {
                Ip = new global::LANBEREX.SteamClient.Models.CMsgIPAddress();
              }
              input.ReadMessage(Ip);
              break;
            }
            case 26: {
              // Reads a length prefix followed by that many UTF-8 bytes.
              Locale = input.ReadString();
              break;
            }
        }
        }
      }
    }

    /// <summary>
    /// Nested message describing one entry of the outer list. It has a fixed64 TokenId, a string,
    /// an enum PlatformType, a bool, four uint fields and two TokenUsageEvent sub-messages,
    /// FirstSeen and LastSeen.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
    public sealed class RefreshTokenDescription : pb::IMessage<RefreshTokenDescription>
        , pb::IBufferMessage
    {
      /// <summary>
      /// Static shared parser; the outer list's codec uses it to build each entry.
      /// </summary>
      private static readonly pb::MessageParser<RefreshTokenDescription> _parser = new pb::MessageParser<RefreshTokenDescription>(() => new RefreshTokenDescription());
      /// <summary>
      /// Unknown fields of this entry. It is null until a tag outside the ten handled ones is read
      /// or merged in.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;
      /// <summary>
      /// Bit values: 1 is TokenId, 2 is TimeUpdated, 4 is PlatformType, 8 is LoggedIn, 16 is
      /// OsPlatform, 32 is AuthType and 64 is GamingDeviceType. TokenDescription, FirstSeen and
      /// LastSeen use null for absence.
      /// </summary>
      private int _hasBits0;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public static pb::MessageParser<RefreshTokenDescription> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public static pbr::MessageDescriptor Descriptor {
        // Index 1 among the parent's nested types. It must stay in step with the declaration order
        // in the parent descriptor.
        get { return global::LANBEREX.SteamClient.Models.CAuthentication_RefreshToken_Enumerate_Response.Descriptor.NestedTypes[1]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public RefreshTokenDescription() {
      }

      /// <summary>
      /// Copy constructor behind Clone. The raw scalar values travel with the presence bits, so
      /// cleared fields stay cleared. FirstSeen and LastSeen go through TokenUsageEvent.Clone,
      /// which builds new event objects, so the copy does not share them with the source.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public RefreshTokenDescription(RefreshTokenDescription other) : this() {
        _hasBits0 = other._hasBits0;
        tokenId_ = other.tokenId_;
        tokenDescription_ = other.tokenDescription_;
        timeUpdated_ = other.timeUpdated_;
        platformType_ = other.platformType_;
        loggedIn_ = other.loggedIn_;
        osPlatform_ = other.osPlatform_;
        authType_ = other.authType_;
        gamingDeviceType_ = other.gamingDeviceType_;
        firstSeen_ = other.firstSeen_ != null ? other.firstSeen_.Clone() : null;
        lastSeen_ = other.lastSeen_ != null ? other.lastSeen_.Clone() : null;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public RefreshTokenDescription Clone() {
        // Returns an independent entry built by the copy constructor above.
        return new RefreshTokenDescription(this);
      }

      /// <summary>Field number for the "token_id" field.</summary>
      public const int TokenIdFieldNumber = 1;
      /// <summary>
      /// The value TokenId reports while bit 1 is clear.
      /// </summary>
      private readonly static ulong TokenIdDefaultValue = 0UL;

      private ulong tokenId_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public ulong TokenId {
        // Example: with _hasBits0 = 5 (bits 1 and 4), TokenId and PlatformType read their stored
        // values, while TimeUpdated and the other bit-tracked fields read their defaults.
        get { if ((_hasBits0 & 1) != 0) { return tokenId_; } else { return TokenIdDefaultValue; } }
        set {
          // Marks the field as present for any value, including 0.
          _hasBits0 |= 1;
          tokenId_ = value;
        }
      }
      /// <summary>Gets whether the "token_id" field is set</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public bool HasTokenId {
        get { return (_hasBits0 & 1) != 0; }
      }
      /// <summary>Clears the value of the "token_id" field</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public void ClearTokenId() {
        // Clears the bit only; tokenId_ keeps its old value, but the getter returns 0 from then
        // on.
        _hasBits0 &= ~1;
      }

      /// <summary>Field number for the "token_description" field.</summary>
      public const int TokenDescriptionFieldNumber = 2;
      /// <summary>
      /// The value TokenDescription reports when the backing string is null.
      /// </summary>
      private readonly static string TokenDescriptionDefaultValue = "";

      private string tokenDescription_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public string TokenDescription {
        // An unset description reads as "", so use HasTokenDescription to tell it apart from an
        // explicit empty string.
        get { return tokenDescription_ ?? TokenDescriptionDefaultValue; }
        set {
          // A null value is rejected by CheckNotNull with an exception. Use ClearTokenDescription
          // to unset the field.
          tokenDescription_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        }
      }
      /// <summary>Gets whether the "token_description" field is set</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public bool HasTokenDescription {
        // Presence is a non-null backing string, and an explicit "" counts as present.
        get { return tokenDescription_ != null; }
      }
      /// <summary>Clears the value of the "token_description" field</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public void ClearTokenDescription() {
        // Drops the stored string, so both the value and its presence go away.
        tokenDescription_ = null;
      }

      /// <summary>Field number for the "time_updated" field.</summary>
      public const int TimeUpdatedFieldNumber = 3;
      /// <summary>
      /// Default reported while bit 2 is clear.
      /// </summary>
      private readonly static uint TimeUpdatedDefaultValue = 0;

      private uint timeUpdated_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public uint TimeUpdated {
        // Bit value 2 is this field's presence flag.
        get { if ((_hasBits0 & 2) != 0) { return timeUpdated_; } else { return TimeUpdatedDefaultValue; } }
        set {
          _hasBits0 |= 2;
          // Sets bit 2 as well, so even 0 is written under tag 24.
          timeUpdated_ = value;
        }
      }
      /// <summary>Gets whether the "time_updated" field is set</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public bool HasTimeUpdated {
        get { return (_hasBits0 & 2) != 0; }
      }
      /// <summary>Clears the value of the "time_updated" field</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public void ClearTimeUpdated() {
        // Clearing bit 2 leaves the other fields' bits untouched, because ~2 keeps every other bit
        // set.
        _hasBits0 &= ~2;
      }

      /// <summary>Field number for the "platform_type" field.</summary>
      public const int PlatformTypeFieldNumber = 4;
      /// <summary>
      /// The enum member returned while bit 4 is clear.
      /// </summary>
      private readonly static global::LANBEREX.SteamClient.Models.EAuthTokenPlatformType PlatformTypeDefaultValue = global::LANBEREX.SteamClient.Models.EAuthTokenPlatformType.KEauthTokenPlatformTypeUnknown;

      private global::LANBEREX.SteamClient.Models.EAuthTokenPlatformType platformType_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public global::LANBEREX.SteamClient.Models.EAuthTokenPlatformType PlatformType {
        // Bit value 4 is this field's presence flag.
        get { if ((_hasBits0 & 4) != 0) { return platformType_; } else { return PlatformTypeDefaultValue; } }
        set {
          _hasBits0 |= 4;
          // Any value of the enum type is stored as given, including integers that are not named
          // members.
          platformType_ = value;
        }
      }
      /// <summary>Gets whether the "platform_type" field is set</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public bool HasPlatformType {
        get { return (_hasBits0 & 4) != 0; }
      }
      /// <summary>Clears the value of the "platform_type" field</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public void ClearPlatformType() {
        _hasBits0 &= ~4;
      }

      /// <summary>Field number for the "logged_in" field.</summary>
      public const int LoggedInFieldNumber = 5;
      /// <summary>
      /// Default reported while bit 8 is clear.
      /// </summary>
      private readonly static bool LoggedInDefaultValue = false;

      private bool loggedIn_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public bool LoggedIn {
        // Bit value 8 is this field's presence flag. An explicit false and an unset field both
        // read false, so HasLoggedIn is what separates them.
        get { if ((_hasBits0 & 8) != 0) { return loggedIn_; } else { return LoggedInDefaultValue; } }
        set {
          // Setting false still marks the field present, so it is written as tag 40 followed by a
          // zero byte.
          _hasBits0 |= 8;
          loggedIn_ = value;
        }
      }
      /// <summary>Gets whether the "logged_in" field is set</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public bool HasLoggedIn {
        get { return (_hasBits0 & 8) != 0; }
      }
      /// <summary>Clears the value of the "logged_in" field</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public void ClearLoggedIn() {
        _hasBits0 &= ~8;
      }

      /// <summary>Field number for the "os_platform" field.</summary>
      public const int OsPlatformFieldNumber = 6;
      /// <summary>
      /// Default reported while bit 16 is clear.
      /// </summary>
      private readonly static uint OsPlatformDefaultValue = 0;

      private uint osPlatform_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public uint OsPlatform {
        // Bit value 16 is this field's presence flag.
        get { if ((_hasBits0 & 16) != 0) { return osPlatform_; } else { return OsPlatformDefaultValue; } }
        set {
          _hasBits0 |= 16;
          osPlatform_ = value;
        }
      }
      /// <summary>Gets whether the "os_platform" field is set</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public bool HasOsPlatform {
        get { return (_hasBits0 & 16) != 0; }
      }
      /// <summary>Clears the value of the "os_platform" field</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public void ClearOsPlatform() {
        _hasBits0 &= ~16;
      }

      /// <summary>Field number for the "auth_type" field.</summary>
      public const int AuthTypeFieldNumber = 7;
      /// <summary>
      /// Default reported while bit 32 is clear.
      /// </summary>
      private readonly static uint AuthTypeDefaultValue = 0;

      private uint authType_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public uint AuthType {
        // Bit value 32 is this field's presence flag.
        get { if ((_hasBits0 & 32) != 0) { return authType_; } else { return AuthTypeDefaultValue; } }
        set {
          _hasBits0 |= 32;
          authType_ = value;
        }
      }
      /// <summary>Gets whether the "auth_type" field is set</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public bool HasAuthType {
        get { return (_hasBits0 & 32) != 0; }
      }
      /// <summary>Clears the value of the "auth_type" field</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public void ClearAuthType() {
        _hasBits0 &= ~32;
      }

      /// <summary>Field number for the "gaming_device_type" field.</summary>
      public const int GamingDeviceTypeFieldNumber = 8;
      /// <summary>
      /// Default reported while bit 64 is clear.
      /// </summary>
      private readonly static uint GamingDeviceTypeDefaultValue = 0;

      private uint gamingDeviceType_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public uint GamingDeviceType {
        // Bit value 64 is the highest bit in use; these seven fields together occupy bits 1
        // through 64 of _hasBits0.
        get { if ((_hasBits0 & 64) != 0) { return gamingDeviceType_; } else { return GamingDeviceTypeDefaultValue; } }
        set {
          _hasBits0 |= 64;
          gamingDeviceType_ = value;
        }
      }
      /// <summary>Gets whether the "gaming_device_type" field is set</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public bool HasGamingDeviceType {
        get { return (_hasBits0 & 64) != 0; }
      }
      /// <summary>Clears the value of the "gaming_device_type" field</summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public void ClearGamingDeviceType() {
        _hasBits0 &= ~64;
      }

      /// <summary>Field number for the "first_seen" field.</summary>
      public const int FirstSeenFieldNumber = 9;
      /// <summary>
      /// A null value means absent. Reading FirstSeen on an entry that has none returns null, not
      /// an empty event.
      /// </summary>
      private global::LANBEREX.SteamClient.Models.CAuthentication_RefreshToken_Enumerate_Response.Types.TokenUsageEvent firstSeen_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public global::LANBEREX.SteamClient.Models.CAuthentication_RefreshToken_Enumerate_Response.Types.TokenUsageEvent FirstSeen {
        get { return firstSeen_; }
        set {
          // Stores the reference as given. If the same event object is assigned to both FirstSeen
          // and LastSeen, merging into one of them changes the other too.
          firstSeen_ = value;
        }
      }

      /// <summary>Field number for the "last_seen" field.</summary>
      public const int LastSeenFieldNumber = 10;
      /// <summary>
      /// Same rules as firstSeen_: null means absent, and only a non-null event is written, sized
      /// or hashed.
      /// </summary>
      private global::LANBEREX.SteamClient.Models.CAuthentication_RefreshToken_Enumerate_Response.Types.TokenUsageEvent lastSeen_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public global::LANBEREX.SteamClient.Models.CAuthentication_RefreshToken_Enumerate_Response.Types.TokenUsageEvent LastSeen {
        get { return lastSeen_; }
        set {
          lastSeen_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public override bool Equals(object other) {
        // Returns false for null or for objects of any other type, because the as cast yields
        // null.
        return Equals(other as RefreshTokenDescription);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public bool Equals(RefreshTokenDescription other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (TokenId != other.TokenId) return false;
        // The string != operator compares content, not reference.
        if (TokenDescription != other.TokenDescription) return false;
        if (TimeUpdated != other.TimeUpdated) return false;
        if (PlatformType != other.PlatformType) return false;
        if (LoggedIn != other.LoggedIn) return false;
        if (OsPlatform != other.OsPlatform) return false;
        if (AuthType != other.AuthType) return false;
        if (GamingDeviceType != other.GamingDeviceType) return false;
        // The static object.Equals treats two null events as equal and delegates to
        // TokenUsageEvent.Equals otherwise.
        if (!object.Equals(FirstSeen, other.FirstSeen)) return false;
        if (!object.Equals(LastSeen, other.LastSeen)) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public override int GetHashCode() {
        // XOR-folds only the present fields into a starting value of 1, so fields left at their
        // defaults through being unset add nothing to the hash.
        int hash = 1;
        if (HasTokenId) hash ^= TokenId.GetHashCode();
        if (HasTokenDescription) hash ^= TokenDescription.GetHashCode();
        if (HasTimeUpdated) hash ^= TimeUpdated.GetHashCode();
        if (HasPlatformType) hash ^= PlatformType.GetHashCode();
        if (HasLoggedIn) hash ^= LoggedIn.GetHashCode();
        if (HasOsPlatform) hash ^= OsPlatform.GetHashCode();
        if (HasAuthType) hash ^= AuthType.GetHashCode();
        if (HasGamingDeviceType) hash ^= GamingDeviceType.GetHashCode();
        // The backing field is tested, not the getter, because presence of a sub-message is
        // defined by null.
        if (firstSeen_ != null) hash ^= FirstSeen.GetHashCode();
        if (lastSeen_ != null) hash ^= LastSeen.GetHashCode();
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public override string ToString() {
        // Renders the entry as JSON text for debugging output.
        return pb::JsonFormatter.ToDiagnosticString(this);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public void WriteTo(pb::CodedOutputStream output) {
        // Routes through the output stream back into InternalWriteTo.
        output.WriteRawMessage(this);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        // Writes the fields in field-number order, 1 through 10, then the unknown fields.
        if (HasTokenId) {
          // 9 = (1 << 3) | 1, meaning a fixed64 field that always takes 8 bytes, little-endian,
          // whatever the value.
          output.WriteRawTag(9);
          output.WriteFixed64(TokenId);
        }
        if (HasTokenDescription) {
          // 18 = (2 << 3) | 2, meaning a length-prefixed UTF-8 string.
          output.WriteRawTag(18);
          output.WriteString(TokenDescription);
        }
        if (HasTimeUpdated) {
          // 24 = (3 << 3) | 0, meaning varint.
          output.WriteRawTag(24);
          output.WriteUInt32(TimeUpdated);
        }
        if (HasPlatformType) {
          output.WriteRawTag(32);
          // 32 = (4 << 3) | 0. The enum is written as its int value in varint form.
          output.WriteEnum((int) PlatformType);
        }
        if (HasLoggedIn) {
          output.WriteRawTag(40);
          // 40 = (5 << 3) | 0. The bool is written as a single byte, 0 or 1.
          output.WriteBool(LoggedIn);
        }
        if (HasOsPlatform) {
          // 48, 56 and 64 are fields 6, 7 and 8 with varint encoding, one tag per field.
          output.WriteRawTag(48);
          output.WriteUInt32(OsPlatform);
        }
        if (HasAuthType) {
          output.WriteRawTag(56);
          output.WriteUInt32(AuthType);
        }
        if (HasGamingDeviceType) {
          output.WriteRawTag(64);
          output.WriteUInt32(GamingDeviceType);
        }
        if (firstSeen_ != null) {
          // 74 = (9 << 3) | 2. The event is written with a length prefix followed by its own
          // bytes.
          output.WriteRawTag(74);
          output.WriteMessage(FirstSeen);
        }
        if (lastSeen_ != null) {
          // 82 = (10 << 3) | 2, encoded the same way as FirstSeen.
          output.WriteRawTag(82);
          output.WriteMessage(LastSeen);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public int CalculateSize() {
        // Must match InternalWriteTo byte for byte. Each field's leading 1 is a one-byte tag,
        // since every tag here is below 128.
        int size = 0;
        if (HasTokenId) {
          // A fixed64 always costs 1 + 8 bytes. For example, TokenId = 1 still takes 9 bytes.
          size += 1 + 8;
        }
        if (HasTokenDescription) {
          // ComputeStringSize counts the length prefix plus the UTF-8 byte count.
          size += 1 + pb::CodedOutputStream.ComputeStringSize(TokenDescription);
        }
        if (HasTimeUpdated) {
          size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TimeUpdated);
        }
        if (HasPlatformType) {
          // Sizes the enum from its int value, so values that are not named members are sized like
          // any other int.
          size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PlatformType);
        }
        if (HasLoggedIn) {
          // One tag byte plus one value byte, whether the value is true or false.
          size += 1 + 1;
        }
        if (HasOsPlatform) {
          size += 1 + pb::CodedOutputStream.ComputeUInt32Size(OsPlatform);
        }
        if (HasAuthType) {
          size += 1 + pb::CodedOutputStream.ComputeUInt32Size(AuthType);
        }
        if (HasGamingDeviceType) {
          size += 1 + pb::CodedOutputStream.ComputeUInt32Size(GamingDeviceType);
        }
        if (firstSeen_ != null) {
          // ComputeMessageSize counts the event's own CalculateSize plus the varint length prefix
          // that WriteMessage emits.
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(FirstSeen);
        }
        if (lastSeen_ != null) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(LastSeen);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public void MergeFrom(RefreshTokenDescription other) {
        // Scalars and the description overwrite only where other has them set. FirstSeen and
        // LastSeen merge field by field into existing events or new empty ones. A null other is a
        // no-op.
        if (other == null) {
          return;
        }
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
        if (other.HasLoggedIn) {
          LoggedIn = other.LoggedIn;
        }
        if (other.HasOsPlatform) {
          OsPlatform = other.OsPlatform;
        }
        if (other.HasAuthType) {
          AuthType = other.AuthType;
        }
        if (other.HasGamingDeviceType) {
          GamingDeviceType = other.GamingDeviceType;
        }
        if (other.firstSeen_ != null) {
          if (firstSeen_ == null) {
            // Starting from an empty event lets MergeFrom copy only the fields other.FirstSeen
            // has, while fields already present on an existing FirstSeen are kept.
            FirstSeen = new global::LANBEREX.SteamClient.Models.CAuthentication_RefreshToken_Enumerate_Response.Types.TokenUsageEvent();
          }
          FirstSeen.MergeFrom(other.FirstSeen);
        }
        if (other.lastSeen_ != null) {
          if (lastSeen_ == null) {
            LastSeen = new global::LANBEREX.SteamClient.Models.CAuthentication_RefreshToken_Enumerate_Response.Types.TokenUsageEvent();
          }
          LastSeen.MergeFrom(other.LastSeen);
        }
        // Combines the unknown-field sets; the static helper accepts null on either side.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      public void MergeFrom(pb::CodedInputStream input) {
        // Merges decoded fields over the current values rather than starting from a cleared
        // message.
        input.ReadRawMessage(this);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
      void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        uint tag;
        // The loop ends when ReadTag returns 0, at the end of input or at the end of this entry's
        // length-limited region when it is nested in the outer list.
        while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
            default:
              // Unhandled tags, including known field numbers sent with an unexpected wire type,
              // are kept raw and written back out.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 9: {
              // Reads exactly 8 bytes, matching the wire type 1 in tag 9.
              TokenId = input.ReadFixed64();
              break;
            }
            case 18: {
              TokenDescription = input.ReadString();
              break;
            }
            case 24: {
              TimeUpdated = input.ReadUInt32();
              break;
            }
            case 32: {
              // The cast keeps any integer read, so enum values that are not named members survive
              // a round trip.
              PlatformType = (global::LANBEREX.SteamClient.Models.EAuthTokenPlatformType) input.ReadEnum();
              break;
            }
            case 40: {
              LoggedIn = input.ReadBool();
              break;
            }
            case 48: {
              OsPlatform = input.ReadUInt32();
              break;
            }
            case 56: {
              AuthType = input.ReadUInt32();
              break;
            }
            case 64: {
              GamingDeviceType = input.ReadUInt32();
              break;
            }
            case 74: {
              // A repeated tag 74 merges into the FirstSeen already present instead of replacing
              // it.
              if (firstSeen_ == null) {
                FirstSeen = new global::LANBEREX.SteamClient.Models.CAuthentication_RefreshToken_Enumerate_Response.Types.TokenUsageEvent();
              }
              input.ReadMessage(FirstSeen);
              break;
            }
            case 82: {
              // Same merge-into-existing rule for LastSeen under tag 82.
              if (lastSeen_ == null) {
                LastSeen = new global::LANBEREX.SteamClient.Models.CAuthentication_RefreshToken_Enumerate_Response.Types.TokenUsageEvent();
              }
              input.ReadMessage(LastSeen);
              break;
            }
        }
        }
      }
    }

  }
  #endregion

  /// <summary>Field number for the "refresh_tokens" field.</summary>
  public const int RefreshTokensFieldNumber = 1;
  /// <summary>
  /// Codec for the list: tag 10 = (1 &lt;&lt; 3) | 2 and RefreshTokenDescription.Parser. Writing,
  /// sizing and reading all use it, so each entry appears on the wire as its own tag, length and
  /// bytes.
  /// </summary>
  private static readonly pb::FieldCodec<global::LANBEREX.SteamClient.Models.CAuthentication_RefreshToken_Enumerate_Response.Types.RefreshTokenDescription> _repeated_refreshTokens_codec
      = pb::FieldCodec.ForMessage(10, global::LANBEREX.SteamClient.Models.CAuthentication_RefreshToken_Enumerate_Response.Types.RefreshTokenDescription.Parser);
  /// <summary>
  /// Readonly and created up front, so it is never null and never replaced; callers clear it with
  /// RefreshTokens.Clear().
  /// </summary>
  private readonly pbc::RepeatedField<global::LANBEREX.SteamClient.Models.CAuthentication_RefreshToken_Enumerate_Response.Types.RefreshTokenDescription> refreshTokens_ = new pbc::RepeatedField<global::LANBEREX.SteamClient.Models.CAuthentication_RefreshToken_Enumerate_Response.Types.RefreshTokenDescription>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  public pbc::RepeatedField<global::LANBEREX.SteamClient.Models.CAuthentication_RefreshToken_Enumerate_Response.Types.RefreshTokenDescription> RefreshTokens {
    // There is no setter, so callers change the contents by adding to or removing from the
    // returned list directly.
    get { return refreshTokens_; }
  }

  /// <summary>Field number for the "requesting_token" field.</summary>
  public const int RequestingTokenFieldNumber = 2;
  /// <summary>
  /// The value RequestingToken reports while bit 1 is clear.
  /// </summary>
  private readonly static ulong RequestingTokenDefaultValue = 0UL;

  private ulong requestingToken_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  public ulong RequestingToken {
    // Bit value 1 of the outer _hasBits0 is this field's only presence flag.
    get { if ((_hasBits0 & 1) != 0) { return requestingToken_; } else { return RequestingTokenDefaultValue; } }
    set {
      _hasBits0 |= 1;
      // Marks the field as present for any value, so even 0 is written as tag 17 followed by 8
      // bytes.
      requestingToken_ = value;
    }
  }
  /// <summary>Gets whether the "requesting_token" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  public bool HasRequestingToken {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "requesting_token" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  public void ClearRequestingToken() {
    // Clears the bit only; the getter returns 0 afterwards even though requestingToken_ still
    // holds its old value.
    _hasBits0 &= ~1;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  public override bool Equals(object other) {
    // Any non-matching type, or null, becomes null through the as cast and compares false.
    return Equals(other as CAuthentication_RefreshToken_Enumerate_Response);
  }

  /// <summary>
  /// The lists must have the same count and be pairwise equal in order, using
  /// RefreshTokenDescription.Equals. RequestingToken is compared through its getter, so unset and 0
  /// count as equal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  public bool Equals(CAuthentication_RefreshToken_Enumerate_Response other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if(!refreshTokens_.Equals(other.refreshTokens_)) return false;
    if (RequestingToken != other.RequestingToken) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  public override int GetHashCode() {
    int hash = 1;
    // The list hash is always folded in, even when the list is empty.
    hash ^= refreshTokens_.GetHashCode();
    // Only a present RequestingToken contributes to the hash.
    if (HasRequestingToken) hash ^= RequestingToken.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  public void WriteTo(pb::CodedOutputStream output) {
    // Routes through the output stream back into InternalWriteTo.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each entry is written as tag 10, a length prefix and the entry's bytes, in list order. An
    // empty list writes nothing.
    refreshTokens_.WriteTo(ref output, _repeated_refreshTokens_codec);
    if (HasRequestingToken) {
      // 17 = (2 << 3) | 1, meaning a fixed64 that is always 8 bytes.
      output.WriteRawTag(17);
      output.WriteFixed64(RequestingToken);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  public int CalculateSize() {
    int size = 0;
    // Example: two entries of 12 bytes each cost 2 × (1 tag + 1 length + 12) = 28 bytes.
    size += refreshTokens_.CalculateSize(_repeated_refreshTokens_codec);
    if (HasRequestingToken) {
      // One tag byte plus a fixed 8 value bytes.
      size += 1 + 8;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  public void MergeFrom(CAuthentication_RefreshToken_Enumerate_Response other) {
    // A null other leaves this message untouched.
    if (other == null) {
      return;
    }
    // Appends other's entries after the existing ones instead of replacing the list, so merging
    // the same message twice doubles the entries.
    refreshTokens_.Add(other.refreshTokens_);
    if (other.HasRequestingToken) {
      RequestingToken = other.RequestingToken;
    }
    // Keeps unknown fields from both messages; the static helper accepts null on either side.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  public void MergeFrom(pb::CodedInputStream input) {
    // Decodes into this message, appending list entries and overwriting RequestingToken where the
    // input contains it.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc output")]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // The loop ends when ReadTag returns 0 at the end of the input.
    while ((tag = input.ReadTag()) != 0) {
    switch (tag) {
        default:
          // Unrecognised tags are stored raw so they can be written back out after the known
          // fields.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each occurrence of tag 10 adds one entry, parsed with RefreshTokenDescription.Parser,
          // to the end of the list in arrival order.
          refreshTokens_.AddEntriesFrom(ref input, _repeated_refreshTokens_codec);
          break;
        }
        case 17: {
          // If tag 17 appears more than once, the last 8-byte value read wins.
          RequestingToken = input.ReadFixed64();
          break;
        }
    }
    }
  }
}

#endregion


#endregion Designer generated code
