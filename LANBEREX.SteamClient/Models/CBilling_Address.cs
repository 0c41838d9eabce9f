/*
 * Holds a billing address as a protocol buffer message and converts it to and from the binary wire
 * format. It has ten optional fields: nine strings and one 32-bit integer. String fields count as
 * present while they are non-null, and the integer's presence is kept in bit 0 of a mask;
 * serialization, sizing, hashing and merging only touch fields that are present. Writing goes
 * through WriteTo into InternalWriteTo, sizing through CalculateSize, and reading through Parser
 * or MergeFrom into InternalMergeFrom, which loops over tags until the input ends. Tags this type
 * does not recognize are kept in an unknown-field set, so they survive a read-then-write round
 * trip.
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
/// Implements IBufferMessage as well as IMessage, so WriteTo and MergeFrom can hand off to the
/// context-based InternalWriteTo and InternalMergeFrom further down.
/// </summary>
public sealed class CBilling_Address : pb::IMessage<CBilling_Address>
    , pb::IBufferMessage
{
  /// <summary>
  /// One parser instance is shared by all callers. Its factory builds a fresh empty message for
  /// each parse, so parsed results never share state with one another.
  /// </summary>
  private static readonly pb::MessageParser<CBilling_Address> _parser = new pb::MessageParser<CBilling_Address>(() => new CBilling_Address());
  /// <summary>
  /// Stays null until an unrecognized tag is read, or a merge or copy brings in unknown fields.
  /// InternalWriteTo, CalculateSize and GetHashCode skip it while it is null.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence mask for the non-reference field. Only bit 0 is used, for ZipPlus4, because an int
  /// has no null to mark it as unset.
  /// </summary>
  private int _hasBits0;

  /// <summary>
  /// Entry point for decoding: Parser builds a new instance through the factory above and fills it
  /// by merging the input into it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public static pb::MessageParser<CBilling_Address> Parser { get { return _parser; } }

  /// <summary>
  /// Reflection metadata for this message, which the JSON formatter behind ToString relies on.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public static pbr::MessageDescriptor Descriptor {
    // Looks the descriptor up at position 14 in the message list of SteammessagesBaseReflection.
    // This index has to stay in step with the order of messages in that descriptor, or reflection
    // will describe a different message.
    get { return global::LANBEREX.SteamClient.Models.SteammessagesBaseReflection.Descriptor.MessageTypes[14]; }
  }

  /// <summary>
  /// Explicit IMessage implementation that forwards to the static Descriptor, so code holding only
  /// an IMessage reference gets the same metadata.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  /// <summary>
  /// Creates a message with every field unset: string fields null, presence mask zero and no
  /// unknown fields.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public CBilling_Address() {
  }

  /// <summary>
  /// Copy constructor used by Clone. It copies the presence mask together with each backing field,
  /// so the copy gives the same Has* answers as the source.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public CBilling_Address(CBilling_Address other) : this() {
    // Copying the mask is what carries the presence of ZipPlus4. Copying zipPlus4_ alone would
    // leave HasZipPlus4 false on the copy.
    _hasBits0 = other._hasBits0;
    // Strings are immutable, so sharing the references is enough for an independent copy. A null
    // here keeps the field unset in the copy.
    firstName_ = other.firstName_;
    lastName_ = other.lastName_;
    address1_ = other.address1_;
    address2_ = other.address2_;
    city_ = other.city_;
    usState_ = other.usState_;
    countryCode_ = other.countryCode_;
    postcode_ = other.postcode_;
    zipPlus4_ = other.zipPlus4_;
    phone_ = other.phone_;
    // The unknown fields are cloned rather than assigned, which gives the copy its own set.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public CBilling_Address Clone() {
    // Returns an independent copy through the copy constructor; changing a field on either object
    // afterwards does not affect the other.
    return new CBilling_Address(this);
  }

  /// <summary>Field number for the "first_name" field.</summary>
  public const int FirstNameFieldNumber = 1;
  /// <summary>
  /// Value the getter returns while the field is unset. The same pattern repeats for each string
  /// field below.
  /// </summary>
  private readonly static string FirstNameDefaultValue = "";

  /// <summary>
  /// Null means unset. Any non-null value, including an empty string, counts as set and is written
  /// to the wire.
  /// </summary>
  private string firstName_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public string FirstName {
    // Reading never returns null, because an unset field reads as the empty default. Use
    // HasFirstName to tell an unset field from an explicit empty string.
    get { return firstName_ ?? FirstNameDefaultValue; }
    set {
      // Assigning null throws ArgumentNullException from CheckNotNull; ClearFirstName is the way
      // to unset the field.
      firstName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "first_name" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public bool HasFirstName {
    // True after any assignment, even of an empty string, and after the field is parsed from
    // input. It becomes false again after ClearFirstName.
    get { return firstName_ != null; }
  }
  /// <summary>Clears the value of the "first_name" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public void ClearFirstName() {
    // Setting the backing field back to null makes the field unset, so InternalWriteTo,
    // CalculateSize, GetHashCode and MergeFrom all skip it.
    firstName_ = null;
  }

  /// <summary>Field number for the "last_name" field.</summary>
  public const int LastNameFieldNumber = 2;
  private readonly static string LastNameDefaultValue = "";

  /// <summary>
  /// Same null-means-unset rule as firstName_. An assigned empty string is still written, with tag
  /// 18.
  /// </summary>
  private string lastName_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public string LastName {
    get { return lastName_ ?? LastNameDefaultValue; }
    set {
      // Null is rejected here too; only ClearLastName unsets the field.
      lastName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "last_name" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public bool HasLastName {
    get { return lastName_ != null; }
  }
  /// <summary>Clears the value of the "last_name" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public void ClearLastName() {
    lastName_ = null;
  }

  /// <summary>Field number for the "address1" field.</summary>
  public const int Address1FieldNumber = 3;
  private readonly static string Address1DefaultValue = "";

  /// <summary>
  /// Unset while null; written with tag 26 when set.
  /// </summary>
  private string address1_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public string Address1 {
    get { return address1_ ?? Address1DefaultValue; }
    set {
      address1_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "address1" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public bool HasAddress1 {
    get { return address1_ != null; }
  }
  /// <summary>Clears the value of the "address1" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public void ClearAddress1() {
    address1_ = null;
  }

  /// <summary>Field number for the "address2" field.</summary>
  public const int Address2FieldNumber = 4;
  private readonly static string Address2DefaultValue = "";

  /// <summary>
  /// Unset while null; written with tag 34 when set.
  /// </summary>
  private string address2_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public string Address2 {
    get { return address2_ ?? Address2DefaultValue; }
    set {
      address2_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "address2" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public bool HasAddress2 {
    get { return address2_ != null; }
  }
  /// <summary>Clears the value of the "address2" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public void ClearAddress2() {
    address2_ = null;
  }

  /// <summary>Field number for the "city" field.</summary>
  public const int CityFieldNumber = 5;
  private readonly static string CityDefaultValue = "";

  /// <summary>
  /// Unset while null; written with tag 42 when set.
  /// </summary>
  private string city_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public string City {
    get { return city_ ?? CityDefaultValue; }
    set {
      city_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "city" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public bool HasCity {
    get { return city_ != null; }
  }
  /// <summary>Clears the value of the "city" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public void ClearCity() {
    city_ = null;
  }

  /// <summary>Field number for the "us_state" field.</summary>
  public const int UsStateFieldNumber = 6;
  private readonly static string UsStateDefaultValue = "";

  /// <summary>
  /// Unset while null; written with tag 50 when set.
  /// </summary>
  private string usState_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public string UsState {
    get { return usState_ ?? UsStateDefaultValue; }
    set {
      usState_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "us_state" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public bool HasUsState {
    get { return usState_ != null; }
  }
  /// <summary>Clears the value of the "us_state" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public void ClearUsState() {
    usState_ = null;
  }

  /// <summary>Field number for the "country_code" field.</summary>
  public const int CountryCodeFieldNumber = 7;
  private readonly static string CountryCodeDefaultValue = "";

  /// <summary>
  /// Unset while null; written with tag 58 when set.
  /// </summary>
  private string countryCode_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public string CountryCode {
    get { return countryCode_ ?? CountryCodeDefaultValue; }
    set {
      countryCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "country_code" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public bool HasCountryCode {
    get { return countryCode_ != null; }
  }
  /// <summary>Clears the value of the "country_code" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public void ClearCountryCode() {
    countryCode_ = null;
  }

  /// <summary>Field number for the "postcode" field.</summary>
  public const int PostcodeFieldNumber = 8;
  private readonly static string PostcodeDefaultValue = "";

  /// <summary>
  /// Unset while null; written with tag 66 when set.
  /// </summary>
  private string postcode_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public string Postcode {
    get { return postcode_ ?? PostcodeDefaultValue; }
    set {
      postcode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "postcode" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public bool HasPostcode {
    get { return postcode_ != null; }
  }
  /// <summary>Clears the value of the "postcode" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public void ClearPostcode() {
    postcode_ = null;
  }

  /// <summary>Field number for the "zip_plus4" field.</summary>
  public const int ZipPlus4FieldNumber = 9;
  /// <summary>
  /// Default for the integer field. It is returned whenever bit 0 of _hasBits0 is clear, whatever
  /// zipPlus4_ holds.
  /// </summary>
  private readonly static int ZipPlus4DefaultValue = 0;

  /// <summary>
  /// Holds the last assigned value, which only counts while bit 0 of _hasBits0 is set.
  /// </summary>
  private int zipPlus4_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public int ZipPlus4 {
    // Presence comes from the mask, not from the stored value. After ClearZipPlus4 the getter
    // returns 0 even though zipPlus4_ still holds the old number.
    get { if ((_hasBits0 & 1) != 0) { return zipPlus4_; } else { return ZipPlus4DefaultValue; } }
    set {
      // The bit is set on every assignment, so an explicit 0 is still treated as present and
      // written with tag 72.
      _hasBits0 |= 1;
      zipPlus4_ = value;
    }
  }
  /// <summary>Gets whether the "zip_plus4" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public bool HasZipPlus4 {
    // Example: after ZipPlus4 = 0 the mask is 1 and this returns true; after ClearZipPlus4 the
    // mask is 0 and this returns false.
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "zip_plus4" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public void ClearZipPlus4() {
    // Only the bit is cleared. The old value stays in zipPlus4_, but the getter hides it and
    // InternalWriteTo skips it.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "phone" field.</summary>
  public const int PhoneFieldNumber = 10;
  private readonly static string PhoneDefaultValue = "";

  /// <summary>
  /// Unset while null; written with tag 82 when set.
  /// </summary>
  private string phone_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public string Phone {
    get { return phone_ ?? PhoneDefaultValue; }
    set {
      phone_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "phone" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public bool HasPhone {
    get { return phone_ != null; }
  }
  /// <summary>Clears the value of the "phone" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public void ClearPhone() {
    phone_ = null;
  }

  /// <summary>
  /// Object overload used by collections and object.Equals. A value of any other type becomes null
  /// through the as cast and so compares unequal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public override bool Equals(object other) {
    return Equals(other as CBilling_Address);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public bool Equals(CBilling_Address other) {
    // An instance is never equal to null.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    // The same instance returns true at once, without comparing fields.
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Fields are compared through their getters, so an unset string field compares as the empty
    // default value.
    if (FirstName != other.FirstName) return false;
    if (LastName != other.LastName) return false;
    if (Address1 != other.Address1) return false;
    if (Address2 != other.Address2) return false;
    if (City != other.City) return false;
    if (UsState != other.UsState) return false;
    if (CountryCode != other.CountryCode) return false;
    if (Postcode != other.Postcode) return false;
    // For the integer, the getter likewise yields 0 whenever bit 0 of the mask is clear.
    if (ZipPlus4 != other.ZipPlus4) return false;
    if (Phone != other.Phone) return false;
    // Static object.Equals treats two null sets as equal and a null set against a non-null set as
    // unequal, so unknown fields take part in equality.
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts from 1 and XORs in the hash of each present field, then the unknown set if there is
  /// one.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public override int GetHashCode() {
    int hash = 1;
    // Only present fields contribute, so an unset string adds nothing to the hash.
    if (HasFirstName) hash ^= FirstName.GetHashCode();
    if (HasLastName) hash ^= LastName.GetHashCode();
    if (HasAddress1) hash ^= Address1.GetHashCode();
    if (HasAddress2) hash ^= Address2.GetHashCode();
    if (HasCity) hash ^= City.GetHashCode();
    if (HasUsState) hash ^= UsState.GetHashCode();
    if (HasCountryCode) hash ^= CountryCode.GetHashCode();
    if (HasPostcode) hash ^= Postcode.GetHashCode();
    // int.GetHashCode returns the value itself. For example, with only ZipPlus4 = 5 set, hash
    // becomes 1 ^ 5 = 4.
    if (HasZipPlus4) hash ^= ZipPlus4.GetHashCode();
    if (HasPhone) hash ^= Phone.GetHashCode();
    // The unknown set is mixed in only when one exists.
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public override string ToString() {
    // Renders the message as JSON text through the reflection descriptor, for logging and
    // debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  /// <summary>
  /// Stream-based write; WriteRawMessage passes control to InternalWriteTo below.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Fields are written in ascending field number, each only when present, so an empty message
    // writes nothing. For example, with only FirstName = "Ann" the output is tag 10, length 3,
    // then the three UTF-8 bytes.
    if (HasFirstName) {
      // 10 is field 1 shifted left three bits, combined with wire type 2 (length-delimited): (1 <<
      // 3) | 2.
      output.WriteRawTag(10);
      output.WriteString(FirstName);
    }
    if (HasLastName) {
      output.WriteRawTag(18);
      output.WriteString(LastName);
    }
    if (HasAddress1) {
      // Same rule for field 3: (3 << 3) | 2 = 26.
      output.WriteRawTag(26);
      output.WriteString(Address1);
    }
    if (HasAddress2) {
      output.WriteRawTag(34);
      output.WriteString(Address2);
    }
    if (HasCity) {
      output.WriteRawTag(42);
      output.WriteString(City);
    }
    if (HasUsState) {
      output.WriteRawTag(50);
      output.WriteString(UsState);
    }
    if (HasCountryCode) {
      output.WriteRawTag(58);
      output.WriteString(CountryCode);
    }
    if (HasPostcode) {
      output.WriteRawTag(66);
      output.WriteString(Postcode);
    }
    if (HasZipPlus4) {
      // 72 is (9 << 3) | 0, which is field 9 with wire type 0 (varint). This matches WriteInt32
      // rather than a length-prefixed string.
      output.WriteRawTag(72);
      output.WriteInt32(ZipPlus4);
    }
    if (HasPhone) {
      output.WriteRawTag(82);
      output.WriteString(Phone);
    }
    // Unknown fields collected while reading are appended last, so a parsed message writes back
    // data this type does not understand.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Must count exactly the bytes InternalWriteTo produces, checking the same Has* conditions field
  /// by field, so the two stay in agreement.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public int CalculateSize() {
    int size = 0;
    if (HasFirstName) {
      // The 1 is the tag byte, since tags for fields 1 to 15 fit in one varint byte.
      // ComputeStringSize adds the length prefix and the UTF-8 bytes; for example, "Ann" gives 1 +
      // (1 + 3) = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(FirstName);
    }
    if (HasLastName) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(LastName);
    }
    if (HasAddress1) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Address1);
    }
    if (HasAddress2) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Address2);
    }
    if (HasCity) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(City);
    }
    if (HasUsState) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(UsState);
    }
    if (HasCountryCode) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(CountryCode);
    }
    if (HasPostcode) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Postcode);
    }
    if (HasZipPlus4) {
      // ComputeInt32Size returns the varint length. ZipPlus4 = 1234 takes 2 bytes, so this adds 3;
      // a negative value is sign-extended to 10 bytes, adding 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(ZipPlus4);
    }
    if (HasPhone) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Phone);
    }
    if (_unknownFields != null) {
      // Adds the bytes the unknown set will write at the end.
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Copies only fields present in other, overwriting those in this message and leaving the rest
  /// untouched. A null argument is ignored.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public void MergeFrom(CBilling_Address other) {
    if (other == null) {
      return;
    }
    // Assigning through the property marks the field present here, so presence carries over along
    // with the value.
    if (other.HasFirstName) {
      FirstName = other.FirstName;
    }
    if (other.HasLastName) {
      LastName = other.LastName;
    }
    if (other.HasAddress1) {
      Address1 = other.Address1;
    }
    if (other.HasAddress2) {
      Address2 = other.Address2;
    }
    if (other.HasCity) {
      City = other.City;
    }
    if (other.HasUsState) {
      UsState = other.UsState;
    }
    if (other.HasCountryCode) {
      CountryCode = other.CountryCode;
    }
    if (other.HasPostcode) {
      Postcode = other.Postcode;
    }
    if (other.HasZipPlus4) {
      // Going through the setter sets bit 0 of _hasBits0 as well as the value.
      ZipPlus4 = other.ZipPlus4;
    }
    if (other.HasPhone) {
      Phone = other.Phone;
    }
    // Combines the unknown fields of both messages and stores the result, which may be a different
    // set object than before.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Stream-based read; ReadRawMessage calls InternalMergeFrom below. Fields already set stay as
  /// they are unless the input carries them again.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  /// <summary>
  /// Reads tag after tag and routes each one to its field. A repeated field number overwrites the
  /// earlier value, so the last occurrence wins.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Remove unnecessary suppression", Justification = "protoc generated")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "protoc generated")]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 when the input for this message ends, which stops the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        // Any tag not matched below, including a known field number arriving with a different wire
        // type, is saved into the unknown set instead of being dropped.
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // ReadString decodes a length-prefixed UTF-8 string. Assigning it through the setter
          // marks FirstName present, even when the string is empty.
          FirstName = input.ReadString();
          break;
        }
        case 18: {
          LastName = input.ReadString();
          break;
        }
        case 26: {
          Address1 = input.ReadString();
          break;
        }
        case 34: {
          Address2 = input.ReadString();
          break;
        }
        case 42: {
          City = input.ReadString();
          break;
        }
        case 50: {
          UsState = input.ReadString();
          break;
        }
        case 58: {
          CountryCode = input.ReadString();
          break;
        }
        case 66: {
          Postcode = input.ReadString();
          break;
        }
        case 72: {
          // Reads a varint as an int32 and, through the setter, sets bit 0 of the mask, so a
          // transmitted 0 still counts as present.
          ZipPlus4 = input.ReadInt32();
          break;
        }
        case 82: {
          Phone = input.ReadString();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
