// Stand-in for LotusAPI.HW.IPLC, IPLC.MemoryBlock and PinInfo (the outside library's PLC interface, see README).
using System;
using System.ComponentModel;

namespace LotusAPI.HW
{
    /// <summary>A PLC: its memory is read as 16-bit words, a word address counting words.</summary>
    public interface IPLC
    {
        bool IsConnected { get; }
        bool Connect();
        /// <summary>Starts watching the memory; the events are raised on the watching thread.</summary>
        void Start();
        void Disconnect();
        void WriteDOBit(int bit, bool value);
        event Action<MemoryBlock> MemoryBlockChangedEvent;
        /// <summary>The pin, its old value, its new value.</summary>
        event Action<PinInfo, bool, bool> BitChangedEvent;

        /// <summary>A named run of words in the PLC memory; Data holds its bytes, two per word, low byte first.</summary>
        public class MemoryBlock
        {
            public string Name { get; set; } = "";
            [Description("Word address of the first word")]
            public int Address { get; set; }
            [Description("Length in words")]
            public int Size { get; set; } = 1;
            [Browsable(false)]
            [Newtonsoft.Json.JsonIgnore]
            public byte[] Data { get; internal set; } = new byte[0];

            public ushort GetUInt16(int word) => BitConverter.ToUInt16(Data, word * 2);
            public override string ToString() => Name;
        }
    }

    /// <summary>One bit of a PLC word.</summary>
    public class PinInfo
    {
        public string Name { get; set; } = "";
        [Description("Word address")]
        public int Address { get; set; }
        [Description("Bit in the word, 0 to 15")]
        public int Bit { get; set; }

        public override string ToString() => $"{Name} ({Address}.{Bit})";
    }
}
