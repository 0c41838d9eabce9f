/*
 * Defines a protocol-buffer message type that holds optional scalar and string fields, a repeated
 * uint list and a two-member address oneof, along with its binary encode, decode, copy, merge and
 * equality logic built on Google.Protobuf. Numeric and bool fields record presence as bits in
 * _hasBits0, strings record it by a non-null backing field, and the oneof records it in
 * ipAddrCase_ with the value boxed in ipAddr_. Getters, Equals, GetHashCode, the writer and the
 * sizer read presence through the Has properties. Encoding goes WriteTo, then WriteRawMessage,
 * then InternalWriteTo, which emits set fields in ascending field-number order and then any
 * retained unknown fields. Decoding goes through Parser or MergeFrom(CodedInputStream) into
 * InternalMergeFrom, which reads tags in a loop and assigns through the property setters so that
 * presence is recorded. CalculateSize must count exactly the bytes InternalWriteTo produces.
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
/// Besides the interfaces for messages and deep cloning, it implements IBufferMessage, which
/// supplies the ref-struct InternalWriteTo and InternalMergeFrom. The stream-based WriteTo and
/// MergeFrom hand off to those two methods, so all field handling for the wire format lives there.
/// </summary>
public sealed class CMsgProtoBufHeader : pb::IMessage<CMsgProtoBufHeader>
    , pb::IDeepCloneable<CMsgProtoBufHeader>
    , pb::IBufferMessage
{
    /// <summary>
    /// Shared parser whose factory creates a fresh, empty instance for each parse. Each parse
    /// therefore starts from default state rather than merging into an existing object.
    /// </summary>
    private static readonly pb::MessageParser<CMsgProtoBufHeader> _parser = new pb::MessageParser<CMsgProtoBufHeader>(() => new CMsgProtoBufHeader());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in. The copy constructor, MergeFrom,
    /// Equals, GetHashCode, CalculateSize and InternalWriteTo all carry it along, so fields this
    /// type does not know survive a decode and re-encode unchanged.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Holds one presence bit per numeric or bool field, for example 1 for steamid, 8 for
    /// jobid_source and 16384 for seq_num. Bits do not follow field-number order, so seq_num (field
    /// 24) uses bit 14 while token_source (field 22) uses bit 12. Bits from 1 up to 4194304 are
    /// taken, and any new field needs a bit that nothing else uses.
    /// </summary>
    private int _hasBits0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<CMsgProtoBufHeader> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Returns the message descriptor at position 2 of the reflection class's MessageTypes list.
      // JsonFormatter relies on this descriptor, and ToString in turn relies on JsonFormatter.
      get { return SteammessagesBaseReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CMsgProtoBufHeader() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CMsgProtoBufHeader(CMsgProtoBufHeader other) : this() {
      _hasBits0 = other._hasBits0;
      steamid_ = other.steamid_;
      clientSessionid_ = other.clientSessionid_;
      routingAppid_ = other.routingAppid_;
      jobidSource_ = other.jobidSource_;
      jobidTarget_ = other.jobidTarget_;
      targetJobName_ = other.targetJobName_;
      seqNum_ = other.seqNum_;
      eresult_ = other.eresult_;
      errorMessage_ = other.errorMessage_;
      authAccountFlags_ = other.authAccountFlags_;
      tokenSource_ = other.tokenSource_;
      adminSpoofingUser_ = other.adminSpoofingUser_;
      transportError_ = other.transportError_;
      messageid_ = other.messageid_;
      publisherGroupId_ = other.publisherGroupId_;
      sysid_ = other.sysid_;
      traceTag_ = other.traceTag_;
      webapiKeyId_ = other.webapiKeyId_;
      isFromExternalSource_ = other.isFromExternalSource_;
      // Cloning the list gives the copy its own RepeatedField. Adding to or clearing the copy's
      // list then leaves the source unchanged.
      forwardToSysid_ = other.forwardToSysid_.Clone();
      cmSysid_ = other.cmSysid_;
      launcherType_ = other.launcherType_;
      realm_ = other.realm_;
      timeoutMs_ = other.timeoutMs_;
      debugSource_ = other.debugSource_;
      debugSourceStringIndex_ = other.debugSourceStringIndex_;
      tokenId_ = other.tokenId_;
      // When the source's case is None, neither branch runs, so the new instance keeps ipAddr_
      // null and its case None.
      switch (other.IpAddrCase) {
        case IpAddrOneofCase.Ip:
          Ip = other.Ip;
          break;
        case IpAddrOneofCase.IpV6:
          IpV6 = other.IpV6;
          break;
      }

      // Clone passes a null set through as null, so a source without unknown fields yields a copy
      // without them.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public CMsgProtoBufHeader Clone() {
      // Produces a deep copy through the copy constructor. The new list and the cloned
      // unknown-field set mean the copy shares no mutable state with this instance.
      return new CMsgProtoBufHeader(this);
    }

    /// <summary>Field number for the "steamid" field.</summary>
    public const int SteamidFieldNumber = 1;
    /// <summary>
    /// The getter returns this value whenever bit 1 is clear. An unset steamid and a steamid
    /// explicitly set to 0 therefore read the same, and only HasSteamid tells them apart.
    /// </summary>
    private readonly static ulong SteamidDefaultValue = 0UL;

    private ulong steamid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ulong Steamid {
      // This pattern repeats for every bit-tracked field: test the field's bit in _hasBits0, and
      // return the backing value if the bit is set or the static default if it is not. The setter
      // sets the bit even when the value equals the default, so the field is still written to the
      // wire.
      get { if ((_hasBits0 & 1) != 0) { return steamid_; } else { return SteamidDefaultValue; } }
      set {
        _hasBits0 |= 1;
        steamid_ = value;
      }
    }
    /// <summary>Gets whether the "steamid" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSteamid {
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "steamid" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSteamid() {
      // Clearing only drops the bit. The old value stays in steamid_ but the getter hides it,
      // HasSteamid turns false, and InternalWriteTo and CalculateSize skip the field.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "client_sessionid" field.</summary>
    public const int ClientSessionidFieldNumber = 2;
    private readonly static int ClientSessionidDefaultValue = 0;

    private int clientSessionid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int ClientSessionid {
      get { if ((_hasBits0 & 2) != 0) { return clientSessionid_; } else { return ClientSessionidDefaultValue; } }
      set {
        _hasBits0 |= 2;
        clientSessionid_ = value;
      }
    }
    /// <summary>Gets whether the "client_sessionid" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasClientSessionid {
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "client_sessionid" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearClientSessionid() {
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "routing_appid" field.</summary>
    public const int RoutingAppidFieldNumber = 3;
    private readonly static uint RoutingAppidDefaultValue = 0;

    private uint routingAppid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint RoutingAppid {
      get { if ((_hasBits0 & 4) != 0) { return routingAppid_; } else { return RoutingAppidDefaultValue; } }
      set {
        _hasBits0 |= 4;
        routingAppid_ = value;
      }
    }
    /// <summary>Gets whether the "routing_appid" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasRoutingAppid {
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "routing_appid" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearRoutingAppid() {
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "jobid_source" field.</summary>
    public const int JobidSourceFieldNumber = 10;
    /// <summary>
    /// The default is ulong.MaxValue (2^64 − 1), so an unset JobidSource reads as all ones rather
    /// than zero. Testing for absence by comparing with 0 never matches; use HasJobidSource
    /// instead.
    /// </summary>
    private readonly static ulong JobidSourceDefaultValue = 18446744073709551615UL;

    private ulong jobidSource_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ulong JobidSource {
      get { if ((_hasBits0 & 8) != 0) { return jobidSource_; } else { return JobidSourceDefaultValue; } }
      set {
        _hasBits0 |= 8;
        jobidSource_ = value;
      }
    }
    /// <summary>Gets whether the "jobid_source" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasJobidSource {
      get { return (_hasBits0 & 8) != 0; }
    }
    /// <summary>Clears the value of the "jobid_source" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearJobidSource() {
      _hasBits0 &= ~8;
    }

    /// <summary>Field number for the "jobid_target" field.</summary>
    public const int JobidTargetFieldNumber = 11;
    /// <summary>
    /// Same all-ones default as jobid_source, so when this field is unset JobidTarget returns
    /// 18446744073709551615.
    /// </summary>
    private readonly static ulong JobidTargetDefaultValue = 18446744073709551615UL;

    private ulong jobidTarget_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ulong JobidTarget {
      get { if ((_hasBits0 & 16) != 0) { return jobidTarget_; } else { return JobidTargetDefaultValue; } }
      set {
        _hasBits0 |= 16;
        jobidTarget_ = value;
      }
    }
    /// <summary>Gets whether the "jobid_target" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasJobidTarget {
      get { return (_hasBits0 & 16) != 0; }
    }
    /// <summary>Clears the value of the "jobid_target" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearJobidTarget() {
      _hasBits0 &= ~16;
    }

    /// <summary>Field number for the "target_job_name" field.</summary>
    public const int TargetJobNameFieldNumber = 12;
    private readonly static string TargetJobNameDefaultValue = "";

    /// <summary>
    /// No bit tracks this field; null means absent. The getter maps null to the default, and
    /// HasTargetJobName tests for null.
    /// </summary>
    private string targetJobName_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string TargetJobName {
      get { return targetJobName_ ?? TargetJobNameDefaultValue; }
      set {
        // CheckNotNull throws ArgumentNullException when given null, so the only way to unset the
        // field is ClearTargetJobName. Assigning an empty string marks the field present, and it
        // is then written to the wire.
        targetJobName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "target_job_name" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTargetJobName {
      get { return targetJobName_ != null; }
    }
    /// <summary>Clears the value of the "target_job_name" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTargetJobName() {
      targetJobName_ = null;
    }

    /// <summary>Field number for the "seq_num" field.</summary>
    public const int SeqNumFieldNumber = 24;
    private readonly static int SeqNumDefaultValue = 0;

    private int seqNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int SeqNum {
      // Uses bit 16384 even though the class declares this field right after target_job_name. Bits
      // 4096 and 8192 belong to token_source and admin_spoofing_user.
      get { if ((_hasBits0 & 16384) != 0) { return seqNum_; } else { return SeqNumDefaultValue; } }
      set {
        _hasBits0 |= 16384;
        seqNum_ = value;
      }
    }
    /// <summary>Gets whether the "seq_num" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSeqNum {
      get { return (_hasBits0 & 16384) != 0; }
    }
    /// <summary>Clears the value of the "seq_num" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSeqNum() {
      _hasBits0 &= ~16384;
    }

    /// <summary>Field number for the "eresult" field.</summary>
    public const int EresultFieldNumber = 13;
    /// <summary>
    /// An unset Eresult reads as 2, not 0. Because Equals compares through getters, an unset
    /// eresult and one set to 2 compare equal.
    /// </summary>
    private readonly static int EresultDefaultValue = 2;

    private int eresult_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int Eresult {
      get { if ((_hasBits0 & 32) != 0) { return eresult_; } else { return EresultDefaultValue; } }
      set {
        _hasBits0 |= 32;
        eresult_ = value;
      }
    }
    /// <summary>Gets whether the "eresult" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasEresult {
      get { return (_hasBits0 & 32) != 0; }
    }
    /// <summary>Clears the value of the "eresult" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearEresult() {
      _hasBits0 &= ~32;
    }

    /// <summary>Field number for the "error_message" field.</summary>
    public const int ErrorMessageFieldNumber = 14;
    private readonly static string ErrorMessageDefaultValue = "";

    private string errorMessage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string ErrorMessage {
      get { return errorMessage_ ?? ErrorMessageDefaultValue; }
      set {
        errorMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "error_message" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasErrorMessage {
      get { return errorMessage_ != null; }
    }
    /// <summary>Clears the value of the "error_message" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearErrorMessage() {
      errorMessage_ = null;
    }

    /// <summary>Field number for the "auth_account_flags" field.</summary>
    public const int AuthAccountFlagsFieldNumber = 16;
    private readonly static uint AuthAccountFlagsDefaultValue = 0;

    private uint authAccountFlags_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint AuthAccountFlags {
      get { if ((_hasBits0 & 64) != 0) { return authAccountFlags_; } else { return AuthAccountFlagsDefaultValue; } }
      set {
        _hasBits0 |= 64;
        authAccountFlags_ = value;
      }
    }
    /// <summary>Gets whether the "auth_account_flags" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAuthAccountFlags {
      get { return (_hasBits0 & 64) != 0; }
    }
    /// <summary>Clears the value of the "auth_account_flags" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAuthAccountFlags() {
      _hasBits0 &= ~64;
    }

    /// <summary>Field number for the "token_source" field.</summary>
    public const int TokenSourceFieldNumber = 22;
    private readonly static uint TokenSourceDefaultValue = 0;

    private uint tokenSource_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint TokenSource {
      get { if ((_hasBits0 & 4096) != 0) { return tokenSource_; } else { return TokenSourceDefaultValue; } }
      set {
        _hasBits0 |= 4096;
        tokenSource_ = value;
      }
    }
    /// <summary>Gets whether the "token_source" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTokenSource {
      get { return (_hasBits0 & 4096) != 0; }
    }
    /// <summary>Clears the value of the "token_source" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTokenSource() {
      _hasBits0 &= ~4096;
    }

    /// <summary>Field number for the "admin_spoofing_user" field.</summary>
    public const int AdminSpoofingUserFieldNumber = 23;
    private readonly static bool AdminSpoofingUserDefaultValue = false;

    private bool adminSpoofingUser_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool AdminSpoofingUser {
      get { if ((_hasBits0 & 8192) != 0) { return adminSpoofingUser_; } else { return AdminSpoofingUserDefaultValue; } }
      set {
        _hasBits0 |= 8192;
        adminSpoofingUser_ = value;
      }
    }
    /// <summary>Gets whether the "admin_spoofing_user" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasAdminSpoofingUser {
      get { return (_hasBits0 & 8192) != 0; }
    }
    /// <summary>Clears the value of the "admin_spoofing_user" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearAdminSpoofingUser() {
      _hasBits0 &= ~8192;
    }

    /// <summary>Field number for the "transport_error" field.</summary>
    public const int TransportErrorFieldNumber = 17;
    /// <summary>
    /// An unset TransportError reads as 1. An instance with the field unset and one with it set to
    /// 1 compare equal.
    /// </summary>
    private readonly static int TransportErrorDefaultValue = 1;

    private int transportError_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int TransportError {
      get { if ((_hasBits0 & 128) != 0) { return transportError_; } else { return TransportErrorDefaultValue; } }
      set {
        _hasBits0 |= 128;
        transportError_ = value;
      }
    }
    /// <summary>Gets whether the "transport_error" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTransportError {
      get { return (_hasBits0 & 128) != 0; }
    }
    /// <summary>Clears the value of the "transport_error" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTransportError() {
      _hasBits0 &= ~128;
    }

    /// <summary>Field number for the "messageid" field.</summary>
    public const int MessageidFieldNumber = 18;
    /// <summary>
    /// Like the job ids, an unset Messageid reads as ulong.MaxValue. When set it is encoded as a
    /// varint, so the maximum value takes 10 bytes on the wire.
    /// </summary>
    private readonly static ulong MessageidDefaultValue = 18446744073709551615UL;

    private ulong messageid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ulong Messageid {
      get { if ((_hasBits0 & 256) != 0) { return messageid_; } else { return MessageidDefaultValue; } }
      set {
        _hasBits0 |= 256;
        messageid_ = value;
      }
    }
    /// <summary>Gets whether the "messageid" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasMessageid {
      get { return (_hasBits0 & 256) != 0; }
    }
    /// <summary>Clears the value of the "messageid" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearMessageid() {
      _hasBits0 &= ~256;
    }

    /// <summary>Field number for the "publisher_group_id" field.</summary>
    public const int PublisherGroupIdFieldNumber = 19;
    private readonly static uint PublisherGroupIdDefaultValue = 0;

    private uint publisherGroupId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint PublisherGroupId {
      get { if ((_hasBits0 & 512) != 0) { return publisherGroupId_; } else { return PublisherGroupIdDefaultValue; } }
      set {
        _hasBits0 |= 512;
        publisherGroupId_ = value;
      }
    }
    /// <summary>Gets whether the "publisher_group_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasPublisherGroupId {
      get { return (_hasBits0 & 512) != 0; }
    }
    /// <summary>Clears the value of the "publisher_group_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearPublisherGroupId() {
      _hasBits0 &= ~512;
    }

    /// <summary>Field number for the "sysid" field.</summary>
    public const int SysidFieldNumber = 20;
    private readonly static uint SysidDefaultValue = 0;

    private uint sysid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Sysid {
      get { if ((_hasBits0 & 1024) != 0) { return sysid_; } else { return SysidDefaultValue; } }
      set {
        _hasBits0 |= 1024;
        sysid_ = value;
      }
    }
    /// <summary>Gets whether the "sysid" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSysid {
      get { return (_hasBits0 & 1024) != 0; }
    }
    /// <summary>Clears the value of the "sysid" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSysid() {
      _hasBits0 &= ~1024;
    }

    /// <summary>Field number for the "trace_tag" field.</summary>
    public const int TraceTagFieldNumber = 21;
    private readonly static ulong TraceTagDefaultValue = 0UL;

    private ulong traceTag_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ulong TraceTag {
      get { if ((_hasBits0 & 2048) != 0) { return traceTag_; } else { return TraceTagDefaultValue; } }
      set {
        _hasBits0 |= 2048;
        traceTag_ = value;
      }
    }
    /// <summary>Gets whether the "trace_tag" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTraceTag {
      get { return (_hasBits0 & 2048) != 0; }
    }
    /// <summary>Clears the value of the "trace_tag" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTraceTag() {
      _hasBits0 &= ~2048;
    }

    /// <summary>Field number for the "webapi_key_id" field.</summary>
    public const int WebapiKeyIdFieldNumber = 25;
    private readonly static uint WebapiKeyIdDefaultValue = 0;

    private uint webapiKeyId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint WebapiKeyId {
      get { if ((_hasBits0 & 32768) != 0) { return webapiKeyId_; } else { return WebapiKeyIdDefaultValue; } }
      set {
        _hasBits0 |= 32768;
        webapiKeyId_ = value;
      }
    }
    /// <summary>Gets whether the "webapi_key_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasWebapiKeyId {
      get { return (_hasBits0 & 32768) != 0; }
    }
    /// <summary>Clears the value of the "webapi_key_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearWebapiKeyId() {
      _hasBits0 &= ~32768;
    }

    /// <summary>Field number for the "is_from_external_source" field.</summary>
    public const int IsFromExternalSourceFieldNumber = 26;
    private readonly static bool IsFromExternalSourceDefaultValue = false;

    private bool isFromExternalSource_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool IsFromExternalSource {
      get { if ((_hasBits0 & 65536) != 0) { return isFromExternalSource_; } else { return IsFromExternalSourceDefaultValue; } }
      set {
        _hasBits0 |= 65536;
        isFromExternalSource_ = value;
      }
    }
    /// <summary>Gets whether the "is_from_external_source" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasIsFromExternalSource {
      get { return (_hasBits0 & 65536) != 0; }
    }
    /// <summary>Clears the value of the "is_from_external_source" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearIsFromExternalSource() {
      _hasBits0 &= ~65536;
    }

    /// <summary>Field number for the "forward_to_sysid" field.</summary>
    public const int ForwardToSysidFieldNumber = 27;
    /// <summary>
    /// 216 is (27 &lt;&lt; 3) | 0, a varint tag. Writing and sizing therefore emit one tag and one
    /// varint per element, unpacked. Parsing also accepts the packed form under tag 218.
    /// </summary>
    private static readonly pb::FieldCodec<uint> _repeated_forwardToSysid_codec
        = pb::FieldCodec.ForUInt32(216);
    /// <summary>
    /// Readonly and created with the instance, so ForwardToSysid is never null. It has no presence
    /// bit or Has property; an empty list means nothing is written, and callers empty it with the
    /// list's own Clear.
    /// </summary>
    private readonly pbc::RepeatedField<uint> forwardToSysid_ = new pbc::RepeatedField<uint>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<uint> ForwardToSysid {
      get { return forwardToSysid_; }
    }

    /// <summary>Field number for the "cm_sysid" field.</summary>
    public const int CmSysidFieldNumber = 28;
    private readonly static uint CmSysidDefaultValue = 0;

    private uint cmSysid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint CmSysid {
      get { if ((_hasBits0 & 131072) != 0) { return cmSysid_; } else { return CmSysidDefaultValue; } }
      set {
        _hasBits0 |= 131072;
        cmSysid_ = value;
      }
    }
    /// <summary>Gets whether the "cm_sysid" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCmSysid {
      get { return (_hasBits0 & 131072) != 0; }
    }
    /// <summary>Clears the value of the "cm_sysid" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCmSysid() {
      _hasBits0 &= ~131072;
    }

    /// <summary>Field number for the "launcher_type" field.</summary>
    public const int LauncherTypeFieldNumber = 31;
    private readonly static uint LauncherTypeDefaultValue = 0;

    private uint launcherType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint LauncherType {
      get { if ((_hasBits0 & 262144) != 0) { return launcherType_; } else { return LauncherTypeDefaultValue; } }
      set {
        _hasBits0 |= 262144;
        launcherType_ = value;
      }
    }
    /// <summary>Gets whether the "launcher_type" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasLauncherType {
      get { return (_hasBits0 & 262144) != 0; }
    }
    /// <summary>Clears the value of the "launcher_type" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearLauncherType() {
      _hasBits0 &= ~262144;
    }

    /// <summary>Field number for the "realm" field.</summary>
    public const int RealmFieldNumber = 32;
    private readonly static uint RealmDefaultValue = 0;

    private uint realm_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Realm {
      get { if ((_hasBits0 & 524288) != 0) { return realm_; } else { return RealmDefaultValue; } }
      set {
        _hasBits0 |= 524288;
        realm_ = value;
      }
    }
    /// <summary>Gets whether the "realm" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasRealm {
      get { return (_hasBits0 & 524288) != 0; }
    }
    /// <summary>Clears the value of the "realm" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearRealm() {
      _hasBits0 &= ~524288;
    }

    /// <summary>Field number for the "timeout_ms" field.</summary>
    public const int TimeoutMsFieldNumber = 33;
    /// <summary>
    /// An unset TimeoutMs reads as -1. When it is explicitly set to a negative value,
    /// ComputeInt32Size counts the 10-byte sign-extended varint, so -1 costs 2 + 10 = 12 bytes.
    /// </summary>
    private readonly static int TimeoutMsDefaultValue = -1;

    private int timeoutMs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int TimeoutMs {
      get { if ((_hasBits0 & 1048576) != 0) { return timeoutMs_; } else { return TimeoutMsDefaultValue; } }
      set {
        _hasBits0 |= 1048576;
        timeoutMs_ = value;
      }
    }
    /// <summary>Gets whether the "timeout_ms" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTimeoutMs {
      get { return (_hasBits0 & 1048576) != 0; }
    }
    /// <summary>Clears the value of the "timeout_ms" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTimeoutMs() {
      _hasBits0 &= ~1048576;
    }

    /// <summary>Field number for the "debug_source" field.</summary>
    public const int DebugSourceFieldNumber = 34;
    private readonly static string DebugSourceDefaultValue = "";

    private string debugSource_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string DebugSource {
      get { return debugSource_ ?? DebugSourceDefaultValue; }
      set {
        debugSource_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }
    /// <summary>Gets whether the "debug_source" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDebugSource {
      get { return debugSource_ != null; }
    }
    /// <summary>Clears the value of the "debug_source" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDebugSource() {
      debugSource_ = null;
    }

    /// <summary>Field number for the "debug_source_string_index" field.</summary>
    public const int DebugSourceStringIndexFieldNumber = 35;
    private readonly static uint DebugSourceStringIndexDefaultValue = 0;

    private uint debugSourceStringIndex_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint DebugSourceStringIndex {
      get { if ((_hasBits0 & 2097152) != 0) { return debugSourceStringIndex_; } else { return DebugSourceStringIndexDefaultValue; } }
      set {
        _hasBits0 |= 2097152;
        debugSourceStringIndex_ = value;
      }
    }
    /// <summary>Gets whether the "debug_source_string_index" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDebugSourceStringIndex {
      get { return (_hasBits0 & 2097152) != 0; }
    }
    /// <summary>Clears the value of the "debug_source_string_index" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDebugSourceStringIndex() {
      _hasBits0 &= ~2097152;
    }

    /// <summary>Field number for the "token_id" field.</summary>
    public const int TokenIdFieldNumber = 36;
    private readonly static ulong TokenIdDefaultValue = 0UL;

    private ulong tokenId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ulong TokenId {
      get { if ((_hasBits0 & 4194304) != 0) { return tokenId_; } else { return TokenIdDefaultValue; } }
      set {
        _hasBits0 |= 4194304;
        tokenId_ = value;
      }
    }
    /// <summary>Gets whether the "token_id" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasTokenId {
      get { return (_hasBits0 & 4194304) != 0; }
    }
    /// <summary>Clears the value of the "token_id" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearTokenId() {
      _hasBits0 &= ~4194304;
    }

    /// <summary>Field number for the "ip" field.</summary>
    public const int IpFieldNumber = 15;
    /// <summary>Field number for the "ip_v6" field.</summary>
    public const int IpV6FieldNumber = 29;
    /// <summary>
    /// Holds a boxed uint when the case is Ip, a ByteString when the case is IpV6, and null when it
    /// is None. ipAddrCase_ decides which cast the getters may apply.
    /// </summary>
    private object ipAddr_;
    /// <summary>Enum of possible cases for the "ip_addr" oneof.</summary>
    public enum IpAddrOneofCase {
      None = 0,
      /// <summary>
      /// The enum values equal the members' field numbers, 15 and 29, and None is 0. GetHashCode
      /// XORs this numeric value into the hash.
      /// </summary>
      Ip = 15,
      IpV6 = 29,
    }
    /// <summary>
    /// A new instance starts with no address member set.
    /// </summary>
    private IpAddrOneofCase ipAddrCase_ = IpAddrOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public IpAddrOneofCase IpAddrCase {
      get { return ipAddrCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearIpAddr() {
      // Resets both the case and the stored value, so neither Ip nor IpV6 reports presence
      // afterwards.
      ipAddrCase_ = IpAddrOneofCase.None;
      ipAddr_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Ip {
      // Unboxing happens only under HasIp, so the cast always meets a boxed uint. When IpV6 is set
      // or nothing is set, the getter returns 0.
      get { return HasIp ? (uint) ipAddr_ : 0; }
      set {
        // Writing Ip replaces whatever the oneof held. Setting IpV6 and then Ip leaves only Ip,
        // and IpV6 then reads as empty.
        ipAddr_ = value;
        ipAddrCase_ = IpAddrOneofCase.Ip;
      }
    }
    /// <summary>Gets whether the "ip" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasIp {
      get { return ipAddrCase_ == IpAddrOneofCase.Ip; }
    }
    /// <summary>Clears the value of the oneof if it's currently set to "ip"</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearIp() {
      // Acts only if the oneof currently holds Ip. Calling ClearIp while IpV6 is set leaves IpV6
      // in place.
      if (HasIp) {
        ClearIpAddr();
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString IpV6 {
      // Returns ByteString.Empty when the oneof holds Ip or nothing, so callers never receive null
      // from this getter.
      get { return HasIpV6 ? (pb::ByteString) ipAddr_ : pb::ByteString.Empty; }
      set {
        // A null ByteString throws ArgumentNullException before any state changes. A non-null
        // value replaces any Ip value held by the oneof.
        ipAddr_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        ipAddrCase_ = IpAddrOneofCase.IpV6;
      }
    }
    /// <summary>Gets whether the "ip_v6" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasIpV6 {
      get { return ipAddrCase_ == IpAddrOneofCase.IpV6; }
    }
    /// <summary>Clears the value of the oneof if it's currently set to "ip_v6"</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearIpV6() {
      if (HasIpV6) {
        ClearIpAddr();
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The `as` cast yields null for objects of any other type, and the typed overload returns
      // false for null.
      return Equals(other as CMsgProtoBufHeader);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(CMsgProtoBufHeader other) {
      // A null argument is never equal. The reference check lets an instance match itself without
      // comparing any field.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares values through getters, not presence. An unset field equals a field explicitly
      // set to its default: unset TimeoutMs and TimeoutMs = -1 both read -1 and pass this chain.
      if (Steamid != other.Steamid) return false;
      if (ClientSessionid != other.ClientSessionid) return false;
      if (RoutingAppid != other.RoutingAppid) return false;
      if (JobidSource != other.JobidSource) return false;
      if (JobidTarget != other.JobidTarget) return false;
      // C#'s string != compares contents ordinally, so two distinct string objects with the same
      // text count as equal.
      if (TargetJobName != other.TargetJobName) return false;
      if (SeqNum != other.SeqNum) return false;
      if (Eresult != other.Eresult) return false;
      if (ErrorMessage != other.ErrorMessage) return false;
      if (AuthAccountFlags != other.AuthAccountFlags) return false;
      if (TokenSource != other.TokenSource) return false;
      if (AdminSpoofingUser != other.AdminSpoofingUser) return false;
      if (TransportError != other.TransportError) return false;
      if (Messageid != other.Messageid) return false;
      if (PublisherGroupId != other.PublisherGroupId) return false;
      if (Sysid != other.Sysid) return false;
      if (TraceTag != other.TraceTag) return false;
      if (WebapiKeyId != other.WebapiKeyId) return false;
      if (IsFromExternalSource != other.IsFromExternalSource) return false;
      // RepeatedField equality compares count and each element in order, so [1, 2] and [2, 1]
      // differ.
      if(!forwardToSysid_.Equals(other.forwardToSysid_)) return false;
      if (CmSysid != other.CmSysid) return false;
      if (LauncherType != other.LauncherType) return false;
      if (Realm != other.Realm) return false;
      if (TimeoutMs != other.TimeoutMs) return false;
      if (DebugSource != other.DebugSource) return false;
      if (DebugSourceStringIndex != other.DebugSourceStringIndex) return false;
      if (TokenId != other.TokenId) return false;
      // Ip and IpV6 compare through their getters first. The case check after them separates Ip =
      // 0 from an empty oneof, which both read 0 and an empty ByteString.
      if (Ip != other.Ip) return false;
      if (IpV6 != other.IpV6) return false;
      if (IpAddrCase != other.IpAddrCase) return false;
      // The static object.Equals returns true when both sets are null and false when only one is;
      // otherwise it defers to UnknownFieldSet's own equality.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field. XOR does not depend on order, so
      // the sequence of these lines does not affect the result.
      int hash = 1;
      if (HasSteamid) hash ^= Steamid.GetHashCode();
      if (HasClientSessionid) hash ^= ClientSessionid.GetHashCode();
      if (HasRoutingAppid) hash ^= RoutingAppid.GetHashCode();
      if (HasJobidSource) hash ^= JobidSource.GetHashCode();
      if (HasJobidTarget) hash ^= JobidTarget.GetHashCode();
      if (HasTargetJobName) hash ^= TargetJobName.GetHashCode();
      if (HasSeqNum) hash ^= SeqNum.GetHashCode();
      if (HasEresult) hash ^= Eresult.GetHashCode();
      if (HasErrorMessage) hash ^= ErrorMessage.GetHashCode();
      if (HasAuthAccountFlags) hash ^= AuthAccountFlags.GetHashCode();
      if (HasTokenSource) hash ^= TokenSource.GetHashCode();
      if (HasAdminSpoofingUser) hash ^= AdminSpoofingUser.GetHashCode();
      if (HasTransportError) hash ^= TransportError.GetHashCode();
      if (HasMessageid) hash ^= Messageid.GetHashCode();
      if (HasPublisherGroupId) hash ^= PublisherGroupId.GetHashCode();
      if (HasSysid) hash ^= Sysid.GetHashCode();
      if (HasTraceTag) hash ^= TraceTag.GetHashCode();
      if (HasWebapiKeyId) hash ^= WebapiKeyId.GetHashCode();
      if (HasIsFromExternalSource) hash ^= IsFromExternalSource.GetHashCode();
      // The list is hashed even when empty, unlike the optional fields, which are skipped when
      // absent.
      hash ^= forwardToSysid_.GetHashCode();
      if (HasCmSysid) hash ^= CmSysid.GetHashCode();
      if (HasLauncherType) hash ^= LauncherType.GetHashCode();
      if (HasRealm) hash ^= Realm.GetHashCode();
      if (HasTimeoutMs) hash ^= TimeoutMs.GetHashCode();
      if (HasDebugSource) hash ^= DebugSource.GetHashCode();
      if (HasDebugSourceStringIndex) hash ^= DebugSourceStringIndex.GetHashCode();
      if (HasTokenId) hash ^= TokenId.GetHashCode();
      if (HasIp) hash ^= Ip.GetHashCode();
      if (HasIpV6) hash ^= IpV6.GetHashCode();
      // Mixing in the case number makes an empty oneof and one holding Ip = 0 hash differently.
      hash ^= (int) ipAddrCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text through the descriptor. Only fields that are present
      // appear in the output.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage sends control into InternalWriteTo below, with the stream's buffer wrapped
      // in a WriteContext.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is the varint of (field number << 3) | wire type; for example, 9 = (1 << 3) | 1,
      // which marks steamid as fixed64. Fields are written only when present, in ascending
      // field-number order.
      if (HasSteamid) {
        output.WriteRawTag(9);
        output.WriteFixed64(Steamid);
      }
      if (HasClientSessionid) {
        output.WriteRawTag(16);
        output.WriteInt32(ClientSessionid);
      }
      if (HasRoutingAppid) {
        output.WriteRawTag(24);
        output.WriteUInt32(RoutingAppid);
      }
      if (HasJobidSource) {
        // 81 = (10 << 3) | 1, a fixed64 tag. The value always takes exactly 8 bytes, whatever it
        // is.
        output.WriteRawTag(81);
        output.WriteFixed64(JobidSource);
      }
      if (HasJobidTarget) {
        output.WriteRawTag(89);
        output.WriteFixed64(JobidTarget);
      }
      if (HasTargetJobName) {
        // 98 = (12 << 3) | 2, a length-delimited tag. WriteString emits the UTF-8 byte length and
        // then the bytes.
        output.WriteRawTag(98);
        output.WriteString(TargetJobName);
      }
      if (HasEresult) {
        output.WriteRawTag(104);
        output.WriteInt32(Eresult);
      }
      if (HasErrorMessage) {
        output.WriteRawTag(114);
        output.WriteString(ErrorMessage);
      }
      // Ip is field 15, so it is written here between error_message (14) and auth_account_flags
      // (16), even though the class declares it near the end. 120 = 15 << 3.
      if (HasIp) {
        output.WriteRawTag(120);
        output.WriteUInt32(Ip);
      }
      if (HasAuthAccountFlags) {
        // Field 16 gives (16 << 3) | 0 = 128, which needs two varint bytes, 0x80 and 0x01, passed
        // here as 128, 1. Every field from 16 upward has a two-byte tag.
        output.WriteRawTag(128, 1);
        output.WriteUInt32(AuthAccountFlags);
      }
      if (HasTransportError) {
        output.WriteRawTag(136, 1);
        output.WriteInt32(TransportError);
      }
      if (HasMessageid) {
        output.WriteRawTag(144, 1);
        output.WriteUInt64(Messageid);
      }
      if (HasPublisherGroupId) {
        output.WriteRawTag(152, 1);
        output.WriteUInt32(PublisherGroupId);
      }
      if (HasSysid) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(Sysid);
      }
      if (HasTraceTag) {
        output.WriteRawTag(168, 1);
        output.WriteUInt64(TraceTag);
      }
      if (HasTokenSource) {
        output.WriteRawTag(176, 1);
        output.WriteUInt32(TokenSource);
      }
      if (HasAdminSpoofingUser) {
        output.WriteRawTag(184, 1);
        output.WriteBool(AdminSpoofingUser);
      }
      // 192 = 24 << 3, encoded as 192, 1. seq_num is written here after admin_spoofing_user (23),
      // keeping the output in field-number order.
      if (HasSeqNum) {
        output.WriteRawTag(192, 1);
        output.WriteInt32(SeqNum);
      }
      if (HasWebapiKeyId) {
        output.WriteRawTag(200, 1);
        output.WriteUInt32(WebapiKeyId);
      }
      if (HasIsFromExternalSource) {
        output.WriteRawTag(208, 1);
        output.WriteBool(IsFromExternalSource);
      }
      // Writes each element with tag 216 followed by its varint. An empty list writes nothing.
      forwardToSysid_.WriteTo(ref output, _repeated_forwardToSysid_codec);
      if (HasCmSysid) {
        output.WriteRawTag(224, 1);
        output.WriteUInt32(CmSysid);
      }
      if (HasIpV6) {
        // (29 << 3) | 2 = 234; as a varint it is 0xEA 0x01, that is 234, 1. WriteBytes prefixes
        // the raw bytes with their length.
        output.WriteRawTag(234, 1);
        output.WriteBytes(IpV6);
      }
      if (HasLauncherType) {
        output.WriteRawTag(248, 1);
        output.WriteUInt32(LauncherType);
      }
      if (HasRealm) {
        // Field 32 gives 32 << 3 = 256, whose varint is 0x80 0x02, passed as 128, 2.
        output.WriteRawTag(128, 2);
        output.WriteUInt32(Realm);
      }
      if (HasTimeoutMs) {
        output.WriteRawTag(136, 2);
        output.WriteInt32(TimeoutMs);
      }
      if (HasDebugSource) {
        output.WriteRawTag(146, 2);
        output.WriteString(DebugSource);
      }
      if (HasDebugSourceStringIndex) {
        output.WriteRawTag(152, 2);
        output.WriteUInt32(DebugSourceStringIndex);
      }
      if (HasTokenId) {
        output.WriteRawTag(160, 2);
        output.WriteUInt64(TokenId);
      }
      if (_unknownFields != null) {
        // Retained unknown fields go last, after all known fields.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must equal the byte count InternalWriteTo produces. A tag takes 1 byte for fields 1 to 15
      // and 2 bytes for fields 16 to 2047, so each constant added below matches the tag bytes
      // written there.
      int size = 0;
      if (HasSteamid) {
        // One tag byte plus a fixed 8-byte value gives 9 bytes whenever steamid is present,
        // whatever its value.
        size += 1 + 8;
      }
      if (HasClientSessionid) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ClientSessionid);
      }
      if (HasRoutingAppid) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RoutingAppid);
      }
      if (HasJobidSource) {
        size += 1 + 8;
      }
      if (HasJobidTarget) {
        size += 1 + 8;
      }
      if (HasTargetJobName) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TargetJobName);
      }
      if (HasSeqNum) {
        // seq_num is field 24, so its tag takes 2 bytes. SeqNum = 5 adds 2 + 1 = 3.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SeqNum);
      }
      if (HasEresult) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Eresult);
      }
      if (HasErrorMessage) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ErrorMessage);
      }
      if (HasAuthAccountFlags) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(AuthAccountFlags);
      }
      if (HasTokenSource) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(TokenSource);
      }
      if (HasAdminSpoofingUser) {
        // A bool is always a 1-byte varint, so the field adds 2 tag bytes plus 1.
        size += 2 + 1;
      }
      if (HasTransportError) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TransportError);
      }
      if (HasMessageid) {
        size += 2 + pb::CodedOutputStream.ComputeUInt64Size(Messageid);
      }
      if (HasPublisherGroupId) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(PublisherGroupId);
      }
      if (HasSysid) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Sysid);
      }
      if (HasTraceTag) {
        size += 2 + pb::CodedOutputStream.ComputeUInt64Size(TraceTag);
      }
      if (HasWebapiKeyId) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(WebapiKeyId);
      }
      if (HasIsFromExternalSource) {
        size += 2 + 1;
      }
      // The list's own sizing counts a 2-byte tag and a varint for each element, and 0 for an
      // empty list.
      size += forwardToSysid_.CalculateSize(_repeated_forwardToSysid_codec);
      if (HasCmSysid) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(CmSysid);
      }
      if (HasLauncherType) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(LauncherType);
      }
      if (HasRealm) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Realm);
      }
      if (HasTimeoutMs) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TimeoutMs);
      }
      if (HasDebugSource) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(DebugSource);
      }
      if (HasDebugSourceStringIndex) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(DebugSourceStringIndex);
      }
      if (HasTokenId) {
        size += 2 + pb::CodedOutputStream.ComputeUInt64Size(TokenId);
      }
      // Ip is summed here although the writer emits it earlier; only the total matters. Ip = 300
      // adds 1 + 2 = 3.
      if (HasIp) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Ip);
      }
      if (HasIpV6) {
        size += 2 + pb::CodedOutputStream.ComputeBytesSize(IpV6);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(CMsgProtoBufHeader other) {
      // Merging from null changes nothing.
      if (other == null) {
        return;
      }
      // Copies a field only if it is present in other. If this has Steamid = 5 and other has no
      // steamid, this keeps 5; if other has steamid 7, this becomes 7.
      if (other.HasSteamid) {
        Steamid = other.Steamid;
      }
      if (other.HasClientSessionid) {
        ClientSessionid = other.ClientSessionid;
      }
      if (other.HasRoutingAppid) {
        RoutingAppid = other.RoutingAppid;
      }
      if (other.HasJobidSource) {
        JobidSource = other.JobidSource;
      }
      if (other.HasJobidTarget) {
        JobidTarget = other.JobidTarget;
      }
      if (other.HasTargetJobName) {
        TargetJobName = other.TargetJobName;
      }
      if (other.HasSeqNum) {
        SeqNum = other.SeqNum;
      }
      if (other.HasEresult) {
        Eresult = other.Eresult;
      }
      if (other.HasErrorMessage) {
        ErrorMessage = other.ErrorMessage;
      }
      if (other.HasAuthAccountFlags) {
        AuthAccountFlags = other.AuthAccountFlags;
      }
      if (other.HasTokenSource) {
        TokenSource = other.TokenSource;
      }
      if (other.HasAdminSpoofingUser) {
        AdminSpoofingUser = other.AdminSpoofingUser;
      }
      if (other.HasTransportError) {
        TransportError = other.TransportError;
      }
      if (other.HasMessageid) {
        Messageid = other.Messageid;
      }
      if (other.HasPublisherGroupId) {
        PublisherGroupId = other.PublisherGroupId;
      }
      if (other.HasSysid) {
        Sysid = other.Sysid;
      }
      if (other.HasTraceTag) {
        TraceTag = other.TraceTag;
      }
      if (other.HasWebapiKeyId) {
        WebapiKeyId = other.WebapiKeyId;
      }
      if (other.HasIsFromExternalSource) {
        IsFromExternalSource = other.IsFromExternalSource;
      }
      // Appends rather than replaces. Merging [2] into [1, 2] gives [1, 2, 2], because duplicates
      // are kept.
      forwardToSysid_.Add(other.forwardToSysid_);
      if (other.HasCmSysid) {
        CmSysid = other.CmSysid;
      }
      if (other.HasLauncherType) {
        LauncherType = other.LauncherType;
      }
      if (other.HasRealm) {
        Realm = other.Realm;
      }
      if (other.HasTimeoutMs) {
        TimeoutMs = other.TimeoutMs;
      }
      if (other.HasDebugSource) {
        DebugSource = other.DebugSource;
      }
      if (other.HasDebugSourceStringIndex) {
        DebugSourceStringIndex = other.DebugSourceStringIndex;
      }
      if (other.HasTokenId) {
        TokenId = other.TokenId;
      }
      // A set case in other overwrites this instance's oneof, even when this holds the other
      // member. When other's case is None, this keeps its own address.
      switch (other.IpAddrCase) {
        case IpAddrOneofCase.Ip:
          Ip = other.Ip;
          break;
        case IpAddrOneofCase.IpV6:
          IpV6 = other.IpV6;
          break;
      }

      // Combines both unknown-field sets. The result stays null only when both are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage runs InternalMergeFrom on the existing instance. Fields already set stay
      // unless the input overwrites them, and list entries accumulate.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which is the only normal exit from the loop.
      while ((tag = input.ReadTag()) != 0) {
        // The tags are split into four ranges, at 168, 218 and 256, to keep each switch small. A
        // tag is the full decoded varint, so a tag outside its range's cases falls to that range's
        // default.
        if (tag <= 168) {
          switch (tag) {
            default:
              // Any unrecognised tag, including a known field number arriving with an unexpected
              // wire type, is stored in the unknown fields. The break leaves the switch, and the
              // loop then reads the next tag.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 9: {
              // Assigning through the setter records presence. If steamid appears twice in the
              // input, the later value wins.
              Steamid = input.ReadFixed64();
              continue;
            }
            case 16: {
              ClientSessionid = input.ReadInt32();
              continue;
            }
            case 24: {
              RoutingAppid = input.ReadUInt32();
              continue;
            }
            case 81: {
              JobidSource = input.ReadFixed64();
              continue;
            }
            case 89: {
              JobidTarget = input.ReadFixed64();
              continue;
            }
            case 98: {
              TargetJobName = input.ReadString();
              continue;
            }
            case 104: {
              Eresult = input.ReadInt32();
              continue;
            }
            case 114: {
              ErrorMessage = input.ReadString();
              continue;
            }
            case 120: {
              // 120 = 15 << 3. If ip and ip_v6 both appear, whichever comes later holds the oneof,
              // because each setter replaces the other member.
              Ip = input.ReadUInt32();
              continue;
            }
            // 128 is the decoded tag for field 16, not its first wire byte. The two-byte encoding
            // 128, 1 reads back as the value 128.
            case 128: {
              AuthAccountFlags = input.ReadUInt32();
              continue;
            }
            case 136: {
              TransportError = input.ReadInt32();
              continue;
            }
            case 144: {
              Messageid = input.ReadUInt64();
              continue;
            }
            case 152: {
              PublisherGroupId = input.ReadUInt32();
              continue;
            }
            case 160: {
              Sysid = input.ReadUInt32();
              continue;
            }
            case 168: {
              TraceTag = input.ReadUInt64();
              continue;
            }
          }
        }
        else if (tag <= 218) {
          switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 176: {
              TokenSource = input.ReadUInt32();
              continue;
            }
            case 184: {
              AdminSpoofingUser = input.ReadBool();
              continue;
            }
            case 192: {
              SeqNum = input.ReadInt32();
              continue;
            }
            case 200: {
              WebapiKeyId = input.ReadUInt32();
              continue;
            }
            case 208: {
              IsFromExternalSource = input.ReadBool();
              continue;
            }
            // 218 = (27 << 3) | 2 is the packed, length-delimited form, and 216 is one unpacked
            // varint. AddEntriesFrom handles both, so either encoding appends to the list.
            case 218:
            case 216: {
              forwardToSysid_.AddEntriesFrom(ref input, _repeated_forwardToSysid_codec);
              continue;
            }
          }
        }
        else if (tag <= 256) {
          switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 224: {
              CmSysid = input.ReadUInt32();
              continue;
            }
            case 234: {
              // 234 = (29 << 3) | 2. ReadBytes returns the length-prefixed bytes, and the setter
              // switches the oneof to IpV6.
              IpV6 = input.ReadBytes();
              continue;
            }
            case 248: {
              LauncherType = input.ReadUInt32();
              continue;
            }
            // 256 = 32 << 3, the realm field as a varint. It is the largest tag this range
            // accepts.
            case 256: {
              Realm = input.ReadUInt32();
              continue;
            }
          }
        }
        else {
          switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            // Tags above 256 are 264 = 33 << 3 for timeout_ms, 274 = (34 << 3) | 2 for
            // debug_source, 280 for field 35 and 288 for field 36. Anything else goes to the
            // unknown fields.
            case 264: {
              TimeoutMs = input.ReadInt32();
              continue;
            }
            case 274: {
              DebugSource = input.ReadString();
              continue;
            }
            case 280: {
              DebugSourceStringIndex = input.ReadUInt32();
              continue;
            }
            case 288: {
              TokenId = input.ReadUInt64();
              continue;
            }
          }
        }
      }
    }
  }

  #endregion


}

#endregion Designer generated code
