/*
 * Converts AccountPlatformAuthenticator objects to and from MessagePack maps keyed by property
 * name, and supplies the converter through an IFormatterResolver. A caller asks the resolver with
 * GetFormatter<T>. The per-type cache looks the type up in a one-entry dictionary and builds the
 * formatter once. Serialize writes seven pre-encoded keys, each followed by its value. Deserialize
 * accepts the keys in any order and skips the ones it does not know.
 */
#pragma warning disable 618
#pragma warning disable 612
#pragma warning disable 414
#pragma warning disable 168

namespace MessagePack {
    using System;
    using System.Buffers;
    using MessagePack;

    internal class GeneratedMessagePackResolver : global::MessagePack.IFormatterResolver
    {
        /// <summary>
        /// Shared single instance; the private constructor below keeps callers from creating
        /// others.
        /// </summary>
        public static readonly global::MessagePack.IFormatterResolver Instance = new GeneratedMessagePackResolver();

        private GeneratedMessagePackResolver()
        {
        }

        /// <summary>
        /// Returns the formatter cached for T; for any type other than AccountPlatformAuthenticator
        /// the result is null.
        /// </summary>
        public global::MessagePack.Formatters.IMessagePackFormatter<T> GetFormatter<T>()
        {
            return FormatterCache<T>.Formatter;
        }

        /// <summary>
        /// The runtime runs this static constructor once for each closed T, so the lookup and the
        /// allocation happen at most once per type and the result is reused by later calls.
        /// </summary>
        private static class FormatterCache<T>
        {
            internal static readonly global::MessagePack.Formatters.IMessagePackFormatter<T> Formatter;

            static FormatterCache()
            {
                var f = GeneratedMessagePackResolverGetFormatterHelper.GetFormatter(typeof(T));
                if (f != null)
                {
                    // When the helper returns null, Formatter stays at its default null and
                    // GetFormatter passes that null on.
                    Formatter = (global::MessagePack.Formatters.IMessagePackFormatter<T>)f;
                }
            }
        }

        private static class GeneratedMessagePackResolverGetFormatterHelper
        {
            /// <summary>
            /// Maps each supported type to a small integer that GetFormatter switches on; the
            /// capacity 1 matches the single entry.
            /// </summary>
            private static readonly global::System.Collections.Generic.Dictionary<Type, int> closedTypeLookup;

            static GeneratedMessagePackResolverGetFormatterHelper()
            {
                closedTypeLookup = new global::System.Collections.Generic.Dictionary<Type, int>(1)
                {
                    {typeof(global::LANBEREX.ELNEREL.Entities.AccountPlatformAuthenticator), 0 },
                };
            }

            /// <summary>
            /// A type that is not in the dictionary returns null, and so does a key that has no
            /// case.
            /// </summary>
            internal static object? GetFormatter(Type t)
            {
                if (closedTypeLookup.TryGetValue(t, out int key)) {
                    switch (key) {
                        case 0: return new GeneratedMessagePackResolver.BD.ELNEREL.Entities.AccountPlatformAuthenticatorFormatter();
                        default: return null;
                    }
                }
                return null;
            }
        }

        internal class BD
        {
            internal class ELNEREL
            {
                internal class Entities
                {
                    /// <summary>
                    /// Reads and writes AccountPlatformAuthenticator as a map with string keys, one
                    /// per property.
                    /// </summary>
                    internal sealed class AccountPlatformAuthenticatorFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::LANBEREX.ELNEREL.Entities.AccountPlatformAuthenticator>
                    {

                        // Index
                        private static ReadOnlySpan<byte> GetSpan_Index() => new byte[] { 165, 73, 110, 100, 101, 120 };
                        // Name
                        private static ReadOnlySpan<byte> GetSpan_Name() => new byte[] { 164, 78, 97, 109, 101 };
                        // Value
                        private static ReadOnlySpan<byte> GetSpan_Value() => new byte[] { 165, 86, 97, 108, 117, 101 };
                        // IsNotLocal
                        private static ReadOnlySpan<byte> GetSpan_IsNotLocal() => new byte[] { 170, 73, 115, 78, 111, 116, 76, 111, 99, 97, 108 };
                        // IsNeedSecondaryPassword
                        private static ReadOnlySpan<byte> GetSpan_IsNeedSecondaryPassword() => new byte[] { 183, 73, 115, 78, 101, 101, 100, 83, 101, 99, 111, 110, 100, 97, 114, 121, 80, 97, 115, 115, 119, 111, 114, 100 };
                        // Created
                        private static ReadOnlySpan<byte> GetSpan_Created() => new byte[] { 167, 67, 114, 101, 97, 116, 101, 100 };
                        // LastUpdate
                        private static ReadOnlySpan<byte> GetSpan_LastUpdate() => new byte[] { 170, 76, 97, 115, 116, 85, 112, 100, 97, 116, 101 };

                        /// <summary>
                        /// A null value is written as nil, which Deserialize turns back into null.
                        /// </summary>
                        public void Serialize(ref MessagePackWriter writer, global::LANBEREX.ELNEREL.Entities.AccountPlatformAuthenticator value, global::MessagePack.MessagePackSerializerOptions options)
                        {
                            if (value == null)
                            {
                                writer.WriteNil();
                                return;
                            }

                            var formatterResolver = options.Resolver;
                            // The count 7 must equal the number of key/value pairs written below,
                            // or readers will misparse the map. Change it whenever a property is
                            // added or removed.
                            writer.WriteMapHeader(7);
                            // WriteRaw copies the key bytes exactly as stored, so each span must
                            // already be a complete encoded string.
                            writer.WriteRaw(GetSpan_Index());
                            writer.Write(value.Index);
                            writer.WriteRaw(GetSpan_Name());
                            writer.Write(value.Name);
                            writer.WriteRaw(GetSpan_Value());
                            writer.Write(value.Value);
                            writer.WriteRaw(GetSpan_IsNotLocal());
                            writer.Write(value.IsNotLocal);
                            writer.WriteRaw(GetSpan_IsNeedSecondaryPassword());
                            writer.Write(value.IsNeedSecondaryPassword);
                            writer.WriteRaw(GetSpan_Created());
                            // DateTimeOffset goes through the resolver chain from options;
                            // GetFormatterWithVerify throws if no formatter is registered for it.
                            formatterResolver.GetFormatterWithVerify<global::System.DateTimeOffset>().Serialize(ref writer, value.Created, options);
                            writer.WriteRaw(GetSpan_LastUpdate());
                            formatterResolver.GetFormatterWithVerify<global::System.DateTimeOffset>().Serialize(ref writer, value.LastUpdate, options);
                        }

                        public global::LANBEREX.ELNEREL.Entities.AccountPlatformAuthenticator Deserialize(ref MessagePackReader reader, global::MessagePack.MessagePackSerializerOptions options)
                        {
                            // A nil input gives null without touching the depth counter.
                            if (reader.TryReadNil())
                            {
                                return null!;
                            }

                            // DepthStep raises the reader's nesting depth and enforces the limit
                            // in options.Security. The matching reader.Depth-- at the end must run
                            // on the success path, or the depth stays raised.
                            options.Security.DepthStep(ref reader);
                            var formatterResolver = options.Resolver;
                            // Keys may come in any order. A property whose key is missing keeps
                            // the value the parameterless constructor gave it.
                            var length = reader.ReadMapHeader();
                            var ____result = new global::LANBEREX.ELNEREL.Entities.AccountPlatformAuthenticator();

                            for (int i = 0; i < length; i++)
                            {
                                // Keys are compared as raw bytes, dispatched first by byte length
                                // and then by comparing chunks of the key with constants.
                                var stringKey = global::MessagePack.Internal.CodeGenHelpers.ReadStringSpan(ref reader);
                                switch (stringKey.Length)
                                {
                                    case 4:
                                        // GetKey consumes up to eight bytes of stringKey through
                                        // the ref and returns them packed into a ulong. A
                                        // four-byte key needs one call.
                                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 1701667150UL)
                                        {
                                            // Skipping the value keeps the reader aligned on the
                                            // next key when the key is unknown.
                                            reader.Skip();
                                            continue;
                                        }

                                        // ReadBytes gives a nullable sequence; a nil value becomes
                                        // a null array, and anything else is copied into a new
                                        // byte array.
                                        ____result.Name = global::MessagePack.Internal.CodeGenHelpers.GetArrayFromNullableSequence(reader.ReadBytes());
                                        continue;

                                    case 5:
                                    {
                                        var key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                                        // Two known keys are five bytes long, so the one packed
                                        // chunk tells them apart.
                                        if (key == 435761733974UL)
                                        {
                                            ____result.Value = global::MessagePack.Internal.CodeGenHelpers.GetArrayFromNullableSequence(reader.ReadBytes());
                                        }
                                        else if (key == 517097156169UL)
                                        {
                                            ____result.Index = reader.ReadInt32();
                                        }
                                        else
                                        {
                                            reader.Skip();
                                        }
                                        continue;
                                    }

                                    // A single seven-byte key is known; on a match the value is
                                    // read through the resolver like in Serialize.
                                    case 7:
                                        if (global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) != 28259048195715651UL)
                                        {
                                            reader.Skip();
                                            continue;
                                        }

                                        ____result.Created = formatterResolver.GetFormatterWithVerify<global::System.DateTimeOffset>().Deserialize(ref reader, options);
                                        continue;

                                    case 10:
                                    {
                                        // A ten-byte key takes two GetKey calls: the first
                                        // consumes eight bytes, and the second packs the remaining
                                        // two. Because of &&, the second call only happens when
                                        // the first chunk matches.
                                        var key = global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey);
                                        if (key == 7017857631678325068UL && global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 25972UL)
                                        {
                                            ____result.LastUpdate = formatterResolver.GetFormatterWithVerify<global::System.DateTimeOffset>().Deserialize(ref reader, options);
                                        }
                                        else if (key == 7165029595137078089UL && global::MessagePack.Internal.AutomataKeyGen.GetKey(ref stringKey) == 27745UL)
                                        {
                                            ____result.IsNotLocal = reader.ReadBoolean();
                                        }
                                        else
                                        {
                                            reader.Skip();
                                        }
                                        continue;
                                    }

                                    // The 23-byte key is longer than the chunk checks cover, so it
                                    // is compared byte for byte. Slice(1) drops the leading byte
                                    // of the pre-encoded key so that what remains lines up with
                                    // stringKey.
                                    case 23:
                                        if (!global::System.MemoryExtensions.SequenceEqual(stringKey, GetSpan_IsNeedSecondaryPassword().Slice(1)))
                                        {
                                            reader.Skip();
                                            continue;
                                        }

                                        ____result.IsNeedSecondaryPassword = reader.ReadBoolean();
                                        continue;

                                    // Any other key length cannot be a known property, so its
                                    // value is skipped.
                                    default:
                                        reader.Skip();
                                        continue;
                                }

                            }

                            // Undoes the DepthStep taken at the start before the filled object is
                            // returned.
                            reader.Depth--;
                            return ____result;
                        }
                    }
                }
            }
        }
    }
}

#pragma warning restore 168
#pragma warning restore 414
#pragma warning restore 612
#pragma warning restore 618
