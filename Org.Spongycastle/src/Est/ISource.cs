/*
 * Exposes a Java source interface to .NET. Each member is tied by its Register attribute to a Java
 * method name and JNI signature, and to a handler on the named Invoker type that connects calls
 * across the Java bridge.
 */
using System;
using System.IO;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Org.Spongycastle.Est;

namespace Org.Spongycastle.Est
{
	/// <summary>
	/// A source of input and output streams.
	/// </summary>
	[Register("org/spongycastle/est/Source", "", "Org.Spongycastle.Est.ISourceInvoker")]
	[JavaTypeParameters(new string[] {"T"})]
	public interface ISource : IJavaObject, IJavaPeerable, IDisposable
	{
		// Bound to Java close with descriptor ()V, so it takes no arguments and returns nothing.
		[Register("close", "()V", "GetCloseHandler:Org.Spongycastle.Est.ISourceInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
		void Close();

		// Java getInputStream returns java.io.InputStream, which is surfaced here as
		// System.IO.Stream.
		Stream InputStream
		{
			[Register("getInputStream", "()Ljava/io/InputStream;", "GetGetInputStreamHandler:Org.Spongycastle.Est.ISourceInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get;
		}

		Stream OutputStream
		{
			[Register("getOutputStream", "()Ljava/io/OutputStream;", "GetGetOutputStreamHandler:Org.Spongycastle.Est.ISourceInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get;
		}

		// JavaTypeParameters records that the Java type is generic in T, but getSession is bound
		// as returning java/lang/Object. Callers therefore receive Java.Lang.Object and must cast
		// it to the session type they expect.
		Java.Lang.Object Session
		{
			[Register("getSession", "()Ljava/lang/Object;", "GetGetSessionHandler:Org.Spongycastle.Est.ISourceInvoker, WorkSpacesClient.Binding.Droid.SpongyCastle")]
			get;
		}
	}
}
