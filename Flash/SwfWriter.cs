using System;
using System.IO;
using System.Text;

namespace Aspose.Flash
{
	/// <summary>
	/// Writes the SWF format's whole-byte integers, little-endian, and its bit fields, most
	/// significant bit first. A whole-byte write first pads the bit fields to a byte boundary.
	/// </summary>
	internal class SwfWriter
	{
		private MemoryStream stream = new MemoryStream();
		private int bitBuffer;
		private int bitCount;

		public void UI8(int value)
		{
			Align();
			stream.WriteByte((byte)value);
		}

		public void UI16(int value)
		{
			UI8(value);
			UI8(value >> 8);
		}

		public void UI32(int value)
		{
			UI16(value);
			UI16(value >> 16);
		}

		public void Bytes(byte[] bytes)
		{
			Align();
			stream.Write(bytes, 0, bytes.Length);
		}

		/// <summary>
		/// A null-terminated UTF-8 string.
		/// </summary>
		public void String(string value)
		{
			Bytes(Encoding.UTF8.GetBytes(value));
			UI8(0);
		}

		/// <summary>
		/// UB[n] or SB[n]: the low n bits of the value, highest first.
		/// </summary>
		public void Bits(int n, int value)
		{
			for (int i = n - 1; i >= 0; i--)
			{
				bitBuffer = bitBuffer << 1 | (value >> i & 1);
				if (++bitCount == 8)
				{
					stream.WriteByte((byte)bitBuffer);
					bitBuffer = 0;
					bitCount = 0;
				}
			}
		}

		public void Bit(bool value)
		{
			Bits(1, value ? 1 : 0);
		}

		/// <summary>
		/// UB[sizeBits] n, then each value as SB[n], with n just large enough for all of them.
		/// </summary>
		public void SignedFields(int sizeBits, params int[] values)
		{
			int n = SignedBits(values);
			Bits(sizeBits, n);
			foreach (int value in values)
				Bits(n, value);
		}

		/// <summary>
		/// Pads the bit fields with 0 bits to a byte boundary.
		/// </summary>
		public void Align()
		{
			if (bitCount > 0)
				Bits(8 - bitCount, 0);
		}

		public byte[] ToArray()
		{
			Align();
			return stream.ToArray();
		}

		/// <summary>
		/// The bits that hold the value unsigned.
		/// </summary>
		public static int UnsignedBits(int value)
		{
			int n = 0;
			for (; value != 0; value >>= 1)
				n++;
			return n;
		}

		/// <summary>
		/// The smallest n with -2^(n-1) &lt;= v &lt; 2^(n-1) for every value; 0 when all are 0.
		/// </summary>
		public static int SignedBits(params int[] values)
		{
			int n = 0;
			foreach (int value in values)
				if (value != 0)
					n = Math.Max(n, UnsignedBits(value < 0 ? ~value : value) + 1);
			return n;
		}
	}
}
