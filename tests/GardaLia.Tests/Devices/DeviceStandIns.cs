using System;
using System.Configuration;
using System.IO;
using System.Threading;
using Xunit;

namespace GardaLia.Tests.Devices
{
    /// <summary>
    /// The device tests share the native stand-ins' state files, the process's appSettings and
    /// LockerFactory's cached locker, so they run one after another; the state files go with them.
    /// </summary>
    [CollectionDefinition("Devices", DisableParallelization = true)]
    public class DevicesCollection : ICollectionFixture<DevicesCollection.StateFolder>
    {
        public sealed class StateFolder : IDisposable
        {
            public void Dispose()
            {
                if (Directory.Exists(DeviceStandIns.Folder))
                {
                    Directory.Delete(DeviceStandIns.Folder, true);
                }
            }
        }
    }

    /// <summary>
    /// What a test does to the stand-ins of stubs/native: lay a card on a reader (the card file;
    /// empty is a blank card), take it away, fill a dispenser's stacker; and the appSettings the
    /// devices read.
    /// </summary>
    internal static class DeviceStandIns
    {
        public const string LobMifareCard = "lob-mifare.card";
        public const string TayamaCard = "tayama-cr01.card";
        public const string DispenserStacker = "crt571.stacker";

        /// <summary>
        /// The stand-ins keep the state of this process under $TMPDIR/gardalia-devices/pid.
        /// </summary>
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "gardalia-devices", Environment.ProcessId.ToString());

        private static string StateFile(string name)
        {
            Directory.CreateDirectory(Folder);
            return Path.Combine(Folder, name);
        }

        public static void PutBlankCard(string reader)
        {
            File.WriteAllBytes(StateFile(reader), new byte[0]);
        }

        public static void TakeCardAway(string reader)
        {
            File.Delete(StateFile(reader));
        }

        public static void FillStacker(int cards)
        {
            File.WriteAllText(StateFile(DispenserStacker), cards.ToString());
        }

        /// <summary>
        /// The devices poll on BackgroundWorkers, which report to the current synchronization
        /// context; without one, xunit does not wait for a polling loop to end after the test.
        /// </summary>
        public static void LeaveWorkersRunning()
        {
            SynchronizationContext.SetSynchronizationContext(null);
        }

        public static void SetAppSettings(params (string Key, string Value)[] settings)
        {
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            foreach (var (key, value) in settings)
            {
                config.AppSettings.Settings.Remove(key);
                config.AppSettings.Settings.Add(key, value);
            }

            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
