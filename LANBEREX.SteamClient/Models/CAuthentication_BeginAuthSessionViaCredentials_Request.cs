/*
 * Holds one authentication request with ten numbered fields: text fields for a device name, an
 * account name, an encrypted password, a website identifier and guard data, plus a timestamp, a
 * flag, two enums and a nested device-details message. Its parts convert it to and from the
 * Protocol Buffers binary wire format. Field presence is tracked in two ways: string fields count
 * as set when their backing field is non-null, and the four value-type fields use bits in
 * `_hasBits0`. Only fields that are present are written, sized, merged or hashed, so an unset
 * field and one holding its default value can produce different bytes. Fields the parser does not
 * recognise are kept in `_unknownFields` and written back out after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace LANBEREX.SteamClient.Models;

#region Messages
/// <summary>
/// Mutable message type; callers that need an independent snapshot should take one with Clone
/// instead of sharing the instance.
/// </summary>
public sealed class CAuthentication_BeginAuthSessionViaCredentials_Request : pb::IMessage<CAuthentication_BeginAuthSessionViaCredentials_Request>
                                                                                     , pb::IBufferMessage
{
	/// <summary>
	/// A single static parser whose factory builds an empty instance, which the library then fills
	/// through InternalMergeFrom.
	/// </summary>
	private static readonly pb::MessageParser<CAuthentication_BeginAuthSessionViaCredentials_Request> _parser = new pb::MessageParser<CAuthentication_BeginAuthSessionViaCredentials_Request>(() => new CAuthentication_BeginAuthSessionViaCredentials_Request());
	/// <summary>
	/// Stays null until an unrecognised tag is read or merged in, so writing, sizing and hashing
	/// can skip it cheaply.
	/// </summary>
	private pb::UnknownFieldSet _unknownFields;
	/// <summary>
	/// Presence bits for the value-type fields: 1 for encryption_timestamp, 2 for remember_login, 4
	/// for platform_type, and 8 for persistence.
	/// </summary>
	private int _hasBits0;

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public static pb::MessageParser<CAuthentication_BeginAuthSessionViaCredentials_Request> Parser { get { return _parser; } }

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public static pbr::MessageDescriptor Descriptor {
		// Index 6 into the descriptor's message list is assumed to match this type;
		// reflection-based tools such as the JSON formatter in ToString rely on that.
		get { return SteammessagesAuthSteamclientReflection.Descriptor.MessageTypes[6]; }
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	pbr::MessageDescriptor pb::IMessage.Descriptor {
		get { return Descriptor; }
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public CAuthentication_BeginAuthSessionViaCredentials_Request() {
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public CAuthentication_BeginAuthSessionViaCredentials_Request(CAuthentication_BeginAuthSessionViaCredentials_Request other) : this() {
		// Copying the presence bits together with the raw backing fields keeps set/unset state
		// identical in the copy, including stale values behind cleared bits.
		_hasBits0 = other._hasBits0;
		deviceFriendlyName_ = other.deviceFriendlyName_;
		accountName_ = other.accountName_;
		encryptedPassword_ = other.encryptedPassword_;
		encryptionTimestamp_ = other.encryptionTimestamp_;
		rememberLogin_ = other.rememberLogin_;
		platformType_ = other.platformType_;
		persistence_ = other.persistence_;
		websiteId_ = other.websiteId_;
		// The nested message is deep-copied, so changing the clone's device details leaves the
		// source unchanged. The strings are immutable, so sharing references is enough.
		deviceDetails_ = other.deviceDetails_ != null ? other.deviceDetails_.Clone() : null;
		guardData_ = other.guardData_;
		// Unknown fields are copied as well, so a clone re-serialises to the same bytes as the
		// original.
		_unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public CAuthentication_BeginAuthSessionViaCredentials_Request Clone() {
		// Delegates to the copy constructor, so the copy is as deep as that constructor makes it.
		return new CAuthentication_BeginAuthSessionViaCredentials_Request(this);
	}

	public const int DeviceFriendlyNameFieldNumber = 1;
	/// <summary>
	/// Returned by the getter when the field is unset; it is never assigned to the backing field.
	/// </summary>
	private static readonly string DeviceFriendlyNameDefaultValue = "";

	private string deviceFriendlyName_;
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public string DeviceFriendlyName {
		// A null backing field means "not set", and the getter hides this by returning the empty
		// default. Use HasDeviceFriendlyName to tell an unset field from an explicit empty string.
		get { return deviceFriendlyName_ ?? DeviceFriendlyNameDefaultValue; }
		set {
			// Assigning null throws instead of clearing the field; call ClearDeviceFriendlyName to
			// unset it.
			deviceFriendlyName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
		}
	}

	/// <summary>Gets whether the "device_friendly_name" field is set</summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public bool HasDeviceFriendlyName {
		// Setting an empty string still counts as present, so that field is still written to the
		// wire with zero length.
		get { return deviceFriendlyName_ != null; }
	}
	/// <summary>Clears the value of the "device_friendly_name" field</summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public void ClearDeviceFriendlyName() {
		// Setting the field back to null makes it absent again, so serialization, hashing and
		// merging skip it.
		deviceFriendlyName_ = null;
	}

	/// <summary>Field number for the "account_name" field.</summary>
	public const int AccountNameFieldNumber = 2;
	private static readonly string AccountNameDefaultValue = "";

	private string accountName_;
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public string AccountName {
		get { return accountName_ ?? AccountNameDefaultValue; }
		set {
			accountName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
		}
	}

	/// <summary>Gets whether the "account_name" field is set</summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public bool HasAccountName {
		get { return accountName_ != null; }
	}
	/// <summary>Clears the value of the "account_name" field</summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public void ClearAccountName() {
		accountName_ = null;
	}

	/// <summary>Field number for the "encrypted_password" field.</summary>
	public const int EncryptedPasswordFieldNumber = 3;
	private static readonly string EncryptedPasswordDefaultValue = "";

	private string encryptedPassword_;
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public string EncryptedPassword {
		get { return encryptedPassword_ ?? EncryptedPasswordDefaultValue; }
		set {
			encryptedPassword_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
		}
	}

	/// <summary>Gets whether the "encrypted_password" field is set</summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public bool HasEncryptedPassword {
		get { return encryptedPassword_ != null; }
	}
	/// <summary>Clears the value of the "encrypted_password" field</summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public void ClearEncryptedPassword() {
		encryptedPassword_ = null;
	}

	/// <summary>Field number for the "encryption_timestamp" field.</summary>
	public const int EncryptionTimestampFieldNumber = 4;
	private static readonly ulong EncryptionTimestampDefaultValue = 0UL;

	private ulong encryptionTimestamp_;
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public ulong EncryptionTimestamp {
		// If bit 1 is clear, the getter returns 0 even when the backing field still holds an
		// earlier value.
		get { if ((_hasBits0 & 1) != 0) { return encryptionTimestamp_; } else { return EncryptionTimestampDefaultValue; } }
		set {
			// Setting even the default value 0 turns on the presence bit, so the field is then
			// written explicitly.
			_hasBits0 |= 1;
			encryptionTimestamp_ = value;
		}
	}

	/// <summary>Gets whether the "encryption_timestamp" field is set</summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public bool HasEncryptionTimestamp {
		get { return (_hasBits0 & 1) != 0; }
	}
	/// <summary>Clears the value of the "encryption_timestamp" field</summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public void ClearEncryptionTimestamp() {
		// Only the presence bit is cleared; the old number stays in the backing field but is
		// hidden by the getter, and the copy constructor carries it along.
		_hasBits0 &= ~1;
	}

	/// <summary>Field number for the "remember_login" field.</summary>
	public const int RememberLoginFieldNumber = 5;
	private static readonly bool RememberLoginDefaultValue = false;

	private bool rememberLogin_;
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public bool RememberLogin {
		// Bit 2 controls presence here; while it is clear the getter reports false.
		get { if ((_hasBits0 & 2) != 0) { return rememberLogin_; } else { return RememberLoginDefaultValue; } }
		set {
			_hasBits0 |= 2;
			rememberLogin_ = value;
		}
	}

	/// <summary>Gets whether the "remember_login" field is set</summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public bool HasRememberLogin {
		get { return (_hasBits0 & 2) != 0; }
	}
	/// <summary>Clears the value of the "remember_login" field</summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public void ClearRememberLogin() {
		_hasBits0 &= ~2;
	}

	/// <summary>Field number for the "platform_type" field.</summary>
	public const int PlatformTypeFieldNumber = 6;
	/// <summary>
	/// The unset default is the enum's Unknown member, as returned by the getter below.
	/// </summary>
	private static readonly EAuthTokenPlatformType PlatformTypeDefaultValue = EAuthTokenPlatformType.KEauthTokenPlatformTypeUnknown;

	private EAuthTokenPlatformType platformType_;
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public EAuthTokenPlatformType PlatformType {
		// The enum value is stored without any range check, so numbers read off the wire that have
		// no named member are kept as they are.
		get { if ((_hasBits0 & 4) != 0) { return platformType_; } else { return PlatformTypeDefaultValue; } }
		set {
			_hasBits0 |= 4;
			platformType_ = value;
		}
	}

	/// <summary>Gets whether the "platform_type" field is set</summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public bool HasPlatformType {
		get { return (_hasBits0 & 4) != 0; }
	}
	/// <summary>Clears the value of the "platform_type" field</summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public void ClearPlatformType() {
		_hasBits0 &= ~4;
	}

	/// <summary>Field number for the "persistence" field.</summary>
	public const int PersistenceFieldNumber = 7;
	/// <summary>
	/// Unlike the other defaults, an unset persistence reads as the Persistent member, not as an
	/// unknown or zero-like value.
	/// </summary>
	private static readonly ESessionPersistence PersistenceDefaultValue = ESessionPersistence.KEsessionPersistencePersistent;

	private ESessionPersistence persistence_;
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public ESessionPersistence Persistence {
		// Bit 8 holds presence; clearing it makes the getter fall back to the Persistent default
		// above.
		get { if ((_hasBits0 & 8) != 0) { return persistence_; } else { return PersistenceDefaultValue; } }
		set {
			_hasBits0 |= 8;
			persistence_ = value;
		}
	}

	/// <summary>Gets whether the "persistence" field is set</summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public bool HasPersistence {
		get { return (_hasBits0 & 8) != 0; }
	}
	/// <summary>Clears the value of the "persistence" field</summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public void ClearPersistence() {
		_hasBits0 &= ~8;
	}

	/// <summary>Field number for the "website_id" field.</summary>
	public const int WebsiteIdFieldNumber = 8;
	/// <summary>
	/// The default is built once at type initialisation by Base64-decoding a literal and reading
	/// its first 7 bytes as UTF-8; GetString throws if the decoded data is shorter than that.
	/// </summary>
	private static readonly string WebsiteIdDefaultValue = global::System.Text.Encoding.UTF8.GetString(global::System.Convert.FromBase64String("Q29tbXVuaXR5"), 0, 7);

	private string websiteId_;
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public string WebsiteId {
		// Falls back to the decoded default while unset, so reading WebsiteId never yields null or
		// an empty string unless one was assigned.
		get { return websiteId_ ?? WebsiteIdDefaultValue; }
		set {
			websiteId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
		}
	}

	/// <summary>Gets whether the "website_id" field is set</summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public bool HasWebsiteId {
		get { return websiteId_ != null; }
	}
	/// <summary>Clears the value of the "website_id" field</summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public void ClearWebsiteId() {
		websiteId_ = null;
	}

	/// <summary>Field number for the "device_details" field.</summary>
	public const int DeviceDetailsFieldNumber = 9;
	/// <summary>
	/// The nested message has no Has or Clear members; null means absent, and assigning null is
	/// allowed and removes it.
	/// </summary>
	private CAuthentication_DeviceDetails deviceDetails_;
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public CAuthentication_DeviceDetails DeviceDetails {
		// Returns the shared instance and not a copy, so changes made through it alter this
		// message directly.
		get { return deviceDetails_; }
		set {
			deviceDetails_ = value;
		}
	}

	/// <summary>Field number for the "guard_data" field.</summary>
	public const int GuardDataFieldNumber = 10;
	private static readonly string GuardDataDefaultValue = "";

	private string guardData_;
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public string GuardData {
		get { return guardData_ ?? GuardDataDefaultValue; }
		set {
			guardData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
		}
	}

	/// <summary>Gets whether the "guard_data" field is set</summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public bool HasGuardData {
		get { return guardData_ != null; }
	}
	/// <summary>Clears the value of the "guard_data" field</summary>
	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public void ClearGuardData() {
		guardData_ = null;
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public override bool Equals(object other) {
		// Any object that is not this type becomes null through the `as` cast and compares
		// unequal.
		return Equals(other as CAuthentication_BeginAuthSessionViaCredentials_Request);
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public bool Equals(CAuthentication_BeginAuthSessionViaCredentials_Request other) {
		if (ReferenceEquals(other, null)) {
			return false;
		}
		if (ReferenceEquals(other, this)) {
			return true;
		}
		// Fields are compared through their getters, so an unset field and one explicitly set to
		// its default compare equal here.
		if (DeviceFriendlyName != other.DeviceFriendlyName) return false;
		if (AccountName != other.AccountName) return false;
		if (EncryptedPassword != other.EncryptedPassword) return false;
		if (EncryptionTimestamp != other.EncryptionTimestamp) return false;
		if (RememberLogin != other.RememberLogin) return false;
		if (PlatformType != other.PlatformType) return false;
		if (Persistence != other.Persistence) return false;
		if (WebsiteId != other.WebsiteId) return false;
		// object.Equals treats two nulls as equal and, when one side is non-null, calls the nested
		// message's own Equals.
		if (!object.Equals(DeviceDetails, other.DeviceDetails)) return false;
		if (GuardData != other.GuardData) return false;
		// The unknown fields must match too, so two messages that differ only in unrecognised data
		// are not equal.
		return Equals(_unknownFields, other._unknownFields);
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public override int GetHashCode() {
		// The hash starts at 1 and is XORed with the hash of each present field, so fields that
		// are absent do not change it.
		int hash = 1;
		if (HasDeviceFriendlyName) hash ^= DeviceFriendlyName.GetHashCode();
		if (HasAccountName) hash ^= AccountName.GetHashCode();
		if (HasEncryptedPassword) hash ^= EncryptedPassword.GetHashCode();
		if (HasEncryptionTimestamp) hash ^= EncryptionTimestamp.GetHashCode();
		if (HasRememberLogin) hash ^= RememberLogin.GetHashCode();
		if (HasPlatformType) hash ^= PlatformType.GetHashCode();
		if (HasPersistence) hash ^= Persistence.GetHashCode();
		if (HasWebsiteId) hash ^= WebsiteId.GetHashCode();
		if (deviceDetails_ != null) hash ^= DeviceDetails.GetHashCode();
		if (HasGuardData) hash ^= GuardData.GetHashCode();
		if (_unknownFields != null) {
			hash ^= _unknownFields.GetHashCode();
		}
		return hash;
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public override string ToString() {
		// Produces the library's JSON diagnostic text, which includes the encrypted password and
		// guard data values when they are set.
		return pb::JsonFormatter.ToDiagnosticString(this);
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public void WriteTo(pb::CodedOutputStream output) {
		// Hands off to the library, which ends up calling InternalWriteTo below with a
		// buffer-based write context.
		output.WriteRawMessage(this);
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
		// Each raw tag is (field number << 3) | wire type. For field 1 as a length-delimited
		// string this gives (1<<3)|2 = 10.
		if (HasDeviceFriendlyName) {
			output.WriteRawTag(10);
			output.WriteString(DeviceFriendlyName);
		}
		if (HasAccountName) {
			output.WriteRawTag(18);
			output.WriteString(AccountName);
		}
		if (HasEncryptedPassword) {
			output.WriteRawTag(26);
			output.WriteString(EncryptedPassword);
		}
		if (HasEncryptionTimestamp) {
			// 32 is (4<<3)|0, where 0 is the varint wire type used for the 64-bit unsigned
			// timestamp.
			output.WriteRawTag(32);
			output.WriteUInt64(EncryptionTimestamp);
		}
		if (HasRememberLogin) {
			output.WriteRawTag(40);
			output.WriteBool(RememberLogin);
		}
		if (HasPlatformType) {
			output.WriteRawTag(48);
			// Enums are written as their int value in varint form; tag 48 is (6<<3)|0.
			output.WriteEnum((int) PlatformType);
		}
		if (HasPersistence) {
			output.WriteRawTag(56);
			output.WriteEnum((int) Persistence);
		}
		if (HasWebsiteId) {
			output.WriteRawTag(66);
			output.WriteString(WebsiteId);
		}
		if (deviceDetails_ != null) {
			output.WriteRawTag(74);
			// Tag 74 is (9<<3)|2. WriteMessage writes the nested message's length prefix before
			// its bytes.
			output.WriteMessage(DeviceDetails);
		}
		if (HasGuardData) {
			output.WriteRawTag(82);
			output.WriteString(GuardData);
		}
		if (_unknownFields != null) {
			// Unknown fields are appended after every known field, so data read from the wire
			// survives a round trip even if it was received in a different order.
			_unknownFields.WriteTo(ref output);
		}
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public int CalculateSize() {
		// Must account for exactly the same fields and conditions as InternalWriteTo; if the two
		// disagree, length-prefixed output for this message becomes corrupt.
		int size = 0;
		if (HasDeviceFriendlyName) {
			// The leading 1 is the tag byte. Every tag here is below 128, so each fits in one
			// varint byte.
			size += 1 + pb::CodedOutputStream.ComputeStringSize(DeviceFriendlyName);
		}
		if (HasAccountName) {
			size += 1 + pb::CodedOutputStream.ComputeStringSize(AccountName);
		}
		if (HasEncryptedPassword) {
			size += 1 + pb::CodedOutputStream.ComputeStringSize(EncryptedPassword);
		}
		if (HasEncryptionTimestamp) {
			size += 1 + pb::CodedOutputStream.ComputeUInt64Size(EncryptionTimestamp);
		}
		if (HasRememberLogin) {
			// One tag byte plus one byte for the bool value, which always encodes as a single-byte
			// varint.
			size += 1 + 1;
		}
		if (HasPlatformType) {
			size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PlatformType);
		}
		if (HasPersistence) {
			size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Persistence);
		}
		if (HasWebsiteId) {
			size += 1 + pb::CodedOutputStream.ComputeStringSize(WebsiteId);
		}
		if (deviceDetails_ != null) {
			// ComputeMessageSize includes the nested message's length prefix, matching what
			// WriteMessage emits.
			size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeviceDetails);
		}
		if (HasGuardData) {
			size += 1 + pb::CodedOutputStream.ComputeStringSize(GuardData);
		}
		if (_unknownFields != null) {
			size += _unknownFields.CalculateSize();
		}
		return size;
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public void MergeFrom(CAuthentication_BeginAuthSessionViaCredentials_Request other) {
		// A null source is ignored rather than raising an error.
		if (other == null) {
			return;
		}
		// Only fields present on the source are copied; absent fields leave this message's values
		// as they were.
		if (other.HasDeviceFriendlyName) {
			DeviceFriendlyName = other.DeviceFriendlyName;
		}
		if (other.HasAccountName) {
			AccountName = other.AccountName;
		}
		if (other.HasEncryptedPassword) {
			EncryptedPassword = other.EncryptedPassword;
		}
		if (other.HasEncryptionTimestamp) {
			EncryptionTimestamp = other.EncryptionTimestamp;
		}
		if (other.HasRememberLogin) {
			RememberLogin = other.RememberLogin;
		}
		if (other.HasPlatformType) {
			PlatformType = other.PlatformType;
		}
		if (other.HasPersistence) {
			Persistence = other.Persistence;
		}
		if (other.HasWebsiteId) {
			WebsiteId = other.WebsiteId;
		}
		// The nested message is merged field by field into the existing one (created if needed),
		// not replaced, so its unset fields keep their current values.
		if (other.deviceDetails_ != null) {
			if (deviceDetails_ == null) {
				DeviceDetails = new global::LANBEREX.SteamClient.Models.CAuthentication_DeviceDetails();
			}
			DeviceDetails.MergeFrom(other.DeviceDetails);
		}
		if (other.HasGuardData) {
			GuardData = other.GuardData;
		}
		// The two unknown-field sets are merged; the result stays null only when both sides are
		// null.
		_unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	public void MergeFrom(pb::CodedInputStream input) {
		// The library drives parsing and calls InternalMergeFrom; reading into an instance that
		// already has values merges into it rather than resetting it.
		input.ReadRawMessage(this);
	}

	[global::System.Diagnostics.DebuggerNonUserCode]
	[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
	void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
		uint tag;
		// ReadTag returns 0 when the input is exhausted, which ends the loop.
		while ((tag = input.ReadTag()) != 0) {
		switch(tag) {
					// A repeated tag for a scalar field overwrites the earlier value, so the last
					// occurrence on the wire wins.
					case 10:
						 DeviceFriendlyName = input.ReadString();
						 break;
					case 18:
						 AccountName = input.ReadString();
						 break;
					case 26:
						 EncryptedPassword = input.ReadString();
						 break;
					case 32:
						 EncryptionTimestamp = input.ReadUInt64();
						 break;
					case 40:
						 RememberLogin = input.ReadBool();
						 break;
					case 48:
						 PlatformType = (global::LANBEREX.SteamClient.Models.EAuthTokenPlatformType) input.ReadEnum();
						 break;
					case 56:
						 Persistence = (global::LANBEREX.SteamClient.Models.ESessionPersistence) input.ReadEnum();
						 break;
					case 66:
						 WebsiteId = input.ReadString();
						 break;
					case 74:
						 // When field 9 occurs more than once, each occurrence merges into the
						 // same nested instance instead of replacing it.
						 if (deviceDetails_ == null) {
							 DeviceDetails = new global::LANBEREX.SteamClient.Models.CAuthentication_DeviceDetails();
						 }
						 input.ReadMessage(DeviceDetails);
						 break;
					case 82:
						 GuardData = input.ReadString();
						 break;
		default:
			// Every tag not listed, including a known field number arriving with an unexpected
			// wire type, is stored as an unknown field rather than discarded.
			_unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
			break;
		}
		}
	}

}

#endregion


#endregion Designer generated code
