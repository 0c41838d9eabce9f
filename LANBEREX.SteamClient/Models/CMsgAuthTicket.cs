/*
 * Holds one protobuf message with seven optional fields, each of which remembers whether it was
 * set, and converts it to and from the protobuf wire format. The six scalar fields record presence
 * in the bits of _hasBits0, while the Ticket bytes use null for absence. The accessors,
 * GetHashCode, the size calculation and both serialization paths consult that presence rather than
 * the raw values. Parsing runs through InternalMergeFrom, which routes each tag to a property
 * setter so parsed fields become marked as set. Writing runs through InternalWriteTo, which emits
 * only set fields in field-number order and then any unknown fields kept from parsing, and
 * CalculateSize must agree byte for byte with it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace LANBEREX.SteamClient.Models {
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
public sealed class CMsgAuthTicket : pb::IMessage<CMsgAuthTicket>
    , pb::IBufferMessage {
  /// <summary>
  /// Shared parser whose factory supplies a new empty instance, so parsing through Parser starts
  /// from a blank message.
  /// </summary>
  private static readonly pb::MessageParser<CMsgAuthTicket> _parser = new pb::MessageParser<CMsgAuthTicket>(() => new CMsgAuthTicket());
  /// <summary>
  /// Holds fields whose tags this class does not recognize, so they are written back out after a
  /// parse; stays null until such a field is read or merged.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bits for the six scalar fields: 1 Estate, 2 Eresult, 4 Steamid, 8 Gameid, 16
  /// HSteamPipe, 32 TicketCrc; Ticket is not tracked here.
  /// </summary>
  private int _hasBits0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<CMsgAuthTicket> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks the message up by position 5 in the file descriptor's message list, so this index must
    // match the order of messages in that descriptor.
    get { return SteammessagesBaseReflection.Descriptor.MessageTypes[5]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CMsgAuthTicket() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CMsgAuthTicket(CMsgAuthTicket other) : this() {
    // Copying the bit mask together with the backing fields keeps the copy's presence identical,
    // including cleared fields whose backing value is still stored.
    _hasBits0 = other._hasBits0;
    estate_ = other.estate_;
    eresult_ = other.eresult_;
    steamid_ = other.steamid_;
    gameid_ = other.gameid_;
    hSteamPipe_ = other.hSteamPipe_;
    ticketCrc_ = other.ticketCrc_;
    // Ticket keeps its null-or-value state, so an absent ticket stays absent in the copy.
    ticket_ = other.ticket_;
    // Unknown fields go through UnknownFieldSet.Clone rather than plain reference assignment.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CMsgAuthTicket Clone() {
    return new CMsgAuthTicket(this);
  }

  /// <summary>Field number for the "estate" field.</summary>
  public const int EstateFieldNumber = 1;
  /// <summary>
  /// The getter returns this when bit 1 is clear, so an unset Estate reads as 0, the same as one
  /// set to 0; only HasEstate tells them apart.
  /// </summary>
  private readonly static uint EstateDefaultValue = 0;

  private uint estate_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint Estate {
    get { if ((_hasBits0 & 1) != 0) { return estate_; } else { return EstateDefaultValue; } }
    set {
      // Any assignment, even of the default value, marks the field present so it will be
      // serialized.
      _hasBits0 |= 1;
      estate_ = value;
    }
  }
  /// <summary>Gets whether the "estate" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasEstate {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "estate" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearEstate() {
    // Clearing drops only the bit; estate_ keeps its old value, but the getter and serializer
    // ignore it until the field is set again.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "eresult" field.</summary>
  public const int EresultFieldNumber = 2;
  /// <summary>
  /// Unlike the other scalars, an unset Eresult reads as 2, not 0, so an unset Eresult and one
  /// explicitly set to 2 return the same value.
  /// </summary>
  private readonly static uint EresultDefaultValue = 2;

  private uint eresult_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint Eresult {
    get { if ((_hasBits0 & 2) != 0) { return eresult_; } else { return EresultDefaultValue; } }
    set {
      _hasBits0 |= 2;
      eresult_ = value;
    }
  }
  /// <summary>Gets whether the "eresult" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasEresult {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "eresult" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearEresult() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "steamid" field.</summary>
  public const int SteamidFieldNumber = 3;
  private readonly static ulong SteamidDefaultValue = 0UL;

  private ulong steamid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ulong Steamid {
    get { if ((_hasBits0 & 4) != 0) { return steamid_; } else { return SteamidDefaultValue; } }
    set {
      _hasBits0 |= 4;
      steamid_ = value;
    }
  }
  /// <summary>Gets whether the "steamid" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasSteamid {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "steamid" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearSteamid() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "gameid" field.</summary>
  public const int GameidFieldNumber = 4;
  private readonly static ulong GameidDefaultValue = 0UL;

  private ulong gameid_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ulong Gameid {
    get { if ((_hasBits0 & 8) != 0) { return gameid_; } else { return GameidDefaultValue; } }
    set {
      _hasBits0 |= 8;
      gameid_ = value;
    }
  }
  /// <summary>Gets whether the "gameid" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasGameid {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "gameid" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearGameid() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "hSteamPipe" field.</summary>
  public const int HSteamPipeFieldNumber = 5;
  private readonly static uint HSteamPipeDefaultValue = 0;

  private uint hSteamPipe_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint HSteamPipe {
    get { if ((_hasBits0 & 16) != 0) { return hSteamPipe_; } else { return HSteamPipeDefaultValue; } }
    set {
      _hasBits0 |= 16;
      hSteamPipe_ = value;
    }
  }
  /// <summary>Gets whether the "hSteamPipe" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasHSteamPipe {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "hSteamPipe" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearHSteamPipe() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "ticket_crc" field.</summary>
  public const int TicketCrcFieldNumber = 6;
  private readonly static uint TicketCrcDefaultValue = 0;

  private uint ticketCrc_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint TicketCrc {
    get { if ((_hasBits0 & 32) != 0) { return ticketCrc_; } else { return TicketCrcDefaultValue; } }
    set {
      _hasBits0 |= 32;
      ticketCrc_ = value;
    }
  }
  /// <summary>Gets whether the "ticket_crc" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasTicketCrc {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "ticket_crc" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearTicketCrc() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "ticket" field.</summary>
  public const int TicketFieldNumber = 7;
  /// <summary>
  /// An absent ticket reads as the empty ByteString instead of null, so callers can use Ticket
  /// without a null check.
  /// </summary>
  private readonly static pb::ByteString TicketDefaultValue = pb::ByteString.Empty;

  private pb::ByteString ticket_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pb::ByteString Ticket {
    get { return ticket_ ?? TicketDefaultValue; }
    set {
      // Null is rejected with an exception, keeping null reserved to mean absent; ClearTicket is
      // the way to remove the ticket.
      ticket_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "ticket" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasTicket {
    // Presence for bytes comes from the reference alone, so a ticket set to ByteString.Empty still
    // counts as present and is written as a zero-length field.
    get { return ticket_ != null; }
  }
  /// <summary>Clears the value of the "ticket" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearTicket() {
    ticket_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // Any argument that is not a CMsgAuthTicket becomes null here and so compares unequal.
    return Equals(other as CMsgAuthTicket);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(CMsgAuthTicket other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparisons go through the getters, so presence itself is not compared: an unset field and
    // one set to its default value are equal here.
    if (Estate != other.Estate) return false;
    if (Eresult != other.Eresult) return false;
    if (Steamid != other.Steamid) return false;
    if (Gameid != other.Gameid) return false;
    if (HSteamPipe != other.HSteamPipe) return false;
    if (TicketCrc != other.TicketCrc) return false;
    // ByteString's inequality operator compares contents, not references.
    if (Ticket != other.Ticket) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in only fields whose presence is set, plus unknown fields when any
    // exist; an empty message hashes to 1.
    int hash = 1;
    if (HasEstate) hash ^= Estate.GetHashCode();
    if (HasEresult) hash ^= Eresult.GetHashCode();
    if (HasSteamid) hash ^= Steamid.GetHashCode();
    if (HasGameid) hash ^= Gameid.GetHashCode();
    if (HasHSteamPipe) hash ^= HSteamPipe.GetHashCode();
    if (HasTicketCrc) hash ^= TicketCrc.GetHashCode();
    if (HasTicket) hash ^= Ticket.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Renders the message as JSON text for debugging output.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Delegates to the buffer-based writer InternalWriteTo through WriteRawMessage.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each tag byte is the field number shifted left three bits ORed with the wire type: 8 is
    // field 1 varint, 25 is field 3 fixed64 (3<<3|1), 58 is field 7 length-delimited (7<<3|2).
    // Fields are written in field-number order and only when present.
    if (HasEstate) {
      output.WriteRawTag(8);
      output.WriteUInt32(Estate);
    }
    if (HasEresult) {
      output.WriteRawTag(16);
      output.WriteUInt32(Eresult);
    }
    if (HasSteamid) {
      output.WriteRawTag(25);
      output.WriteFixed64(Steamid);
    }
    if (HasGameid) {
      output.WriteRawTag(33);
      output.WriteFixed64(Gameid);
    }
    if (HasHSteamPipe) {
      output.WriteRawTag(40);
      output.WriteUInt32(HSteamPipe);
    }
    if (HasTicketCrc) {
      output.WriteRawTag(48);
      output.WriteUInt32(TicketCrc);
    }
    if (HasTicket) {
      output.WriteRawTag(58);
      output.WriteBytes(Ticket);
    }
    // Unknown fields are written last, after every known field.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Mirrors InternalWriteTo: each present field costs one tag byte plus its encoded value; for
    // example Estate = 300 needs a two-byte varint and adds 3, while each fixed64 field always
    // adds 1 + 8 = 9.
    int size = 0;
    if (HasEstate) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Estate);
    }
    if (HasEresult) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Eresult);
    }
    if (HasSteamid) {
      size += 1 + 8;
    }
    if (HasGameid) {
      size += 1 + 8;
    }
    if (HasHSteamPipe) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(HSteamPipe);
    }
    if (HasTicketCrc) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TicketCrc);
    }
    if (HasTicket) {
      // ComputeBytesSize counts the length prefix plus the bytes, so a 100-byte ticket adds 1 tag
      // + 1 length + 100 = 102.
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(Ticket);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(CMsgAuthTicket other) {
    // Merging from null leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only fields present in other overwrite this message; fields absent there keep their current
    // values and presence.
    if (other.HasEstate) {
      Estate = other.Estate;
    }
    if (other.HasEresult) {
      Eresult = other.Eresult;
    }
    if (other.HasSteamid) {
      Steamid = other.Steamid;
    }
    if (other.HasGameid) {
      Gameid = other.Gameid;
    }
    if (other.HasHSteamPipe) {
      HSteamPipe = other.HSteamPipe;
    }
    if (other.HasTicketCrc) {
      TicketCrc = other.TicketCrc;
    }
    if (other.HasTicket) {
      Ticket = other.Ticket;
    }
    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Reads from the stream into this instance, so fields already set survive unless the input
    // contains them too.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop; when a field appears more
    // than once, each later value overwrites the earlier one through the setter.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognized tags, including a known field number arriving with a different wire type
          // and so a different tag value, are handed to UnknownFieldSet.MergeFieldFrom instead of
          // being matched.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // Assigning through the property sets presence bit 1, so a parsed zero is still reported
          // by HasEstate and written back.
          Estate = input.ReadUInt32();
          break;
        }
        case 16: {
          Eresult = input.ReadUInt32();
          break;
        }
        case 25: {
          // Tags 25 and 33 read eight raw bytes, matching the fixed64 encoding used when writing.
          Steamid = input.ReadFixed64();
          break;
        }
        case 33: {
          Gameid = input.ReadFixed64();
          break;
        }
        case 40: {
          HSteamPipe = input.ReadUInt32();
          break;
        }
        case 48: {
          TicketCrc = input.ReadUInt32();
          break;
        }
        case 58: {
          // Replaces any ticket read earlier; a zero-length ticket still becomes present because
          // the setter receives a non-null ByteString.
          Ticket = input.ReadBytes();
          break;
        }
      }
    }
  }
}

#endregion
}
