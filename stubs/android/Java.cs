// Stand-in for the Android platform: the java.* classes (java.lang, java.util, java.io, java.nio,
// java.security) that the Android parts call, written over .NET; there is no Java VM.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable, IDisposable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("java/lang/Object", typeof(Object));
        IntPtr handle;

        public Object() { SetHandle(JniHandles.Next(), JniHandleOwnership.TransferLocalRef); }
        public Object(IntPtr handle, JniHandleOwnership transfer) { SetHandle(handle, transfer); }

        public IntPtr Handle => handle;
        public JniObjectReference PeerReference => new JniObjectReference(handle);
        public virtual JniPeerMembers JniPeerMembers => _members;
        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected virtual Type ThresholdType => typeof(Object);
        public Class Class => new Class(GetType());

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = value;
            JniHandles.Set(value, this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => JniHandles.Get(handle) as T;
        public static IntPtr GetHandle(IJavaObject value, JniHandleOwnership transfer) => value?.Handle ?? IntPtr.Zero;
        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => JniHandles.Get(handle) as T;

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
        protected virtual void Dispose(bool disposing) { }

        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static implicit operator Object(int value) => new Integer(value);
    }

    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        readonly Type type;
        internal Class(Type type) { this.type = type; }
        /// <summary>A managed type's Java name: its namespace in lower case and its name.</summary>
        public string Name => type.Namespace == null ? type.Name : type.Namespace.ToLowerInvariant() + "." + type.Name;
        public string SimpleName => type.Name;
    }

    public interface ICharSequence : IJavaObject, IEnumerable<char>
    {
        int Length();
        char CharAt(int index);
        ICharSequence SubSequenceFormatted(int start, int end);
        string ToString();
    }

    [Register("java/lang/String", DoNotGenerateAcw = true)]
    public sealed class String : Object, ICharSequence
    {
        readonly string value;
        public String(string value) { this.value = value ?? ""; }
        public int Length() => value.Length;
        public char CharAt(int index) => value[index];
        public ICharSequence SubSequenceFormatted(int start, int end) => new String(value.Substring(start, end - start));
        public override string ToString() => value;
        public override bool Equals(object obj) => obj is String s ? s.value == value : obj is string t && t == value;
        public override int GetHashCode() => value.GetHashCode();
        public IEnumerator<char> GetEnumerator() => value.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => value.GetEnumerator();
    }

    [Register("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum : Object
    {
        protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject, IJavaPeerable
    {
        readonly IntPtr handle = JniHandles.Next();
        public Throwable() { }
        public Throwable(string message) : base(message) { }
        public Throwable(string message, System.Exception inner) : base(message, inner) { }
        public Throwable(IntPtr handle, JniHandleOwnership transfer) { this.handle = handle; }
        public IntPtr Handle => handle;
        public JniObjectReference PeerReference => new JniObjectReference(handle);
        public void PrintStackTrace() => Console.Error.WriteLine(this);
        public void Dispose() { }
        public static Throwable FromException(System.Exception e) => e as Throwable ?? new Throwable(e.Message, e);
    }

    [Register("java/lang/Exception", DoNotGenerateAcw = true)]
    public class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
    }

    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException(string message) : base(message) { }
    }

    public class NumberFormatException : IllegalArgumentException
    {
        public NumberFormatException(string message) : base(message) { }
    }

    public sealed class Integer : Object
    {
        readonly int value;
        public Integer(int value) { this.value = value; }
        public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static int ParseInt(string s, int radix)
        {
            // Convert.ToInt32 takes only radix 2, 8, 10 and 16 and throws ArgumentException for
            // others, reads a full-width hex string as negative (FFFFFFFF gives -1) and returns 0
            // for null; Java's parseInt takes radix 2 to 36 and throws NumberFormatException in
            // those cases.
            try { return Convert.ToInt32(s, radix); }
            catch (FormatException) { throw new NumberFormatException("For input string: \"" + s + "\""); }
        }

        public static int ParseInt(string s)
        {
            if (!int.TryParse(s, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out var value))
                throw new NumberFormatException("For input string: \"" + s + "\"");
            return value;
        }
    }

    public sealed class Math : Object
    {
        public static int Abs(int a) => System.Math.Abs(a);
        public static float Abs(float a) => System.Math.Abs(a);
        public static double Abs(double a) => System.Math.Abs(a);
        public static int Max(int a, int b) => System.Math.Max(a, b);
        public static float Max(float a, float b) => System.Math.Max(a, b);
        public static double Max(double a, double b) => System.Math.Max(a, b);
        public static int Min(int a, int b) => System.Math.Min(a, b);
        public static float Min(float a, float b) => System.Math.Min(a, b);
        public static double Min(double a, double b) => System.Math.Min(a, b);
        public static int Round(float a) => (int)System.Math.Floor(a + 0.5f);
        public static long Round(double a) => (long)System.Math.Floor(a + 0.5d);
        public static double Sqrt(double a) => System.Math.Sqrt(a);
    }

    public class Thread : Object
    {
        public interface IUncaughtExceptionHandler : IJavaObject
        {
            void UncaughtException(Thread t, Throwable e);
        }

        static IUncaughtExceptionHandler defaultHandler;

        /// <summary>Set by the app; the stand-in host hands it exceptions that escape the main loop.</summary>
        public static IUncaughtExceptionHandler DefaultUncaughtExceptionHandler
        {
            get => defaultHandler;
            set => defaultHandler = value;
        }

        /// <summary>
        /// Returns a new object on every call; Java returns the same Thread object for the same
        /// thread.
        /// </summary>
        public static Thread CurrentThread() => new Thread();
    }

    public interface IRunnable : IJavaObject
    {
        void Run();
    }
}

namespace Java.Util
{
    using Java.Lang;

    public sealed class UUID : Java.Lang.Object
    {
        readonly Guid value;
        UUID(Guid value) { this.value = value; }
        public static UUID RandomUUID() => new UUID(Guid.NewGuid());
        public override string ToString() => value.ToString("D");
    }

    public sealed class Locale : Java.Lang.Object
    {
        readonly System.Globalization.CultureInfo culture;
        public Locale(string language, string country) : this(new System.Globalization.CultureInfo(country.Length > 0 ? language + "-" + country : language)) { }
        internal Locale(System.Globalization.CultureInfo culture) { this.culture = culture; }
        public static Locale Default => new Locale(System.Globalization.CultureInfo.CurrentCulture);
        public string Language => culture.TwoLetterISOLanguageName;
        public string Country => culture.Name.Contains('-') ? culture.Name.Substring(culture.Name.IndexOf('-') + 1) : "";
        public string ToLanguageTag() => culture.Name;
        public override string ToString() => Country.Length > 0 ? Language + "_" + Country : Language;
    }

    public class StringTokenizer : Java.Lang.Object
    {
        readonly Queue<string> tokens;
        public StringTokenizer(string str, string delim) { tokens = new Queue<string>(str.Split(delim.ToCharArray(), StringSplitOptions.RemoveEmptyEntries)); }
        public StringTokenizer(string str) : this(str, " \t\n\r\f") { }
        public bool HasMoreTokens => tokens.Count > 0;
        /// <summary>
        /// On an empty queue this throws InvalidOperationException, where Java throws
        /// NoSuchElementException.
        /// </summary>
        public string NextToken() => tokens.Dequeue();
    }
}

namespace Java.Util.Regex
{
    public sealed class Pattern : Java.Lang.Object
    {
        public static bool Matches(string regex, Java.Lang.ICharSequence input) => Matches(regex, input?.ToString());
        /// <summary>
        /// The pattern is read with .NET regular expression syntax, and a null input matches as an
        /// empty string; Java throws NullPointerException for it.
        /// </summary>
        public static bool Matches(string regex, string input) => System.Text.RegularExpressions.Regex.IsMatch(input ?? "", "^(?:" + regex + ")$");
    }
}

namespace Java.Util.Zip
{
    public class ZipEntry : Java.Lang.Object
    {
        public ZipEntry(string name) { Name = name; }
        public string Name { get; }
        public long Time { get; set; }
    }

    /// <summary>Writes a real zip archive through System.IO.Compression.</summary>
    public class ZipOutputStream : Java.Lang.Object
    {
        readonly System.IO.Compression.ZipArchive archive;
        System.IO.Stream entryStream;
        /// <summary>
        /// The output stream is left open when the archive is disposed; Java's
        /// ZipOutputStream.close also closes the stream it wraps.
        /// </summary>
        public ZipOutputStream(System.IO.Stream output) { archive = new System.IO.Compression.ZipArchive(output, System.IO.Compression.ZipArchiveMode.Create, true); }
        public void PutNextEntry(ZipEntry e)
        {
            CloseEntry();
            var entry = archive.CreateEntry(e.Name);
            if (e.Time > 0) entry.LastWriteTime = DateTimeOffset.FromUnixTimeMilliseconds(e.Time);
            entryStream = entry.Open();
        }
        public void Write(byte[] buffer, int offset, int count) => entryStream.Write(buffer, offset, count);
        public void CloseEntry() { entryStream?.Dispose(); entryStream = null; }
        public void Close() { CloseEntry(); archive.Dispose(); }
    }
}

namespace Java.IO
{
    /// <summary>A java.io.File over the local file system.</summary>
    public class File : Java.Lang.Object
    {
        public File(string path) { Path = path; }
        public File(File parent, string child) : this(System.IO.Path.Combine(parent.Path, child)) { }
        public File(string parent, string child) : this(System.IO.Path.Combine(parent, child)) { }
        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public string Name => System.IO.Path.GetFileName(Path);
        public bool IsDirectory => System.IO.Directory.Exists(Path);
        public bool IsFile => System.IO.File.Exists(Path);
        public bool Exists() => IsFile || IsDirectory;
        public long Length() => IsFile ? new System.IO.FileInfo(Path).Length : 0;
        public long LastModified() => Exists() ? new DateTimeOffset(System.IO.File.GetLastWriteTimeUtc(Path)).ToUnixTimeMilliseconds() : 0;
        /// <summary>
        /// Always returns true; Java returns false when the folder already exists.
        /// </summary>
        public bool Mkdirs() { System.IO.Directory.CreateDirectory(Path); return true; }
        public bool Delete()
        {
            if (IsFile) { System.IO.File.Delete(Path); return true; }
            if (IsDirectory && System.IO.Directory.GetFileSystemEntries(Path).Length == 0) { System.IO.Directory.Delete(Path); return true; }
            return false;
        }
        public File[] ListFiles() => IsDirectory ? Array.ConvertAll(System.IO.Directory.GetFileSystemEntries(Path), p => new File(p)) : null;
        public override string ToString() => Path;
    }

    public class IOException : Java.Lang.Exception
    {
        public IOException(string message) : base(message) { }
    }

    public class BufferedInputStream : Java.Lang.Object
    {
        readonly System.IO.Stream stream;
        public BufferedInputStream(System.IO.Stream stream) { this.stream = stream; }
        public BufferedInputStream(System.IO.Stream stream, int size) { this.stream = stream; }
        /// <summary>
        /// A read that gets zero bytes gives -1, so a request for zero bytes also reads as end of
        /// stream, where Java returns 0.
        /// </summary>
        public int Read(byte[] buffer) { int n = stream.Read(buffer, 0, buffer.Length); return n == 0 ? -1 : n; }
        public int Read(byte[] buffer, int offset, int length) { int n = stream.Read(buffer, offset, length); return n == 0 ? -1 : n; }
        public void Close() => stream.Dispose();
    }
}

namespace Java.Nio
{
    /// <summary>A direct buffer: native memory that native code can write into.</summary>
    public class ByteBuffer : Java.Lang.Object
    {
        readonly IntPtr address;
        public int Capacity { get; }
        /// <summary>
        /// The memory is not zeroed, while Java's allocateDirect starts with every byte zero.
        /// </summary>
        ByteBuffer(int capacity) { Capacity = capacity; address = System.Runtime.InteropServices.Marshal.AllocHGlobal(capacity); }
        public static ByteBuffer AllocateDirect(int capacity) => new ByteBuffer(capacity);
        public IntPtr GetDirectBufferAddress() => address;
        /// <summary>
        /// No position is kept, so rewinding does nothing; Java resets the position to zero.
        /// </summary>
        public ByteBuffer Rewind() => this;
    }
}

namespace Java.Security
{
    public interface IKey : Android.Runtime.IJavaObject
    {
        string Algorithm { get; }
        byte[] GetEncoded();
    }

    public interface IPrivateKey : IKey { }
}

namespace Java.Security.Cert
{
    public abstract class Certificate : Java.Lang.Object
    {
        public abstract byte[] GetEncoded();
    }

    public abstract class X509Certificate : Certificate { }
}

namespace Java.Net
{
    public class URLEncoder : Java.Lang.Object
    {
        /// <summary>
        /// The encoding argument is ignored and UTF-8 is used; WebUtility leaves !, ( and )
        /// unencoded, which Java's URLEncoder turns into percent escapes.
        /// </summary>
        public static string Encode(string s, string enc) => System.Net.WebUtility.UrlEncode(s);
    }
}

namespace Java.Util.Jar
{
    public class Attributes : Java.Lang.Object { }
}

namespace Java.Util
{
    public class Date : Java.Lang.Object
    {
        public Date() { Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }
        public Date(long time) { Time = time; }
        public long Time { get; set; }
    }

    public interface IIterator : Android.Runtime.IJavaObject
    {
        bool HasNext { get; }
        Java.Lang.Object Next();
    }
}

namespace Java.Math
{
    public class BigInteger : Java.Lang.Object
    {
        readonly System.Numerics.BigInteger value;
        public BigInteger(string val) { value = System.Numerics.BigInteger.Parse(val); }
        public override string ToString() => value.ToString();
    }
}

namespace Java.IO
{
    public interface ISerializable : Android.Runtime.IJavaObject { }
}

namespace Java.Security
{
    public class SecureRandom : Java.Lang.Object { }

    public abstract class Provider : Java.Lang.Object
    {
        public string Name { get; protected set; }
    }
}

namespace Javax.Security.Auth.X500
{
    public sealed class X500Principal : Java.Lang.Object, Java.Security.IPrincipal
    {
        public X500Principal(string name) { Name = name; }
        public string Name { get; }
    }
}
