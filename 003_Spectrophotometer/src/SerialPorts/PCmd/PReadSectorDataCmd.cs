/*
 * Reads a byte range out of one 4096-byte sector, fetched as numbered 60-byte frames. Each reply
 * carries 52 data bytes at offset 6, with the frame number at offset 5. The constructor turns
 * start and length into the first frame number and the one past the last. InitPackages requests
 * those frames, and Handle copies the wanted slice of each reply into a shared buffer in arrival
 * order. Result stays an empty array until the reply for the last frame arrives, when it becomes
 * the assembled range, so one instance serves one read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Spectrophotometer.Cmd;
using Spectrophotometer.Entitys;

namespace Spectrophotometer.SerialPorts.PCmd
{
    public class PReadSectorDataCmd : ReadSectorDataCmd
    {
        private readonly int _sectorIndex;
        private readonly int _readStart;
        private readonly int _readLength;
        private readonly int _startPackage;
        private readonly int _endPackage;
        private readonly int _endOffset;

        internal override int Timeout { get; set; } = 3000;

        internal override int ReceiveLength => 60;
        internal override int SendLength => 60;

        /// <summary>
        /// Holds the bytes collected so far. _copySize is the next write position and grows with
        /// each handled reply.
        /// </summary>
        private readonly byte[] _buffer = new byte[4096];
        private int _copySize = 0;

        public PReadSectorDataCmd(DeviceInfo info, int sectorIndex)
          : this(info, sectorIndex, 0, 4096)
        {

        }

        public PReadSectorDataCmd(DeviceInfo info, int sectorIndex, int start, int length) : base(info)
        {
            if (sectorIndex < 0 || sectorIndex > 1023)
            {
                throw new ArgumentOutOfRangeException("sectorIndex");
            }
            if (!(start >= 0 && length >= 0) || start + length > 4096)
            {
                throw new ArgumentOutOfRangeException();
            }
            _sectorIndex = sectorIndex;
            _readStart = start;
            _readLength = length;
            // Example: start 100 with length 60 gives start frame 1 (100/52) and end offset 160.
            // The end frame is 4, because 160/52 is 3 with 4 left over and a partial frame rounds
            // up.
            _startPackage = _readStart / 52;
            _endOffset = _readStart + _readLength;
            _endPackage = _endOffset % 52 == 0
                ? _endOffset / 52
                : (_endOffset / 52) + 1;
        }

        internal override bool Check(List<byte> buf)
        {
            return buf.Count >= ReceiveLength && buf[0] == 0x12 && buf[1] == 0x0B && buf[2] == 0x01 && buf[ReceiveLength - 2] == 0xFF;
        }

        internal override void Handle(byte[] buf)
        {
            if (buf[5] < _startPackage)
            {
                Result = new byte[0];
                return;
            }
            int startOffset = 0;
            int detaSize = 0;
            if (buf[5] == _startPackage)
            {
                startOffset = _readStart % 52;
            }
            else
            {
                startOffset = 0;
            }

            // In that example, frame 1 gives 4 bytes (52 minus offset 48), frame 2 gives 52, and
            // frame 3 gives 160 - 156 = 4, for 60 in total.
            if (buf[5] == _endPackage - 1)
            {
                detaSize = _endOffset - (buf[5] * 52) - startOffset;
            }
            else
            {
                detaSize = 52 - startOffset;
            }
            buf.Skip(6 + startOffset).Take(detaSize)
                .ToArray().CopyTo(_buffer, _copySize);
            _copySize += detaSize;
            if (buf[5] == _endPackage - 1)
            {
                var r = new byte[_readLength];
                Array.Copy(_buffer, 0, r, 0, _copySize);
                Result = r;
                return;
            }
            Result = new byte[0];
        }


        internal override void InitPackages()
        {
            var bufs = Enumerable.Range(_startPackage, _endPackage - _startPackage)
                .Select(i =>
                {
                    var buf = new byte[SendLength];
                    buf[0] = 0x12;
                    buf[1] = 0x0B;
                    buf[2] = 0x01;
                    BitConverter.GetBytes((short)_sectorIndex).CopyTo(buf, 3);
                    buf[5] = (byte)i;
                    buf[SendLength - 2] = 0xFF;
                    return buf;
                }).ToList();
            // When reading starts past frame 0, a request for frame 0 goes first. Its reply falls
            // below the start frame in Handle and yields an empty Result.
            if (_startPackage > 0)
            {
                var buf = new byte[SendLength];
                buf[0] = 0x12;
                buf[1] = 0x0B;
                buf[2] = 0x01;
                BitConverter.GetBytes((short)_sectorIndex).CopyTo(buf, 3);
                buf[5] = (byte)0;
                buf[SendLength - 2] = 0xFF;
                var list = new List<byte[]>() { buf };
                list.AddRange(bufs);
                SendPackages.AddRange(list);
            }
            else
                SendPackages.AddRange(bufs);
        }
    }
}
