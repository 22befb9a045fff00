using System;

namespace WorkSpacesClient.macOS.InSession.Audio
{
    /// <summary>
    /// A fixed-size ring of bytes between the stream's audio frames and the audio queue. When it is
    /// full the oldest bytes are overwritten; a read of more than it holds pads with silence.
    /// </summary>
    public class CircularBuffer
    {
        private readonly byte[] _buffer;
        private readonly object _lock = new object();
        private int _start;
        private int _count;

        public CircularBuffer(int capacity)
        {
            _buffer = new byte[capacity];
        }

        public int Count
        {
            get { lock (_lock) return _count; }
        }

        public void AddBytes(byte[] bytes, int size)
        {
            lock (_lock)
            {
                for (var i = 0; i < size; i++)
                {
                    _buffer[(_start + _count) % _buffer.Length] = bytes[i];
                    if (_count == _buffer.Length)
                    {
                        _start = (_start + 1) % _buffer.Length;
                    }
                    else
                    {
                        _count++;
                    }
                }
            }
        }

        public byte[] Read(int size)
        {
            var result = new byte[size];
            lock (_lock)
            {
                var available = Math.Min(size, _count);
                for (var i = 0; i < available; i++)
                {
                    result[i] = _buffer[(_start + i) % _buffer.Length];
                }
                _start = (_start + available) % _buffer.Length;
                _count -= available;
            }
            return result;
        }
    }
}
