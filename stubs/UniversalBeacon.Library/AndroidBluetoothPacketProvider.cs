// Stand-in for the beacon library's Android packet provider and the phone's Bluetooth radio:
// a scanning provider hands on each advertisement the radio receives.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using UniversalBeacon.Library.Core.Interfaces;
using UniversalBeacon.Library.Core.Interop;

namespace UniversalBeacon.Library
{
    public class AndroidBluetoothPacketProvider : IBluetoothPacketProvider
    {
        static readonly List<AndroidBluetoothPacketProvider> scanning = new List<AndroidBluetoothPacketProvider>();
        static Context context;

        public event EventHandler<BLEAdvertisementPacketArgs> AdvertisementPacketReceived;

        public bool IsScanning { get; private set; }

        /// <summary>The application context the scanner runs in.</summary>
        public static Task SetContextAsync(Context applicationContext)
        {
            context = applicationContext;
            return Task.CompletedTask;
        }

        public void Start()
        {
            if (context == null)
                throw new InvalidOperationException("The Bluetooth scanner has no context: call SetContextAsync first.");
            lock (scanning)
            {
                if (!scanning.Contains(this))
                    scanning.Add(this);
            }
            IsScanning = true;
        }

        public void Stop()
        {
            lock (scanning)
                scanning.Remove(this);
            IsScanning = false;
        }

        /// <summary>The radio received a beacon's advertisement: every scanning provider hands it on.</summary>
        public static void Receive(int urlId, short rssi)
        {
            AndroidBluetoothPacketProvider[] receivers;
            lock (scanning)
                receivers = scanning.ToArray();
            var packet = new BLEAdvertisementPacket { BluetoothAddress = (ulong)urlId, RawSignalStrengthInDBm = rssi };
            foreach (var provider in receivers)
                provider.AdvertisementPacketReceived?.Invoke(provider, new BLEAdvertisementPacketArgs(packet, urlId));
        }
    }
}
