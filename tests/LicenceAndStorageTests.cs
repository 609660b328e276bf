using System;
using midaLio;
using Xunit;
using Zenvatix.SimplSharp;

namespace GardaTra.Tests
{
    /// <summary>
    /// This class is in the Device collection so it never runs beside the module tests, which share
    /// LicenceManager2's trial state.
    /// </summary>
    [Collection("Device")]
    public sealed class LicenceTests : IDisposable
    {
        [Fact]
        public void AWrongOfflineKeyStartsTheTrialOnlyWhereItIsAllowed()
        {
            // A trial left running by another test would make IsTrial true whatever key is
            // applied.
            LicenceManager2.GetInstance().StopTrial();
            using (var refused = new LicenceManager(Config(trialAllowed: false)))
            {
                refused.ApplyOfflineKey("NOT-THE-KEY");
                Assert.False(refused.IsTrial());
                Assert.False(refused.IsValid());
            }

            using (var trial = new LicenceManager(Config(trialAllowed: true)))
            {
                ValidationResultArgs reported = null;
                trial.SetStatusHandler((sender, args) => reported = args);
                // With trials allowed, the same wrong key starts the trial, and the status handler
                // must still report the key as revoked and invalid.
                trial.ApplyOfflineKey("NOT-THE-KEY");
                Assert.True(trial.IsTrial());
                Assert.True(reported.IsRevoked());
                Assert.False(reported.IsValid());
                Assert.Equal(LicenceStatus.LicenceInvalid, reported.Status());
            }
        }

        public void Dispose()
        {
            // Stops any trial started here, so later tests begin without one.
            LicenceManager2.GetInstance().StopTrial();
        }

        private static LicenceConfig Config(bool trialAllowed)
        {
            var config = new LicenceConfig();
            config.SetProductVersion("UCMTURTLEMINEOLA");
            config.SetProductCode("TurtleMineola");
            config.SetSalt("MiniTurtles");
            config.SetDebugEnabled(true);
            config.SetTrialAllowed(trialAllowed);
            return config;
        }
    }

    public sealed class StorageTests
    {
        [Fact]
        public void TheGlobalHelperKeepsEveryKindOfValue()
        {
            var store = new CrestronGlobalStorageHelper();
            RoundTrip(store, store.Set);
        }

        [Fact]
        public void TheLocalHelperKeepsEveryKindOfValue()
        {
            var store = new CrestronLocalStorageHelper();
            RoundTrip(store, store.Set);
        }

        private static void RoundTrip(IStorageManager store, Action<AStorableObject> setObject)
        {
            // Keys are prefixed with the helper's type name, so the two helpers never read each
            // other's values.
            var prefix = store.GetType().Name;
            var when = new DateTime(2026, 12, 11, 6, 30, 15);
            store.Set(prefix + "int", -5);
            store.Set(prefix + "uint", 5u);
            store.Set(prefix + "string", "text");
            store.Set(prefix + "bool", true);
            store.Set(prefix + "double", 2.5);
            // -1L << 40 is -1099511627776, which needs more than 32 bits, so a store that narrows
            // the value fails here.
            store.Set(prefix + "long", -1L << 40);
            store.Set(prefix + "ulong", ulong.MaxValue);
            store.Set(prefix + "bytes", new byte[] { 1, 2, 3 });
            store.Set(prefix + "date", when);
            // The object is stored under its own StoreKey through the helper's one-argument Set,
            // not under a key given here.
            setObject(new Room(prefix + "room") { Volume = 40 });

            Assert.Equal(-5, store.Get<int>(prefix + "int"));
            Assert.Equal(5u, store.Get<uint>(prefix + "uint"));
            Assert.Equal("text", store.Get<string>(prefix + "string"));
            Assert.True(store.Get<bool>(prefix + "bool"));
            Assert.Equal(2.5, store.Get<double>(prefix + "double"));
            Assert.Equal(-1L << 40, store.Get<long>(prefix + "long"));
            Assert.Equal(ulong.MaxValue, store.Get<ulong>(prefix + "ulong"));
            Assert.Equal(new byte[] { 1, 2, 3 }, store.Get<byte[]>(prefix + "bytes"));
            Assert.Equal(when, store.Get<DateTime>(prefix + "date"));
            var room = store.Get<Room>(prefix + "room");
            Assert.Equal((prefix + "room", 40), (room.StoreKey, room.Volume));

            store.Clear(prefix + "string");
            // Once cleared, a key can be neither read nor cleared again.
            Assert.ThrowsAny<Exception>(() => store.Get<string>(prefix + "string"));
            Assert.ThrowsAny<Exception>(() => store.Clear(prefix + "string"));
            // A float is refused, and so is a Room given as a keyed value.
            Assert.Throws<InvalidOperationException>(() => store.Set(prefix + "float", 1.5f));
            Assert.Throws<InvalidOperationException>(() => store.Set(prefix + "room", new Room(prefix + "room")));
            // The refused float was never stored, so reading it throws.
            Assert.ThrowsAny<Exception>(() => store.Get<float>(prefix + "float"));
        }

        public sealed class Room : AStorableObject
        {
            public Room(string storeKey) : base(storeKey)
            {
            }

            public int Volume { get; set; }
        }
    }
}
