// Stand-in for LotusAPI.HW.PLC.PlcMelsec and its settings (a PLC device, see README): the PLC memory is a file of 16-bit words, watched by polling.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;

namespace LotusAPI.HW.PLC
{
    /// <summary>The PLC settings, stored through Serializer.</summary>
    public class PlcMelsecSetting
    {
        [Description("File that holds the PLC memory: word n is the two bytes at offset 2n, low byte first. A relative path is taken from the working directory.")]
        public string MemoryFile { get; set; } = "plc_memory.bin";

        [Description("Time between two reads of the memory, in ms")]
        public int PollInterval { get; set; } = 50;

        [Description("Word address of the output (DO) bits: DO n is bit n % 16 of word OutputAddress + n / 16")]
        public int OutputAddress { get; set; }

        [Description("Blocks whose changes are reported")]
        public List<IPLC.MemoryBlock> MemoryBlocks { get; set; } = new List<IPLC.MemoryBlock>();

        [Description("Bits whose changes are reported")]
        public List<PinInfo> WatchedBits { get; set; } = new List<PinInfo>();

        [Browsable(false)]
        [Newtonsoft.Json.JsonIgnore]
        public LotusAPI.Settings.JsonSerializer Serializer { get; set; }

        public void Save()
        {
            Serializer.Save(this);
        }
    }

    public class PlcMelsec : IPLC
    {
        readonly string _name;
        readonly object _fileLock = new object();
        readonly Dictionary<string, byte[]> _blocks = new Dictionary<string, byte[]>();
        readonly Dictionary<string, bool> _bits = new Dictionary<string, bool>();
        Thread _poller;
        volatile bool _polling;

        public PlcMelsec(string name)
        {
            _name = name;
        }

        public PlcMelsecSetting Setting { get; } = new PlcMelsecSetting();

        public bool IsConnected { get; private set; }

        public event Action<IPLC.MemoryBlock> MemoryBlockChangedEvent;
        public event Action<PinInfo, bool, bool> BitChangedEvent;

        /// <summary>Loads the settings through Setting.Serializer; a missing file is created with the current settings.</summary>
        public void Invalidate()
        {
            if (!Setting.Serializer.Load(Setting))
                Setting.Save();
        }

        /// <summary>Opens the memory file, creating it when missing; false when it cannot be opened.</summary>
        public bool Connect()
        {
            try
            {
                lock (_fileLock)
                {
                    using (OpenMemory()) { }
                }
                IsConnected = true;
                Logger.Info($"PLC {_name} connected ({Setting.MemoryFile})");
            }
            catch (Exception ex)
            {
                IsConnected = false;
                Logger.Error($"PLC {_name}: {ex.Message}");
            }
            return IsConnected;
        }

        /// <summary>
        /// Starts polling the memory every PollInterval ms. The memory as it is now is the
        /// baseline: only later changes raise the events.
        /// </summary>
        public void Start()
        {
            if (_poller != null)
                return;
            _blocks.Clear();
            _bits.Clear();
            Poll();
            _polling = true;
            _poller = new Thread(() =>
            {
                while (_polling)
                {
                    Thread.Sleep(Setting.PollInterval);
                    Poll();
                }
            }) { IsBackground = true, Name = "PLC " + _name };
            _poller.Start();
        }

        /// <summary>Stops polling and closes the connection.</summary>
        public void Disconnect()
        {
            _polling = false;
            _poller?.Join();
            _poller = null;
            IsConnected = false;
        }

        /// <summary>Sets or clears output bit n in the memory file; the other bits stay as they are.</summary>
        public void WriteDOBit(int bit, bool value)
        {
            if (!IsConnected)
            {
                Logger.Error($"PLC {_name} is not connected: DO{bit} not written");
                return;
            }
            long pos = (Setting.OutputAddress + bit / 16) * 2L;
            var mask = (ushort)(1 << (bit % 16));
            lock (_fileLock)
            {
                using (var fs = OpenMemory())
                {
                    // Past the end of the file the memory reads as 0.
                    var bytes = new byte[2];
                    fs.Position = pos;
                    fs.Read(bytes, 0, 2);
                    var word = BitConverter.ToUInt16(bytes, 0);
                    word = (ushort)(value ? word | mask : word & ~mask);
                    fs.Position = pos;
                    fs.Write(BitConverter.GetBytes(word), 0, 2);
                }
            }
        }

        FileStream OpenMemory()
        {
            return new FileStream(Setting.MemoryFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
        }

        /// <summary>
        /// Reads the memory and raises an event for every block and watched bit that differs
        /// from the last read. Blocks and bits seen for the first time only set their baseline.
        /// </summary>
        void Poll()
        {
            try
            {
                byte[] mem;
                lock (_fileLock)
                {
                    using (var fs = OpenMemory())
                    using (var ms = new MemoryStream())
                    {
                        fs.CopyTo(ms);
                        mem = ms.ToArray();
                    }
                }

                foreach (var def in Setting.MemoryBlocks.ToArray())
                {
                    var data = Words(mem, def.Address, def.Size);
                    bool known = _blocks.TryGetValue(def.Name, out var old);
                    _blocks[def.Name] = data;
                    if (known && !old.SequenceEqual(data))
                    {
                        MemoryBlockChangedEvent?.Invoke(new IPLC.MemoryBlock
                        {
                            Name = def.Name,
                            Address = def.Address,
                            Size = def.Size,
                            Data = data,
                        });
                    }
                }

                foreach (var pin in Setting.WatchedBits.ToArray())
                {
                    var word = BitConverter.ToUInt16(Words(mem, pin.Address, 1), 0);
                    bool value = ((word >> pin.Bit) & 1) != 0;
                    var key = pin.ToString();
                    bool known = _bits.TryGetValue(key, out var old);
                    _bits[key] = value;
                    if (known && old != value)
                        BitChangedEvent?.Invoke(pin, old, value);
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"PLC {_name}: {ex.Message}");
            }
        }

        /// <summary>The bytes of size words from word address on; words past the end of the memory read as 0.</summary>
        static byte[] Words(byte[] mem, int address, int size)
        {
            var data = new byte[size * 2];
            int start = address * 2;
            if (start < mem.Length)
                Array.Copy(mem, start, data, 0, System.Math.Min(data.Length, mem.Length - start));
            return data;
        }
    }
}
