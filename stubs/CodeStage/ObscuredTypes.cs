/*
 * Stand-in for the anti-cheat toolkit's obscured types: each keeps its value XOR-ed with a random
 * key in memory and converts to and from the plain type both ways.
 */
using System;

namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredInt
	{
		static readonly Random keys = new Random();
		int key, hidden;

		public static implicit operator ObscuredInt(int value)
		{
			int key = keys.Next();
			return new ObscuredInt { key = key, hidden = value ^ key };
		}

		public static implicit operator int(ObscuredInt value) { return value.hidden ^ value.key; }

		public override string ToString() { return ((int)this).ToString(); }
	}

	public struct ObscuredFloat
	{
		static readonly Random keys = new Random();
		int key, hidden;

		public static implicit operator ObscuredFloat(float value)
		{
			int key = keys.Next();
			return new ObscuredFloat { key = key, hidden = BitConverter.SingleToInt32Bits(value) ^ key };
		}

		public static implicit operator float(ObscuredFloat value) { return BitConverter.Int32BitsToSingle(value.hidden ^ value.key); }

		public override string ToString() { return ((float)this).ToString(); }
	}
}
