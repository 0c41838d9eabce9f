/*
 * Holds one curator-preferences record as a Google.Protobuf message with fourteen fields: nine
 * presence-tracked scalars, two repeated tag-id lists and three strings. It converts the record to
 * and from the protobuf wire format. Presence for the scalars is kept in the _hasBits0 bitmask,
 * presence for the strings is whether the backing field is null, and the repeated lists always
 * exist but may be empty. Parsing runs from MergeFrom(CodedInputStream) into InternalMergeFrom,
 * which assigns through the property setters and so also sets presence. Writing runs from WriteTo
 * into InternalWriteTo, which emits only present fields plus any unknown fields kept from parsing;
 * CalculateSize applies the same presence checks and must be changed whenever InternalWriteTo is.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace LANBEREX.SteamClient.Models {

/// <summary>
///Curator preferences
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
[global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
public sealed class CCuratorPreferences : pb::IMessage<CCuratorPreferences>
    , pb::IBufferMessage
{
  /// <summary>
  /// Shared parser for every instance; its factory builds an empty message that parsing then fills
  /// through MergeFrom, so a parsed message starts with no presence bits set and empty lists.
  /// </summary>
  private static readonly pb::MessageParser<CCuratorPreferences> _parser = new pb::MessageParser<CCuratorPreferences>(() => new CCuratorPreferences());
  /// <summary>
  /// Holds fields read from input whose tags the switch in InternalMergeFrom does not handle. It
  /// stays null until the first such field arrives, and it is written back after the known fields
  /// so that such data survives a parse-and-write round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Presence bitmask for the nine non-string scalars: 1 supported languages, 2 Windows, 4 Mac, 8
  /// Linux, 16 VR, 32 violence, 64 sex, 128 timestamp, 256 show broadcast. The string fields use
  /// null for absence instead, and the repeated fields have no presence at all.
  /// </summary>
  private int _hasBits0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<CCuratorPreferences> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 8 selects the ninth message type of the shared file descriptor. It must match this
    // message's position there, or reflection-based code such as the JSON formatting in ToString
    // would see the wrong fields.
    get { return global::LANBEREX.SteamClient.Models.SteammessagesBaseReflection.Descriptor.MessageTypes[8]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    // Explicit interface member, so code that holds only an IMessage still reaches the same static
    // descriptor.
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CCuratorPreferences() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CCuratorPreferences(CCuratorPreferences other) : this() {
    // Presence bits are copied along with the backing values, so the copy reports the same Has*
    // results as the source. Strings are immutable, so sharing them needs no copy.
    _hasBits0 = other._hasBits0;
    supportedLanguages_ = other.supportedLanguages_;
    platformWindows_ = other.platformWindows_;
    platformMac_ = other.platformMac_;
    platformLinux_ = other.platformLinux_;
    vrContent_ = other.vrContent_;
    adultContentViolence_ = other.adultContentViolence_;
    adultContentSex_ = other.adultContentSex_;
    timestampUpdated_ = other.timestampUpdated_;
    // The repeated lists are cloned rather than shared, so adding to the copy's TagidsCurated
    // leaves the source list unchanged.
    tagidsCurated_ = other.tagidsCurated_.Clone();
    tagidsFiltered_ = other.tagidsFiltered_.Clone();
    websiteTitle_ = other.websiteTitle_;
    websiteUrl_ = other.websiteUrl_;
    discussionUrl_ = other.discussionUrl_;
    showBroadcast_ = other.showBroadcast_;
    // Unknown fields are cloned as well, so a later merge into the copy does not alter the
    // source's set.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public CCuratorPreferences Clone() {
    // Deep copy through the copy constructor above.
    return new CCuratorPreferences(this);
  }

  /// <summary>Field number for the "supported_languages" field.</summary>
  public const int SupportedLanguagesFieldNumber = 1;
  /// <summary>
  /// Returned by the getter whenever bit 1 is clear, so an unset field reads as 0.
  /// </summary>
  private static readonly uint SupportedLanguagesDefaultValue = 0;

  private uint supportedLanguages_;
  /// <summary>
  /// Languages (bitmask of 2^supported_language)
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint SupportedLanguages {
    // Clearing drops only the bit, not the backing value. After ClearSupportedLanguages the getter
    // returns 0 even though supportedLanguages_ still holds the old number, and a later set
    // replaces that number.
    get { if ((_hasBits0 & 1) != 0) { return supportedLanguages_; } else { return SupportedLanguagesDefaultValue; } }
    set {
      // Setting any value, even 0, marks the field present, so it is then written to the wire and
      // HasSupportedLanguages turns true.
      _hasBits0 |= 1;
      supportedLanguages_ = value;
    }
  }
  /// <summary>Gets whether the "supported_languages" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasSupportedLanguages {
    get { return (_hasBits0 & 1) != 0; }
  }
  /// <summary>Clears the value of the "supported_languages" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearSupportedLanguages() {
    // ~1 clears only bit 1 and leaves the other eight presence bits as they are.
    _hasBits0 &= ~1;
  }

  /// <summary>Field number for the "platform_windows" field.</summary>
  public const int PlatformWindowsFieldNumber = 2;
  private static readonly bool PlatformWindowsDefaultValue = false;

  private bool platformWindows_;
  /// <summary>
  /// Platform filtering
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool PlatformWindows {
    // Same pattern with bit 2: an unset field reads as false, the same value as one explicitly set
    // to false.
    get { if ((_hasBits0 & 2) != 0) { return platformWindows_; } else { return PlatformWindowsDefaultValue; } }
    set {
      _hasBits0 |= 2;
      platformWindows_ = value;
    }
  }
  /// <summary>Gets whether the "platform_windows" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasPlatformWindows {
    get { return (_hasBits0 & 2) != 0; }
  }
  /// <summary>Clears the value of the "platform_windows" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearPlatformWindows() {
    _hasBits0 &= ~2;
  }

  /// <summary>Field number for the "platform_mac" field.</summary>
  public const int PlatformMacFieldNumber = 3;
  private static readonly bool PlatformMacDefaultValue = false;

  private bool platformMac_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool PlatformMac {
    // Bit 4 holds presence for this field.
    get { if ((_hasBits0 & 4) != 0) { return platformMac_; } else { return PlatformMacDefaultValue; } }
    set {
      _hasBits0 |= 4;
      platformMac_ = value;
    }
  }
  /// <summary>Gets whether the "platform_mac" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasPlatformMac {
    get { return (_hasBits0 & 4) != 0; }
  }
  /// <summary>Clears the value of the "platform_mac" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearPlatformMac() {
    _hasBits0 &= ~4;
  }

  /// <summary>Field number for the "platform_linux" field.</summary>
  public const int PlatformLinuxFieldNumber = 4;
  private static readonly bool PlatformLinuxDefaultValue = false;

  private bool platformLinux_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool PlatformLinux {
    // Bit 8 holds presence for this field.
    get { if ((_hasBits0 & 8) != 0) { return platformLinux_; } else { return PlatformLinuxDefaultValue; } }
    set {
      _hasBits0 |= 8;
      platformLinux_ = value;
    }
  }
  /// <summary>Gets whether the "platform_linux" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasPlatformLinux {
    get { return (_hasBits0 & 8) != 0; }
  }
  /// <summary>Clears the value of the "platform_linux" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearPlatformLinux() {
    _hasBits0 &= ~8;
  }

  /// <summary>Field number for the "vr_content" field.</summary>
  public const int VrContentFieldNumber = 5;
  private static readonly bool VrContentDefaultValue = false;

  private bool vrContent_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool VrContent {
    // Bit 16 holds presence for this field.
    get { if ((_hasBits0 & 16) != 0) { return vrContent_; } else { return VrContentDefaultValue; } }
    set {
      _hasBits0 |= 16;
      vrContent_ = value;
    }
  }
  /// <summary>Gets whether the "vr_content" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasVrContent {
    get { return (_hasBits0 & 16) != 0; }
  }
  /// <summary>Clears the value of the "vr_content" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearVrContent() {
    _hasBits0 &= ~16;
  }

  /// <summary>Field number for the "adult_content_violence" field.</summary>
  public const int AdultContentViolenceFieldNumber = 6;
  private static readonly bool AdultContentViolenceDefaultValue = false;

  private bool adultContentViolence_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool AdultContentViolence {
    // Bit 32 holds presence for this field.
    get { if ((_hasBits0 & 32) != 0) { return adultContentViolence_; } else { return AdultContentViolenceDefaultValue; } }
    set {
      _hasBits0 |= 32;
      adultContentViolence_ = value;
    }
  }
  /// <summary>Gets whether the "adult_content_violence" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasAdultContentViolence {
    get { return (_hasBits0 & 32) != 0; }
  }
  /// <summary>Clears the value of the "adult_content_violence" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearAdultContentViolence() {
    _hasBits0 &= ~32;
  }

  /// <summary>Field number for the "adult_content_sex" field.</summary>
  public const int AdultContentSexFieldNumber = 7;
  private static readonly bool AdultContentSexDefaultValue = false;

  private bool adultContentSex_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool AdultContentSex {
    // Bit 64 holds presence for this field.
    get { if ((_hasBits0 & 64) != 0) { return adultContentSex_; } else { return AdultContentSexDefaultValue; } }
    set {
      _hasBits0 |= 64;
      adultContentSex_ = value;
    }
  }
  /// <summary>Gets whether the "adult_content_sex" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasAdultContentSex {
    get { return (_hasBits0 & 64) != 0; }
  }
  /// <summary>Clears the value of the "adult_content_sex" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearAdultContentSex() {
    _hasBits0 &= ~64;
  }

  /// <summary>Field number for the "timestamp_updated" field.</summary>
  public const int TimestampUpdatedFieldNumber = 8;
  private static readonly uint TimestampUpdatedDefaultValue = 0;

  private uint timestampUpdated_;
  /// <summary>
  /// Date & time of latest update
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public uint TimestampUpdated {
    // Bit 128 holds presence; an unset timestamp reads as 0.
    get { if ((_hasBits0 & 128) != 0) { return timestampUpdated_; } else { return TimestampUpdatedDefaultValue; } }
    set {
      _hasBits0 |= 128;
      timestampUpdated_ = value;
    }
  }
  /// <summary>Gets whether the "timestamp_updated" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasTimestampUpdated {
    get { return (_hasBits0 & 128) != 0; }
  }
  /// <summary>Clears the value of the "timestamp_updated" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearTimestampUpdated() {
    _hasBits0 &= ~128;
  }

  /// <summary>Field number for the "tagids_curated" field.</summary>
  public const int TagidsCuratedFieldNumber = 9;
  /// <summary>
  /// Tag 72 is field 9 shifted left three bits with wire type 0 (varint). With a varint tag, each
  /// element is written as its own tag-value pair rather than packed into one length-delimited
  /// block.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_tagidsCurated_codec
      = pb::FieldCodec.ForUInt32(72);
  /// <summary>
  /// Readonly and created with the object, so TagidsCurated is never null; callers change the list
  /// in place, and an empty list writes nothing.
  /// </summary>
  private readonly pbc::RepeatedField<uint> tagidsCurated_ = new pbc::RepeatedField<uint>();
  /// <summary>
  /// Tag nominations
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<uint> TagidsCurated {
    // Returns the live list rather than a copy, so changes made through it alter this message
    // directly.
    get { return tagidsCurated_; }
  }

  /// <summary>Field number for the "tagids_filtered" field.</summary>
  public const int TagidsFilteredFieldNumber = 10;
  /// <summary>
  /// Tag 80 is field 10 with wire type 0, written unpacked in the same way as field 9.
  /// </summary>
  private static readonly pb::FieldCodec<uint> _repeated_tagidsFiltered_codec
      = pb::FieldCodec.ForUInt32(80);
  private readonly pbc::RepeatedField<uint> tagidsFiltered_ = new pbc::RepeatedField<uint>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<uint> TagidsFiltered {
    get { return tagidsFiltered_; }
  }

  /// <summary>Field number for the "website_title" field.</summary>
  public const int WebsiteTitleFieldNumber = 11;
  /// <summary>
  /// Returned when websiteTitle_ is null, so an unset title reads as an empty string while
  /// HasWebsiteTitle stays false.
  /// </summary>
  private static readonly string WebsiteTitleDefaultValue = "";

  private string websiteTitle_;
  /// <summary>
  /// Curator Website
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string WebsiteTitle {
    get { return websiteTitle_ ?? WebsiteTitleDefaultValue; }
    set {
      // Null is refused with an ArgumentNullException. To unset the field, call ClearWebsiteTitle
      // instead; an empty string counts as present and is written.
      websiteTitle_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "website_title" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasWebsiteTitle {
    // Presence means null versus non-null, not empty versus non-empty: after WebsiteTitle = ""
    // this returns true.
    get { return websiteTitle_ != null; }
  }
  /// <summary>Clears the value of the "website_title" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearWebsiteTitle() {
    // Assigning null here is the only way back to unset, because the setter refuses null.
    websiteTitle_ = null;
  }

  /// <summary>Field number for the "website_url" field.</summary>
  public const int WebsiteUrlFieldNumber = 12;
  private static readonly string WebsiteUrlDefaultValue = "";

  private string websiteUrl_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string WebsiteUrl {
    // Same null-means-unset rule as WebsiteTitle.
    get { return websiteUrl_ ?? WebsiteUrlDefaultValue; }
    set {
      websiteUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "website_url" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasWebsiteUrl {
    get { return websiteUrl_ != null; }
  }
  /// <summary>Clears the value of the "website_url" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearWebsiteUrl() {
    websiteUrl_ = null;
  }

  /// <summary>Field number for the "discussion_url" field.</summary>
  public const int DiscussionUrlFieldNumber = 13;
  private static readonly string DiscussionUrlDefaultValue = "";

  private string discussionUrl_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string DiscussionUrl {
    // Same null-means-unset rule as WebsiteTitle.
    get { return discussionUrl_ ?? DiscussionUrlDefaultValue; }
    set {
      discussionUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }
  /// <summary>Gets whether the "discussion_url" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasDiscussionUrl {
    get { return discussionUrl_ != null; }
  }
  /// <summary>Clears the value of the "discussion_url" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearDiscussionUrl() {
    discussionUrl_ = null;
  }

  /// <summary>Field number for the "show_broadcast" field.</summary>
  public const int ShowBroadcastFieldNumber = 14;
  private static readonly bool ShowBroadcastDefaultValue = false;

  private bool showBroadcast_;
  /// <summary>
  /// put this field last for consistency with gc
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool ShowBroadcast {
    // Bit 256 is the ninth and last presence bit in use.
    get { if ((_hasBits0 & 256) != 0) { return showBroadcast_; } else { return ShowBroadcastDefaultValue; } }
    set {
      _hasBits0 |= 256;
      showBroadcast_ = value;
    }
  }
  /// <summary>Gets whether the "show_broadcast" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasShowBroadcast {
    get { return (_hasBits0 & 256) != 0; }
  }
  /// <summary>Clears the value of the "show_broadcast" field</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearShowBroadcast() {
    _hasBits0 &= ~256;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // A null argument or an object of another type becomes null through the as cast, which the
    // typed overload turns into false.
    return Equals(other as CCuratorPreferences);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(CCuratorPreferences other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Comparison goes through the getters, not the presence bits: an unset PlatformWindows and one
    // set to false compare equal, as do an unset string and one set to "".
    if (SupportedLanguages != other.SupportedLanguages) return false;
    if (PlatformWindows != other.PlatformWindows) return false;
    if (PlatformMac != other.PlatformMac) return false;
    if (PlatformLinux != other.PlatformLinux) return false;
    if (VrContent != other.VrContent) return false;
    if (AdultContentViolence != other.AdultContentViolence) return false;
    if (AdultContentSex != other.AdultContentSex) return false;
    if (TimestampUpdated != other.TimestampUpdated) return false;
    // RepeatedField equality compares count and elements in order, so [1,2] and [2,1] differ.
    if(!tagidsCurated_.Equals(other.tagidsCurated_)) return false;
    if(!tagidsFiltered_.Equals(other.tagidsFiltered_)) return false;
    if (WebsiteTitle != other.WebsiteTitle) return false;
    if (WebsiteUrl != other.WebsiteUrl) return false;
    if (DiscussionUrl != other.DiscussionUrl) return false;
    if (ShowBroadcast != other.ShowBroadcast) return false;
    // The static object.Equals treats two null unknown-field sets as equal, and a null set against
    // a non-null one as unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // XOR of per-field hashes, starting from 1, where an unset scalar or string adds nothing.
    // Example: with only PlatformWindows set to true, the hash is 1 ^ true.GetHashCode() = 1 ^ 1 =
    // 0.
    int hash = 1;
    if (HasSupportedLanguages) hash ^= SupportedLanguages.GetHashCode();
    if (HasPlatformWindows) hash ^= PlatformWindows.GetHashCode();
    if (HasPlatformMac) hash ^= PlatformMac.GetHashCode();
    if (HasPlatformLinux) hash ^= PlatformLinux.GetHashCode();
    if (HasVrContent) hash ^= VrContent.GetHashCode();
    if (HasAdultContentViolence) hash ^= AdultContentViolence.GetHashCode();
    if (HasAdultContentSex) hash ^= AdultContentSex.GetHashCode();
    if (HasTimestampUpdated) hash ^= TimestampUpdated.GetHashCode();
    // Both repeated lists always take part in the hash, even when empty.
    hash ^= tagidsCurated_.GetHashCode();
    hash ^= tagidsFiltered_.GetHashCode();
    if (HasWebsiteTitle) hash ^= WebsiteTitle.GetHashCode();
    if (HasWebsiteUrl) hash ^= WebsiteUrl.GetHashCode();
    if (HasDiscussionUrl) hash ^= DiscussionUrl.GetHashCode();
    if (HasShowBroadcast) hash ^= ShowBroadcast.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Produces JSON text of the message for diagnostics, using the descriptor looked up above.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands off to the buffer-based writer, which ends up in InternalWriteTo below.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each present field writes its tag, then its value. The tag equals field number × 8 + wire
    // type, so 8 is field 1 as a varint and 90 is field 11 length-delimited (11×8+2). Fields go
    // out in field-number order.
    if (HasSupportedLanguages) {
      output.WriteRawTag(8);
      output.WriteUInt32(SupportedLanguages);
    }
    if (HasPlatformWindows) {
      output.WriteRawTag(16);
      output.WriteBool(PlatformWindows);
    }
    if (HasPlatformMac) {
      output.WriteRawTag(24);
      output.WriteBool(PlatformMac);
    }
    if (HasPlatformLinux) {
      output.WriteRawTag(32);
      output.WriteBool(PlatformLinux);
    }
    if (HasVrContent) {
      output.WriteRawTag(40);
      output.WriteBool(VrContent);
    }
    if (HasAdultContentViolence) {
      output.WriteRawTag(48);
      output.WriteBool(AdultContentViolence);
    }
    if (HasAdultContentSex) {
      output.WriteRawTag(56);
      output.WriteBool(AdultContentSex);
    }
    if (HasTimestampUpdated) {
      output.WriteRawTag(64);
      output.WriteUInt32(TimestampUpdated);
    }
    // The lists write through their codecs, one tag 72 or 80 per element; empty lists write
    // nothing.
    tagidsCurated_.WriteTo(ref output, _repeated_tagidsCurated_codec);
    tagidsFiltered_.WriteTo(ref output, _repeated_tagidsFiltered_codec);
    if (HasWebsiteTitle) {
      output.WriteRawTag(90);
      // A string goes out as a varint byte-length prefix followed by its UTF-8 bytes.
      output.WriteString(WebsiteTitle);
    }
    if (HasWebsiteUrl) {
      output.WriteRawTag(98);
      output.WriteString(WebsiteUrl);
    }
    if (HasDiscussionUrl) {
      output.WriteRawTag(106);
      output.WriteString(DiscussionUrl);
    }
    if (HasShowBroadcast) {
      output.WriteRawTag(112);
      output.WriteBool(ShowBroadcast);
    }
    // Unknown fields kept from parsing are written last, after field 14.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // The total must equal the byte count that InternalWriteTo produces for the same state. Every
    // tag here costs one byte, because each tag value, up to 112, is below 128 and so fits in one
    // varint byte.
    int size = 0;
    if (HasSupportedLanguages) {
      // ComputeUInt32Size gives the varint length: values 0 to 127 take 1 byte and 300 takes 2, so
      // SupportedLanguages = 300 adds 1 + 2 = 3.
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SupportedLanguages);
    }
    if (HasPlatformWindows) {
      // One tag byte plus one byte for the bool value.
      size += 1 + 1;
    }
    if (HasPlatformMac) {
      size += 1 + 1;
    }
    if (HasPlatformLinux) {
      size += 1 + 1;
    }
    if (HasVrContent) {
      size += 1 + 1;
    }
    if (HasAdultContentViolence) {
      size += 1 + 1;
    }
    if (HasAdultContentSex) {
      size += 1 + 1;
    }
    if (HasTimestampUpdated) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TimestampUpdated);
    }
    // The codec counts tag plus value for each element: for [5, 300] that is (1+1) + (1+2) = 5.
    size += tagidsCurated_.CalculateSize(_repeated_tagidsCurated_codec);
    size += tagidsFiltered_.CalculateSize(_repeated_tagidsFiltered_codec);
    if (HasWebsiteTitle) {
      // ComputeStringSize includes the length prefix, so a 10-byte UTF-8 title adds 1 + 1 + 10 =
      // 12.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(WebsiteTitle);
    }
    if (HasWebsiteUrl) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(WebsiteUrl);
    }
    if (HasDiscussionUrl) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DiscussionUrl);
    }
    if (HasShowBroadcast) {
      size += 1 + 1;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(CCuratorPreferences other) {
    // A null merge source is ignored rather than rejected.
    if (other == null) {
      return;
    }
    // Only fields present in other overwrite this message; absent ones keep their current values.
    // Assigning through the property also marks the field present here.
    if (other.HasSupportedLanguages) {
      SupportedLanguages = other.SupportedLanguages;
    }
    if (other.HasPlatformWindows) {
      PlatformWindows = other.PlatformWindows;
    }
    if (other.HasPlatformMac) {
      PlatformMac = other.PlatformMac;
    }
    if (other.HasPlatformLinux) {
      PlatformLinux = other.PlatformLinux;
    }
    if (other.HasVrContent) {
      VrContent = other.VrContent;
    }
    if (other.HasAdultContentViolence) {
      AdultContentViolence = other.AdultContentViolence;
    }
    if (other.HasAdultContentSex) {
      AdultContentSex = other.AdultContentSex;
    }
    if (other.HasTimestampUpdated) {
      TimestampUpdated = other.TimestampUpdated;
    }
    // Repeated fields append rather than replace: merging [3] into [1,2] gives [1,2,3], and
    // duplicates are kept.
    tagidsCurated_.Add(other.tagidsCurated_);
    tagidsFiltered_.Add(other.tagidsFiltered_);
    if (other.HasWebsiteTitle) {
      WebsiteTitle = other.WebsiteTitle;
    }
    if (other.HasWebsiteUrl) {
      WebsiteUrl = other.WebsiteUrl;
    }
    if (other.HasDiscussionUrl) {
      DiscussionUrl = other.DiscussionUrl;
    }
    if (other.HasShowBroadcast) {
      ShowBroadcast = other.ShowBroadcast;
    }
    // Unknown fields from both sides are combined into one set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Merges rather than replaces: fields already set on this instance stay unless the input
    // carries them, and repeated fields append.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
    // loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unrecognised tags, including a known field number that arrives with an unexpected wire
          // type, are kept in _unknownFields instead of failing the parse.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // The setter sets the presence bit. If the same field number appears again later in the
          // input, the later value overwrites the earlier one, so the last value wins.
          SupportedLanguages = input.ReadUInt32();
          break;
        }
        case 16: {
          PlatformWindows = input.ReadBool();
          break;
        }
        case 24: {
          PlatformMac = input.ReadBool();
          break;
        }
        case 32: {
          PlatformLinux = input.ReadBool();
          break;
        }
        case 40: {
          VrContent = input.ReadBool();
          break;
        }
        case 48: {
          AdultContentViolence = input.ReadBool();
          break;
        }
        case 56: {
          AdultContentSex = input.ReadBool();
          break;
        }
        case 64: {
          TimestampUpdated = input.ReadUInt32();
          break;
        }
        // 74 is field 9 length-delimited, a packed block of varints, and 72 is a single unpacked
        // varint. Both forms are accepted, and both append to the list.
        case 74:
        case 72: {
          tagidsCurated_.AddEntriesFrom(ref input, _repeated_tagidsCurated_codec);
          break;
        }
        // Field 10 accepts both its packed form (82) and its unpacked form (80) in the same way.
        case 82:
        case 80: {
          tagidsFiltered_.AddEntriesFrom(ref input, _repeated_tagidsFiltered_codec);
          break;
        }
        case 90: {
          // Reading a string makes HasWebsiteTitle true, even when the string read is empty.
          WebsiteTitle = input.ReadString();
          break;
        }
        case 98: {
          WebsiteUrl = input.ReadString();
          break;
        }
        case 106: {
          DiscussionUrl = input.ReadString();
          break;
        }
        case 112: {
          // Field 14 as a varint bool; reading it sets presence bit 256.
          ShowBroadcast = input.ReadBool();
          break;
        }
      }
    }
  }
}

}

#endregion Designer generated code
