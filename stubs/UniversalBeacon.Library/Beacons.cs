// Stand-in for the Bluetooth beacon library (not served). The phone's radio hands packets to an
// IBluetoothPacketProvider; BeaconManager keeps one Beacon per sending device with the Eddystone
// frames it has sent, decoded as the Eddystone format lays them out.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Numerics;
using System.Text;
using System.Threading.Tasks;
using UniversalBeacon.Library.Core.Interfaces;
using UniversalBeacon.Library.Core.Interop;

namespace UniversalBeacon.Library.Core.Interop
{
    public class BLEAdvertisementPacket
    {
        public ulong BluetoothAddress { get; set; }
        public short RawSignalStrengthInDBm { get; set; }
        public DateTimeOffset Timestamp { get; set; } = DateTimeOffset.Now;

        /// <summary>The Eddystone service data sections of the advertisement.</summary>
        public List<byte[]> ServiceData { get; } = new List<byte[]>();
    }

    public class BLEAdvertisementPacketArgs : EventArgs
    {
        public BLEAdvertisementPacketArgs(BLEAdvertisementPacket data, int urlId)
        {
            Data = data;
            UrlId = urlId;
        }

        public BLEAdvertisementPacket Data { get; }

        /// <summary>The beacon's id in the hospital's beacon plan.</summary>
        public int UrlId { get; }
    }
}

namespace UniversalBeacon.Library.Core.Interfaces
{
    public interface IBluetoothPacketProvider
    {
        event EventHandler<BLEAdvertisementPacketArgs> AdvertisementPacketReceived;

        void Start();

        void Stop();
    }
}

namespace UniversalBeacon.Library.Core.Entities
{
    public class BeaconFrameBase
    {
        public BeaconFrameBase(byte[] payload) => Payload = payload;

        public byte[] Payload { get; }
    }

    public class UidEddystoneFrame : BeaconFrameBase
    {
        public UidEddystoneFrame(byte[] payload) : base(payload)
        {
        }

        /// <summary>Bytes 2 to 11: the 10-byte namespace, read big-endian.</summary>
        public BigInteger NamespaceIdAsNumber => new BigInteger(Payload.Skip(2).Take(10).ToArray(), isUnsigned: true, isBigEndian: true);
    }

    public class UrlEddystoneFrame : BeaconFrameBase
    {
        static readonly string[] Schemes = { "http://www.", "https://www.", "http://", "https://" };
        static readonly string[] Expansions = { ".com/", ".org/", ".edu/", ".net/", ".info/", ".biz/", ".gov/", ".com", ".org", ".edu", ".net", ".info", ".biz", ".gov" };

        public UrlEddystoneFrame(byte[] payload) : base(payload)
        {
        }

        /// <summary>Byte 2 is the scheme; the rest is text with single-byte expansions.</summary>
        public string CompleteUrl
        {
            get
            {
                var url = new StringBuilder(Payload[2] < Schemes.Length ? Schemes[Payload[2]] : string.Empty);
                foreach (var b in Payload.Skip(3))
                    url.Append(b < Expansions.Length ? Expansions[b] : ((char)b).ToString());
                return url.ToString();
            }
        }
    }

    public class TlmEddystoneFrame : BeaconFrameBase
    {
        public TlmEddystoneFrame(byte[] payload) : base(payload)
        {
        }

        /// <summary>Bytes 2 and 3, big-endian.</summary>
        public uint BatteryInMilliV => (uint)(Payload[2] << 8 | Payload[3]);
    }

    public static class BeaconFrameHelper
    {
        public enum EddystoneFrameType : byte
        {
            Uid = 0x00,
            Url = 0x10,
            Tlm = 0x20,
            SpecimenId = 0x30
        }

        public static EddystoneFrameType? GetEddystoneFrameType(byte[] payload)
        {
            if (payload == null || payload.Length < 4 || !Enum.IsDefined(typeof(EddystoneFrameType), payload[0]))
                return null;
            return (EddystoneFrameType)payload[0];
        }

        public static bool IsEddystoneFrameType(byte[] payload) => GetEddystoneFrameType(payload) != null;

        public static BeaconFrameBase CreateEddystoneBeaconFrame(byte[] payload)
        {
            switch (GetEddystoneFrameType(payload))
            {
                case EddystoneFrameType.Uid:
                    return new UidEddystoneFrame(payload);
                case EddystoneFrameType.Url:
                    return new UrlEddystoneFrame(payload);
                case EddystoneFrameType.Tlm:
                    return new TlmEddystoneFrame(payload);
                default:
                    return new BeaconFrameBase(payload);
            }
        }
    }

    public class Beacon
    {
        public ulong BluetoothAddress { get; set; }
        public short Rssi { get; set; }
        public DateTimeOffset Timestamp { get; set; }
        public ObservableCollection<BeaconFrameBase> BeaconFrames { get; } = new ObservableCollection<BeaconFrameBase>();

        internal void Update(BLEAdvertisementPacket packet)
        {
            Rssi = packet.RawSignalStrengthInDBm;
            Timestamp = packet.Timestamp;
            foreach (var payload in packet.ServiceData)
            {
                // A beacon keeps the latest frame of each Eddystone type.
                var old = BeaconFrames.FirstOrDefault(f => f.Payload.Length > 0 && payload.Length > 0 && f.Payload[0] == payload[0]);
                if (old != null)
                    BeaconFrames.Remove(old);
                BeaconFrames.Add(BeaconFrameHelper.CreateEddystoneBeaconFrame(payload));
            }
        }
    }

    public class BeaconManager
    {
        readonly IBluetoothPacketProvider provider;
        readonly Action<Action> invokeAction;

        public BeaconManager(IBluetoothPacketProvider provider, Action<Action> invokeAction)
        {
            this.provider = provider;
            this.invokeAction = invokeAction;
        }

        public ObservableCollection<Beacon> BluetoothBeacons { get; } = new ObservableCollection<Beacon>();

        public event EventHandler<Beacon> BeaconAdded;

        /// <summary>Starts the radio's scan; false when there is no radio.</summary>
        public bool Start()
        {
            if (provider == null)
                return false;
            provider.AdvertisementPacketReceived -= OnAdvertisementPacketReceived;
            provider.AdvertisementPacketReceived += OnAdvertisementPacketReceived;
            provider.Start();
            return true;
        }

        public Task StopAsync()
        {
            if (provider != null)
            {
                provider.AdvertisementPacketReceived -= OnAdvertisementPacketReceived;
                provider.Stop();
            }
            return Task.CompletedTask;
        }

        void OnAdvertisementPacketReceived(object sender, BLEAdvertisementPacketArgs e)
        {
            invokeAction(() =>
            {
                var beacon = BluetoothBeacons.FirstOrDefault(b => b.BluetoothAddress == e.Data.BluetoothAddress);
                var isNew = beacon == null;
                if (isNew)
                    beacon = new Beacon { BluetoothAddress = e.Data.BluetoothAddress };
                beacon.Update(e.Data);
                if (isNew)
                {
                    BluetoothBeacons.Add(beacon);
                    BeaconAdded?.Invoke(this, beacon);
                }
            });
        }
    }
}
