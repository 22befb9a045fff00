using System;
using Android.Runtime;

internal delegate void _JniMarshal_PPCZ_V (IntPtr jnienv, IntPtr klass, char p0, bool p1);

internal delegate void _JniMarshal_PPIC_V (IntPtr jnienv, IntPtr klass, int p0, char p1);

internal delegate void _JniMarshal_PPIIIIILI_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, int p4, IntPtr p5, int p6);

internal delegate void _JniMarshal_PPIIIIIL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, int p4, IntPtr p5);

internal delegate void _JniMarshal_PPIIII_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3);

internal delegate void _JniMarshal_PPIIIL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, IntPtr p3);

/// <summary>
/// Matches onCursorLocationChanged, whose signature (IILjava/lang/Object;)V gives two ints and then
/// one reference.
/// </summary>
internal delegate void _JniMarshal_PPIIL_V (IntPtr jnienv, IntPtr klass, int p0, int p1, IntPtr p2);

internal delegate void _JniMarshal_PPILIILLL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, int p2, int p3, IntPtr p4, IntPtr p5, IntPtr p6);

internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);

/// <summary>
/// Matches onCursorShapeChanged: the CursorType, the byte array and the trailing object each arrive
/// as a raw IntPtr around the six ints.
/// </summary>
internal delegate void _JniMarshal_PPLIIIIIILL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3, int p4, int p5, int p6, IntPtr p7, IntPtr p8);

internal delegate void _JniMarshal_PPLI_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);

internal delegate void _JniMarshal_PPLLLLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5);

internal delegate void _JniMarshal_PPLLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);

internal delegate void _JniMarshal_PPLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);

/// <summary>
/// Matches the two-reference callbacks onPerformanceUpdate, onStandby and onTopologyChanged, where
/// the topology array is also a single reference.
/// </summary>
internal delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);

internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);

internal delegate void _JniMarshal_PPZLLL_V (IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1, IntPtr p2, IntPtr p3);

/// <summary>
/// Matches onCapsLockStateChanged and onCursorVisibilityChanged, which pass a boolean and then a
/// reference.
/// </summary>
internal delegate void _JniMarshal_PPZL_V (IntPtr jnienv, IntPtr klass, bool p0, IntPtr p1);

internal delegate IntPtr _JniMarshal_PPZ_L (IntPtr jnienv, IntPtr klass, bool p0);

internal delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);

internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);

internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);

internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);

internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);

internal delegate int _JniMarshal_PPL_I (IntPtr jnienv, IntPtr klass, IntPtr p0);
