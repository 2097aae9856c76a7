// Stand-in for CLZF2 (LZF decompression): reads one framed LZF block at a time.
//
// Block framing (one block):
//   bytes 0-1 : N, the length of the compressed payload, big-endian (high byte first)
//   bytes 2.. : N bytes of standard LZF data, a sequence of:
//     control byte < 32  : literal run; the next ctrl+1 bytes are copied as they are
//     control byte >= 32 : back reference; length = ctrl >> 5 (if 7, the next byte is added to it),
//                          then offset = ((ctrl & 0x1f) << 8) + next byte + 1; copy length+2 bytes
//                          starting that many bytes back in the output written so far
// Blocks are stored back to back. A block whose literal or back reference runs past its payload,
// before the start of the output, or past the output array is bad data.
using System;

public static class CLZF2 {
	/// <summary>
	/// Decompresses the block at offset into output and moves offset past it. Returns the
	/// decompressed length, or 0 at the end of input or on bad data (offset is then unchanged).
	/// </summary>
	public static int Decompress(byte[] output, byte[] input, ref int offset) {
		if (output == null || input == null || offset < 0 || offset + 2 > input.Length) {
			return 0;
		}
		int payloadLength = (input[offset] << 8) | input[offset + 1];
		int ip = offset + 2;
		int end = ip + payloadLength;
		if (payloadLength == 0 || end > input.Length) {
			return 0;
		}

		int op = 0;
		while (ip < end) {
			int ctrl = input[ip++];
			if (ctrl < 32) {
				int runLength = ctrl + 1;
				if (ip + runLength > end || op + runLength > output.Length) {
					return 0;
				}
				Buffer.BlockCopy(input, ip, output, op, runLength);
				ip += runLength;
				op += runLength;
			} else {
				int length = ctrl >> 5;
				if (length == 7) {
					if (ip >= end) {
						return 0;
					}
					length += input[ip++];
				}
				if (ip >= end) {
					return 0;
				}
				int from = op - (((ctrl & 0x1f) << 8) + input[ip++] + 1);
				length += 2;
				if (from < 0 || op + length > output.Length) {
					return 0;
				}
				// Byte by byte: the source may overlap the bytes being written.
				for (int i = 0; i < length; i++) {
					output[op++] = output[from++];
				}
			}
		}

		offset = end;
		return op;
	}
}
