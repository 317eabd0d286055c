/*
 * Maps the one-byte type code from each record type's metadata to that type, and creates an
 * instance for a code read from text. By default the map is built from every concrete Record
 * subclass in Record's assembly. Two types with the same code make construction fail with a
 * RecordTypeException naming both.
 */
using System.Collections.Generic;
using System.Linq;
using System;

namespace IxbeZo.Records
{
    public class RecordTypeFactory
    {
        readonly Dictionary<byte, Type> typeCache;

        public RecordTypeFactory()
            : this(
                from type in typeof(Record).Assembly.GetTypes()
                where IsRecordType(type)
                select type
            )
        {
        }

        public RecordTypeFactory(IEnumerable<Type> recordTypes)
        {
            typeCache = new Dictionary<byte, Type>();
            foreach (var recordType in recordTypes) {
                var key = GetTypeCode(recordType);
                try {
                    typeCache.Add(key, recordType);
                } catch (ArgumentException) {
                    var stored = typeCache[key];
                    var message = string.Format(
                        "RecordType conflict for {0} between {1} and {2}.",
                        key, stored, recordType.FullName
                    );

                    throw new RecordTypeException(message);
                }
            }
        }

        static byte GetTypeCode(Type recordType)
        {
            // Reachable only with a caller-supplied list; the default scan already filters with
            // the same test.
            if (!IsRecordType(recordType))
                throw new RecordTypeException(recordType.FullName + " is not a record type");

            var meta = Reflection.GetRecordMeta(recordType);
            return meta.Type;
        }

        static bool IsRecordType(Type type)
        {
            return
                !type.IsAbstract && typeof(Record).IsAssignableFrom(type);
        }

        public Record CreateDefault(string serialisedTypeCode)
        {
            try
            {
                // Any failure here, such as text that does not parse as a byte, an unknown code or
                // a failing constructor, is rethrown as RecordTypeException with the original as
                // its inner exception.
                return CreateInstance(this[serialisedTypeCode]);
            }
            catch (Exception e)
            {
                var message = string.Format("Unable to load a Record for \"{0}\".", serialisedTypeCode);
                throw new RecordTypeException(message, e);
            }
        }

        private static Record CreateInstance(Type type)
        {
            // The true argument allows a non-public parameterless constructor.
            return (Record)Activator.CreateInstance(type, true);
        }

        Type this[string code]
        {
            get {
                // byte.Parse turns "07" into 7 before the lookup.
                return typeCache[byte.Parse(code)];
            }
        }
    }
}
