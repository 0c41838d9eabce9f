/*
 * Defines protobuf wire messages for an IP address and for an address paired with a 64-bit bucket
 * number, plus three custom options that can be read from message and field descriptors.
 * CMsgIPAddress keeps its address as a oneof: a fixed32 v4 value or a byte-string v6 value, held
 * in one object field and tagged by a case enum. CMsgIPAddressBucket nests a CMsgIPAddress and
 * tracks whether its bucket is set with a bit flag. Each message parses by reading tags in a loop
 * until tag 0 and dispatching on each tag. Tags it does not recognise are kept as unknown fields
 * and written back after the known ones. CalculateSize has to agree byte for byte with what
 * InternalWriteTo emits.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace LANBEREX.SteamClient.Models {

  #region Extensions
  /// <summary>
  /// Registers extension fields on descriptor options, so code that holds a MessageOptions or
  /// FieldOptions can read these values with GetExtension.
  /// </summary>
  public static class SteammessagesBaseExtensions {
    /// <summary>
    /// The codec tag 400000 is field number 50000 shifted left three bits with varint wire type 0
    /// (50000 × 8 = 400000), and 32 is the value returned when the option is absent.
    /// </summary>
    public static readonly pb::Extension<global::Google.Protobuf.Reflection.MessageOptions, int> MsgpoolSoftLimit =
      new pb::Extension<global::Google.Protobuf.Reflection.MessageOptions, int>(50000, pb::FieldCodec.ForInt32(400000U, 32));
    /// <summary>
    /// Tag 400008 is 50001 × 8 with wire type 0, and the default when the option is absent is 384.
    /// </summary>
    public static readonly pb::Extension<global::Google.Protobuf.Reflection.MessageOptions, int> MsgpoolHardLimit =
      new pb::Extension<global::Google.Protobuf.Reflection.MessageOptions, int>(50001, pb::FieldCodec.ForInt32(400008U, 384));
    /// <summary>
    /// Tag 400192 is 50024 × 8 with varint wire type 0, and an absent option reads as false.
    /// </summary>
    public static readonly pb::Extension<global::Google.Protobuf.Reflection.FieldOptions, bool> AllowFieldNamedSteamId =
      new pb::Extension<global::Google.Protobuf.Reflection.FieldOptions, bool>(50024, pb::FieldCodec.ForBool(400192U, false));
  }
  #endregion

  #region Messages
  /// <summary>
  /// At most one of v4 or v6 holds a value at a time, and setting either one discards the other.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class CMsgIPAddress : pb::IMessage<CMsgIPAddress>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The parser builds each instance with the parameterless constructor and then merges the input
    /// into it.
    /// </summary>
    private static readonly pb::MessageParser<CMsgIPAddress> _parser = new pb::MessageParser<CMsgIPAddress>(() => new CMsgIPAddress());

    /// <summary>Field number for the "v4" field.</summary>
    public const int V4FieldNumber = 1;

    /// <summary>Field number for the "v6" field.</summary>
    public const int V6FieldNumber = 2;

    /// <summary>
    /// Holds a boxed uint when ipCase_ is V4, a ByteString when it is V6, and null when it is None;
    /// the getters cast it according to ipCase_.
    /// </summary>
    private object ip_;
    /// <summary>Enum of possible cases for the "ip" oneof.</summary>
    public enum IpOneofCase {
      None = 0,
      V4 = 1,
      V6 = 2,
    }
    /// <summary>
    /// Must always match the runtime type stored in ip_, because the V4 and V6 getters cast ip_
    /// without checking its type.
    /// </summary>
    private IpOneofCase ipCase_ = IpOneofCase.None;

    /// <summary>
    /// Stays null until a tag this message does not recognise is parsed or merged in.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<CMsgIPAddress> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is this message's position among the message types of the generated reflection
      // descriptor.
      get { return global::LANBEREX.SteamClient.Models.SteammessagesBaseReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CMsgIPAddress() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CMsgIPAddress(CMsgIPAddress other) : this() {
      // Copies only the active case. A source whose case is None leaves the new instance with
      // None, and a V6 source shares the same ByteString reference.
      switch (other.IpCase) {
        case IpOneofCase.V4:
          V4 = other.V4;
          break;
        case IpOneofCase.V6:
          V6 = other.V6;
          break;
      }

      // Clones the unknown field set, so later merges into either instance do not alter the
      // other's unknown fields.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CMsgIPAddress Clone() {
      return new CMsgIPAddress(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint V4 {
      // Reads 0 whenever V4 is not the active case. For example, after V6 is set, V4 returns 0 and
      // HasV4 is false.
      get { return HasV4 ? (uint) ip_ : 0; }
      set {
        // Boxes the value and switches the case to V4, so any V6 bytes held before are dropped.
        ip_ = value;
        ipCase_ = IpOneofCase.V4;
      }
    }
    /// <summary>Gets whether the "v4" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasV4 {
      get { return ipCase_ == IpOneofCase.V4; }
    }
    /// <summary>Clears the value of the "v4" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearV4() {
      // Clears only if V4 is the active case. Calling this while V6 is set leaves V6 untouched.
      if (HasV4) {
        ClearIp();
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString V6 {
      // Returns ByteString.Empty rather than null when V6 is not the active case.
      get { return HasV6 ? (pb::ByteString) ip_ : pb::ByteString.Empty; }
      set {
        // Assigning null throws ArgumentNullException before any state changes, so the case never
        // becomes V6 with a null payload.
        ip_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ipCase_ = IpOneofCase.V6;
      }
    }
    /// <summary>Gets whether the "v6" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasV6 {
      get { return ipCase_ == IpOneofCase.V6; }
    }
    /// <summary>Clears the value of the "v6" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearV6() {
      if (HasV6) {
        ClearIp();
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public IpOneofCase IpCase {
      get { return ipCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearIp() {
      // Resets both the case and the payload. The getters key off the case, so after this V4 reads
      // 0 and V6 reads empty.
      ipCase_ = IpOneofCase.None;
      ip_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as CMsgIPAddress);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(CMsgIPAddress other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares through the getters, which default when a case is inactive. The IpCase check
      // below is what tells an unset message apart from one whose V4 is explicitly 0.
      if (V4 != other.V4) return false;
      if (V6 != other.V6) return false;
      if (IpCase != other.IpCase) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // XORs the hashes of the active value and of the case number, so an unset message and one
      // with V4 = 0 usually hash differently.
      int hash = 1;
      if (HasV4) hash ^= V4.GetHashCode();
      if (HasV6) hash ^= V6.GetHashCode();
      hash ^= (int) ipCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as diagnostic JSON. The DebuggerDisplay attribute on the class uses
      // this too.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the stream to the buffer-based writer, which ends up calling InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (HasV4) {
        // Tag 13 is field 1 with wire type 5 (1 × 8 + 5), so the value is written as four
        // little-endian bytes, not as a varint.
        output.WriteRawTag(13);
        output.WriteFixed32(V4);
      }
      if (HasV6) {
        // Tag 18 is field 2 with wire type 2 (2 × 8 + 2): a length prefix followed by the raw
        // bytes.
        output.WriteRawTag(18);
        output.WriteBytes(V6);
      }
      // Unknown fields are written after the known ones, so fields from a newer schema survive a
      // parse and re-serialise round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // The total must equal the number of bytes InternalWriteTo produces, because callers use it
      // to size buffers and length prefixes.
      int size = 0;
      if (HasV4) {
        // One tag byte plus a fixed four-byte payload, so a V4 address always adds 5 bytes.
        size += 1 + 4;
      }
      if (HasV6) {
        // ComputeBytesSize counts the length prefix and the data. For a 16-byte address that is 1
        // + 16 = 17, plus 1 tag byte, for 18 bytes.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(V6);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(CMsgIPAddress other) {
      if (other == null) {
        return;
      }
      // The incoming case overwrites the current one. If other has no case set, this instance
      // keeps whatever it already had.
      switch (other.IpCase) {
        case IpOneofCase.V4:
          V4 = other.V4;
          break;
        case IpOneofCase.V6:
          V6 = other.V6;
          break;
      }

      // Appends other's unknown fields to this instance's set, creating the set if it was null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the enclosing length-limited message,
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Skips over and keeps any tag not listed below, including field 1 or 2 sent with an
            // unexpected wire type, since the match is on the whole tag.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 13: {
            // If both v4 and v6 appear in the input, whichever comes last decides the final case,
            // because each setter replaces the other.
            V4 = input.ReadFixed32();
            break;
          }
          case 18: {
            // A v6 field with zero length still sets the case to V6, holding empty bytes.
            V6 = input.ReadBytes();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Pairs an optional nested address with an optional fixed64 bucket value.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class CMsgIPAddressBucket : pb::IMessage<CMsgIPAddressBucket>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<CMsgIPAddressBucket> _parser = new pb::MessageParser<CMsgIPAddressBucket>(() => new CMsgIPAddressBucket());
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Bit 0 records whether Bucket has been assigned. The nested address needs no bit, because
    /// null already means absent.
    /// </summary>
    private int _hasBits0;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<CMsgIPAddressBucket> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 is this message's position among the message types of the generated reflection
      // descriptor.
      get { return global::LANBEREX.SteamClient.Models.SteammessagesBaseReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CMsgIPAddressBucket() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CMsgIPAddressBucket(CMsgIPAddressBucket other) : this() {
      // Copies the presence bits and the raw bucket value together, so the HasBucket state carries
      // over to the copy.
      _hasBits0 = other._hasBits0;
      // Deep-clones the nested address, so later changes to the copy's address do not reach the
      // source.
      originalIpAddress_ = other.originalIpAddress_ != null ? other.originalIpAddress_.Clone() : null;
      bucket_ = other.bucket_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CMsgIPAddressBucket Clone() {
      return new CMsgIPAddressBucket(this);
    }

    /// <summary>Field number for the "original_ip_address" field.</summary>
    public const int OriginalIpAddressFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent; it is then neither written nor counted in the size.
    /// </summary>
    private global::LANBEREX.SteamClient.Models.CMsgIPAddress originalIpAddress_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::LANBEREX.SteamClient.Models.CMsgIPAddress OriginalIpAddress {
      get { return originalIpAddress_; }
      set {
        // Accepts null, which clears the nested address; the instance passed in is stored by
        // reference.
        originalIpAddress_ = value;
      }
    }

    /// <summary>Field number for the "bucket" field.</summary>
    public const int BucketFieldNumber = 2;
    /// <summary>
    /// The value Bucket reports while bit 0 of _hasBits0 is clear.
    /// </summary>
    private static readonly ulong BucketDefaultValue = 0UL;

    private ulong bucket_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ulong Bucket {
      // Reads through the presence bit, so a stale bucket_ left after ClearBucket is never
      // returned.
      get { return (_hasBits0 & 1) != 0 ? bucket_ : BucketDefaultValue; }
      set {
        _hasBits0 |= 1;
        bucket_ = value;
      }
    }
    /// <summary>Gets whether the "bucket" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasBucket {
      // Tests only bit 0, which the Bucket setter sets and ClearBucket clears.
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "bucket" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearBucket() {
      // Clears only the presence bit. bucket_ keeps its old number, but the getter hides it.
      _hasBits0 &= ~1;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as CMsgIPAddressBucket);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(CMsgIPAddressBucket other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals handles the cases where one or both addresses are null, and otherwise calls
      // CMsgIPAddress.Equals.
      if (!object.Equals(OriginalIpAddress, other.OriginalIpAddress)) return false;
      if (Bucket != other.Bucket) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Includes the nested address's own hash only when one is present.
      if (originalIpAddress_ != null) hash ^= OriginalIpAddress.GetHashCode();
      if (HasBucket) hash ^= Bucket.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (originalIpAddress_ != null) {
        // Tag 10 is field 1 with wire type 2. WriteMessage writes the nested message's size first,
        // then its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(OriginalIpAddress);
      }
      if (HasBucket) {
        // Tag 17 is field 2 with wire type 1, the fixed 64-bit wire type.
        output.WriteRawTag(17);
        output.WriteFixed64(Bucket);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (originalIpAddress_ != null) {
        // ComputeMessageSize covers the nested length prefix and body; the 1 is for the tag byte.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(OriginalIpAddress);
      }
      if (HasBucket) {
        // One tag byte plus eight fixed bytes, so a set bucket always adds 9 bytes, even when its
        // value is 0.
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(CMsgIPAddressBucket other) {
      if (other == null) {
        return;
      }
      // Merges field by field into the existing nested address, creating an empty one first if
      // needed, instead of replacing it.
      if (other.originalIpAddress_ != null) {
        if (originalIpAddress_ == null) {
          OriginalIpAddress = new global::LANBEREX.SteamClient.Models.CMsgIPAddress();
        }
        OriginalIpAddress.MergeFrom(other.OriginalIpAddress);
      }
      // Copies the bucket only when other has it set, so an unset bucket in other never resets
      // this one to 0.
      if (other.HasBucket) {
        Bucket = other.Bucket;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "BitwiseOperatorOnEnumWithoutFlags")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Repeated occurrences of field 1 in the input merge into the same nested instance
            // instead of replacing it.
            if (originalIpAddress_ == null) {
              OriginalIpAddress = new global::LANBEREX.SteamClient.Models.CMsgIPAddress();
            }
            input.ReadMessage(OriginalIpAddress);
            break;
          }
          case 17: {
            // Reads eight bytes and marks the bucket present through the setter.
            Bucket = input.ReadFixed64();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
