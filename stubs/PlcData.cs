// Stand-in for the soft PLC's memory (PLC.Data): a plain in-process copy of the areas, flags and
// alarm list that the HMI reads and writes. No PLC runtime runs behind it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using PLC.Data.Main;

namespace PLC.Data
{
    public struct SysData
    {
        /// <summary>Scan cycle in µs.</summary>
        public uint Cycle;
        /// <summary>Run time in µs.</summary>
        public ulong RunTime;
    }

    public struct DTWord
    {
        public double D;
        public int L { get => (int)D; set => D = value; }
    }

    public static unsafe class PLC
    {
        public enum UserClass { Guest, Operator, Maintain, Admin, Supplier, LowLevelUser = Guest, RegularUser = Operator, Technician = Maintain, Engineer = Maintain, Administrator = Admin }
        public enum Bit_Type { X, Y, M, DV }
        public enum DT_Type { D, DINT }
        public enum Data_Type { Double }
        public enum ShowModeEnum { Dec }
        public enum ShareMemoryType { Anonymous, Named }

        public static SysData* Sys = NewSys();
        public static DTWord[] DT = new DTWord[100000];
        public static DTWord[] HR = new DTWord[1000];
        public static ushort[] X = new ushort[1000], Y = new ushort[1000], M = new ushort[1000];
        public static bool[] Manual = new bool[1], Homeing = new bool[1], Auto = new bool[1], AutoStart = new bool[1], AutoStop = new bool[1], Wait = new bool[1];
        public static bool Runing;
        public static UserClass User;
        public static int CurrentID;
        public static AlmControler Alm = new AlmControler();

        private static SysData* NewSys()
        {
            SysData* sys = (SysData*)Marshal.AllocHGlobal(sizeof(SysData));
            *sys = default(SysData);
            return sys;
        }

        /// <summary>A bit address is word.bit: 900.02 is bit 2 of word 900; DV is a bit of DT[word].L.</summary>
        public static bool GetBit(Bit_Type type, double address)
        {
            int word = (int)address, bit = (int)Math.Round((address - word) * 100);
            int value = type == Bit_Type.DV ? DT[word].L : Area(type)[word];
            return (value >> bit & 1) != 0;
        }

        public static void SetBit(Bit_Type type, double address, bool value)
        {
            int word = (int)address, bit = (int)Math.Round((address - word) * 100);
            int mask = 1 << bit;
            if (type == Bit_Type.DV)
                DT[word].L = value ? DT[word].L | mask : DT[word].L & ~mask;
            else
                Area(type)[word] = (ushort)(value ? Area(type)[word] | mask : Area(type)[word] & ~mask);
        }

        private static ushort[] Area(Bit_Type type) => type == Bit_Type.X ? X : type == Bit_Type.Y ? Y : M;
    }
}

namespace PLC.Data.Main
{
    public class AlmControler
    {
        public struct AlmStruct
        {
            public ushort Index;
            public int Type, PorgramNum, SubIndex, UnitId, ALCD;
            public double ResetAddress;
            public bool State;

            public AlmStruct(ushort index, int type, int porgramNum, int subIndex, int unitId, int alcd, double resetAddress, bool state)
            {
                Index = index; Type = type; PorgramNum = porgramNum; SubIndex = subIndex;
                UnitId = unitId; ALCD = alcd; ResetAddress = resetAddress; State = state;
            }
        }

        public List<AlmStruct> AlmList = new List<AlmStruct>();
        public event EventHandler<AlmStruct> AlmOccur;

        /// <summary>Writes AlmList to AlmList.xml, which the PLC runtime reads.</summary>
        public void AlmListSerializer()
        {
            using (var file = File.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AlmList.xml")))
                new XmlSerializer(typeof(List<AlmStruct>)).Serialize(file, AlmList);
        }

        /// <summary>The PLC side: alarm n comes (true) or goes (false).</summary>
        public void SetAlarm(int n, bool state)
        {
            AlmStruct alarm = AlmList[n];
            alarm.State = state;
            AlmOccur?.Invoke(this, alarm);
        }
    }
}
