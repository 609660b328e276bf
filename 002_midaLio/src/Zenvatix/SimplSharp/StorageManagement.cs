/*
 * Wraps the Crestron data store so callers read and write typed values under string keys through
 * one generic Get, Set and Clear. A global-store class and a local-store class differ only in
 * which CrestronDataStoreStatic methods they call and in the wording of their error messages. Each
 * generic call tests typeof(T) at run time and routes to a protected typed accessor declared
 * abstract in the shared base. Those accessors turn any non-success status code into an exception.
 * DateTime values travel as round-trip text, and objects deriving from AStorableObject travel as
 * JSON strings under their own StoreKey, with no state held between calls.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;

using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronDataStore;

namespace Zenvatix.SimplSharp
{
    /// <summary>
    /// Standardizes calls to <see cref="CrestronDataStoreStatic"/>.
    /// Each function accepts a string <c>Key</c> which must be globally unique.
    /// This class extracts individual functions that should be implemented separately and additional support for complex objects.
    /// </summary>
    public abstract class ACrestronStorageHelper
    {
        /// <summary>
        /// Typed accessor pairs, one per primitive kind the store holds; each concrete class
        /// implements every pair over one store, and the generic Get and Set dispatchers in that
        /// class choose among them by type.
        /// </summary>
        protected abstract void SetInt(string key, int value);
        protected abstract int GetInt(string key);

        protected abstract void SetUint(string key, uint value);
        protected abstract uint GetUint(string key);

        protected abstract void SetString(string key, string value);
        protected abstract string GetString(string key);

        protected abstract void SetBool(string key, bool value);
        protected abstract bool GetBool(string key);

        protected abstract void SetDouble(string key, double value);
        protected abstract double GetDouble(string key);
        
        protected abstract void SetLong(string key, long value);
        protected abstract long GetLong(string key);

        protected abstract void SetUlong(string key, ulong value);
        protected abstract ulong GetUlong(string key);

        protected abstract void SetBytes(string key, byte[] value);
        protected abstract byte[] GetBytes(string key);

        /// <summary>
        /// Objects are kept as JSON text in the store's string slot, so an object key and a string
        /// key share one kind of storage, and reading an object key with GetString yields the raw
        /// JSON.
        /// </summary>
        protected abstract void SetObject<T>(string key, T value);
        protected abstract T GetObject<T>(string key);

        /// <summary>
        /// Public, unlike the typed accessors, because removing a key needs no type; Set also calls
        /// it when handed a null Nullable value.
        /// </summary>
        public abstract void Clear(string key);

        /// <summary>
        /// Throws unless the read of <paramref name="key"/> from <paramref name="storage"/> storage succeeded.
        /// </summary>
        protected static void CheckRead(CrestronDataStore.CDS_ERROR error, string key, string storage)
        {
            // Any status other than CDS_SUCCESS, whatever its cause, becomes an exception naming
            // the key, the store and the code, so none of the typed getters returns a fallback
            // value on a failed read.
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to get key {key} from {storage} storage: {error.ToString()}");
            }
        }
    }
    /// <summary>
    /// JsonObject in its default opt-out mode has Json.NET write every public member, so StoreKey
    /// is part of each stored JSON string along with the derived type's own public data.
    /// </summary>
    [JsonObject]
    public abstract class AStorableObject
    {
        /// <summary>
        /// Key under which Set(AStorableObject) files this object; it travels with the object, so
        /// the save call needs no separate key argument.
        /// </summary>
        private string _storeKey;
        public string StoreKey
        {
            get
            {
                return _storeKey;
            }
            set
            {
                _storeKey = value;
            }
        }
        /// <summary>
        /// The key is fixed at construction so the object has its storage key before it is ever
        /// saved.
        /// </summary>
        public AStorableObject(string key)
        {
            StoreKey = key;
        }
    }
    /// <summary>
    /// Standardizes calls to <see cref="CrestronDataStoreStatic"/> global methods.
    /// Each function accepts a string <c>Key</c> which must be globally unique.
    /// This class adds support for complex objects and date times.
    /// </summary>
    public class CrestronGlobalStorageHelper : ACrestronStorageHelper,
        IStorageManager
    {
        // Wrapper for IStorageManager interface implementation.
        public T Get<T>(string key)
        {
            // Compares typeof(T) against each supported type in turn and calls the first matching
            // typed getter; the result is boxed and cast back to T. This is how a plain int from
            // GetInt becomes an int or an int? as the caller asked. For example, Get<long?>("k")
            // passes the Int64? test, reads through GetLong and unboxes the long into a long?. A
            // Nullable request therefore never yields null here, because a failed read throws
            // instead.
            var type = typeof(T);
            if (type == typeof(System.Int32) || type == typeof(System.Int32?))
            {
                return (T)(object)GetInt(key);
            }
            else if (type == typeof(System.UInt32) || type == typeof(System.UInt32?))
            {
                return (T)(object)GetUint(key);
            }
            else if (type == typeof(System.String))
            {
                // String has no Nullable form, so one test covers it; the text comes back as
                // stored, which is JSON if the key was written by Set(AStorableObject).
                return (T)(object)GetString(key);
            }
            else if (type == typeof(System.Boolean) || type == typeof(System.Boolean?))
            {
                return (T)(object)GetBool(key);
            }
            else if (type == typeof(System.Double) || type == typeof(System.Double?))
            {
                return (T)(object)GetDouble(key);
            }
            else if (type == typeof(System.Int64) || type == typeof(System.Int64?))
            {
                return (T)(object)GetLong(key);
            }
            else if (type == typeof(System.UInt64) || type == typeof(System.UInt64?))
            {
                return (T)(object)GetUlong(key);
            }
            else if (type == typeof(System.Byte[]))
            {
                // byte[] is matched by exact type; any other array type falls through to the final
                // throw.
                return (T)(object)GetBytes(key);
            }
            else if (type == typeof(DateTime))
            {
                // Only the exact DateTime type matches here; the value is read as text and parsed
                // by GetDateTime.
                return (T)(object)GetDateTime(key);
            }
            else if (type.IsSubclassOf(typeof(AStorableObject)))
            {
                return GetObject<T>(key);
            }
            else
                throw new Exception("Type not supported for global Crestron storage");
        }
        /// <summary>
        /// Each typed getter passes an out variable to the store and hands the returned status to
        /// CheckRead first, so the value is returned only after the status has been checked.
        /// </summary>
        protected override bool GetBool(string key)
        {
            bool value;
            CheckRead(CrestronDataStoreStatic.GetGlobalBoolValue(key, out value), key, "global");
            return value;
        }
        protected override byte[] GetBytes(string key)
        {
            byte[] value;
            CheckRead(CrestronDataStoreStatic.GetGlobalByteValue(key, out value), key, "global");
            return value;
        }
        protected override double GetDouble(string key)
        {
            double value;
            CheckRead(CrestronDataStoreStatic.GetGlobalDoubleValue(key, out value), key, "global");
            return value;
        }
        protected override int GetInt(string key)
        {
            int value;
            CheckRead(CrestronDataStoreStatic.GetGlobalIntValue(key, out value), key, "global");
            return value;
        }
        protected override long GetLong(string key)
        {
            long value;
            CheckRead(CrestronDataStoreStatic.GetGlobalLongValue(key, out value), key, "global");
            return value;
        }
        /// <summary>
        /// Reads the key's string slot and, when it holds text, has Json.NET build an instance of T
        /// from it. A null string yields default(T), which is null for the class types that reach
        /// here. Malformed JSON makes DeserializeObject throw.
        /// </summary>
        protected override T GetObject<T>(string key)
        {
            string value;
            CheckRead(CrestronDataStoreStatic.GetGlobalStringValue(key, out value), key, "global");
            if (value != null)
            {
                // Deserialize the JSON string back to the T type
                return JsonConvert.DeserializeObject<T>(value);
            }
            else
            {
                return default(T);
            }
        }
        protected override string GetString(string key)
        {
            string value;
            CheckRead(CrestronDataStoreStatic.GetGlobalStringValue(key, out value), key, "global");
            return value;
        }
        protected override uint GetUint(string key)
        {
            uint value;
            CheckRead(CrestronDataStoreStatic.GetGlobalUintValue(key, out value), key, "global");
            return value;
        }
        protected override ulong GetUlong(string key)
        {
            ulong value;
            CheckRead(CrestronDataStoreStatic.GetGlobalULongValue(key, out value), key, "global");
            return value;
        }
        /// <summary>
        /// Dates are kept as strings written by SetDateTime. Null or empty text maps to
        /// default(DateTime), which is DateTime.MinValue, rather than to an exception, though a
        /// failed store read still throws inside GetString.
        /// </summary>
        protected DateTime GetDateTime(string key)
        {
            var value = GetString(key);
            if (string.IsNullOrEmpty(value))
            {
                return default(DateTime);
            }
            else
            {
                // RoundtripKind restores the DateTimeKind carried by the "o" format: text ending
                // in Z comes back as Utc, text with an offset such as +02:00 comes back as Local,
                // and text with neither comes back as Unspecified. Text that is not a parsable
                // date throws FormatException.
                return DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }
        }


        // Wrapper for IStorageManager interface implementation.
        public void Set<T>(string key, T value)
        {
            // Checks for a null Nullable first. Set<int?>("k", null) has a null value and int? has
            // an underlying type, so the key is cleared instead of written. A null string is not a
            // Nullable and goes on to SetString. A non-null Nullable is boxed as its underlying
            // type, so Set<int?>("k", 5) unboxes cleanly through (int)(object)value.
            var type = typeof(T);
            if (value == null && Nullable.GetUnderlyingType(type) != null)
            {
                this.Clear(key);
            }
            else if (type == typeof(System.Int32) || type == typeof(System.Int32?))
            {
                SetInt(key, (int)(object)value);
            }
            else if (type == typeof(System.UInt32) || type == typeof(System.UInt32?))
            {
                SetUint(key, (uint)(object)value);
            }
            else if (type == typeof(System.String))
            {
                SetString(key, (string)(object)value);
            }
            else if (type == typeof(System.Boolean) || type == typeof(System.Boolean?))
            {
                SetBool(key, (bool)(object)value);
            }
            else if (type == typeof(System.Double) || type == typeof(System.Double?))
            {
                SetDouble(key, (double)(object)value);
            }
            else if (type == typeof(System.Int64) || type == typeof(System.Int64?))
            {
                SetLong(key, (long)(object)value);
            }
            else if (type == typeof(System.UInt64) || type == typeof(System.UInt64?))
            {
                SetUlong(key, (ulong)(object)value);
            }
            else if (type == typeof(System.Byte[]))
            {
                SetBytes(key, (byte[])(object)value);
            }
            else if (type == typeof(DateTime))
            {
                // Only the exact DateTime type is written here, as round-trip text through
                // SetDateTime, so GetDateTime can read it back with its Kind.
                SetDateTime(key, (DateTime)(object)value);
            }
            else if (type.IsSubclassOf(typeof(AStorableObject)))
            {
                // Objects are refused on this path because their key comes from StoreKey rather
                // than from the key argument; callers go through Set(AStorableObject).
                throw new InvalidOperationException("Use the Set(AStorableObject value) method instead.");
            }
            else
                throw new InvalidOperationException("Type not supported for global Crestron storage");
        }
        /// <summary>
        /// Saves under the object's own StoreKey. T is AStorableObject, but Json.NET serializes the
        /// runtime object, so the derived type's public members are written too. Reading them back
        /// takes Get&lt;T&gt; with that derived type. A null value fails at the StoreKey access
        /// before anything is written.
        /// </summary>
        public void Set(AStorableObject value)
        {
            SetObject<AStorableObject>(value.StoreKey, value);
        }
        /// <summary>
        /// Each setter writes straight to the store and throws on any non-success code; unlike read
        /// failures, the message names the value type but not the key.
        /// </summary>
        protected override void SetBool(string key, bool value)
        {
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.SetGlobalBoolValue(key, value);
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to set bool value in global storage: {error.ToString()}");
            }
        }
        protected override void SetBytes(string key, byte[] value)
        {
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.SetGlobalByteValue(key, value);
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to set byte array value in global storage: {error.ToString()}");
            }
        }
        protected override void SetDouble(string key, double value)
        {
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.SetGlobalDoubleValue(key, value);
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to set double value in global storage: {error.ToString()}");
            }
        }
        protected override void SetInt(string key, int value)
        {
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.SetGlobalIntValue(key, value);
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to set int value in global storage: {error.ToString()}");
            }
        }
        protected override void SetLong(string key, long value)
        {
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.SetGlobalLongValue(key, value);
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to set long value in global storage: {error.ToString()}");
            }
        }
        /// <summary>
        /// Serializes the value to JSON and writes it into the string slot under key, the same slot
        /// GetObject and GetString read.
        /// </summary>
        protected override void SetObject<T>(string key, T value)
        {
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.SetGlobalStringValue(key, JsonConvert.SerializeObject(value));
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to set object value in global storage: {error.ToString()}");
            }
        }
        protected override void SetString(string key, string value)
        {
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.SetGlobalStringValue(key, value);
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to set string value in global storage: {error.ToString()}");
            }
        }
        protected override void SetUint(string key, uint value)
        {
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.SetGlobalUintValue(key, value);
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to set uint value in global storage: {error.ToString()}");
            }
        }
        protected override void SetUlong(string key, ulong value)
        {
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.SetGlobalULongValue(key, value);
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to set ulong value in global storage: {error.ToString()}");
            }
        }
        /// <summary>
        /// The "o" round-trip format keeps all seven fractional digits and the Kind marker, so
        /// GetDateTime reproduces the same ticks and Kind.
        /// </summary>
        protected void SetDateTime(string key, DateTime value)
        {
            SetString(key, value.ToString("o"));
        }

        // Wrapper for IStorageManager interface implementation.
        public override void Clear(string key)
        {
            // Removes the key through clearGlobal and, like the setters, throws on any non-success
            // code; this message includes the key.
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.clearGlobal(key);
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to clear key {key} from global storage: {error.ToString()}");
            }
        }
    }

    /// <summary>
    /// Mirrors the global helper method for method, but every call goes to the Local variants of
    /// CrestronDataStoreStatic, and error texts say local instead of global.
    /// </summary>
    public class CrestronLocalStorageHelper : ACrestronStorageHelper,
        IStorageManager
    {
        // Wrapper for IStorageManager interface implementation.
        public T Get<T>(string key)
        {
            // Same dispatch order as the global Get: 32-bit integers, string, bool, double, 64-bit
            // integers, byte[], DateTime and finally AStorableObject subclasses. The first
            // matching test wins, and anything else throws.
            var type = typeof(T);
            if (type == typeof(System.Int32) || type == typeof(System.Int32?))
            {
                return (T)(object)GetInt(key);
            }
            else if (type == typeof(System.UInt32) || type == typeof(System.UInt32?))
            {
                return (T)(object)GetUint(key);
            }
            else if (type == typeof(System.String))
            {
                return (T)(object)GetString(key);
            }
            else if (type == typeof(System.Boolean) || type == typeof(System.Boolean?))
            {
                return (T)(object)GetBool(key);
            }
            else if (type == typeof(System.Double) || type == typeof(System.Double?))
            {
                return (T)(object)GetDouble(key);
            }
            else if (type == typeof(System.Int64) || type == typeof(System.Int64?))
            {
                return (T)(object)GetLong(key);
            }
            else if (type == typeof(System.UInt64) || type == typeof(System.UInt64?))
            {
                return (T)(object)GetUlong(key);
            }
            else if (type == typeof(System.Byte[]))
            {
                return (T)(object)GetBytes(key);
            }
            else if (type == typeof(DateTime))
            {
                return (T)(object)GetDateTime(key);
            }
            else if (type.IsSubclassOf(typeof(AStorableObject)))
            {
                // Derived objects are rebuilt from the JSON in the local string slot; a null
                // string there gives null for the class T.
                return GetObject<T>(key);
            }
            else
                throw new Exception("Type not supported for local Crestron storage");
        }
        /// <summary>
        /// Reads through GetLocalBoolValue and passes "local" as the storage name to CheckRead, so
        /// failures are reported against the local store.
        /// </summary>
        protected override bool GetBool(string key)
        {
            bool value;
            CheckRead(CrestronDataStoreStatic.GetLocalBoolValue(key, out value), key, "local");
            return value;
        }
        protected override byte[] GetBytes(string key)
        {
            byte[] value;
            CheckRead(CrestronDataStoreStatic.GetLocalByteValue(key, out value), key, "local");
            return value;
        }
        protected override double GetDouble(string key)
        {
            double value;
            CheckRead(CrestronDataStoreStatic.GetLocalDoubleValue(key, out value), key, "local");
            return value;
        }
        protected override int GetInt(string key)
        {
            int value;
            CheckRead(CrestronDataStoreStatic.GetLocalIntValue(key, out value), key, "local");
            return value;
        }
        protected override long GetLong(string key)
        {
            long value;
            CheckRead(CrestronDataStoreStatic.GetLocalLongValue(key, out value), key, "local");
            return value;
        }
        /// <summary>
        /// Same JSON path as the global GetObject but on the local string slot; a key saved with
        /// Set(AStorableObject) must be read with the same derived type to get its subclass data
        /// back.
        /// </summary>
        protected override T GetObject<T>(string key)
        {
            string value;
            CheckRead(CrestronDataStoreStatic.GetLocalStringValue(key, out value), key, "local");
            if (value != null)
            {
                // Deserialize the JSON string back to the T type
                return JsonConvert.DeserializeObject<T>(value);
            }
            else
            {
                return default(T);
            }
        }
        protected override string GetString(string key)
        {
            string value;
            CheckRead(CrestronDataStoreStatic.GetLocalStringValue(key, out value), key, "local");
            return value;
        }
        protected override uint GetUint(string key)
        {
            uint value;
            CheckRead(CrestronDataStoreStatic.GetLocalUintValue(key, out value), key, "local");
            return value;
        }
        protected override ulong GetUlong(string key)
        {
            ulong value;
            CheckRead(CrestronDataStoreStatic.GetLocalULongValue(key, out value), key, "local");
            return value;
        }
        /// <summary>
        /// Parses text written by this class's SetDateTime. Null or empty text gives
        /// DateTime.MinValue, and unparsable text throws FormatException.
        /// </summary>
        protected DateTime GetDateTime(string key)
        {
            var value = GetString(key);
            if (string.IsNullOrEmpty(value))
            {
                return default(DateTime);
            }
            else
            {
                return DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }
        }


        // Wrapper for IStorageManager interface implementation.
        public void Set<T>(string key, T value)
        {
            // Clears the key for a null Nullable, e.g. Set<double?>("k", null). Otherwise it
            // routes by type as Get does, so every type accepted here is read back by Get with the
            // same T.
            var type = typeof(T);
            if (value == null && Nullable.GetUnderlyingType(type) != null)
            {
                this.Clear(key);
            }
            else if (type == typeof(System.Int32) || type == typeof(System.Int32?))
            {
                SetInt(key, (int)(object)value);
            }
            else if (type == typeof(System.UInt32) || type == typeof(System.UInt32?))
            {
                SetUint(key, (uint)(object)value);
            }
            else if (type == typeof(System.String))
            {
                SetString(key, (string)(object)value);
            }
            else if (type == typeof(System.Boolean) || type == typeof(System.Boolean?))
            {
                SetBool(key, (bool)(object)value);
            }
            else if (type == typeof(System.Double) || type == typeof(System.Double?))
            {
                SetDouble(key, (double)(object)value);
            }
            else if (type == typeof(System.Int64) || type == typeof(System.Int64?))
            {
                SetLong(key, (long)(object)value);
            }
            else if (type == typeof(System.UInt64) || type == typeof(System.UInt64?))
            {
                SetUlong(key, (ulong)(object)value);
            }
            else if (type == typeof(System.Byte[]))
            {
                SetBytes(key, (byte[])(object)value);
            }
            else if (type == typeof(DateTime))
            {
                SetDateTime(key, (DateTime)(object)value);
            }
            else if (type.IsSubclassOf(typeof(AStorableObject)))
            {
                // Rejected so that the storage key for an object always comes from its StoreKey.
                throw new InvalidOperationException("Use the Set(AStorableObject value) method instead.");
            }
            else
                throw new InvalidOperationException("Type not supported for Local Crestron storage");
        }
        /// <summary>
        /// Writes the object's JSON into the local string slot under its StoreKey.
        /// </summary>
        public void Set(AStorableObject value)
        {
            SetObject<AStorableObject>(value.StoreKey, value);
        }
        /// <summary>
        /// Local setters follow the global pattern: write first, then throw on a non-success code
        /// with the value type in the message.
        /// </summary>
        protected override void SetBool(string key, bool value)
        {
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.SetLocalBoolValue(key, value);
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to set bool value in local storage: {error.ToString()}");
            }
        }
        protected override void SetBytes(string key, byte[] value)
        {
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.SetLocalByteValue(key, value);
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to set byte value in local storage: {error.ToString()}");
            }
        }
        protected override void SetDouble(string key, double value)
        {
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.SetLocalDoubleValue(key, value);
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to set double value in local storage: {error.ToString()}");
            }
        }
        protected override void SetInt(string key, int value)
        {
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.SetLocalIntValue(key, value);
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to set int value in local storage: {error.ToString()}");
            }
        }
        protected override void SetLong(string key, long value)
        {
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.SetLocalLongValue(key, value);
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to set long value in local storage: {error.ToString()}");
            }
        }
        /// <summary>
        /// The JSON text of the runtime object goes into the local string slot, where GetString can
        /// also read it raw.
        /// </summary>
        protected override void SetObject<T>(string key, T value)
        {
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.SetLocalStringValue(key, JsonConvert.SerializeObject(value));
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to set object value in local storage: {error.ToString()}");
            }
        }
        protected override void SetString(string key, string value)
        {
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.SetLocalStringValue(key, value);
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to set string value in local storage: {error.ToString()}");
            }
        }
        protected override void SetUint(string key, uint value)
        {
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.SetLocalUintValue(key, value);
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to set Uint value in local storage: {error.ToString()}");
            }
        }
        protected override void SetUlong(string key, ulong value)
        {
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.SetLocalULongValue(key, value);
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to set Ulong value in local storage: {error.ToString()}");
            }
        }
        /// <summary>
        /// Writes round-trip "o" text so the local GetDateTime can restore both the value and its
        /// Kind.
        /// </summary>
        protected void SetDateTime(string key, DateTime value)
        {
            SetString(key, value.ToString("o"));
        }

        // Wrapper for IStorageManager interface implementation.
        public override void Clear(string key)
        {
            // Uses clearLocal; Set also reaches it when a null Nullable value is passed.
            CrestronDataStore.CDS_ERROR error = CrestronDataStoreStatic.clearLocal(key);
            if (error != CrestronDataStore.CDS_ERROR.CDS_SUCCESS)
            {
                throw new Exception($"Failed to clear key {key} from local storage: {error.ToString()}");
            }
        }
    }
}
